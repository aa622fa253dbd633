/*
 * Gives access to sign-barcode log rows through InspSignBarcodeLog.X statements on the SqlMapper
 * inherited from BaseIBatisDao. Each method is one mapper call with no transaction of its own.
 * Arguments are passed directly or gathered by name into a Hashtable.
 * SearchInspSignBarcodeLogByWhereV1 returns only Ids, and SearchInspSignBarcodeLogByContentV1
 * takes an Id list plus a TimeLimit and returns full rows. A page can therefore be picked from the
 * Ids before the rows are loaded.
 */
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections;

namespace Data.DAO
{
    /// <summary>	
    /// SqlMap implementation of the InspSignBarcodeLogDAO class.	
    /// </summary>	
    public class InspSignBarcodeLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InspSignBarcodeLogDAO()
            : base("SqlMap.config")
        {
            
        }

        /// <summary>
        /// 查询单条(内部使用)
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public InspSignBarcodeLog SearchSingleInspSignBarcodeLog(Int64 Id)
        {
            InspSignBarcodeLog _Result = SqlMapper.QueryForObject<InspSignBarcodeLog>("InspSignBarcodeLog.SearchSingleInspSignBarcodeLog",Id);
            return _Result;
        }


        /// <summary>
        /// 根据条件查询列表(内部使用)
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInspSignBarcodeLogByWhere(InspSignBarcodeLog _InspSignBarcodeLog)
        {
            // The filter entity is passed whole, and the result is PageKey rows, not log entities.
            IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("InspSignBarcodeLog.SearchInspSignBarcodeLogByWhere",_InspSignBarcodeLog);
            return _Result;
        }

        /// <summary>
        /// 根据ID查询LIST
        /// </summary>
        /// <returns></returns>
        public IList<InspSignBarcodeLog> SearchInspSignBarcodeLogByContent(IList<Int64> Ids)
        {
            IList<InspSignBarcodeLog> _Result = SqlMapper.QueryForList<InspSignBarcodeLog>("InspSignBarcodeLog.SearchInspSignBarcodeLogByContent",Ids);
            return _Result;
        }

        /// <summary>
        /// 编辑(内部使用)
        /// </summary>
        /// <param name="_InspSignBarcodeLog">实体类</param>
        public int UpdateInspSignBarcodeLog(InspSignBarcodeLog _InspSignBarcodeLog)
        {
            // Returns the rows-affected count from the mapper.
            return SqlMapper.Update("InspSignBarcodeLog.UpdateInspSignBarcodeLog",_InspSignBarcodeLog);
        }

        /// <summary>
        /// 添加(内部使用)
        /// </summary>
        /// <param name="_InspSignBarcodeLog">实体类</param>
        /// <returns></returns>
        public void InsertInspSignBarcodeLog(InspSignBarcodeLog _InspSignBarcodeLog)
        {
            SqlMapper.Insert("InspSignBarcodeLog.InsertInspSignBarcodeLog", _InspSignBarcodeLog);
        }

        /// <summary>
        /// 根据Ids查询总数
        /// </summary>
        /// <param name="Ids">实体类列表</param>
        /// <returns></returns>
        public int SearchInspSignBarcodeLogCount(IList<Int64> Ids)
        {
            // The Id list itself is the parameter object; the statement's int is returned as is.
            return SqlMapper.QueryForObject<int>("InspSignBarcodeLog.SearchInspSignBarcodeLogCount",Ids);
        }

        /// <summary>
        /// 根据Ids查询LIST(内部使用)
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns></returns>
        public IList<InspSignBarcodeLog> SearchInspSignBarcodeLogById(IList<Int64> Ids)
        {
            IList<InspSignBarcodeLog> _Result = SqlMapper.QueryForList<InspSignBarcodeLog>("InspSignBarcodeLog.SearchInspSignBarcodeLogById",Ids);
            return _Result;
        }
        
        
        /// <summary>
        /// 判断是否存在(内部使用)
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="OperId">操作人</param>
        /// <param name="DepId">操作科室,要查询科室的list</param>
        /// <param name="HspId">医院范围，要查询的list</param>
        /// <param name="BarcodeId">条码</param>
        /// <param name="FlagRead">状态,要查状态的list</param>
        /// <param name="ReadId">读条码人</param>
        /// <returns></returns>
        public int CheckInspSignBarcodeLogExists(Int64 Id,Int64 OperId,IList<int> DepId,IList<int> HspId,Int64 BarcodeId,IList<short> FlagRead,Int64 ReadId)
        {
            // DepId, HspId and FlagRead go into the Hashtable as lists while the other four are
            // single values; the statement's int result is returned unchanged.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("Id",Id);
            _IParam.Add("OperId",OperId);
            _IParam.Add("DepId",DepId);
            _IParam.Add("HspId",HspId);
            _IParam.Add("BarcodeId",BarcodeId);
            _IParam.Add("FlagRead",FlagRead);
            _IParam.Add("ReadId",ReadId);
            return SqlMapper.QueryForObject<int>("InspSignBarcodeLog.CheckInspSignBarcodeLogExists",_IParam);
        }

        /// <summary>
        /// 获取销毁标本信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="OperId">操作人</param>
        /// <param name="DepId">操作科室,要查询科室的list</param>
        /// <param name="HspId">医院范围，要查询的list</param>
        /// <param name="BarcodeId">条码</param>
        /// <param name="FlagRead">状态,要查状态的list</param>
        /// <param name="ReadId">读条码人</param>
        /// <returns></returns>
        public IList<InspSignBarcodeLog> GetInspSignBarcodeLogInfo(Int64 Id, Int64 OperId, IList<int> DepId, IList<int> HspId, Int64 BarcodeId, IList<short> FlagRead, Int64 ReadId)
        {
            // Builds exactly the same seven keys as CheckInspSignBarcodeLogExists but returns the
            // matching rows instead of an int, so keep the two key sets in step when changing
            // either.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("Id", Id);
            _IParam.Add("OperId", OperId);
            _IParam.Add("DepId", DepId);
            _IParam.Add("HspId", HspId);
            _IParam.Add("BarcodeId", BarcodeId);
            _IParam.Add("FlagRead", FlagRead);
            _IParam.Add("ReadId", ReadId);
            IList<InspSignBarcodeLog> _Result = SqlMapper.QueryForList<InspSignBarcodeLog>("InspSignBarcodeLog.GetInspSignBarcodeLogInfo", _IParam);
            return _Result;
        }
        

        /// <summary>
        /// 获取标本销毁数据 高性能分页查询需要先获取数据库id（内部使用）
        /// </summary>
        /// <param name="TimeLimit">时间范围(同时时分用到，有cache的特殊处理)</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="DepId">部门</param>
        /// <param name="Barcode">条码</param>
        /// <param name="FlagRead">标本状态</param>
        /// <returns></returns>
        public IList<Int64> SearchInspSignBarcodeLogByWhereV1(string TimeLimit, string BeginTime, string EndTime, int DepId, string Barcode, short FlagRead)
        {
            // Unlike the Exists query, DepId and FlagRead are single values and Barcode is a
            // string, so one department and one status are filtered per call, and only Ids come
            // back.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            _IParam.Add("DepId", DepId);
            _IParam.Add("Barcode", Barcode);
            _IParam.Add("FlagRead", FlagRead);
            IList<Int64> _Result = SqlMapper.QueryForList<Int64>("InspSignBarcodeLog.SearchInspSignBarcodeLogByWhereV1", _IParam);
            return _Result;
        }

        /// <summary>
        /// 根据ID查询LIST（内部使用）
        /// </summary>
        /// <returns></returns>
        public IList<InspSignBarcodeLog> SearchInspSignBarcodeLogByContentV1(IList<Int64> Ids, string TimeLimit)
        {
            // The Id list travels under the key Ids alongside TimeLimit in one Hashtable, unlike
            // SearchInspSignBarcodeLogByContent, which passes the bare list.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("Ids", Ids);
            IList<InspSignBarcodeLog> _Result = SqlMapper.QueryForList<InspSignBarcodeLog>("InspSignBarcodeLog.SearchInspSignBarcodeLogByContentV1", _IParam);
            return _Result;
        }
    }
}
