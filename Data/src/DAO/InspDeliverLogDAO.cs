using System.Collections;
using System.Collections.Generic;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// 实体类InspDeliverLog（寄送记录表）的数据库操作类, 在该类中定义相应的数据层操作方法<br />
    /// </summary>
    public class InspDeliverLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化InspDeliverLogDAO实例
        /// </summary>
        public InspDeliverLogDAO() : base("SqlMap.config")
        {
        }
        #region 查询数据
        /// <summary>
        /// 描述:根据InspDeliverLog取InspDeliverLog实例
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Id">编号</param>
        public InspDeliverLog SearchSingleInspDeliverLog(long Id)
        {
            var _InspDeliverLog = SqlMapper.QueryForObject<InspDeliverLog>("InspDeliverLog.SearchSingleInspDeliverLog", Id);
            return _InspDeliverLog;
        }

        /// <summary>
        /// 描述:根据InspDeliverLog查询实体列表查询InspDeliverLog返回列表和数量
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="_InspDeliverLog">InspDeliverLog实体</param>
        public IList<PageKey> SearchInspDeliverLogByWhere(InspDeliverLog _InspDeliverLog)
        {
            var list = SqlMapper.QueryForList<PageKey>("InspDeliverLog.SearchInspDeliverLogByWhere", _InspDeliverLog);
            return list;
        }
        /// <summary>
        /// 描述:根据实体列表查询InspDeliverLog返回列表
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Ids">编号</param>
        public IList<InspDeliverLog> SearchInspDeliverLogByContent(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspDeliverLog>("InspDeliverLog.SearchInspDeliverLogByContent", Ids);
            return list;
        }
        #endregion

        #region 操作数据
        /// <summary>
        /// 描述:修改 InspDeliverLog
        /// 创建时间:2019年07月26日 
        /// <param name="_InspDeliverLog">实体</param>
        /// </summary>
        public int UpdateInspDeliverLog(InspDeliverLog _InspDeliverLog)
        {
            return SqlMapper.Update("InspDeliverLog.UpdateInspDeliverLog", _InspDeliverLog);
        }

        /// <summary>
        /// 描述:增加 InspDeliverLog
        /// 创建时间:2019年07月26日 
        /// <param name="_InspDeliverLog">实体</param>
        /// </summary>
        public void InsertInspDeliverLog(InspDeliverLog _InspDeliverLog)
        {
            SqlMapper.Insert("InspDeliverLog.InsertInspDeliverLog", _InspDeliverLog);
        }
        #endregion

        #region patch
        /// <summary>
        /// 描述:批量匹配 InspDeliverLog
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public int SearchInspDeliverLogCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", Ids);
        }
        #endregion

        #region SById
        /// <summary>
        /// 描述:根据条件批量查询 InspDeliverLog
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public IList<InspDeliverLog> SearchInspDeliverLogById(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspDeliverLog>("InspDeliverLog.SearchInspDeliverLogById", Ids);
            return list;
        }

        #region Exists
        /// <summary>
        /// 描述:根据条件查询 InspDeliverLog是否存在
        /// 创建时间:2019年07月26日 
        /// <param name="Id">编号</param>
        /// <param name="ApplyGroupId">采样号</param>
        /// <param name="OperId">操作人</param>
        /// <param name="DeliverType">寄送类型</param>
        /// <param name="DepId">操作人科室</param>
        /// </summary>
        public int CheckInspDeliverLogExists(long Id, long ApplyGroupId, long OperId, IList<short> DeliverType, IList<int> DepId)
        {
            IDictionary _Ids = new
                System.Collections.Hashtable();
            _Ids.Add("Id", Id);
            _Ids.Add("ApplyGroupId", ApplyGroupId);
            _Ids.Add("OperId", OperId);
            _Ids.Add("DeliverType", DeliverType);
            _Ids.Add("DepId", DepId);
            return SqlMapper.QueryForObject<int>("InspDeliverLog.CheckInspDeliverLogExists", _Ids);
        }
        #endregion
        #endregion
    }
}
