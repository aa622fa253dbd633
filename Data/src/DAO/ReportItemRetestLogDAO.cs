/*
 * Reads and writes retest log rows and their related report records through iBATIS.NET mapped
 * statements. The single-call methods each hand a key, a list of keys, an entity or a Hashtable of
 * named parameters to one mapped statement and return its result unchanged. The three multi-table
 * write methods open one transaction and run a fixed sequence of inserts and updates. After each
 * step they check the affected or re-counted rows; the first mismatch rolls back and stores a
 * negative code that skips every later step. Commit runs only while the code is still 1, an
 * exception gives -1, and the session is completed on every path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Model;
using Data.Common;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StackExchange.Redis;
using IBatisNet.Common;
using IBatisNet.DataMapper;
namespace Data.DAO
{
    /// <summary>
    /// ReportItemRetestLogDAO
    /// </summary>
    public class ReportItemRetestLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the mapper configuration name to the base class; every statement id used below,
        /// such as "ReportItemRetestLog.InsertReportItemRetestLog", must exist in the mappings it
        /// loads, or the call fails at run time.
        /// </summary>
        public ReportItemRetestLogDAO() : base("SqlMap.config") { }

        #region //单表接口
        /// <summary>
        /// 根据主键查询一条ReportItemRetestLog
        /// </summary>
        /// <returns>ReportItemRetestLog集合</returns>
        public ReportItemRetestLog SearchSingleReportItemRetestLog(Int64 Id)
        {
            // QueryForObject expects the statement to return at most one row for the key; when
            // nothing matches, the result is the mapper's empty result rather than an exception
            // raised here.
            ReportItemRetestLog rReportItemRetestLog = SqlMapper.QueryForObject<ReportItemRetestLog>("ReportItemRetestLog.SearchSingleReportItemRetestLog", Id);
            return rReportItemRetestLog;
        }
        /// <summary>
        /// 查询ReportItemRetestLog
        /// </summary>
        /// <param name="_ReportItemRetestLog">ReportItemRetestLog</param>
        /// <returns>ReportItemRetestLog集合</returns>
        public IList<PageKey> SearchReportItemRetestLogByWhere(ReportItemRetestLog _ReportItemRetestLog)
        {
            // The whole entity is the parameter object, so the mapped statement decides which of
            // its properties act as filters; the rows come back as PageKey, not as full log
            // records.
            IList<PageKey> rListPageKey = SqlMapper.QueryForList<PageKey>("ReportItemRetestLog.SearchReportItemRetestLogByWhere", _ReportItemRetestLog);
            return rListPageKey;
        }

        /// <summary>
        /// 根据条件查询ReportItemRetestLog
        /// </summary>
        /// <param name="Ids">主键集合</param>
        /// <returns>ReportItemRetestLog集合</returns>
        public IList<ReportItemRetestLog> SearchReportItemRetestLogByContent(IList<Int64> Ids)
        {
            // The Id list is passed as a single parameter, so the mapped statement must iterate it
            // itself; an empty list is sent as is and its handling is left to the statement.
            IList<ReportItemRetestLog> rListReportItemRetestLog = SqlMapper.QueryForList<ReportItemRetestLog>("ReportItemRetestLog.SearchReportItemRetestLogByContent", Ids);
            return rListReportItemRetestLog;
        }
        /// <summary>
		/// 1.修改ReportItemRetestLog
		/// </summary>
		/// <param name="_ReportItemRetestLog">ReportItemRetestLog</param>
		/// <returns>表受影响的行数</returns>	
        public int UpdateReportItemRetestLog(ReportItemRetestLog _ReportItemRetestLog)
        {
            // Returns the row count reported by the update, so 0 means no row matched the entity's
            // key and the caller must check it.
            return SqlMapper.Update("ReportItemRetestLog.UpdateReportItemRetestLog", _ReportItemRetestLog);
        }

        /// <summary>
		/// 2.插入ReportItemRetestLog
		/// </summary>
		/// <param name="_ReportItemRetestLog">ReportItemRetestLog</param>
        public void InsertReportItemRetestLog(ReportItemRetestLog _ReportItemRetestLog)
        {
            // Runs outside any transaction opened in this class, so the row is written on its own;
            // UpdateItemRetest and the Add methods call the same statement inside their
            // transactions instead.
            SqlMapper.Insert("ReportItemRetestLog.InsertReportItemRetestLog", _ReportItemRetestLog);
        }
        #endregion
        /// <summary>
        /// 查询行数
        /// </summary>
        /// <returns>行数</returns>
        public int SearchReportItemRetestLogCount(IList<Int64> Ids)
        {
            // The transactional methods use this same statement id to confirm that every newly
            // inserted log Id can be found again.
            return SqlMapper.QueryForObject<int>("ReportItemRetestLog.SearchReportItemRetestLogCount", Ids);
        }
        /// <summary>
        /// 按ID查询ReportItemRetestLog
        /// </summary>
        /// <param name="Ids">主键集合</param>
        /// <returns>ReportItemRetestLog集合</returns>
        public IList<ReportItemRetestLog> SearchReportItemRetestLogById(IList<Int64> Ids)
        {
            // Same shape as SearchReportItemRetestLogByContent but uses a different mapped
            // statement, so the two may filter or project differently.
            IList<ReportItemRetestLog> rListReportItemRetestLog = SqlMapper.QueryForList<ReportItemRetestLog>("ReportItemRetestLog.SearchReportItemRetestLogById", Ids);
            return rListReportItemRetestLog;
        }
        /// <summary>
        /// 查询是否已存在已重检记录
        /// </summary>
        /// <returns>记录数</returns>
        public int CheckReportItemRetestLogExists(long Id, long ReportBarcodeId,
            IList<short> HandFlag, IList<short> ResultStatus,
            IList<int> GroupId, IList<int> ItemId, IList<int> MachineId, IList<short> ScopeType,
            Int64 TemplateId)
        {
            // Hashtable keys must match the parameter names the mapped statement reads; a misspelt
            // key is not caught here, and adding the same key twice would throw. The list values
            // are passed whole, so the statement can use them as sets of allowed values.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            param.Add("HandFlag", HandFlag);
            param.Add("ResultStatus", ResultStatus);
            param.Add("GroupId", GroupId);
            param.Add("ItemId", ItemId);
            param.Add("MachineId", MachineId);
            param.Add("TemplateId", TemplateId);
            param.Add("ScopeType", ScopeType);
            // Returns a count, not a bool; callers treat any value above zero as an existing
            // retest record.
            return SqlMapper.QueryForObject<int>("ReportItemRetestLog.CheckReportItemRetestLogExists", param);
        }
        /// <summary>
        /// 获取该报告下的已重测记录 
        /// </summary>
        /// <param name="TemplateId">报告模板Id</param>
        /// <returns>ReportItemRetestLog集合</returns>
        public IList<ReportItemRetestLog> GetReportItemRetestLogAllByReport(Int64 TemplateId)
        {
            // Filters by report template Id only; an Id with no logs gives an empty list.
            IList<ReportItemRetestLog> rListRIRTLog = SqlMapper.QueryForList<ReportItemRetestLog>("ReportItemRetestLog.GetReportItemRetestLogAllByReport", TemplateId);
            return rListRIRTLog;
        }
        /// <summary>
		/// 复检
		/// </summary>
		/// <returns></returns>	
        public Int16 UpdateItemRetest(IList<Int64> listLogId,
            IList<ReportItemRetestLog> listReportItemRetestLog,
            IList<ReportItemRetest> listReportItemRetest,
            IList<long> listResultLogId,
            IList<ReportItemResultLog> listReportItemResultLog,
            IList<ReportItemResult> listReportItemResult)
        {
            // Keeps one mapper reference so that the transaction and every statement in this
            // method go through the same instance.
            ISqlMapper sqlMapper = SqlMapper;
            // Result codes: 1 means every step passed and the work was committed, -1 means an
            // exception, and -2 to -7 name the step whose check failed first.
            Int16 resultCode = 1;
            int iRow = 0;
            // Opens the transaction that all the following mapper calls join; nothing is visible
            // to other sessions until CommitTransaction runs.
            ISqlMapSession sqlMapSession = sqlMapper.BeginTransaction();
            try
            {
                // Each step runs only while the code is still 1 and its input is non-empty; an
                // empty list skips the step, while a null list throws on Count and ends in -1.
                if (resultCode.Equals((short)1) && !(listLogId.Count.Equals(0)))
                {
                    // Updates status by log Id in one statement; the number of rows changed must
                    // equal the number of Ids. For example, 3 Ids with only 2 rows updated rolls
                    // back and returns -2.
                    iRow = sqlMapper.Update("ReportItemRetest.UpdateReportItemRetestStatus", listLogId);
                    if (!(iRow.Equals(listLogId.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -2;
                    }
                }
                // Skipped entirely once an earlier step has set a negative code, so only one
                // rollback is ever issued on the check path.
                if (resultCode.Equals((short)1) && !(listReportItemRetestLog.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemRetestLog _ReportItemRetestLog in listReportItemRetestLog)
                    {
                        // Inserts one row per entity; the inserts themselves are not checked one
                        // by one, and the recount below checks them together.
                        sqlMapper.Insert("ReportItemRetestLog.InsertReportItemRetestLog", _ReportItemRetestLog);
                    }
                    // Ids are read after the inserts, so they must identify the new rows for the
                    // recount to find them.
                    IList<Int64> listLogId1 = listReportItemRetestLog.Select(key => key.Id).ToList();
                    // Recounts the just-inserted rows by Id; 4 entities giving a count of 4 lets
                    // the next step run, any other count rolls back with -3. Duplicate Ids in the
                    // list would count once and fail this check.
                    iRow = sqlMapper.QueryForObject<int>("ReportItemRetestLog.SearchReportItemRetestLogCount", listLogId1);
                    if (!(iRow.Equals(listReportItemRetestLog.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -3;
                    }
                }
                // Same insert-then-recount pattern for retest rows; a mismatch gives -4.
                if (resultCode.Equals((short)1) && !(listReportItemRetest.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemRetest _ReportItemRetest in listReportItemRetest)
                    {
                        sqlMapper.Insert("ReportItemRetest.InsertReportItemRetest", _ReportItemRetest);
                    }
                    // The projected Ids are the recount input, so they must identify the rows just
                    // inserted.
                    IList<Int64> listId2 = listReportItemRetest.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemRetest.SearchReportItemRetestCount", listId2);
                    if (!(iRow.Equals(listReportItemRetest.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -4;
                    }
                }




                // Status update for result logs; like the retest status step, the number of
                // updated rows must equal the number of Ids, else -5.
                if (resultCode.Equals((short)1) && !(listResultLogId.Count.Equals(0)))
                {
                    // One update for all Ids; a repeated or unknown Id makes the row count fall
                    // short and triggers the rollback.
                    iRow = sqlMapper.Update("ReportItemResult.UpdateReportItemResultStatus", listResultLogId);
                    if (!(iRow.Equals(listResultLogId.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -5;
                    }
                }
                // Inserts result log rows, then recounts them by Id; a mismatch gives -6.
                if (resultCode.Equals((short)1) && !(listReportItemResultLog.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemResultLog _ReportItemResultLog in listReportItemResultLog)
                    {
                        sqlMapper.Insert("ReportItemResultLog.InsertReportItemResultLog", _ReportItemResultLog);
                    }
                    // Read after the inserts, like the other recount lists.
                    IList<Int64> listLogId3 = listReportItemResultLog.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", listLogId3);
                    if (!(iRow.Equals(listReportItemResultLog.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -6;
                    }
                }
                // Last step: inserts result rows and recounts them; a mismatch gives -7.
                if (resultCode.Equals((short)1) && !(listReportItemResult.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemResult _ReportItemResult in listReportItemResult)
                    {
                        sqlMapper.Insert("ReportItemResult.InsertReportItemResult", _ReportItemResult);
                    }
                    // Any shortfall between the recount and the list size rolls back all earlier
                    // steps too, since they share the transaction.
                    IList<Int64> listId4 = listReportItemResult.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", listId4);
                    if (!(iRow.Equals(listReportItemResult.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -7;
                    }
                }




                // Commits only when no step failed; on the failure paths the rollback has already
                // happened and nothing is committed.
                if (resultCode.Equals((short)1))
                {
                    sqlMapSession.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a null list or a failed statement, undoes every step
                // and replaces the code with -1, hiding the step that failed.
                sqlMapSession.RollBackTransaction();
                resultCode = -1;
            }
            finally
            {
                // Complete runs on every path, after commit, after rollback and after an
                // exception, ending the session that BeginTransaction opened.
                sqlMapSession.Complete();
            }
            // Callers must compare with 1; every failure is a negative number.
            return resultCode;
        }
        /// <summary>
		/// 查询单个已完成项目信息
		/// </summary>
		/// <returns></returns>	
        public IList<GetResultReport> GetResultReport(Int64 ReportBarcodeId, String TimeLimit)
        {
            // TimeLimit is passed as the raw string, so its format is whatever the mapped
            // statement expects; both keys must match the statement's parameter names.
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            // Returns GetResultReport rows, one per match, and an empty list when none match.
            IList<GetResultReport> rList = SqlMapper.QueryForList<GetResultReport>("ReportItemRetestLog.GetResultReport", param);
            return rList;
        }
        /// <summary>
		/// 结果复检
		/// </summary>
		/// <returns></returns>	
        public Int16 AddRetest(ReportSample _ReportSample, ReportBarcodeLog _ReportBarcodeLog, ReportBarcode _ReportBarcode,
            IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult,
            ReportTemplateLog _ReportTemplateLog, IList<ReportItemRetestLog> listReportItemRetestLog, IList<ReportItemRetest> listReportItemRetest,
            ReportRetestRelation _ReportRetestRelation, AnimalSample _AnimalSample)
        {
            // Codes: 1 committed, -1 exception, -3 to -12 for the step whose check failed first.
            ISqlMapper sqlMapper = SqlMapper;
            Int16 resultCode = 1;
            int iRow = 0;
            // All inserts below join this transaction, so a failure in a later step also undoes
            // the earlier inserts.
            ISqlMapSession sqlMapSession = sqlMapper.BeginTransaction();
            try
            {
                // Result logs go in first; the recount by Id must equal the list size, else -3.
                // Empty lists skip their step, null lists throw and give -1.
                if (resultCode.Equals((short)1) && !(listReportItemResultLog.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemResultLog _ReportItemResultLog in listReportItemResultLog)
                    {
                        sqlMapper.Insert("ReportItemResultLog.InsertReportItemResultLog", _ReportItemResultLog);
                    }
                    IList<Int64> listLogId = listReportItemResultLog.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", listLogId);
                    if (!(iRow.Equals(listReportItemResultLog.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -3;
                    }
                }
                // Result rows are recounted the same way; a mismatch gives -4.
                if (resultCode.Equals((short)1) && !(listReportItemResult.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemResult _ReportItemResult in listReportItemResult)
                    {
                        sqlMapper.Insert("ReportItemResult.InsertReportItemResult", _ReportItemResult);
                    }
                    IList<Int64> listId = listReportItemResult.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", listId);
                    if (!(iRow.Equals(listReportItemResult.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -4;
                    }
                }
                // Retest log rows are recounted the same way; a mismatch gives -5.
                if (resultCode.Equals((short)1) && !(listReportItemRetestLog.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemRetestLog _ReportItemRetestLog in listReportItemRetestLog)
                    {
                        sqlMapper.Insert("ReportItemRetestLog.InsertReportItemRetestLog", _ReportItemRetestLog);
                    }
                    IList<Int64> listLogId1 = listReportItemRetestLog.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemRetestLog.SearchReportItemRetestLogCount", listLogId1);
                    if (!(iRow.Equals(listReportItemRetestLog.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -5;
                    }
                }
                // Retest rows are recounted the same way; a mismatch gives -6.
                if (resultCode.Equals((short)1) && !(listReportItemRetest.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemRetest add in listReportItemRetest)
                    {
                        sqlMapper.Insert("ReportItemRetest.InsertReportItemRetest", add);
                    }
                    IList<Int64> listId1 = listReportItemRetest.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemRetest.SearchReportItemRetestCount", listId1);
                    if (!(iRow.Equals(listReportItemRetest.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -6;
                    }
                }
                // Single-object steps start here; they run whenever the code is 1 and need a
                // non-null object, since a null one fails on reading Id and ends in -1.
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportTemplateLog.InsertReportTemplateLog", _ReportTemplateLog);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportTemplateLog.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", List);
                    // For one inserted row the check is only that the count is not zero, so it
                    // passes as long as the Id finds at least one row.
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -7;
                    }
                }
                // Relation row: inserted and recounted by its Id; zero found gives -8.
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportRetestRelation.InsertReportRetestRelation", _ReportRetestRelation);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportRetestRelation.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportRetestRelation.SearchReportRetestRelationCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -8;
                    }
                }
                // Barcode row: zero found after insert gives -9.
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportBarcode.InsertReportBarcode", _ReportBarcode);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportBarcode.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -9;
                    }
                }
                // Barcode log row: zero found after insert gives -10.
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", _ReportBarcodeLog);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportBarcodeLog.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -10;
                    }
                }
                // Sample row: zero found after insert gives -11.
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportSample.InsertReportSample", _ReportSample);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportSample.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -11;
                    }
                }
                // The animal sample is optional: null skips this step without error, while a given
                // one must be found after insert, else -12.
                if (resultCode.Equals((short)1) && _AnimalSample != null)
                {
                    iRow = 0;
                    sqlMapper.Insert("AnimalSample.InsertAnimalSample", _AnimalSample);
                    List<Int64> List = new List<long>();
                    List.Add(_AnimalSample.Id);
                    iRow = sqlMapper.QueryForObject<int>("AnimalSample.SearchAnimalSampleCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -12;
                    }
                }
                // Reached with code 1 only when every step passed, so this is the only place the
                // work becomes visible.
                if (resultCode.Equals((short)1))
                {
                    sqlMapSession.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                // Rolls back whatever ran before the exception and returns -1.
                sqlMapSession.RollBackTransaction();
                resultCode = -1;
            }
            finally
            {
                // Ends the session on every path, matching the BeginTransaction above.
                sqlMapSession.Complete();
            }
            return resultCode;
        }
        /// <summary>
        /// 根据条码主键Id查询有重复的日志检查部分信息
        /// </summary>
        /// <returns>是否存在</returns>
        public IList<GetInfoByReportBarcodeId> GetInfoByReportBarcodeId(Int64 ReportBarcodeId)
        {
            // Returns rows for one barcode Id; an empty list means no matching log information.
            return SqlMapper.QueryForList<GetInfoByReportBarcodeId>("ReportItemRetestLog.GetInfoByReportBarcodeId", ReportBarcodeId);
        }
        /// <summary>
        /// 结果修改检查号
        /// </summary>
        /// <returns></returns>	
        public Int16 AddRetestTemplateNo(ReportSample _ReportSample, IList<ReportMark> listReportMark, ReportBarcode _ReportBarcode, ReportBarcodeLog _ReportBarcodeLog,
            IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult,
            ReportTemplateLog _ReportTemplateLog, ReportTemplateLog _UpdateReportTemplateLog, IList<ReportItemRetestLog> listReportItemRetestLog, IList<ReportItemRetest> listReportItemRetest,
            ReportRetestRelation _ReportRetestRelation, IDictionary map, AnimalSample _AnimalSample)
        {
            // Codes: 1 committed, -1 exception, -3 to -15 for the step whose check failed first.
            ISqlMapper sqlMapper = SqlMapper;
            Int16 resultCode = 1;
            int iRow = 0;
            ISqlMapSession sqlMapSession = sqlMapper.BeginTransaction();
            try
            {
                // Guard step run before any write: the check statement receives the caller's map,
                // so its keys must match what the statement reads.
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    // A non-zero count means the number in the map is already in use; this rolls
                    // back, returns -3, and no insert is attempted.
                    iRow = sqlMapper.QueryForObject<int>("ReportTemplateLog.CheckUseByNum", map);
                    if (!(iRow.Equals(0)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -3;
                    }
                }
                // From here the list steps follow the insert-then-recount pattern: result logs -4,
                // result rows -5, retest logs -6, retest rows -7. Empty lists skip, null lists
                // give -1.
                if (resultCode.Equals((short)1) && !(listReportItemResultLog.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemResultLog _ReportItemResultLog in listReportItemResultLog)
                    {
                        sqlMapper.Insert("ReportItemResultLog.InsertReportItemResultLog", _ReportItemResultLog);
                    }
                    IList<Int64> listLogId = listReportItemResultLog.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", listLogId);
                    if (!(iRow.Equals(listReportItemResultLog.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -4;
                    }
                }
                if (resultCode.Equals((short)1) && !(listReportItemResult.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemResult _ReportItemResult in listReportItemResult)
                    {
                        sqlMapper.Insert("ReportItemResult.InsertReportItemResult", _ReportItemResult);
                    }
                    IList<Int64> listId = listReportItemResult.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", listId);
                    if (!(iRow.Equals(listReportItemResult.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -5;
                    }
                }
                if (resultCode.Equals((short)1) && !(listReportItemRetestLog.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemRetestLog _ReportItemRetestLog in listReportItemRetestLog)
                    {
                        sqlMapper.Insert("ReportItemRetestLog.InsertReportItemRetestLog", _ReportItemRetestLog);
                    }
                    IList<Int64> listLogId1 = listReportItemRetestLog.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemRetestLog.SearchReportItemRetestLogCount", listLogId1);
                    if (!(iRow.Equals(listReportItemRetestLog.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -6;
                    }
                }
                if (resultCode.Equals((short)1) && !(listReportItemRetest.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportItemRetest add in listReportItemRetest)
                    {
                        sqlMapper.Insert("ReportItemRetest.InsertReportItemRetest", add);
                    }
                    IList<Int64> listId1 = listReportItemRetest.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportItemRetest.SearchReportItemRetestCount", listId1);
                    if (!(iRow.Equals(listReportItemRetest.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -7;
                    }
                }
                // Unlike AddRetest, a null template log skips this step; a given one must be found
                // after insert, else -8.
                if (resultCode.Equals((short)1) && _ReportTemplateLog != null)
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportTemplateLog.InsertReportTemplateLog", _ReportTemplateLog);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportTemplateLog.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -8;
                    }
                }
                // The relation row is required here; null fails on reading Id and gives -1, zero
                // found gives -9.
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportRetestRelation.InsertReportRetestRelation", _ReportRetestRelation);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportRetestRelation.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportRetestRelation.SearchReportRetestRelationCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -9;
                    }
                }
                // Marks are inserted and recounted by Id like the other lists; a mismatch gives
                // -10.
                if (resultCode.Equals((short)1) && !(listReportMark.Count.Equals(0)))
                {
                    iRow = 0;
                    foreach (ReportMark _ReportMark in listReportMark)
                    {
                        sqlMapper.Insert("ReportMark.InsertReportMark", _ReportMark);
                    }
                    IList<Int64> listMark = listReportMark.Select(key => key.Id).ToList();
                    iRow = sqlMapper.QueryForObject<int>("ReportMark.SearchReportMarkCount", listMark);
                    if (!(iRow.Equals(listReportMark.Count)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -10;
                    }
                }
                // An optional update of an existing template log; null skips it.
                if (resultCode.Equals((short)1) && _UpdateReportTemplateLog != null)
                {
                    iRow = 0;
                    // Exactly one row must change: 0 rows, meaning no match, or 2 rows both roll
                    // back with -11.
                    iRow += sqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLog", _UpdateReportTemplateLog);
                    if (!(iRow.Equals(1)))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -11;
                    }
                }
                // Barcode, barcode log and sample rows are required and use the not-zero check
                // after insert, giving -12, -13 and -14.
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportBarcode.InsertReportBarcode", _ReportBarcode);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportBarcode.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -12;
                    }
                }
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", _ReportBarcodeLog);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportBarcodeLog.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -13;
                    }
                }
                // The sample insert is required; its check gives -14 when the Id finds no row.
                if (resultCode.Equals((short)1))
                {
                    iRow = 0;
                    sqlMapper.Insert("ReportSample.InsertReportSample", _ReportSample);
                    List<Int64> List = new List<long>();
                    List.Add(_ReportSample.Id);
                    iRow = sqlMapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -14;
                    }
                }
                // Optional animal sample as in AddRetest, but its failure code here is -15.
                if (resultCode.Equals((short)1) && _AnimalSample != null)
                {
                    iRow = 0;
                    sqlMapper.Insert("AnimalSample.InsertAnimalSample", _AnimalSample);
                    List<Int64> List = new List<long>();
                    List.Add(_AnimalSample.Id);
                    iRow = sqlMapper.QueryForObject<int>("AnimalSample.SearchAnimalSampleCount", List);
                    if (iRow.Equals(0))
                    {
                        sqlMapSession.RollBackTransaction();
                        resultCode = -15;
                    }
                }
                // Commits only when every step left the code at 1.
                if (resultCode.Equals((short)1))
                {
                    sqlMapSession.CommitTransaction();
                }
            }
            catch (Exception e)
            {
                // Undoes all steps run so far and returns -1 whatever the exception was.
                sqlMapSession.RollBackTransaction();
                resultCode = -1;
            }
            finally
            {
                sqlMapSession.Complete();
            }
            return resultCode;
        }
        /// <summary>
        /// 根据报告模板Id查询重检日志
        /// </summary>
        /// <returns>ReportItemRetestLog集合</returns>
        public IList<ReportItemRetestLog> GetInfoByReportTemplateId(Int64 TemplateId)
        {
            // Same filter key as GetReportItemRetestLogAllByReport but a different mapped
            // statement, so the two results may differ in rows or columns.
            return SqlMapper.QueryForList<ReportItemRetestLog>("ReportItemRetestLog.GetInfoByReportTemplateId", TemplateId);
        }
    }
}
