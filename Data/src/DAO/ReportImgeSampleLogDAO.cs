/*
 * Reads and writes ReportImgeSampleLog rows through the iBATIS.NET statements named in
 * SqlMap.config, using the SqlMapper inherited from the base class. Most methods forward one
 * argument, or a Hashtable of named values, to one statement. UpdateImage combines log inserts,
 * ReportImgeSample inserts and a status update on ids into one transaction. It verifies each stage
 * and returns an Int16 UpdateStatus code, counting logs with the same statement that
 * SearchReportImgeSampleLogCount uses.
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
   public class ReportImgeSampleLogDAO : BaseIBatisDao
    {
        public ReportImgeSampleLogDAO()
            : base("SqlMap.config")
        {

        }

        public ReportImgeSampleLog SearchSingleReportImgeSampleLog(Int64 Id)
        {
            ReportImgeSampleLog _ReportImgeSampleLog = SqlMapper.QueryForObject<ReportImgeSampleLog>("ReportImgeSampleLog.SearchSingleReportImgeSampleLog", Id);

            return _ReportImgeSampleLog;
        }

        /// <summary>
        /// Returns PageKey rows; the log object passed in acts as the filter object read by the
        /// statement.
        /// </summary>
        public IList<PageKey> SearchReportImgeSampleLogByWhere(ReportImgeSampleLog _ReportImgeSampleLog)
        {
            IList<PageKey> SearchReportImgeSampleLogList = SqlMapper.QueryForList<Data.Common.PageKey>("ReportImgeSampleLog.SearchReportImgeSampleLogByWhere", _ReportImgeSampleLog);

            return SearchReportImgeSampleLogList;
        }

        public IList<ReportImgeSampleLog> SearchReportImgeSampleLogByContent(IList<Int64> Ids)
        {
            IList<ReportImgeSampleLog> SearchReportImgeSampleLogList = SqlMapper.QueryForList<ReportImgeSampleLog>("ReportImgeSampleLog.SearchReportImgeSampleLogByContent", Ids);

            return SearchReportImgeSampleLogList;
        }

        public int UpdateReportImgeSampleLog(ReportImgeSampleLog _ReportImgeSampleLog)
        {
            return SqlMapper.Update("ReportImgeSampleLog.UpdateReportImgeSampleLog", _ReportImgeSampleLog);
        }

        public void InsertReportImgeSampleLog(ReportImgeSampleLog _ReportImgeSampleLog)
        {
            SqlMapper.Insert("ReportImgeSampleLog.InsertReportImgeSampleLog", _ReportImgeSampleLog);
        }

        /// <summary>
        /// UpdateImage calls this same statement directly to count its inserted logs back by id.
        /// </summary>
        public int SearchReportImgeSampleLogCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>("ReportImgeSampleLog.SearchReportImgeSampleLogCount", Ids);
        }

        public IList<ReportImgeSampleLog> SearchReportImgeSampleLogById(IList<Int64> Ids)
        {
            IList<ReportImgeSampleLog> LastResult = SqlMapper.QueryForList<ReportImgeSampleLog>("ReportImgeSampleLog.SearchReportImgeSampleLogById", Ids);

            return LastResult;
        }

        /// <summary>
        /// Hashtable keys must match the statement's parameter names; MachineId is passed as a list
        /// of values.
        /// </summary>
        public int CheckReportImgeSampleLogExists(Int64 Id, IList<int> MachineId, Int64 ReportBarcodeId)
        {
            IDictionary Pram = new Hashtable();

            Pram.Add("Id", Id);
            Pram.Add("MachineId", MachineId);
            Pram.Add("ReportBarcodeId", ReportBarcodeId);

            return SqlMapper.QueryForObject<int>("ReportImgeSampleLog.CheckReportImgeSampleLogExists", Pram);
        }

        /// <summary>
        /// Returns full log objects for RelationId, which is passed as the statement's single
        /// parameter.
        /// </summary>
        public IList<ReportImgeSampleLog> GetInfoByRelationId(Int64 RelationId)
        {
            IList<ReportImgeSampleLog> SearchReportImgeSampleLogList = SqlMapper.QueryForList<ReportImgeSampleLog>("ReportImgeSampleLog.GetInfoByRelationId", RelationId);

            return SearchReportImgeSampleLogList;
        }       

        /// <summary>
        /// Inserts sample logs, then samples, then runs a status update on the ids in
        /// listResultLog, all in one transaction. Each stage runs only while Status is OPERATING
        /// and its list is non-empty, so the first failed check rolls back and skips the rest,
        /// including the commit. Empty lists skip their stage, and all-empty input commits with
        /// nothing written. A null list throws inside the try, giving a rollback and
        /// OUTRAGEOUS_EXCEPTION.
        /// </summary>
        public Int16 UpdateImage(IList<ReportImgeSampleLog> listReportImgeSampleLog, IList<ReportImgeSample> listReportImgeSample, IList<Int64> listResultLog)
        {
            // Always uses the parameterless BeginTransaction, unlike
            // ReportImgeResultLogDAO.UpdateImage, which chooses by LocalSession.
            ISqlMapSession SqlMapSession = this.SqlMapper.BeginTransaction();
            Int16 Status = Convert.ToInt16(UpdateStatus.OPERATING);
            int Result = 0;
            try
            {
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)) && !listReportImgeSampleLog.Count.Equals(0))
                {
                    Result = 0;
                    foreach (ReportImgeSampleLog item in listReportImgeSampleLog)
                    {
                        SqlMapper.Insert("ReportImgeSampleLog.InsertReportImgeSampleLog", item);
                    }
                    // Ids are taken from the items after insertion; e.g. 5 inserted logs with a
                    // count of 4 roll back and return ROW_NOT_EXISTS.
                    var Ids = listReportImgeSampleLog.Select(key => key.Id).ToList();
                    Result = this.SqlMapper.QueryForObject<int>("ReportImgeSampleLog.SearchReportImgeSampleLogCount", Ids);

                    if (!Result.Equals(listReportImgeSampleLog.Count))
                    {
                        SqlMapSession.RollBackTransaction(false);
                        Status = Convert.ToInt16(UpdateStatus.ROW_NOT_EXISTS);
                    }
                }
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)) && !listReportImgeSample.Count.Equals(0))
                {
                    Result = 0;
                    foreach (ReportImgeSample item in listReportImgeSample)
                    {
                        SqlMapper.Insert("ReportImgeSample.InsertReportImgeSample", item);
                    }
                    var Ids = listReportImgeSample.Select(key => key.Id).ToList();
                    // The samples are checked the same way; a short count gives
                    // LOCK_ROW_NOT_ENOUGH.
                    Result = this.SqlMapper.QueryForObject<int>("ReportImgeSample.SearchReportImgeSampleCount", Ids);

                    if (!Result.Equals(listReportImgeSample.Count))
                    {
                        SqlMapSession.RollBackTransaction(false);
                        Status = Convert.ToInt16(UpdateStatus.LOCK_ROW_NOT_ENOUGH);
                    }
                }
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)) && !listResultLog.Count.Equals(0))
                {
                    Result = 0;
                    // Affected rows must equal the number of ids; e.g. 2 ids with 1 updated row
                    // rolls back with SYSTEM_EXCEPTION.
                    Result = SqlMapper.Update("ReportImgeSample.UpdateReportImgeSampleStatus0", listResultLog);

                    if (!Result.Equals(listResultLog.Count))
                    {
                        SqlMapSession.RollBackTransaction(false);
                        Status = Convert.ToInt16(UpdateStatus.SYSTEM_EXCEPTION);
                    }                   
                }
                // Only reached with OPERATING when every executed check passed, so the commit
                // happens once or not at all.
                if (Status.Equals(Convert.ToInt16(UpdateStatus.OPERATING)))
                {
                    SqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from a mapper call, or from Count on a null list, ends here and
                // replaces Status.
                SqlMapSession.RollBackTransaction(false);
                Status = Convert.ToInt16(UpdateStatus.OUTRAGEOUS_EXCEPTION);
            }
            finally
            {
                // Complete ends the session on every path, after the commit or the rollback.
                SqlMapSession.Complete();
            }
            return Status;
        }

        /// <summary>
        /// TimeLimit goes in unparsed as a string next to RelationId; both keys must match the
        /// statement's parameter names.
        /// </summary>
        public IList<GetReportImgeSampleLogInfo> GetReportImgeSampleLogInfo(string TimeLimit,Int64 RelationId)
        {
            IDictionary Pram = new Hashtable();

            Pram.Add("TimeLimit", TimeLimit);
            Pram.Add("RelationId", RelationId);

            IList<GetReportImgeSampleLogInfo> _GetReportImgeSampleLogInfo = SqlMapper.QueryForList<GetReportImgeSampleLogInfo>("ReportImgeSampleLog.GetReportImgeSampleLogInfo", Pram);

            return _GetReportImgeSampleLogInfo;
        }
    }
}
