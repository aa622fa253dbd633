/*
 * Reads and writes report score records through the IBatisNet mapper inherited from BaseIBatisDao,
 * configured from SqlMap.config. Each method forwards to a named statement in the ReportScore map.
 * Lookups on several fields pack their arguments into a Hashtable whose keys the mapped statement
 * reads by name, while batch reads and counts pass the Id list itself as the parameter. The
 * transactional UpdateReportScore overload chains a log insert, a score insert and an optional log
 * status update in one session. It checks each step by a row count and returns a status code
 * rather than a row count.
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
    /// 报告结果得分记录数据访问类
    /// </summary>
    public class ReportScoreDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportScoreDAO()
            : base("SqlMap.config")
            {
            }

        /// <summary>
        ///  获取报告得分记录
        /// </summary>
        /// <param name="Id">报告得分ID</param>
        /// <param name="ReportBarcodeId">报告ID</param>
        /// <param name="TimeLimit">年表</param>
        /// <param name="ItemId">项目ID</param>
        /// <param name="GroupId">分组ID</param>
        /// <returns>报告得分</returns>
        public ReportScore SearchSingleReportScore(long Id, long ReportBarcodeId, string TimeLimit, int ItemId, int GroupId)
        {

            // Each key is read by name in ReportScore.SearchSingleReportScore, so renaming a key
            // here needs the same change in the map. ItemId and GroupId are boxed as int here but
            // as long in CheckReportScoreExists.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("ItemId", ItemId);
            ht.Add("GroupId", GroupId);

            // The non-generic QueryForObject returns object, hence the cast; when no row matches,
            // it yields null and null is returned.
            ReportScore tmp = (ReportScore)base.SqlMapper.QueryForObject("ReportScore.SearchSingleReportScore", ht);
            return tmp;
        }

        /// <summary>
        /// 按条件搜索报告得分记录
        /// </summary>
        /// <param name="_ReportScore">报告得分查询条件模型</param>
        /// <returns>报告得分</returns>
        public IList<PageKey> SearchReportScoreByWhere(ReportScore _ReportScore)
        {
            // Returns PageKey rows rather than full models; full records come from the ByContent
            // or ById queries, which take a list of Ids.
            IList<PageKey> ordTypeList = base.SqlMapper.QueryForList<PageKey>("ReportScore.SearchReportScoreByWhere", _ReportScore);
            return ordTypeList;
        }

        /// <summary>
        /// 按条件搜索报告得分记录
        /// </summary>
        /// <param name="Ids">报告得分ID集合</param>
        /// <returns>报告得分</returns>
        public IList<ReportScore> SearchReportScoreByContent(IList<long> Ids)
        {
            // The Id list is the whole parameter object, so the statement iterates it directly
            // without a wrapping Hashtable.
            IList<ReportScore> ordTypeList = base.SqlMapper.QueryForList<ReportScore>("ReportScore.SearchReportScoreByContent", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 更新报告得分记录
        /// </summary>
        /// <param name="_ReportScore">报告得分模型</param>
        /// <returns>影响行数</returns>
        public int UpdateReportScore(ReportScore _ReportScore)
        {
            // The return value is the number of rows the mapped update changed; 0 means nothing
            // was changed.
            return base.SqlMapper.Update("ReportScore.UpdateReportScore", _ReportScore);
        }

        /// <summary>
        /// 增加报告得分记录(无事务支持)
        /// </summary>
        /// <param name="_ReportScore">报告得分模型</param>
        public void InsertReportScore(ReportScore _ReportScore)
        {
            base.SqlMapper.Insert("ReportScore.InsertReportScore", _ReportScore);
        }

        /// <summary>
        /// 根据条件查询报告得分数量
        /// </summary>
        /// <param name="Ids">报告得分ID集合</param>
        ///<returns>数量</returns>
        public int SearchReportScoreCount(IList<long> Ids)
        {
            // The transactional overload below runs this same statement with a one-element list to
            // confirm that its insert landed as exactly one row.
            return base.SqlMapper.QueryForObject<int>("ReportScore.SearchReportScoreCount", Ids);
        }

        /// <summary>
        /// 根据Id查询报告得分
        /// </summary>
        /// <param name="Ids">报告得分ID集合</param>
        ///<returns>报告得分</returns>
        public IList<ReportScore> SearchReportScoreById(IList<long> Ids)
        {
            IList<ReportScore> ordTypeList = base.SqlMapper.QueryForList<ReportScore>("ReportScore.SearchReportScoreById", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 判断报告得分是否存在
        /// </summary>
        /// <param name="Id">报告得分ID</param>
        ///<returns>数量</returns>
        public int CheckReportScoreExists(long Id, long GroupId, long ItemId, long ReportBarcodeId)
        {
            // The result is a count, so a value above zero means at least one row matched the four
            // keys.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("GroupId", GroupId);
            ht.Add("ItemId", ItemId);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            return base.SqlMapper.QueryForObject<int>("ReportScore.CheckReportScoreExists", ht);
        }

        /// <summary>
        /// 获取报告得分
        /// </summary>
        /// <param name="Id">报告得分ID</param>
        ///<returns>报告得分</returns>
        public IList<ReportScore> GetReportScoreInfo(long Id, long GroupId, long ItemId, long ReportBarcodeId)
        {
            // Uses the same four keys as CheckReportScoreExists but returns the matching rows
            // instead of their count.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("GroupId", GroupId);
            ht.Add("ItemId", ItemId);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            return base.SqlMapper.QueryForList<ReportScore>("ReportScore.GetReportScoreInfo", ht);
        }

        /// <summary>
        ///  获取报告项目得分信息
        /// </summary>
        /// <param name="ReportBarcodeId">报告ID</param>
        /// <param name="TimeLimit">年表</param>
        /// <returns>报告得分</returns>
        public IList<GetReportItemScoreInfo> GetReportItemScoreInfo(long ReportBarcodeId, string TimeLimit)
        {

            // Only two keys are sent, so the statement filters by report and TimeLimit alone and
            // can return rows for many items and groups.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("ReportBarcodeId", ReportBarcodeId);

            return base.SqlMapper.QueryForList<GetReportItemScoreInfo>("ReportScore.GetReportItemScoreInfo", ht);
        }

        /// <summary>
        /// 更新报告得分(报告得分、报告得分日志)
        /// </summary>
        /// <param name="reportScore">报告得分模型</param>
        /// <param name="reportScoreLog">报告得分日志模型</param>
        /// <param name="LogId">日志Id</param>
        /// <returns>影响行数</returns>
        public int UpdateReportScore(ReportScore reportScore, ReportScoreLog reportScoreLog, long LogId)
        {
            // Result is the returned status: 1 success, -1 an exception, -2 the log insert did not
            // count back as one row, -3 the same for the score insert, -4 the status update did
            // not change exactly one row. It is an Int16 widened to int on return.
            ISqlMapper mapper = base.SqlMapper;
            ISqlMapSession sqlMapSession = null;
            Int16 Result = 1;
            int ResultData = 0;
            // With no session on the current thread, a new session opens its own connection
            // (true); otherwise the existing session's connection is reused (false).
            if (mapper.LocalSession == null)
            {
                sqlMapSession = mapper.BeginTransaction(true);
            }
            else
            {
                sqlMapSession = mapper.BeginTransaction(false);
            }

            try
            {
                #region 更新报告得分日志
                // This check is always true here. Each later block repeats it, so the first
                // failure rolls back and skips every remaining write and the commit.
                if (Result.Equals(1))
                {
                    ResultData = 0;
                    // The count below uses reportScoreLog.Id as it stands after this insert, so
                    // the Id must be set on the model for the check to find the row; a count of 0
                    // or of 2 both give -2.
                    mapper.Insert("ReportScoreLog.InsertReportScoreLog", reportScoreLog);
                    IList<long> tmpLid = new List<long>();
                    tmpLid.Add(reportScoreLog.Id);
                    ResultData = mapper.QueryForObject<int>("ReportScoreLog.SearchReportScoreLogCount", tmpLid);
                    if (!ResultData.Equals(1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        Result = -2;
                    }
                }
                #endregion 更新报告得分日志

                #region 更新报告得分
                if (Result.Equals(1))
                {
                    ResultData = 0;
                    // Despite the method name, this inserts a new score row. It is checked the
                    // same way, by counting rows with reportScore.Id after the insert.
                    mapper.Insert("ReportScore.InsertReportScore", reportScore);
                    IList<long> tmpSumId = new List<long>();
                    tmpSumId.Add(reportScore.Id);
                    ResultData = mapper.QueryForObject<int>("ReportScore.SearchReportScoreCount", tmpSumId);
                    if (!ResultData.Equals(1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        Result = -3;
                    }
                }
                #endregion 更新报告得分

                #region 更新报告得分日志状态
                // A LogId of -1 skips this step; any other value must change exactly one row. The
                // Id is wrapped in a one-element list because this statement is given a list, as
                // in ReportScoreLogDAO.UpdateStatusByLogId.
                if (Result.Equals(1) && !LogId.Equals(-1))
                {
                    ResultData = 0;
                    ResultData = mapper.Update("ReportScoreLog.UpdateStatusByLogId", new List<long>() { LogId });
                    if (!ResultData.Equals(1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        Result = -4;
                    }
                }
                #endregion 更新报告得分日志状态

                #region 提交事务
                if (Result.Equals(1))
                {
                    // The commit runs only when every step left Result at 1; false keeps the
                    // connection open, and the session is finished by Complete in the finally
                    // block on every path.
                    sqlMapSession.CommitTransaction(false);
                }
                #endregion 提交事务

            }
            catch (Exception ex)
            {
                // Any exception from a mapped call rolls back everything written so far and
                // reports -1; the exception itself is not kept or rethrown.
                sqlMapSession.RollBackTransaction(false);
                Result = -1;
            }
            finally
            {
                sqlMapSession.Complete();
            }

            return Result;
        }

        /// <summary>
        /// 根据条形码ID获取得分
        /// </summary>
        /// <param name="BarcodeId">条形码ID</param>
        /// <param name="TimeLimit">年表</param>
        /// <returns>得分</returns>
        public IList<GetScoreByBarcodeId> GetScoreByBarcodeId(IList<long> BarcodeId, string TimeLimit)
        {

            // BarcodeId is a list placed in the Hashtable, so one query can cover several barcodes
            // within the given TimeLimit.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("BarcodeId", BarcodeId);

            return base.SqlMapper.QueryForList<GetScoreByBarcodeId>("ReportScore.GetScoreByBarcodeId", ht);
        }
    }
}
