using System.Collections;
using System.Collections.Generic;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// 实体类InspCollectLog（采样记录表）的数据库操作类, 在该类中定义相应的数据层操作方法<br />
    /// </summary>
    public class InspCollectLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化InspCollectLogDAO实例
        /// </summary>
        public InspCollectLogDAO() : base("SqlMap.config")
        {
        }
        #region 查询数据
        /// <summary>
        /// 描述:根据InspCollectLog取InspCollectLog实例
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Id">编号</param>
        public InspCollectLog SearchSingleInspCollectLog(long Id)
        {
            var _InspCollectLog = SqlMapper.QueryForObject<InspCollectLog>("InspCollectLog.SearchSingleInspCollectLog", Id);
            return _InspCollectLog;
        }

        /// <summary>
        /// 描述:根据InspCollectLog查询实体列表查询InspCollectLog返回列表和数量
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="_InspCollectLog">InspCollectLog实体</param>
        public IList<PageKey> SearchInspCollectLogByWhere(InspCollectLog _InspCollectLog)
        {
            var list = SqlMapper.QueryForList<PageKey>("InspCollectLog.SearchInspCollectLogByWhere", _InspCollectLog);
            return list;
        }
        /// <summary>
        /// 描述:根据实体列表查询InspCollectLog返回列表
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Ids">编号</param>
        public IList<InspCollectLog> SearchInspCollectLogByContent(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspCollectLog>("InspCollectLog.SearchInspCollectLogByContent", Ids);
            return list;
        }
        #endregion

        #region 操作数据
        /// <summary>
        /// 描述:修改 InspCollectLog
        /// 创建时间:2019年07月26日 
        /// <param name="_InspCollectLog">实体</param>
        /// </summary>
        public int UpdateInspCollectLog(InspCollectLog _InspCollectLog)
        {
            return SqlMapper.Update("InspCollectLog.UpdateInspCollectLog", _InspCollectLog);
        }

        /// <summary>
        /// 描述:增加 InspCollectLog
        /// 创建时间:2019年07月26日 
        /// <param name="_InspCollectLog">实体</param>
        /// </summary>
        public void InsertInspCollectLog(InspCollectLog _InspCollectLog)
        {
            SqlMapper.Insert("InspCollectLog.InsertInspCollectLog", _InspCollectLog);
        }
        #endregion

        #region patch
        /// <summary>
        /// 描述:批量匹配 InspCollectLog
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public int SearchInspCollectLogCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InspCollectLog.SearchInspCollectLogCount", Ids);
        }
        #endregion

        #region SById
        /// <summary>
        /// 描述:根据条件批量查询 InspCollectLog
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public IList<InspCollectLog> SearchInspCollectLogById(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspCollectLog>("InspCollectLog.SearchInspCollectLogById", Ids);
            return list;
        }

        #region Exists
        /// <summary>
        /// 描述:根据条件查询 InspCollectLog是否存在
        /// 创建时间:2019年07月26日 
        /// <param name="Id">编号</param>
        /// <param name="ApplyGroupId">采样号</param>
        /// <param name="OperId">操作人</param>
        /// <param name="CollectType">采样类型</param>
        /// <param name="DepId">操作人科室</param>
        /// </summary>
        public int CheckInspCollectLogExists(long Id, long ApplyGroupId, long OperId, IList<short> CollectType, IList<int> DepId)
        {
            IDictionary _Ids = new
                System.Collections.Hashtable();
            _Ids.Add("Id", Id);
            _Ids.Add("ApplyGroupId", ApplyGroupId);
            _Ids.Add("OperId", OperId);
            _Ids.Add("CollectType", CollectType);
            _Ids.Add("DepId", DepId);
            return SqlMapper.QueryForObject<int>("InspCollectLog.CheckInspCollectLogExists", _Ids);
        }
        #endregion
        #region View
        /// <summary>
        /// 描述:采样费用查询表
        /// 创建时间:2019年07月26日 
        /// <param name="HspId">医院编号</param>
        /// <param name="SoftId">样本类型</param>
        /// </summary>
        public IList<GetInspCollectFeeInfo> GetInspCollectFeeInfo(int HspId, int SoftId)
        {
            IDictionary _Ids = new
                System.Collections.Hashtable();
            _Ids.Add("HspId", HspId);
            _Ids.Add("SoftId", SoftId);
            var list = SqlMapper.QueryForList<GetInspCollectFeeInfo>("InspCollectLog.GetInspCollectFeeInfo", _Ids);
            return list;
        }
        #endregion
        #endregion
    }
}
