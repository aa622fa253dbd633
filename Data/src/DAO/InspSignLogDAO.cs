/*
 * Reads and writes inspection sign-log rows, and runs count, lookup and statistics queries over
 * them, through InspSignLog.X statements on the SqlMapper inherited from BaseIBatisDao. Every
 * method is a single mapper call whose arguments are passed directly or gathered by name into a
 * Hashtable. Many queries carry a TimeLimit string with BeginTime and EndTime, passed through
 * unchanged for the statement to use. Nothing here opens a transaction or keeps state between
 * calls.
 */
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>	
    /// SqlMap implementation of the InspSignLogDAO class.	
    /// </summary>	
    public class InspSignLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InspSignLogDAO()
            : base("SqlMap.config")
        {
            
        }

        /// <summary>
        /// 查询单条(内部使用)
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="TimeLimit">时间范围，用于分区表查询/Not Null: 精确查询; Cached：近3天；Not Cached：所有数据</param>
        /// <returns></returns>
        public InspSignLog SearchSingleInspSignLog(Int64 Id,string TimeLimit="Cache")
        {
            // Unlike the other single lookups in this layer, the Id is wrapped in a Hashtable
            // together with TimeLimit; callers that omit TimeLimit send "Cache".
            IDictionary _IParam = new Hashtable();
            _IParam.Add("Id", Id);
            _IParam.Add("TimeLimit", TimeLimit);
            InspSignLog _Result = SqlMapper.QueryForObject<InspSignLog>("InspSignLog.SearchSingleInspSignLog",_IParam);
            return _Result;
        }


        /// <summary>
        /// 根据条件查询列表(内部使用)
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInspSignLogByWhere(InspSignLog _InspSignLog)
        {
            // The entity is passed whole as the filter, and PageKey rows are returned.
            IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("InspSignLog.SearchInspSignLogByWhere",_InspSignLog);
            return _Result;
        }

        /// <summary>
        /// 根据ID查询LIST
        /// </summary>
        /// <returns></returns>
        public IList<InspSignLog> SearchInspSignLogByContent(IList<Int64> Ids)
        {
            IList<InspSignLog> _Result = SqlMapper.QueryForList<InspSignLog>("InspSignLog.SearchInspSignLogByContent",Ids);
            return _Result;
        }

        /// <summary>
        /// 编辑(内部使用)
        /// </summary>
        /// <param name="_InspSignLog">实体类</param>
        public int UpdateInspSignLog(InspSignLog _InspSignLog)
        {
            // Returns the rows-affected count from the mapper.
            return SqlMapper.Update("InspSignLog.UpdateInspSignLog",_InspSignLog);
        }

        /// <summary>
        /// 添加(内部使用)
        /// </summary>
        /// <param name="_InspSignLog">实体类</param>
        /// <returns></returns>
        public void InsertInspSignLog(InspSignLog _InspSignLog)
        {
            SqlMapper.Insert("InspSignLog.InsertInspSignLog", _InspSignLog);
        }

        /// <summary>
        /// 根据Ids查询总数
        /// </summary>
        /// <param name="Ids">实体类列表</param>
        /// <returns></returns>
        public int SearchInspSignLogCount(IList<Int64> Ids)
        {
            // The Id list itself is the parameter object.
            return SqlMapper.QueryForObject<int>("InspSignLog.SearchInspSignLogCount",Ids);
        }

        /// <summary>
        /// 根据Ids查询LIST(内部使用)
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns></returns>
        public IList<InspSignLog> SearchInspSignLogById(IList<Int64> Ids)
        {
            IList<InspSignLog> _Result = SqlMapper.QueryForList<InspSignLog>("InspSignLog.SearchInspSignLogById",Ids);
            return _Result;
        }
        
        
        /// <summary>
        /// 判断是否存在(内部使用)
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="ApplyGroupId">申请组编号</param>
        /// <param name="OperId">操作人ID</param>
        /// <param name="SignType">签收类型：2002 样本签收，2003  样本回收，2005 关联条码，2006 取消关联条码，2009 传输检验报告，2010 传输报告失败，2012 报告打印，2013 报告浏览，3001 退费收回，0 接收检验结果, 4003 扫码柜存</param>
        /// <param name="RefuseType">操作理由：拒收类型ID或撤销关联条码理由ID</param>
        /// <param name="DepId">科室ID</param>
        /// <returns></returns>
        public int CheckInspSignLogExists(Int64 Id, Int64 ApplyGroupId, Int64 OperId, IList<short> SignType, Int64 RefuseType, IList<int> DepId)
        {
            // SignType and DepId are lists and the other four are single values; the statement's
            // int result is returned as is.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("Id", Id);
            _IParam.Add("ApplyGroupId", ApplyGroupId);
            _IParam.Add("OperId", OperId);
            _IParam.Add("SignType", SignType);
            _IParam.Add("RefuseType", RefuseType);
            _IParam.Add("DepId", DepId);
            return SqlMapper.QueryForObject<int>("InspSignLog.CheckInspSignLogExists", _IParam);
        }
        
        /// <summary>
        /// 获取操作记录总数
        /// </summary>
        /// <param name="SignType">操作类型</param>
        /// <param name="DepId">科室Id</param>
        /// <param name="TimeLimit">时间范围</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="FlagSpecific">报告传输状态</param>
        /// <returns></returns>
        public int GetInspSignLogCount(IList<short> SignType, IList<int> DepId, string TimeLimit, string BeginTime, string EndTime, short FlagSpecific = -1)
        {
            // FlagSpecific is always added, as -1 when the caller omits it, so the statement
            // always receives a value for that key.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("SignType", SignType);
            _IParam.Add("DepId", DepId);
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            _IParam.Add("FlagSpecific", FlagSpecific);
            return SqlMapper.QueryForObject<int>("InspSignLog.GetInspSignLogCount", _IParam);
        }

        /// <summary>
        /// 查询样本条码信息
        /// </summary>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="DepId">科室</param>
        /// <param name="Barcode">条码</param>
        /// <param name="SignType">操作类型</param>
        /// <param name="PatientName">病人姓名</param>
        /// <param name="IdHspOut">住院号</param>
        /// <param name="IdCard">身份证号</param>
        /// <param name="InvoiceNo">发票号</param>
        /// <param name="PatientId">病人id</param>
        /// <returns></returns>
        public IList<GetBarcodeInfo> GetBarcodeInfo(string TimeLimit, string BeginTime, string EndTime, IList<int> DepId, 
            IList<string> Barcode, IList<short> SignType, string PatientName, string IdHspOut, string IdCard, string InvoiceNo,
            string PatientId)
        {
            // Barcode is a list of strings, so several barcodes can be looked up in one call. The
            // patient fields are added even when null or empty, leaving the statement to decide
            // which filters apply.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            _IParam.Add("DepId", DepId);
            _IParam.Add("Barcode", Barcode);
            _IParam.Add("SignType", SignType);
            _IParam.Add("PatientName", PatientName);
            _IParam.Add("IdHspOut", IdHspOut);
            _IParam.Add("IdCard", IdCard);
            _IParam.Add("InvoiceNo", InvoiceNo);
            _IParam.Add("PatientId", PatientId);
            IList<GetBarcodeInfo> _Result = SqlMapper.QueryForList<GetBarcodeInfo>("InspSignLog.GetBarcodeInfo", _IParam);

            return _Result;
        }

        /// <summary>
        /// 根据BarcodeId查询操作记录
        /// </summary>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="BarcodeId">条码Id</param>
        /// <returns></returns>
        public IList<GetLogInfoByBarcodeId> GetLogInfoByBarcodeId(string TimeLimit, Int64 BarcodeId)
        {
            // Only TimeLimit and a single BarcodeId are sent; rows come back typed as
            // GetLogInfoByBarcodeId.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BarcodeId", BarcodeId);
            IList<GetLogInfoByBarcodeId> _Result = SqlMapper.QueryForList<GetLogInfoByBarcodeId>("InspSignLog.GetLogInfoByBarcodeId", _IParam);

            return _Result;
        }

        /// <summary>
        /// 申请科室标本签收统计(按科室分)
        /// </summary>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="HspId">科室Id</param>
        /// <returns></returns>
        public IList<SearchSampeSignCountByDepId> SearchSampeSignCountByDepId(string TimeLimit, string BeginTime, string EndTime, int HspId)
        {
            // This and SearchSampeSignCountByInspType build the same four keys and differ only in
            // statement and result type, so a change to one parameter set likely belongs in both.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            _IParam.Add("HspId", HspId);
            IList<SearchSampeSignCountByDepId> _Result = SqlMapper.QueryForList<SearchSampeSignCountByDepId>("InspSignLog.SearchSampeSignCountByDepId", _IParam);

            return _Result;
        }

        /// <summary>
        /// 申请科室标本签收统计(按检验性质分)
        /// </summary>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="HspId"></param>
        /// <returns></returns>
        public IList<SearchSampeSignCountByInspType> SearchSampeSignCountByInspType(string TimeLimit, string BeginTime, string EndTime, int HspId)
        {
            IDictionary _IParam = new Hashtable();
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            _IParam.Add("HspId", HspId);
            IList<SearchSampeSignCountByInspType> _Result = SqlMapper.QueryForList<SearchSampeSignCountByInspType>("InspSignLog.SearchSampeSignCountByInspType", _IParam);

            return _Result;
        }
        
        /// <summary>
        /// 申请科室接收标本统计(超时未接收标本)
        /// </summary>
        /// <param name="BeginTime">备注时间等于标本采集时间(InspBarcode.TimeMemo 标本采集时间)</param>
        /// <param name="EndTime">小于等于最大时间</param>
        /// <param name="SignType">操作类型</param>
        /// <param name="DepId">执行科室</param>
        /// <returns></returns>
        public IList<Int64> GetWarnNoSignId(string BeginTime, string EndTime, IList<short> SignType, int DepId)
        {
            // Takes no TimeLimit, only BeginTime, EndTime, a SignType list and one DepId, and
            // returns bare Ids rather than rows.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            _IParam.Add("SignType", SignType);
            _IParam.Add("DepId", DepId);
            return SqlMapper.QueryForList<Int64>("InspSignLog.GetWarnNoSignId", _IParam);
        }

        /// <summary>
        /// 获取收费退费标本信息
        /// </summary>
        /// <param name="BarcodeId">条码Id</param>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <returns></returns>
        public IList<GetFeeReturnSignInfo> GetFeeReturnSignInfo(IList<Int64> BarcodeId, string TimeLimit, string BeginTime, string EndTime)
        {
            // BarcodeId is a list here, unlike GetLogInfoByBarcodeId, which takes a single Id.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("BarcodeId", BarcodeId);
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            IList<GetFeeReturnSignInfo> _Result = SqlMapper.QueryForList<GetFeeReturnSignInfo>("InspSignLog.GetFeeReturnSignInfo", _IParam);
            return _Result;
        }
    }
}
