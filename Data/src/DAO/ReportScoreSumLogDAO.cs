/*
 * Provides data access to report score summary log records through the ReportScoreSumLog map.
 * Single reads pass the Id directly, and batch reads and counts pass an Id list as the whole
 * parameter. The two filter methods share one six-key Hashtable whose list values allow several
 * statuses, departments and types at once. The insert and count statements in this map are also
 * called by ReportScoreSumDAO inside its transaction to write and confirm a summary log.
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
    /// 报告结果得分总表日志记录数据访问类
    /// </summary>
    public class ReportScoreSumLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportScoreSumLogDAO()
            : base("SqlMap.config")
            {
            }

        /// <summary>
        ///  获取报告得分日志记录
        /// </summary>
        /// <param name="Id">报告得分ID</param>
        /// <returns>报告得分日志</returns>
        public ReportScoreSumLog SearchSingleReportScoreSumLog(long Id)
        {
            // The boxed long Id is the whole parameter; when no row matches, the cast yields null.
            ReportScoreSumLog tmp = (ReportScoreSumLog)base.SqlMapper.QueryForObject("ReportScoreSumLog.SearchSingleReportScoreSumLog", Id);
            return tmp;
        }

        /// <summary>
        /// 按条件搜索报告得分日志记录
        /// </summary>
        /// <param name="_ReportScoreSumLog">报告得分日志查询条件模型</param>
        /// <returns>报告得分日志</returns>
        public IList<PageKey> SearchReportScoreSumLogByWhere(ReportScoreSumLog _ReportScoreSumLog)
        {
            // Returns PageKey rows rather than summary log models; full records come from the
            // ByContent or ById queries.
            IList<PageKey> ordTypeList = base.SqlMapper.QueryForList<PageKey>("ReportScoreSumLog.SearchReportScoreSumLogByWhere", _ReportScoreSumLog);
            return ordTypeList;
        }

        /// <summary>
        /// 按条件搜索报告得分日志记录
        /// </summary>
        /// <param name="Ids">报告得分日志ID集合</param>
        /// <returns>报告得分日志</returns>
        public IList<ReportScoreSumLog> SearchReportScoreSumLogByContent(IList<long> Ids)
        {
            IList<ReportScoreSumLog> ordTypeList = base.SqlMapper.QueryForList<ReportScoreSumLog>("ReportScoreSumLog.SearchReportScoreSumLogByContent", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 更新报告得分日志记录
        /// </summary>
        /// <param name="_ReportScoreSumLog">报告得分日志模型</param>
        /// <returns>影响行数</returns>
        public int UpdateReportScoreSumLog(ReportScoreSumLog _ReportScoreSumLog)
        {
            // Returns the number of summary log rows the update changed.
            return base.SqlMapper.Update("ReportScoreSumLog.UpdateReportScoreSumLog", _ReportScoreSumLog);
        }

        /// <summary>
        /// 增加报告得分日志记录(无事务支持)
        /// </summary>
        /// <param name="_ReportScoreSumLog">报告得分日志模型</param>
        public void InsertReportScoreSumLog(ReportScoreSumLog _ReportScoreSumLog)
        {
            base.SqlMapper.Insert("ReportScoreSumLog.InsertReportScoreSumLog", _ReportScoreSumLog);
        }

        /// <summary>
        /// 根据条件查询报告得分日志数量
        /// </summary>
        /// <param name="Ids">报告得分日志ID集合</param>
        ///<returns>数量</returns>
        public int SearchReportScoreSumLogCount(IList<long> Ids)
        {
            // ReportScoreSumDAO runs this statement with a one-element list and requires exactly 1
            // to keep its transaction.
            return base.SqlMapper.QueryForObject<int>("ReportScoreSumLog.SearchReportScoreSumLogCount", Ids);
        }

        /// <summary>
        /// 根据Id查询报告得分日志
        /// </summary>
        /// <param name="Ids">报告得分日志ID集合</param>
        ///<returns>报告得分日志</returns>
        public IList<ReportScoreSumLog> SearchReportScoreSumLogById(IList<long> Ids)
        {
            IList<ReportScoreSumLog> ordTypeList = base.SqlMapper.QueryForList<ReportScoreSumLog>("ReportScoreSumLog.SearchReportScoreSumLogById", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 判断报告得分日志是否存在
        /// </summary>
        /// <param name="Id">报告得分日志ID</param>
        ///<returns>数量</returns>
        public int CheckReportScoreSumLogExists(long Id, long LogId, IList<Int16> Status, long OperaId, IList<int> OperaDepId, IList<Int16> Type)
        {
            // Status, OperaDepId and Type are lists that can each match several values, while Id,
            // LogId and OperaId are single values. The result is a count of matching summary logs.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("LogId", LogId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            return base.SqlMapper.QueryForObject<int>("ReportScoreSumLog.CheckReportScoreSumLogExists", ht);
        }

        /// <summary>
        /// 获取报告得分日志
        /// </summary>
        /// <param name="Id">报告得分日志ID</param>
        ///<returns>报告得分日志</returns>
        public IList<ReportScoreSumLog> GetReportScoreSumLogInfo(long Id, long LogId, IList<Int16> Status, long OperaId, IList<int> OperaDepId, IList<Int16> Type)
        {
            // Uses the same six filters as CheckReportScoreSumLogExists but returns the rows
            // instead of their count.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("LogId", LogId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            return base.SqlMapper.QueryForList<ReportScoreSumLog>("ReportScoreSumLog.GetReportScoreSumLogInfo", ht);
        }
    }
}
