/*
 * Handles MonitorRecordLog rows through named statements of the SqlMapper provided by
 * BaseIBatisDao. Every method is one mapper call that returns the mapper's result. Besides the
 * standard lookups, inserts and updates, it offers a multi-key existence check and a status update
 * that targets log rows by their record id rather than by their own id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// MonitorRecordLog的数据访问接口类
    /// </summary>
    public class MonitorRecordLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MonitorRecordLogDAO() : base("SqlMap.config"){}

        #region 公用方法
        /// <summary>
        /// 根据ID列表取值
        /// </summary>
        public MonitorRecordLog SearchSingleMonitorRecordLog(long Id)
        {
            // The id is the only parameter, and the returned row is mapped into one
            // MonitorRecordLog.
            MonitorRecordLog varItem = SqlMapper.QueryForObject<MonitorRecordLog>("MonitorRecordLog.SearchSingleMonitorRecordLog", Id);
            return varItem;
        }
        /// <summary>
        /// Filter properties come from the passed log object, and the rows are mapped to PageKey.
        /// </summary>
        public IList<PageKey> SearchMonitorRecordLogByWhere(MonitorRecordLog _MonitorRecordLog)
        {
            IList<PageKey> varItem = SqlMapper.QueryForList<PageKey>("MonitorRecordLog.SearchMonitorRecordLogByWhere", _MonitorRecordLog);
            return varItem;
        }
        /// <summary>
        /// The id list is passed without expansion, so the statement itself handles iteration.
        /// </summary>
        public IList<MonitorRecordLog> SearchMonitorRecordLogByContent(IList<long> Ids)
        {
            IList<MonitorRecordLog> varItem = SqlMapper.QueryForList<MonitorRecordLog>("MonitorRecordLog.SearchMonitorRecordLogByContent", Ids);
            return varItem;
        }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMonitorRecordLog(MonitorRecordLog _MonitorRecordLog)
        {
            // Returns the affected-row count from the mapper for this one object.
            return SqlMapper.Update("MonitorRecordLog.UpdateMonitorRecordLog", _MonitorRecordLog);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertMonitorRecordLog(MonitorRecordLog _MonitorRecordLog)
        {
            // The mapper's Insert result is discarded, so no key is returned.
            SqlMapper.Insert("MonitorRecordLog.InsertMonitorRecordLog", _MonitorRecordLog);
        }
               /// <summary>
        /// 按照列表查询记录数
        /// </summary>
        public int SearchMonitorRecordLogCount(IList<long> Ids)
        {
            // The statement's scalar is read as an int, from the same list parameter the list
            // lookups take.
            return SqlMapper.QueryForObject<int>("MonitorRecordLog.SearchMonitorRecordLogCount", Ids);
        }

        /// <summary>
        /// Same parameter as SearchMonitorRecordLogByContent, and only the named statement differs.
        /// </summary>
        public IList<MonitorRecordLog> SearchMonitorRecordLogById(IList<long> Ids)
        {
            IList<MonitorRecordLog> varItem = SqlMapper.QueryForList<MonitorRecordLog>("MonitorRecordLog.SearchMonitorRecordLogById", Ids);
            return varItem;
        }
        #endregion

        #region 业务员自写方法
            /// <summary>
            /// 检查检索条件是否存在
            /// </summary>
            public int CheckMonitorRecordLogExists(long Id, long RecId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
            {
                // Id, RecId and OperaId are single longs, while Status, OperaDepId and Type are
                // lists. Each key name must match the statement exactly, because Hashtable keys
                // are case-sensitive.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("RecId", RecId);
                _Map.Add("Status", Status);
                _Map.Add("OperaId", OperaId);
                _Map.Add("OperaDepId", OperaDepId);
                _Map.Add("Type", Type);
            
                // Returns the int as the statement produces it.
                return SqlMapper.QueryForObject<int>("MonitorRecordLog.CheckMonitorRecordLogExists", _Map);
            }

            /// <summary>
            /// 根据记录ID修改日志状态
            /// </summary>
            public int UpdateMonitorRecordLogStatus(long RecId)
            {
                // RecId is passed bare, and the result is the mapper's affected-row count, which
                // can be above 1 if the statement matches several log rows for one record.
                return SqlMapper.Update("MonitorRecordLog.UpdateMonitorRecordLogStatus", RecId);
            }
        #endregion
    }
}
