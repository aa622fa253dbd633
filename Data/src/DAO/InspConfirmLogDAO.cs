using System.Collections;
using System.Collections.Generic;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// 实体类InspConfirmLog（确认记录表）的数据库操作类, 在该类中定义相应的数据层操作方法<br />
    /// </summary>
    public class InspConfirmLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化InspConfirmLogDAO实例
        /// </summary>
        public InspConfirmLogDAO() : base("SqlMap.config")
        {
        }
        #region 查询数据
        /// <summary>
        /// 描述:根据InspConfirmLog取InspConfirmLog实例
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Id">编号</param>
        public InspConfirmLog SearchSingleInspConfirmLog(long Id)
        {
            var _InspConfirmLog = SqlMapper.QueryForObject<InspConfirmLog>("InspConfirmLog.SearchSingleInspConfirmLog", Id);
            return _InspConfirmLog;
        }

        /// <summary>
        /// 描述:根据InspConfirmLog查询实体列表查询InspConfirmLog返回列表和数量
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="_InspConfirmLog">InspConfirmLog实体</param>
        public IList<PageKey> SearchInspConfirmLogByWhere(InspConfirmLog _InspConfirmLog)
        {
            var list = SqlMapper.QueryForList<PageKey>("InspConfirmLog.SearchInspConfirmLogByWhere", _InspConfirmLog);
            return list;
        }
        /// <summary>
        /// 描述:根据实体列表查询InspConfirmLog返回列表
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Ids">编号</param>
        public IList<InspConfirmLog> SearchInspConfirmLogByContent(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspConfirmLog>("InspConfirmLog.SearchInspConfirmLogByContent", Ids);
            return list;
        }
        #endregion

        #region 操作数据
        /// <summary>
        /// 描述:修改 InspConfirmLog
        /// 创建时间:2019年07月26日 
        /// <param name="_InspConfirmLog">实体</param>
        /// </summary>
        public int UpdateInspConfirmLog(InspConfirmLog _InspConfirmLog)
        {
            return SqlMapper.Update("InspConfirmLog.UpdateInspConfirmLog", _InspConfirmLog);
        }

        /// <summary>
        /// 描述:增加 InspConfirmLog
        /// 创建时间:2019年07月26日 
        /// <param name="_InspConfirmLog">实体</param>
        /// </summary>
        public void InsertInspConfirmLog(InspConfirmLog _InspConfirmLog)
        {
            SqlMapper.Insert("InspConfirmLog.InsertInspConfirmLog", _InspConfirmLog);
        }
        #endregion

        #region patch
        /// <summary>
        /// 描述:批量匹配 InspConfirmLog
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public int SearchInspConfirmLogCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InspConfirmLog.SearchInspConfirmLogCount", Ids);
        }
        #endregion

        #region SById
        /// <summary>
        /// 描述:根据条件批量查询 InspConfirmLog
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public IList<InspConfirmLog> SearchInspConfirmLogById(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspConfirmLog>("InspConfirmLog.SearchInspConfirmLogById", Ids);
            return list;
        }

        #region Exists
        /// <summary>
        /// 描述:根据条件查询 InspConfirmLog是否存在
        /// 创建时间:2019年07月26日 
        /// <param name="Id">编号</param>
        /// <param name="ApplyGroupId">采样号</param>
        /// <param name="OperId">操作人</param>
        /// <param name="ConfirmType">样本状态</param>
        /// <param name="OperaId">操作人</param>
        /// <param name="OperaDepId">操作人科室</param>
        /// </summary>
        public int CheckInspConfirmLogExists(long Id, long ApplyGroupId, long OperId, IList<short> ConfirmType, long OperaId, IList<int> OperaDepId)
        {
            IDictionary _Ids = new
                System.Collections.Hashtable();
            _Ids.Add("Id", Id);
            _Ids.Add("ApplyGroupId", ApplyGroupId);
            _Ids.Add("OperId", OperId);
            _Ids.Add("ConfirmType", ConfirmType);
            _Ids.Add("OperaId", OperaId);
            _Ids.Add("OperaDepId", OperaDepId);
            return SqlMapper.QueryForObject<int>("InspConfirmLog.CheckInspConfirmLogExists", _Ids);
        }
        #endregion
        #endregion
    }
}
