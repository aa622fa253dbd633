/*
 * Provides data access to report score log records through the ReportScoreLog map. Single reads
 * pass the Id directly, and batch reads and counts pass the Id list as the whole parameter. The
 * two filter methods share the same six-key Hashtable. The insert, count and UpdateStatusByLogId
 * statements here are the same ones that ReportScoreDAO and ReportScoreSumDAO call inside their
 * own transactions.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;
using System.Collections;

namespace Data.DAO
{
    /// <summary>
    /// 报告结果得分日志记录数据访问类
    /// </summary>
    public class ReportScoreLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportScoreLogDAO()
            : base("SqlMap.config")
            {
            }

        /// <summary>
        ///  获取报告得分日志记录
        /// </summary>
        /// <param name="Id">报告得分ID</param>
        /// <returns>报告得分日志</returns>
        public ReportScoreLog SearchSingleReportScoreLog(long Id)
        {
            // The boxed long Id is the whole parameter; when no row matches, the cast yields null.
            ReportScoreLog tmp = (ReportScoreLog)base.SqlMapper.QueryForObject("ReportScoreLog.SearchSingleReportScoreLog", Id);
            return tmp;
        }

        /// <summary>
        /// 按条件搜索报告得分日志记录
        /// </summary>
        /// <param name="_ReportScoreLog">报告得分日志查询条件模型</param>
        /// <returns>报告得分日志</returns>
        public IList<PageKey> SearchReportScoreLogByWhere(ReportScoreLog _ReportScoreLog)
        {
            // Returns PageKey rows rather than log models; full records come from the ByContent or
            // ById queries, which take Id lists.
            IList<PageKey> ordTypeList = base.SqlMapper.QueryForList<PageKey>("ReportScoreLog.SearchReportScoreLogByWhere", _ReportScoreLog);
            return ordTypeList;
        }

        /// <summary>
        /// 按条件搜索报告得分日志记录
        /// </summary>
        /// <param name="Ids">报告得分日志ID集合</param>
        /// <returns>报告得分日志</returns>
        public IList<ReportScoreLog> SearchReportScoreLogByContent(IList<long> Ids)
        {
            IList<ReportScoreLog> ordTypeList = base.SqlMapper.QueryForList<ReportScoreLog>("ReportScoreLog.SearchReportScoreLogByContent", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 更新报告得分日志记录
        /// </summary>
        /// <param name="_ReportScoreLog">报告得分日志模型</param>
        /// <returns>影响行数</returns>
        public int UpdateReportScoreLog(ReportScoreLog _ReportScoreLog)
        {
            // Returns the number of rows the update changed; 0 means no row was changed.
            return base.SqlMapper.Update("ReportScoreLog.UpdateReportScoreLog", _ReportScoreLog);
        }

        /// <summary>
        /// 增加报告得分日志记录(无事务支持)
        /// </summary>
        /// <param name="_ReportScoreLog">报告得分日志模型</param>
        public void InsertReportScoreLog(ReportScoreLog _ReportScoreLog)
        {
            base.SqlMapper.Insert("ReportScoreLog.InsertReportScoreLog", _ReportScoreLog);
        }

        /// <summary>
        /// 根据条件查询报告得分日志数量
        /// </summary>
        /// <param name="Ids">报告得分日志ID集合</param>
        ///<returns>数量</returns>
        public int SearchReportScoreLogCount(IList<long> Ids)
        {
            // The transactional writers compare this count with the number of logs they just
            // inserted. For example, 3 Ids must count 3 rows, or the caller rolls back.
            return base.SqlMapper.QueryForObject<int>("ReportScoreLog.SearchReportScoreLogCount", Ids);
        }

        /// <summary>
        /// 根据Id查询报告得分日志
        /// </summary>
        /// <param name="Ids">报告得分日志ID集合</param>
        ///<returns>报告得分日志</returns>
        public IList<ReportScoreLog> SearchReportScoreLogById(IList<long> Ids)
        {
            IList<ReportScoreLog> ordTypeList = base.SqlMapper.QueryForList<ReportScoreLog>("ReportScoreLog.SearchReportScoreLogById", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 判断报告得分日志是否存在
        /// </summary>
        /// <param name="Id">报告得分日志ID</param>
        ///<returns>数量</returns>
        public int CheckReportScoreLogExists(long Id, long LogId, IList<Int16> Status, long OperaId, IList<int> OperaDepId, IList<Int16> Type)
        {
            // Status, OperaDepId and Type are lists, so each can match several values at once,
            // while Id, LogId and OperaId are single values. The result is a count of matching
            // logs.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("LogId", LogId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            return base.SqlMapper.QueryForObject<int>("ReportScoreLog.CheckReportScoreLogExists", ht);
        }

        /// <summary>
        /// 获取报告得分日志
        /// </summary>
        /// <param name="Id">报告得分日志ID</param>
        ///<returns>报告得分日志</returns>
        public IList<ReportScoreLog> GetReportScoreLogInfo(long Id, long LogId, IList<Int16> Status, long OperaId, IList<int> OperaDepId, IList<Int16> Type)
        {
            // Uses the same six filters as CheckReportScoreLogExists but returns the rows instead
            // of their count.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("LogId", LogId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            return base.SqlMapper.QueryForList<ReportScoreLog>("ReportScoreLog.GetReportScoreLogInfo", ht);
        }

        /// <summary>
        /// 更新报告得分日志记录状态
        /// </summary>
        /// <param name="LogId">报告得分日志ID集合</param>
        /// <returns>影响行数</returns>
        public int UpdateStatusByLogId(IList<long> LogId)
        {
            // Returns the rows changed. ReportScoreSumDAO requires this to equal the list size,
            // and ReportScoreDAO requires 1 for its one-element list.
            return base.SqlMapper.Update("ReportScoreLog.UpdateStatusByLogId", LogId);
        }
    }
}
