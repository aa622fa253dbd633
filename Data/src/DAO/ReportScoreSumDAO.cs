/*
 * Reads and writes report score summary records through the ReportScoreSum map. Multi-key lookups
 * use Hashtables, and batch reads and counts use Id lists. GetScoreItemInfo returns untyped rows
 * covering several reports and items. The transactional UpdateReportScoreSum overload first writes
 * a summary log and a summary. It can then mark a summary log and a batch of item logs, and insert
 * batches of item scores and item score logs, all in one session. Each step is checked by a count;
 * the first failure rolls back and returns its own negative code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;
using System.Collections;

namespace Data.DAO
{
    /// <summary>
    /// 报告结果评分总表数据访问类
    /// </summary>
    public class ReportScoreSumDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportScoreSumDAO()
            : base("SqlMap.config")
            {
            }

        /// <summary>
        ///  获取报告得分记录
        /// </summary>
        /// <param name="Id">报告得分ID</param>
        /// <param name="ReportBarcodeId">报告ID</param>
        /// <param name="TimeLimit">年表</param>
        /// <returns>报告得分</returns>
        public ReportScoreSum SearchSingleReportScoreSum(long Id, long ReportBarcodeId, string TimeLimit)
        {

            // TimeLimit goes in as a string beside the two ids, and the keys must match the names
            // used in ReportScoreSum.SearchSingleReportScoreSum. When no row matches, the result
            // is null.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("TimeLimit", TimeLimit);

            ReportScoreSum tmp = (ReportScoreSum)base.SqlMapper.QueryForObject("ReportScoreSum.SearchSingleReportScoreSum", ht);
            return tmp;
        }

        /// <summary>
        /// 按条件搜索报告得分记录
        /// </summary>
        /// <param name="_ReportScoreSum">报告得分查询条件模型</param>
        /// <returns>报告得分</returns>
        public IList<PageKey> SearchReportScoreSumByWhere(ReportScoreSum _ReportScoreSum)
        {
            // Returns PageKey rows rather than summary models; full records come from the
            // ByContent or ById queries.
            IList<PageKey> ordTypeList = base.SqlMapper.QueryForList<PageKey>("ReportScoreSum.SearchReportScoreSumByWhere", _ReportScoreSum);
            return ordTypeList;
        }

        /// <summary>
        /// 按条件搜索报告得分记录
        /// </summary>
        /// <param name="Ids">报告得分ID集合</param>
        /// <returns>报告得分</returns>
        public IList<ReportScoreSum> SearchReportScoreSumByContent(IList<long> Ids)
        {
            IList<ReportScoreSum> ordTypeList = base.SqlMapper.QueryForList<ReportScoreSum>("ReportScoreSum.SearchReportScoreSumByContent", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 更新报告得分记录
        /// </summary>
        /// <param name="_ReportScoreSum">报告得分模型</param>
        /// <returns>影响行数</returns>
        public int UpdateReportScoreSum(ReportScoreSum _ReportScoreSum)
        {
            // Returns the number of summary rows the update changed.
            return base.SqlMapper.Update("ReportScoreSum.UpdateReportScoreSum", _ReportScoreSum);
        }

        /// <summary>
        /// 增加报告得分记录(无事务支持)
        /// </summary>
        /// <param name="_ReportScoreSum">报告得分模型</param>
        public void InsertReportScoreSum(ReportScoreSum _ReportScoreSum)
        {
            base.SqlMapper.Insert("ReportScoreSum.InsertReportScoreSum", _ReportScoreSum);
        }

        /// <summary>
        /// 根据条件查询报告得分数量
        /// </summary>
        /// <param name="Ids">报告得分ID集合</param>
        ///<returns>数量</returns>
        public int SearchReportScoreSumCount(IList<long> Ids)
        {
            // The transactional overload runs this statement with a one-element list to confirm
            // its summary insert as exactly one row.
            return base.SqlMapper.QueryForObject<int>("ReportScoreSum.SearchReportScoreSumCount", Ids);
        }

        /// <summary>
        /// 根据Id查询报告得分
        /// </summary>
        /// <param name="Ids">报告得分ID集合</param>
        ///<returns>报告得分</returns>
        public IList<ReportScoreSum> SearchReportScoreSumById(IList<long> Ids)
        {
            IList<ReportScoreSum> ordTypeList = base.SqlMapper.QueryForList<ReportScoreSum>("ReportScoreSum.SearchReportScoreSumById", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 判断报告得分是否存在
        /// </summary>
        /// <param name="Id">报告得分ID</param>
        ///<returns>数量</returns>
        public int CheckReportScoreSumExists(long Id, long ReportBarcodeId)
        {
            // Returns a count of summaries matching both Id and ReportBarcodeId; above zero means
            // at least one exists.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            return base.SqlMapper.QueryForObject<int>("ReportScoreSum.CheckReportScoreSumExists", ht);
        }

        /// <summary>
        /// 获取报告得分
        /// </summary>
        /// <param name="Id">报告得分ID</param>
        ///<returns>报告得分</returns>
        public IList<ReportScoreSum> GetReportScoreSumInfo(long Id, long ReportBarcodeId)
        {
            // Uses the same two keys as CheckReportScoreSumExists but returns the rows.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            return base.SqlMapper.QueryForList<ReportScoreSum>("ReportScoreSum.GetReportScoreSumInfo", ht);
        }

        ///<summary>
        ///获取实验室评分明细数据
        ///</summary>
        /// <param name="ItemId">项目字典</param>
        ///<param name="ReportBarcodeId">报告ID字典</param>
        ///<param name="TimeLimit">年表</param>
        ///<returns>数据</returns>
        public IList<Hashtable> GetScoreItemInfo(IList<long> ReportBarcodeId, IList<int> ItemId,string TimeLimit)
        {
            // ReportBarcodeId and ItemId are lists, so one call covers several reports and items.
            // Each row comes back as a Hashtable keyed by the column names the statement selects,
            // with no model mapping.
            IDictionary ht = new Hashtable();
            ht.Add("ItemId", ItemId);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("TimeLimit", TimeLimit);
            return base.SqlMapper.QueryForList<Hashtable>("ReportScoreSum.GetScoreItemInfo", ht);
        }

        /// <summary>
        /// 更新报告得分总表(报告得分总表、报告得分总表日志)
        /// </summary>
        /// <param name="reportScoreSum">报告得分总表模型</param>
        /// <param name="reportScoreSumLog">报告得分总表日志模型</param>
        /// <param name="LogId">日志Id</param>
        /// <returns>影响行数</returns>
        public int UpdateReportScoreSum(ReportScoreSum reportScoreSum, ReportScoreSumLog reportScoreSumLog, long LogId,IList<ReportScore> listReportScore ,IList<ReportScoreLog> listReportScoreLog,IList<long> listLogId)
        {
            // Result codes: 1 success, -1 exception, -2 summary log insert, -3 summary insert, -4
            // summary log status, -5 item log status, -6 item score inserts, -7 item score log
            // inserts. Each negative code marks the first step whose count did not match.
            ISqlMapper mapper = base.SqlMapper;
            ISqlMapSession sqlMapSession = null;
            Int16 Result = 1;
            int ResultData = 0;
            if (mapper.LocalSession == null)
            {
                // With no session on the current thread, a new session opens its own connection;
                // otherwise the open session's connection is reused.
                sqlMapSession = mapper.BeginTransaction(true);
            }
            else
            {
                sqlMapSession = mapper.BeginTransaction(false);
            }

            try
            {
                #region 更新报告得分总表日志
                // Every block repeats this check, so once a step fails and rolls back, all later
                // writes and the commit are skipped.
                if (Result.Equals(1))
                {
                    ResultData = 0;
                    // The count uses reportScoreSumLog.Id as it stands after the insert, so the
                    // model must carry its Id at this point; any count other than 1 gives -2.
                    mapper.Insert("ReportScoreSumLog.InsertReportScoreSumLog", reportScoreSumLog);
                    IList<long> tmpLid = new List<long>();
                    tmpLid.Add(reportScoreSumLog.Id);
                    ResultData = mapper.QueryForObject<int>("ReportScoreSumLog.SearchReportScoreSumLogCount", tmpLid);
                    if (!ResultData.Equals(1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        Result = -2;
                    }
                }
                #endregion 更新报告得分总表日志

                #region 更新报告得分总表
                if (Result.Equals(1))
                {
                    ResultData = 0;
                    mapper.Insert("ReportScoreSum.InsertReportScoreSum", reportScoreSum);
                    IList<long> tmpSumId = new List<long>();
                    tmpSumId.Add(reportScoreSum.Id);
                    ResultData = mapper.QueryForObject<int>("ReportScoreSum.SearchReportScoreSumCount", tmpSumId);
                    if (!ResultData.Equals(1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        Result = -3;
                    }
                }
                #endregion 更新报告得分总表

                #region 更新报告得分总表日志状态
                // Here LogId is passed as a bare long, not a list, to
                // ReportScoreSumLog.UpdateStatusByLogId. A value of -1 skips the step; otherwise
                // exactly one row must change.
                if (Result.Equals(1) && !LogId.Equals(-1))
                {
                    ResultData = 0;
                    ResultData = mapper.Update("ReportScoreSumLog.UpdateStatusByLogId", LogId);
                    if (!ResultData.Equals(1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        Result = -4;
                    }
                }
                #endregion 更新报告得分总表日志状态

                #region 更新项目得分日志状态
                // listLogId is read with no null check, so a null list throws inside the try and
                // ends in a rollback with -1, while an empty list skips the step. For 3 Ids, 3
                // changed rows pass and 2 give -5.
                if (Result.Equals(1) && listLogId.Count>0)
                {
                    ResultData = 0;
                    ResultData = mapper.Update("ReportScoreLog.UpdateStatusByLogId", listLogId);
                    if (!ResultData.Equals(listLogId.Count))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        Result = -5;
                    }
                }
                #endregion 更新项目得分日志状态

                #region 更新项目得分
                if (Result.Equals(1) && !listReportScore.Count.Equals(0))
                {
                    ResultData = 0;
                    // Every item score is inserted one at a time in the same transaction, and none
                    // is verified until all are in.
                    foreach (ReportScore tmp in listReportScore)
                    {
                        mapper.Insert("ReportScore.InsertReportScore", tmp);
                    }
 
                    // The Ids are collected after the inserts, and the count of rows with those
                    // Ids must equal the list size. For example, 4 models with only 3 matching
                    // rows give -6.
                    IList<long> tmpItemId = listReportScore.Select(key => key.Id).ToList();
                    ResultData = mapper.QueryForObject<int>("ReportScore.SearchReportScoreCount", tmpItemId);
                    if (!ResultData.Equals(listReportScore.Count))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        Result = -6;
                    }
                }
                #endregion 更新项目得分

                #region 更新项目得分日志
                if (Result.Equals(1) && !listReportScoreLog.Count.Equals(0))
                {
                    ResultData = 0;
                    // As with the item scores, a null listReportScoreLog throws and ends with -1,
                    // and an empty list skips this step.
                    foreach (ReportScoreLog tmp in listReportScoreLog)
                    {
                        mapper.Insert("ReportScoreLog.InsertReportScoreLog", tmp);
                    }
 
                    // The count of inserted item logs must equal the list size; for 5 logs, any
                    // other count gives -7.
                    IList<long> tmpItemId = listReportScoreLog.Select(key => key.Id).ToList();
                    ResultData = mapper.QueryForObject<int>("ReportScoreLog.SearchReportScoreLogCount", tmpItemId);
                    if (!ResultData.Equals(listReportScoreLog.Count))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        Result = -7;
                    }
                }
                #endregion 更新项目得分日志

                #region 提交事务
                if (Result.Equals(1))
                {
                    // Commits only when every step left Result at 1; the session is finished by
                    // Complete in the finally block on every path.
                    sqlMapSession.CommitTransaction(false);
                }
                #endregion 提交事务

            }
            catch (Exception ex)
            {
                // Any exception from a mapped call or a null list rolls back all writes so far and
                // reports -1; the exception is dropped.
                sqlMapSession.RollBackTransaction(false);
                Result = -1;
            }
            finally
            {
                sqlMapSession.Complete();
            }

            return Result;
        }
    }
}
