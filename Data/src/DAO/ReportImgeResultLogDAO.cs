/*
 * Gives callers typed access to the ReportImgeResultLog statements of the iBATIS.NET SQL map
 * loaded from SqlMap.config. It also has two batch methods that write ReportImgeResult rows and
 * check a ReportBarcode row. Most methods pass their argument, or a Hashtable of named values,
 * straight to one mapped statement and return what the mapper yields. UpdateImage and
 * UpdateSingleImage run several statements inside one transaction and check each step by a count
 * query or by affected rows. They return an Int16 status: UpdateStatus.OPERATING when every step
 * passed and was committed, or another code naming the first step that failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Data.Model;
using Data.Common;

using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using System.Collections;

namespace Data.DAO
{
   public class ReportImgeResultLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// The base constructor receives the SqlMap.config name; the SqlMapper used by every method
        /// here comes from the base class.
        /// </summary>
        public ReportImgeResultLogDAO()
            : base("SqlMap.config")
        {

        }

        public ReportImgeResultLog SearchSingleReportImgeResultLog(Int64 Id)
        {
            ReportImgeResultLog _ReportImgeResultLog = SqlMapper.QueryForObject<ReportImgeResultLog>("ReportImgeResultLog.SearchSingleReportImgeResultLog", Id);

            return _ReportImgeResultLog;
        }

        /// <summary>
        /// Returns PageKey rows rather than full logs; the log object passed in is the statement's
        /// parameter object, so the statement reads its properties by name as filters.
        /// </summary>
        public IList<PageKey> SearchReportImgeResultLogByWhere(ReportImgeResultLog _ReportImgeResultLog)
        {
            IList<PageKey> SearchReportImgeResultLogList = SqlMapper.QueryForList<Data.Common.PageKey>("ReportImgeResultLog.SearchReportImgeResultLogByWhere", _ReportImgeResultLog);

            return SearchReportImgeResultLogList;
        }

        public IList<ReportImgeResultLog> SearchReportImgeResultLogByContent(IList<Int64> Ids)
        {
            IList<ReportImgeResultLog> SearchReportImgeResultLogList = SqlMapper.QueryForList<ReportImgeResultLog>("ReportImgeResultLog.SearchReportImgeResultLogByContent", Ids);

            return SearchReportImgeResultLogList;
        }

        public int UpdateReportImgeResultLog(ReportImgeResultLog _ReportImgeResultLog)
        {
            return SqlMapper.Update("ReportImgeResultLog.UpdateReportImgeResultLog", _ReportImgeResultLog);
        }

        public void InsertReportImgeResultLog(ReportImgeResultLog _ReportImgeResultLog)
        {
            SqlMapper.Insert("ReportImgeResultLog.InsertReportImgeResultLog", _ReportImgeResultLog);
        }

        /// <summary>
        /// Returns the statement's scalar result as an int; UpdateImage calls the same statement
        /// directly to count inserted logs back by id.
        /// </summary>
        public int SearchReportImgeResultLogCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>("ReportImgeResultLog.SearchReportImgeResultLogCount", Ids);
        }

        public IList<ReportImgeResultLog> SearchReportImgeResultLogById(IList<Int64> Ids)
        {
            IList<ReportImgeResultLog> LastResult = SqlMapper.QueryForList<ReportImgeResultLog>("ReportImgeResultLog.SearchReportImgeResultLogById", Ids);

            return LastResult;
        }

        /// <summary>
        /// Packs the arguments into a Hashtable whose keys must match the parameter names in the
        /// mapped statement; MachineId goes in as a whole list, and the int returned is whatever
        /// the statement yields.
        /// </summary>
        public int CheckReportImgeResultLogExists(Int64 Id, IList<int> MachineId, Int64 ReportBarcodeId)
        {
            IDictionary Pram = new Hashtable();

            Pram.Add("Id", Id);
            Pram.Add("MachineId", MachineId);
            Pram.Add("ReportBarcodeId", ReportBarcodeId);

            return SqlMapper.QueryForObject<int>("ReportImgeResultLog.CheckReportImgeResultLogExists", Pram);
        }

        /// <summary>
        /// TimeLimit is passed through unparsed as a string, so its format is whatever the mapped
        /// statement expects.
        /// </summary>
        public IList<SearchImgeResultLogAll> SearchImgeResultLogAll(Int64 ReportBarcodeId, string TimeLimit)
        {
            IDictionary Pram = new Hashtable();

            Pram.Add("TimeLimit", TimeLimit);
            Pram.Add("ReportBarcodeId", ReportBarcodeId);

            IList<SearchImgeResultLogAll> _SearchImgeResultLogAll = SqlMapper.QueryForList<SearchImgeResultLogAll>("ReportImgeResultLog.SearchImgeResultLogAll", Pram);

            return _SearchImgeResultLogAll;
        }

        public IList<ReportImgeResultLog> SearchReportImgeResultLogByReportId(Int64 ReportBarcodeId)
        {
            IList<ReportImgeResultLog> _ReportImgeResultLogList = SqlMapper.QueryForList<ReportImgeResultLog>("ReportImgeResultLog.SearchReportImgeResultLogByReportId", ReportBarcodeId);

            return _ReportImgeResultLogList;
        }

        /// <summary>
        /// Inserts a batch of result logs, then a batch of results, then runs a status update on
        /// the ids in listResultLog, all in one transaction. Each stage runs only while Status is
        /// still OPERATING and its list is non-empty, so the first failed check rolls back and
        /// skips every later stage and the commit. An empty list skips its stage; if all three are
        /// empty the transaction commits with nothing written. A null list throws inside the try
        /// and ends as a rollback with OUTRAGEOUS_EXCEPTION.
        /// </summary>
        public Int16 UpdateImage(IList<ReportImgeResultLog> listImgeResultLog, IList<ReportImgeResult> listImgeResult, IList<Int64> listResultLog)
        {
            ISqlMapSession SqlMapSession;
            Int16 Status = Convert.ToInt16(UpdateStatus.OPERATING);
            int Result = 0;
            // BeginTransaction takes whether to open a connection; one is opened only when the
            // mapper has no local session yet, otherwise the existing session is used.
            if (this.SqlMapper.LocalSession == null)
            {
                SqlMapSession = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                SqlMapSession = this.SqlMapper.BeginTransaction(false);
            }
            try
            {
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)) && !listImgeResultLog.Count.Equals(0))
                {
                    Result = 0;
                    foreach (ReportImgeResultLog item in listImgeResultLog)
                    {
                        SqlMapper.Insert("ReportImgeResultLog.InsertReportImgeResultLog", item);
                    }
                    // Ids are read from the items after their inserts and then counted back; e.g.
                    // three logs inserted but a count of 2 rolls back and returns ROW_NOT_EXISTS.
                    var Ids = listImgeResultLog.Select(key => key.Id).ToList();
                    Result = this.SqlMapper.QueryForObject<int>("ReportImgeResultLog.SearchReportImgeResultLogCount", Ids);

                    if (!Result.Equals(listImgeResultLog.Count))
                    {
                        // Passing false leaves the connection open here; the session is ended by
                        // Complete in the finally block.
                        SqlMapSession.RollBackTransaction(false);
                        Status = Convert.ToInt16(UpdateStatus.ROW_NOT_EXISTS);
                    }
                }
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)) && !listImgeResult.Count.Equals(0))
                {
                    Result = 0;
                    foreach (ReportImgeResult item in listImgeResult)
                    {
                        SqlMapper.Insert("ReportImgeResult.InsertReportImgeResult", item);
                    }
                    var Ids = listImgeResult.Select(key => key.Id).ToList();
                    Result = this.SqlMapper.QueryForObject<int>("ReportImgeResult.SearchReportImgeResultCount", Ids);

                    if (!Result.Equals(listImgeResult.Count))
                    {
                        SqlMapSession.RollBackTransaction(false);
                        Status = Convert.ToInt16(UpdateStatus.LOCK_ROW_NOT_ENOUGH);
                    }
                }
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)) && !listResultLog.Count.Equals(0))
                {
                    Result = 0;
                    // The update must report one affected row per id in listResultLog; e.g. 4 ids
                    // with 3 rows updated rolls back and returns SYSTEM_EXCEPTION.
                    Result = SqlMapper.Update("ReportImgeResult.UpdateReportImgeResultStatus0", listResultLog);

                    if (!Result.Equals(listResultLog.Count))
                    {
                        SqlMapSession.RollBackTransaction(false);
                        Status = Convert.ToInt16(UpdateStatus.SYSTEM_EXCEPTION);
                    }                   
                }
                // Status is still OPERATING only when no check failed, so the transaction is
                // committed once or not at all.
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)))
                {
                    SqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from a mapper call, or from Count on a null list, lands here and
                // replaces Status.
                SqlMapSession.RollBackTransaction(false);
                Status = Convert.ToInt16(UpdateStatus.OUTRAGEOUS_EXCEPTION);
            }
            finally
            {
                // Runs on every path, after the commit or the rollback, to end the session.
                SqlMapSession.Complete();
            }
            return Status;
        }

        /// <summary>
        /// Writes one template's image result in a single transaction. It first requires exactly
        /// one ReportBarcode row with Id TemplateId and status 0. It then optionally inserts a log,
        /// inserts a result and updates a result, each checked to touch exactly one row; a null
        /// argument skips its step. Failure codes follow the failing step in order: ROW_NOT_EXISTS,
        /// LOCK_ROW_NOT_ENOUGH, SYSTEM_EXCEPTION, then -5 for the update.
        /// </summary>
        public Int16 UpdateSingleImage(Int64 TemplateId,ReportImgeResultLog _ReportImgeResultLog ,ReportImgeResult _ReportImgeResult, ReportImgeResult _UpdateReportImgeResult)
        {
            // Unlike UpdateImage, this uses the parameterless BeginTransaction whatever the
            // mapper's local session.
            ISqlMapSession SqlMapSession = this.SqlMapper.BeginTransaction();
            Int16 Status = Convert.ToInt16(UpdateStatus.OPERATING);
            int Result = 0;
            try
            {
                // Always true here; the guard keeps the same shape as the later steps.
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)))
                {
                    Result = 0;
                    // Status is passed as a list holding only 0, so the statement gets a set of
                    // accepted statuses; a count of 0 or of 2 both fail the check.
                    IList<Int16> iReportBarcodeStatus = new List<Int16>();
                    iReportBarcodeStatus.Add(0);
                    IDictionary TemplateStatusPram = new Hashtable();
                    TemplateStatusPram.Add("Id", TemplateId);
                    TemplateStatusPram.Add("Status", iReportBarcodeStatus);

                    Result += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", TemplateStatusPram);

                    if (!Result.Equals(1))
                    {
                        SqlMapSession.RollBackTransaction(false);
                        Status = Convert.ToInt16(UpdateStatus.ROW_NOT_EXISTS);
                    }
                }
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)) && _ReportImgeResultLog != null)
                {
                    Result = 0;
                    SqlMapper.Insert("ReportImgeResultLog.InsertReportImgeResultLog", _ReportImgeResultLog);
                    IList<Int64> Ids = new List<Int64>();
                    Ids.Add(_ReportImgeResultLog.Id);
                    Result += SqlMapper.QueryForObject<int>("ReportImgeResultLog.SearchReportImgeResultLogCount", Ids);

                    if (!Result.Equals(1))
                    {
                        SqlMapSession.RollBackTransaction(false);
                        Status = Convert.ToInt16(UpdateStatus.LOCK_ROW_NOT_ENOUGH);
                    }
                }
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)) && _ReportImgeResult != null)
                {
                    Result = 0;
                    SqlMapper.Insert("ReportImgeResult.InsertReportImgeResult", _ReportImgeResult);
                    IList<Int64> Ids = new List<Int64>();
                    Ids.Add(_ReportImgeResult.Id);
                    Result += SqlMapper.QueryForObject<int>("ReportImgeResult.SearchReportImgeResultCount", Ids);

                    if (!Result.Equals(1))
                    {
                        SqlMapSession.RollBackTransaction(false);
                        Status = Convert.ToInt16(UpdateStatus.SYSTEM_EXCEPTION);
                    }
                }
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)) && _UpdateReportImgeResult != null)
                {
                    Result = 0;


                    // The update must affect exactly one row; 0 or more than one rolls back and
                    // sets the literal -5.
                    Result += SqlMapper.Update("ReportImgeResult.UpdateReportImgeResult", _UpdateReportImgeResult);

                    if (!Result.Equals(1))
                    {
                        SqlMapSession.RollBackTransaction(false);
                        Status = -5;
                    }
                }
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)))
                {
                    SqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                SqlMapSession.RollBackTransaction(false);
                Status = Convert.ToInt16(UpdateStatus.OUTRAGEOUS_EXCEPTION);
            }
            finally
            {
                SqlMapSession.Complete();
            }
            return Status;
           
        }

        /// <summary>
        /// Passes TemplateId as the statement's only parameter and returns the affected-row count.
        /// </summary>
        public int UpdateStatus0ByReportId(Int64 TemplateId)
        {
            return SqlMapper.Update("ReportImgeResultLog.UpdateStatus0ByReportId", TemplateId);
        }
    }
}
