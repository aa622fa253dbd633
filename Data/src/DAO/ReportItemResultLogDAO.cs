/*
 * Reads and writes result log records and their related tables through an iBATIS.NET SqlMapper
 * inherited from BaseIBatisDao. Most methods put their arguments into one parameter object and run
 * one named mapped statement. The parameter object is a model, an id list or a Hashtable, and the
 * row, list or scalar that comes back is returned unchanged. Four methods (the two
 * UpdateItemResult overloads, DelItem and AddItem) instead run many statements inside one
 * transaction and return a short status code. That code is 1 for success, -1 for any exception, or
 * another negative value naming the step whose row count check failed. Each step in those four
 * methods runs only while the status is still 1, so the first failure rolls back and every later
 * step is skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.Common;
using IBatisNet.Common.Transaction;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>
    /// ReportItemResultLogDAO
    /// </summary>
    public class ReportItemResultLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// The base constructor receives the SqlMap.config name, and the SqlMapper property that
        /// every method below uses is inherited from BaseIBatisDao.
        /// </summary>
        public ReportItemResultLogDAO()
            : base("SqlMap.config")
        { }

        /// <summary>
        /// 検査結果ログ情報単一選択
        /// </summary>
        public ReportItemResultLog SearchSingleReportItemResultLog(long Id)
        {
            // Id itself is the parameter object of the mapped statement, and whatever
            // QueryForObject yields is passed straight back to the caller with no check.
            ReportItemResultLog DefaultConditions = SqlMapper.QueryForObject<ReportItemResultLog>("ReportItemResultLog.SearchSingleReportItemResultLog", Id);
            return DefaultConditions;
        }

        /// <summary>
        /// 検査結果ログ情報情報選択条件で、検査結果ログ情報リストを全て選択
        /// </summary>
        public IList<PageKey> SearchReportItemResultLogByWhere(ReportItemResultLog _ReportItemResultLog)
        {
            // The whole model is sent as the parameter, so the mapped statement reads whichever of
            // its properties it uses as filters; rows are mapped to PageKey rather than to full
            // models.
            IList<PageKey> DefaultConditions = SqlMapper.QueryForList<PageKey>("ReportItemResultLog.SearchReportItemResultLogByWhere", _ReportItemResultLog);
            return DefaultConditions;
        }

        /// <summary>
        /// 検査結果ログ情報内容でModelを全て選択
        /// </summary>
        public IList<ReportItemResultLog> SearchReportItemResultLogByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object, so the mapped statement works on the
            // list directly; SearchReportItemResultLogById below sends the same kind of list to a
            // different statement.
            IList<ReportItemResultLog> DefaultConditions = SqlMapper.QueryForList<ReportItemResultLog>("ReportItemResultLog.SearchReportItemResultLogByContent", Ids);
            return DefaultConditions;
        }

        /// <summary>
        /// 検査結果ログ情報情報単一更新
        /// </summary>
        public int UpdateReportItemResultLog(ReportItemResultLog _ReportItemResultLog)
        {
            // The affected row count from Update is returned as is, so a caller can compare it
            // with 1 to see whether the record was found.
            int Count = SqlMapper.Update("ReportItemResultLog.UpdateReportItemResultLog", _ReportItemResultLog);
            return Count;
        }
        /// <summary>
        /// ReportItemResultLogを一件追加
        /// </summary>
        public void InsertReportItemResultLog(ReportItemResultLog _ReportItemResultLog)
        {
            // Inserts one record with no transaction opened here; the batch methods below run this
            // same statement inside their own transactions instead.
            SqlMapper.Insert("ReportItemResultLog.InsertReportItemResultLog", _ReportItemResultLog);
        }
        /// <summary>
        /// 検査結果ログ情報件数選択
        /// </summary>
        public int SearchReportItemResultLogCount(IList<long> Ids)
        {
            // The batch methods run this same statement directly after inserting records, sending
            // their ids and expecting the count to equal the number of ids sent.
            return SqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", Ids);
        }

        /// <summary>
        /// 検査結果ID検査結果内容でModelを全て選択
        /// </summary>
        public IList<ReportItemResultLog> SearchReportItemResultLogById(IList<long> Ids)
        {
            // Takes the same id-list parameter as SearchReportItemResultLogByContent but runs a
            // different mapped statement.
            IList<ReportItemResultLog> DefaultConditions = SqlMapper.QueryForList<ReportItemResultLog>("ReportItemResultLog.SearchReportItemResultLogById", Ids);
            return DefaultConditions;
        }

        /// <summary>
        /// 検査結果ログIDターゲットなどで検査結果ログ情報が存在であるかチェック
        /// </summary>
        public int CheckReportItemResultLogExists(long Id, long ReportBarcodeId, IList<short> HandFlag, IList<short> ResultStatus, IList<int> GroupId, IList<int> ItemId, IList<short> DangerFlag, IList<int> MachineId, short Status, string Result = "")
        {
            // A non-generic Hashtable carries every filter under a key equal to the parameter
            // name, which is the name the mapped statement uses. Add throws on a repeated key, so
            // each key is added once. The list filters are passed as whole lists, and Result is an
            // empty string when the caller omits it.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("HandFlag", HandFlag);
            ht.Add("ResultStatus", ResultStatus);
            ht.Add("GroupId", GroupId);
            ht.Add("ItemId", ItemId);
            ht.Add("DangerFlag", DangerFlag);
            ht.Add("MachineId", MachineId);
            ht.Add("Status", Status);
            ht.Add("Result", Result);
            // The statement's scalar result is returned as an int without any further
            // interpretation here.
            int DefaultConditions = SqlMapper.QueryForObject<int>("ReportItemResultLog.CheckReportItemResultLogExists", ht);
            return DefaultConditions;
        }

        /// <summary>
        /// レポート情報でレポート項目結果内容リストを全て選択
        /// </summary>
        public IList<string> GetReportItemResultLogByReport(long ReportBarcodeId, string Key)
        {
            // Key is sent next to the barcode id, and each result row is mapped to a plain string.
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("Key", Key);
            IList<string> DefaultConditions = SqlMapper.QueryForList<string>("ReportItemResultLog.GetReportItemResultLogByReport", ht);
            return DefaultConditions;
        }

        /// <summary>
        /// レポート情報でレポート項目結果情報を全て選択
        /// </summary>
        public IList<GetReportItemResultLogInfo> GetReportItemResultLogInfo(long ReportBarcodeId, string TimeLimit)
        {
            // TimeLimit is passed through as a string and is required here, unlike in
            // GetReportItemResultLogAllByReport, where it defaults to "Cache".
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("TimeLimit", TimeLimit);
            IList<GetReportItemResultLogInfo> DefaultConditions = SqlMapper.QueryForList<GetReportItemResultLogInfo>("ReportItemResultLog.GetReportItemResultLogInfo", ht);
            return DefaultConditions;
        }

        /// <summary>
        /// レポート情報でレポート項目結果ログ情報を全て選択
        /// </summary>
        public IList<ReportItemResultLog> GetReportItemResultLogAllByReport(long ReportBarcodeId, string TimeLimit = "Cache")
        {
            // Built like GetReportItemResultLogInfo, with the same two keys, but the rows are
            // mapped to full ReportItemResultLog models.
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("TimeLimit", TimeLimit);
            IList<ReportItemResultLog> DefaultConditions = SqlMapper.QueryForList<ReportItemResultLog>("ReportItemResultLog.GetReportItemResultLogAllByReport", ht);
            return DefaultConditions;
        }

        /// <summary>
        /// 検査項目更新
        /// </summary>
        public short UpdateItemResult(IList<long> listResultLogId, IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult, IList<long> listRetestLogId, IList<ReportItemRetestLog> listReportItemRetestLog, IList<ReportItemRetest> listReportItemRetest, IList<ReportDelay> listReportDelay, ReportMark _ReportMark, long TemplateId, IList<ReportImgeResultLog> listReportImgeResultLog, IList<ReportImgeResult> listReportImgeResult, IList<long> listRelationImageId, string SkillComment, long RetestTemplateId)
        {
            // SqlMapper2 is only a local alias for this.SqlMapper, so every statement below runs
            // through the same mapper and its session.
            ISqlMapper SqlMapper2 = this.SqlMapper;
            ISqlMapSession PreDatabase;

            // Info is the value returned to callers: 1 means every step passed and the work was
            // committed, -1 means an exception, and -3 to -12 name the failed check at each step.
            short Info = 1;
            int Count = 0;
            // When the mapper has no local session yet, BeginTransaction(true) opens the
            // connection together with the transaction; when a session already exists, false
            // begins the transaction on it.
            if (this.SqlMapper.LocalSession == null)
            {
                PreDatabase = SqlMapper2.BeginTransaction(true);
            }
            else
            {
                PreDatabase = SqlMapper2.BeginTransaction(false);
            }
            try
            {

                // The whole id list is one parameter object, so a single Update call covers every
                // id in listResultLogId.
                if (Info.Equals((short)1) && listResultLogId.Count != 0)
                {
                    //【検査結果】レコードのレジストリタグを更新
                    Count = SqlMapper2.Update("ReportItemResult.UpdateReportItemResultStatus", listResultLogId);
                }
                // Records are inserted one at a time, and then one count query over their ids
                // checks them together. For example, with 3 logs the count must be 3; a count of 2
                // rolls back and sets -3.
                if (Info.Equals((short)1) && listReportItemResultLog.Count != 0)
                {
                    //【検査結果ログ】レコードを追加し、その結果と比較してチェック

                    Count = 0;
                    foreach (ReportItemResultLog _ReportItemResultLog in listReportItemResultLog)
                    {
                        SqlMapper2.Insert("ReportItemResultLog.InsertReportItemResultLog", _ReportItemResultLog);
                    }
                    // The ids are read after the inserts, so any key value that an Insert call
                    // writes back to an object is the value that gets counted.
                    var listResultLogId2 = listReportItemResultLog.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", listResultLogId2);
                    if (!Count.Equals(listReportItemResultLog.Count))
                    {
                        // The rollback happens at once, but the method does not return here. The
                        // Info test at the top of each later step is what skips the remaining
                        // work, and the commit is reached only while Info is 1.
                        PreDatabase.RollBackTransaction(false);
                        Info = -3;
                    }

                }
                // Follows the same insert-then-count pattern as the log records, here for result
                // records, and a mismatch sets -4.
                if (Info.Equals((short)1) && listReportItemResult.Count != 0)
                {
                    //【検査結果】レコードを追加し、その結果と比較してチェック

                    Count = 0;
                    foreach (ReportItemResult _ReportItemResult in listReportItemResult)
                    {
                        SqlMapper2.Insert("ReportItemResult.InsertReportItemResult", _ReportItemResult);
                    }
                    var listResultLogId2 = listReportItemResult.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", listResultLogId2);
                    if (!Count.Equals(listReportItemResult.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -4;
                    }

                }
                // Here the update's own row count must equal the number of ids; for example,
                // updating 4 rows for 5 ids rolls back and sets -5.
                if (Info.Equals((short)1) && listRetestLogId.Count != 0)
                {
                    //ReportItemRetestのレジストリの状態を更新

                    Count = SqlMapper2.Update("ReportItemRetest.UpdateReportItemRetestStatus", listRetestLogId);
                    if (!Count.Equals(listRetestLogId.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -5;
                    }
                }
                // Retest logs are inserted and counted the same way, and a mismatch sets -6.
                if (Info.Equals((short)1) && listReportItemRetestLog.Count != 0)
                {
                    //ReportItemRetestログを追加して、結果と比較してチェック

                    Count = 0;
                    foreach (ReportItemRetestLog _ReportItemRetestLog in listReportItemRetestLog)
                    {
                        SqlMapper2.Insert("ReportItemRetestLog.InsertReportItemRetestLog", _ReportItemRetestLog);
                    }
                    var listResultLogId2 = listReportItemRetestLog.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemRetestLog.SearchReportItemRetestLogCount", listResultLogId2);
                    if (!Count.Equals(listReportItemRetestLog.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -6;
                    }

                }
                // Retest records follow the same pattern, and a mismatch sets -7.
                if (Info.Equals((short)1) && listReportItemRetest.Count != 0)
                {
                    //ReportItemRetestレコードを追加し、その結果と比較してチェック

                    Count = 0;
                    foreach (ReportItemRetest _ReportItemRetest in listReportItemRetest)
                    {
                        SqlMapper2.Insert("ReportItemRetest.InsertReportItemRetest", _ReportItemRetest);
                    }
                    var listResultLogId2 = listReportItemRetest.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemRetest.SearchReportItemRetestCount", listResultLogId2);
                    if (!Count.Equals(listReportItemRetest.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -7;
                    }
                }
                // Delay records follow the same pattern, and a mismatch sets -8.
                if (Info.Equals((short)1) && listReportDelay.Count != 0)
                {
                    //【レポート遅延】レコードを追加し、その結果と比較してチェック

                    Count = 0;
                    foreach (ReportDelay _ReportDelay in listReportDelay)
                    {
                        SqlMapper2.Insert("ReportDelay.InsertReportDelay", _ReportDelay);
                    }
                    var listResultLogId2 = listReportDelay.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportDelay.SearchReportDelayCount", listResultLogId2);
                    if (!Count.Equals(listReportDelay.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -8;
                    }
                }
                // The status update for the image ids must touch exactly one row per id, otherwise
                // the step sets -10.
                if (Info.Equals((short)1) && listRelationImageId.Count != 0)
                {
                    //【検査掲示板のアップロードの写真】レコードを更新

                    Count = SqlMapper2.Update("ReportImgeResult.UpdateStatus0ById", listRelationImageId);
                    if (!Count.Equals(listRelationImageId.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -10;
                    }
                }
                // Image results are inserted and counted like the records above, and a mismatch
                // sets -11.
                if (Info.Equals((short)1) && listReportImgeResult.Count != 0)
                {
                    //【検査掲示板のアップロードの写真】ログを追加し、その結果と比較してチェック

                    Count = 0;
                    foreach (ReportImgeResult _ReportImgeResult in listReportImgeResult)
                    {
                        SqlMapper2.Insert("ReportImgeResult.InsertReportImgeResult", _ReportImgeResult);
                    }
                    var listResultLogId2 = listReportImgeResult.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportImgeResult.SearchReportImgeResultCount", listResultLogId2);
                    if (!Count.Equals(listReportImgeResult.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -11;
                    }
                }
                // Image result logs follow the same pattern, and a mismatch sets -12.
                if (Info.Equals((short)1) && listReportImgeResultLog.Count != 0)
                {
                    //レコードより結果とチェックを追加した【検査掲示板のアップロードの写真】ログ

                    Count = 0;
                    foreach (ReportImgeResultLog _ReportImgeResultLog in listReportImgeResultLog)
                    {
                        SqlMapper2.Insert("ReportImgeResultLog.InsertReportImgeResultLog", _ReportImgeResultLog);
                    }
                    var listResultLogId2 = listReportImgeResultLog.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportImgeResultLog.SearchReportImgeResultLogCount", listResultLogId2);
                    if (!Count.Equals(listReportImgeResultLog.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -12;
                    }
                }
                // A mark Id of -1 skips both mark steps. Because Id is read here, a null
                // _ReportMark throws, is caught below and returns -1 after rollback.
                if (Info.Equals((short)1) && !_ReportMark.Id.Equals(-1L))
                {
                    //【検査掲示板の】記録

                    IDictionary htMark = new Hashtable();
                    htMark.Add("ReportBarcodeId", TemplateId);  //templateId
                    IList<short> listType = new List<short>();
                    listType.Add(4);
                    listType.Add(5);
                    htMark.Add("Type", listType);
                    Count = 0;
                    // The statement receives TemplateId under the ReportBarcodeId key plus a type
                    // list of 4 and 5. Its count is added into Count but never compared, so this
                    // step can fail only by throwing.
                    Count += SqlMapper2.Update("ReportMark.UpdateStatus0ByReportBarcodeType", htMark);
                }
                if (Info.Equals((short)1) && !_ReportMark.Id.Equals(-1L))
                {
                    //【レポート掲示板】レコードを追加し、その結果と比較してチェック

                    Count = 0;
                    // The new mark is counted by its own Id, so exactly one match is required; any
                    // other count rolls back and sets -9.
                    SqlMapper2.Insert("ReportMark.InsertReportMark", _ReportMark);
                    IList<long> listResultLogId2 = new List<long>();
                    listResultLogId2.Add(_ReportMark.Id);
                    Count = SqlMapper2.QueryForObject<int>("ReportMark.SearchReportMarkCount", listResultLogId2);
                    if (!Count.Equals(1))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -9;
                    }
                }
                // An empty SkillComment skips this step; a null one throws on Equals and ends as
                // -1.
                if (Info.Equals((short)1) && !SkillComment.Equals(""))
                {
                    //【検査レポート】レコード所属のtemplateIdが update 最新SkillComment

                    Count = 0;
                    IDictionary htMark = new Hashtable();
                    htMark.Add("ReportBarcodeId", TemplateId);  //templateId
                    htMark.Add("SkillComment", SkillComment);
                    // The comment update must hit exactly one row for TemplateId, otherwise this
                    // step rolls back and sets -10.
                    Count = SqlMapper2.Update("ReportSample.UpdateReportSampleSkillComment", htMark);
                    if (!Count.Equals(1))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -10;
                    }
                }

                // Runs only after all the checked steps have passed. The two updates send the same
                // PipeliningStatus 2 and the same two ids and differ only in
                // CheckPipeliningStatus. Neither row count is checked, so only an exception can
                // stop the commit from here.
                if (Info.Equals((short)1))
                {
                    //「templateId」，「retestTemplateId」のTemplateLog を更新

                    IDictionary htReportTemplateLog = new Hashtable();
                    htReportTemplateLog.Add("PipeliningStatus", 2);
                    htReportTemplateLog.Add("CheckPipeliningStatus", 1);
                    htReportTemplateLog.Add("Ids", new List<long>() { TemplateId, RetestTemplateId });
                    SqlMapper2.Update("ReportTemplateLog.UpdateReportTemplateLogPipeliningStatus", htReportTemplateLog);

                    IDictionary htReportTemplateLog2 = new Hashtable();
                    htReportTemplateLog2.Add("PipeliningStatus", 2);
                    htReportTemplateLog2.Add("CheckPipeliningStatus", 0);
                    htReportTemplateLog2.Add("Ids", new List<long>() { TemplateId, RetestTemplateId });
                    SqlMapper2.Update("ReportTemplateLog.UpdateReportTemplateLogPipeliningStatus", htReportTemplateLog2);
                }
                if (Info.Equals((short)1))
                {
                    // The commit is the only path that keeps the work; every failing branch above
                    // has already rolled back and left Info negative.
                    PreDatabase.CommitTransaction(false);
                }

            }
            catch (Exception)
            {
                // Any exception is turned into -1 after rollback and then discarded; this includes
                // a null list whose Count is read in a step condition.
                PreDatabase.RollBackTransaction(false);
                Info = -1;
            }
            finally
            {
                // Complete is called on every path, whether the transaction was committed, rolled
                // back by a check, or rolled back after an exception.
                PreDatabase.Complete();
            }
            return Info;
        }

        /// <summary>
        /// 検査項目更新
        /// </summary>
        public short UpdateItemResult(IList<long> listResultLogId, IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult, IList<ReportDelay> listReportDelay)
        {
            // This shorter variant handles only result status, result logs, results and delays. It
            // starts the transaction the same way as the longer overload and reuses its codes -3,
            // -4 and -8.
            ISqlMapper SqlMapper2 = this.SqlMapper;
            ISqlMapSession PreDatabase;

            // In this overload the status update is checked as well and has its own code, -2.
            short Info = 1;
            int Count = 0;
            if (this.SqlMapper.LocalSession == null)
            {
                PreDatabase = SqlMapper2.BeginTransaction(true);
            }
            else
            {
                PreDatabase = SqlMapper2.BeginTransaction(false);
            }
            try
            {
                if (Info.Equals((short)1) && listResultLogId.Count != 0)
                {
                    //【検査結果】レコードのレジストリを更新

                    Count = SqlMapper2.Update("ReportItemResult.UpdateReportItemResultStatus", listResultLogId);
                    // The update must touch one row per id; for example, 3 ids with 2 updated rows
                    // rolls back and returns -2.
                    if (!Count.Equals(listResultLogId.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -2;
                    }
                }
                if (Info.Equals((short)1) && listReportItemResultLog.Count != 0)
                {
                    //【検査結果ログ】レコードを追加し、その結果と比較してチェック

                    Count = 0;
                    foreach (ReportItemResultLog _ReportItemResultLog in listReportItemResultLog)
                    {
                        SqlMapper2.Insert("ReportItemResultLog.InsertReportItemResultLog", _ReportItemResultLog);
                    }
                    // As in the longer overload, the count is taken over the ids the inserted
                    // objects hold after their Insert calls.
                    var listResultLogId2 = listReportItemResultLog.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", listResultLogId2);
                    if (!Count.Equals(listReportItemResultLog.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -3;
                    }

                }
                // Result records are inserted and then counted; the count must equal the list
                // size, or the method returns -4.
                if (Info.Equals((short)1) && listReportItemResult.Count != 0)
                {
                    //検査結果レコードを追加し、その結果と比較してチェック
                    Count = 0;
                    foreach (ReportItemResult _ReportItemResult in listReportItemResult)
                    {
                        SqlMapper2.Insert("ReportItemResult.InsertReportItemResult", _ReportItemResult);
                    }
                    var listResultLogId2 = listReportItemResult.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", listResultLogId2);
                    if (!Count.Equals(listReportItemResult.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -4;
                    }

                }
                // Delay records follow the same insert-then-count check, and a mismatch returns
                // -8.
                if (Info.Equals((short)1) && listReportDelay.Count != 0)
                {
                    //【レポート遅延】レコードを追加し、その結果と比較してチェック
                    Count = 0;
                    foreach (ReportDelay _ReportDelay in listReportDelay)
                    {
                        SqlMapper2.Insert("ReportDelay.InsertReportDelay", _ReportDelay);
                    }
                    var listResultLogId2 = listReportDelay.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportDelay.SearchReportDelayCount", listResultLogId2);
                    if (!Count.Equals(listReportDelay.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -8;
                    }
                }


                if (Info.Equals((short)1))
                {
                    // The commit is reached only if no step set a negative code; otherwise the
                    // earlier rollback stands.
                    PreDatabase.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                PreDatabase.RollBackTransaction(false);
                Info = -1;
            }
            finally
            {
                PreDatabase.Complete();
            }
            return Info;
        }

        /// <summary>
        /// 検査項目削除
        /// </summary>
        public short DelItem(IList<ReportItemResult> listReportItemResult, IList<long> ResultId, ReportBarcode _ReportBarcode, ReportSample _ReportSample, IList<ReportItemRetest> listReportItemRetest, IList<long> RetestId)
        {
            // Deletes by rewriting records: it updates the status of the ids given, inserts
            // replacement results and retests, and updates the barcode and sample when they are
            // given.
            ISqlMapper SqlMapper2 = this.SqlMapper;
            short Info = 1;
            int Count = 0;
            // Unlike the other batch methods, this one begins the transaction with the
            // parameterless call whatever the LocalSession state.
            ISqlMapSession PreDatabase = SqlMapper2.BeginTransaction();
            try
            {
                if (Info.Equals((short)1) && ResultId.Count != 0)
                {
                    //「検査結果」レジストリの状態を更新
                    Count = SqlMapper2.Update("ReportItemResult.UpdateReportItemResultStatus", ResultId);
                    // Only a zero row count counts as failure here, so updating some but not all
                    // of the ResultId rows still leaves Info at 1.
                    if (Count.Equals(0))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -2;
                    }
                }
                if (Info.Equals((short)1) && listReportItemResult.Count != 0)
                {
                    //削除後の「検査結果」に登録する
                    Count = 0;
                    foreach (ReportItemResult _ReportItemResult in listReportItemResult)
                    {
                        SqlMapper2.Insert("ReportItemResult.InsertReportItemResult", _ReportItemResult);
                    }
                    var Ids = listReportItemResult.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", Ids);
                    // The inserted results likewise pass as long as at least one is found by id;
                    // only a count of 0 rolls back and sets -3.
                    if (Count.Equals(0))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -3;
                    }
                }
                // The barcode and sample updates are optional: a null argument skips the step, and
                // when one is given it must update exactly one row (-4 for the barcode, -5 for the
                // sample).
                if (Info.Equals((short)1) && _ReportBarcode != null)
                {
                    //「レポードバーコード」を修正
                    Count = 0;
                    Count += SqlMapper2.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);
                    if (!Count.Equals(1))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -4;
                    }
                }
                if (Info.Equals((short)1) && _ReportSample != null)
                {
                    //「レポートサンプル」を修正
                    Count = 0;
                    Count += SqlMapper2.Update("ReportSample.UpdateReportSample", _ReportSample);
                    if (!Count.Equals(1))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -5;
                    }
                }
                if (Info.Equals((short)1) && RetestId.Count != 0)
                {
                    //「レポイートリテスト」レジストリの状態を更新
                    Count = SqlMapper2.Update("ReportItemRetest.UpdateReportItemRetestStatus", RetestId);
                    // Unlike the result status step above, this update must match the exact number
                    // of retest ids, otherwise it sets -6.
                    if (!Count.Equals(RetestId.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -6;
                    }
                }
                if (Info.Equals((short)1) && listReportItemRetest.Count != 0)
                {
                    //削除後の「検査リテスト」に登録する
                    Count = 0;
                    foreach (ReportItemRetest _ReportItemRetest in listReportItemRetest)
                    {
                        SqlMapper2.Insert("ReportItemRetest.InsertReportItemRetest", _ReportItemRetest);
                    }
                    var Ids = listReportItemRetest.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemRetest.SearchReportItemRetestCount", Ids);
                    // Retest inserts require the full count, so for example 2 records with 1 found
                    // sets -7.
                    if (!Count.Equals(listReportItemRetest.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -7;
                    }
                }
                if (Info.Equals((short)1) && _ReportBarcode != null)
                {
                    // Runs only when a barcode was given and sends only that barcode's Id. It uses
                    // PipeliningStatus 0 with CheckPipeliningStatus 1, and its row count is not
                    // checked.
                    IDictionary ht = new Hashtable();
                    ht.Add("PipeliningStatus", 0);
                    ht.Add("CheckPipeliningStatus", 1);
                    ht.Add("Ids", new List<long>() { _ReportBarcode.Id });
                    SqlMapper2.Update("ReportTemplateLog.UpdateReportTemplateLogPipeliningStatus", ht);
                }
                if (Info.Equals((short)1))
                {
                    PreDatabase.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                PreDatabase.RollBackTransaction(false);
                Info = -1;
            }
            finally
            {
                PreDatabase.Complete();
            }
            return Info;
        }

        /// <summary>
        /// 指导結果修正を追加する
        /// </summary>
        public short AddItem(IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult, ReportBarcode _ReportBarcode, ReportSample _ReportSample)
        {
            // Inserts result logs and results, then updates the barcode and sample when they are
            // given. It starts the transaction the same way as UpdateItemResult and uses codes -2
            // to -5.
            ISqlMapper SqlMapper2 = this.SqlMapper;
            ISqlMapSession PreDatabase;

            short Info = 1;
            int Count = 0;
            if (this.SqlMapper.LocalSession == null)
            {
                PreDatabase = SqlMapper2.BeginTransaction(true);
            }
            else
            {
                PreDatabase = SqlMapper2.BeginTransaction(false);
            }
            try
            {

                if (Info.Equals((short)1) && listReportItemResultLog.Count != 0)
                {
                    //【検査結果ログ】レコードを追加し、その結果と比較してチェック

                    Count = 0;
                    foreach (ReportItemResultLog _ReportItemResultLog in listReportItemResultLog)
                    {
                        SqlMapper2.Insert("ReportItemResultLog.InsertReportItemResultLog", _ReportItemResultLog);
                    }
                    var listResultLogId2 = listReportItemResultLog.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", listResultLogId2);
                    // With 4 logs inserted, a count of 4 lets the method go on to the results; any
                    // other count rolls back and returns -2.
                    if (!Count.Equals(listReportItemResultLog.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -2;
                    }

                }
                if (Info.Equals((short)1) && listReportItemResult.Count != 0)
                {
                    //【検査結果】レコードを追加し、その結果と比較してチェック

                    Count = 0;
                    foreach (ReportItemResult _ReportItemResult in listReportItemResult)
                    {
                        SqlMapper2.Insert("ReportItemResult.InsertReportItemResult", _ReportItemResult);
                    }
                    var listResultLogId2 = listReportItemResult.Select(key => key.Id).ToList();
                    Count = SqlMapper2.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", listResultLogId2);
                    if (!Count.Equals(listReportItemResult.Count))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -3;
                    }

                }
                // A null _ReportBarcode skips both this update and the template log update below,
                // since both test the same argument.
                if (Info.Equals((short)1) && _ReportBarcode != null)
                {
                    //「レポードバーコード」を修正
                    Count = 0;
                    Count += SqlMapper2.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);
                    if (!Count.Equals(1))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -4;
                    }
                }
                if (Info.Equals((short)1) && _ReportSample != null)
                {
                    //「レポートサンプル」を修正
                    Count = 0;
                    Count += SqlMapper2.Update("ReportSample.UpdateReportSample", _ReportSample);
                    if (!Count.Equals(1))
                    {
                        PreDatabase.RollBackTransaction(false);
                        Info = -5;
                    }
                }

                if (Info.Equals((short)1) && _ReportBarcode != null)
                {
                    IDictionary ht = new Hashtable();
                    ht.Add("PipeliningStatus", 0);
                    ht.Add("CheckPipeliningStatus", 1);
                    ht.Add("Ids", new List<long>() { _ReportBarcode.Id });
                    // The row count of this update is not compared, so an exception is the only
                    // way this step can stop the commit.
                    SqlMapper2.Update("ReportTemplateLog.UpdateReportTemplateLogPipeliningStatus", ht);
                }
                if (Info.Equals((short)1))
                {
                    PreDatabase.CommitTransaction(false);
                }

            }
            catch (Exception)
            {
                PreDatabase.RollBackTransaction(false);
                Info = -1;
            }
            finally
            {
                PreDatabase.Complete();
            }
            return Info;
        }

        /// <summary>
        /// レポートで結果リストを選択していないないから選択
        /// </summary>
        public IList<GetDangerLogNoPhone> GetDangerLogNoPhone(long ReportBarcodeId, IList<long> ItemLogId, string TimeLimit)
        {
            // The three values go into a Hashtable under their parameter names, with ItemLogId
            // passed as a whole list.
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("ItemLogId", ItemLogId);
            ht.Add("TimeLimit", TimeLimit);
            IList<GetDangerLogNoPhone> result = SqlMapper.QueryForList<GetDangerLogNoPhone>("ReportItemResultLog.GetDangerLogNoPhone", ht);
            return result;
        }

        /// <summary>
        /// 危険があるなしかを判断するだめ
        /// </summary>
        public int GetDangerByReportBarcodeId(long ReportBarcodeId)
        {
            // The barcode id itself is the parameter, and the int scalar comes back without any
            // check.
            int result = SqlMapper.QueryForObject<int>("ReportItemResultLog.GetDangerByReportBarcodeId", ReportBarcodeId);
            return result;
        }

        /// <summary>
        /// マシンあるなしかをチェックだめ
        /// </summary>
        public int GetDangerByMachineId(int MachineId)
        {
            // MachineId is sent on its own as the parameter of a separate statement that also
            // yields an int.
            int result = SqlMapper.QueryForObject<int>("ReportItemResultLog.GetDangerByMachineId", MachineId);
            return result;
        }

        /// <summary>
        ///PipeliminglLogの repoBarcodeId を見つけてレポートステータス見つけない
        /// </summary>
        public IList<GetReportItemInfo> GetReportItemInfo(long ReportBarcodeId, string TimeLimit, IList<long> listReportBarcodeId = null)
        {
            // When no list is given, ReportBarcodeId is wrapped in a one-element list, so the
            // statement always gets a list under the ReportBarcodeId key. When a list is given,
            // the single id is not used: (5, t) sends [5], while (5, t, [7, 8]) sends [7, 8].
            if (listReportBarcodeId == null)
            {
                listReportBarcodeId = new List<long>() { ReportBarcodeId };
            }

            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", listReportBarcodeId);
            ht.Add("TimeLimit", TimeLimit);
            IList<GetReportItemInfo> result = SqlMapper.QueryForList<GetReportItemInfo>("ReportItemResultLog.GetReportItemInfo", ht);
            return result;
        }

        /// <summary>
        ///レポートステータスインフォメーションからレポートり気持ちを取得う
        /// </summary>
        public IList<GetMachineDanger> GetMachineDanger(IList<int> MachineId)
        {

            // The MachineId list itself is the parameter object, and the rows are returned as
            // GetMachineDanger items.
            IList<GetMachineDanger> result = SqlMapper.QueryForList<GetMachineDanger>("ReportItemResultLog.GetMachineDanger", MachineId);
            return result;
        }

        /// <summary>
        /// ReportItemResultLog 場合に応じて検索し GroupId と ItemId のIDを見つける
        /// </summary>
        public IList<GetGroupIdItemIdResultLogByReport> GetGroupIdItemIdResultLogByReport(long ReportBarcodeId, IList<int> ItemId)
        {
            // ItemId is sent as a whole list next to the barcode id, and the list is returned
            // straight from the query.
            IDictionary htReportBarcode = new Hashtable();
            htReportBarcode.Add("ReportBarcodeId", ReportBarcodeId);
            htReportBarcode.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<GetGroupIdItemIdResultLogByReport>("ReportItemResultLog.GetGroupIdItemIdResultLogByReport", htReportBarcode);
        }

        /// <summary>
        /// 検査結果確認に合わしてReportItemResultLogのレーダ情報が存在を検索
        /// </summary>
        public int GetExistsByResultReportBarcodeId(long ReportBarcodeId, IList<short> ResultStatus, short DangerFlag = -1)
        {
            // DangerFlag is -1 when the caller omits it. That value is still sent to the statement
            // along with the ResultStatus list.
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("ResultStatus", ResultStatus);
            ht.Add("DangerFlag", DangerFlag);
            return SqlMapper.QueryForObject<int>("ReportItemResultLog.GetExistsByResultReportBarcodeId", ht);
        }

        /// <summary>
        /// レポート情報初期値
        /// </summary>
        public GetResultStatusInfo GetResultStatusInfo(long ReportBarcodeId, string TimeLimit)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("TimeLimit", TimeLimit);
            // A single row is mapped to GetResultStatusInfo and returned as is.
            GetResultStatusInfo dt = SqlMapper.QueryForObject<GetResultStatusInfo>("ReportItemResultLog.GetResultStatusInfo", ht);
            return dt;
        }

        /// <summary>
        /// KnowledgeItemListから所属ItemId と GroupIdを見つけてReportItemResultLog 所属ReportBarcodeId に合わせるの全てのResult見つけない
        /// </summary>
        public IList<GetKnowledgeItemByReportBarcodeId> GetKnowledgeItemByReportBarcodeId(long ReportBarcodeId, string TimeLimit)
        {
            // Uses the same barcode id and TimeLimit keys as GetResultStatusInfo, but returns a
            // list of GetKnowledgeItemByReportBarcodeId rows.
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetKnowledgeItemByReportBarcodeId>("ReportItemResultLog.GetKnowledgeItemByReportBarcodeId", ht);
        }
    }
}
