/*
 * Maps operations on TatProcess records onto named iBATIS statements. Simple reads and writes pass
 * an object, an Id list or a Hashtable of filters straight to the inherited SqlMapper. Five
 * methods (PutProcess, OutProcess, DestroyProcess, CancelDestroyProcess, MoveProcess) chain
 * several inserts and updates across the TatProcess, TatBoxDetail and TatProcessLog maps and the
 * barcode status inside one session. Each step runs only while the result code is still 1 and
 * checks that the expected row count was written. On a mismatch the step rolls back and sets a
 * negative code, and the commit happens only if every step passed. Exceptions also roll back, set
 * -1 and fill Error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using System.Data;
using System.Data.SqlClient;

namespace Data.DAO
{
    /// <summary>
    /// Statement names are prefixed with their map namespace, such as TatProcess., TatBoxDetail. or
    /// TatProcessLog., so this one DAO writes to three maps in its transactional methods.
    /// </summary>
    public class TatProcessDAO : BaseIBatisDao
    {
        public TatProcessDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// Looks up one TatProcess by Id through the SearchSingleTatProcess statement and returns
        /// the mapped result with no null check here.
        /// </summary>
        public TatProcess SearchSingleTatProcess(long Id)
        {
            TatProcess _TatProcess = this.SqlMapper.QueryForObject<TatProcess>("TatProcess.SearchSingleTatProcess", Id);
            return _TatProcess;
        }

        /// <summary>
        /// The filter object itself is the parameter, so each property it carries is available to
        /// the where statement; the result is PageKey rows, not full TatProcess objects.
        /// </summary>
        public IList<PageKey> SearchTatProcessByWhere(TatProcess _TatProcess)
        {
            IList<PageKey> result = SqlMapper.QueryForList<PageKey>("TatProcess.SearchTatProcessByWhere", _TatProcess);
            return result;
        }

        /// <summary>
        /// The Id list is the whole parameter object, the same shape SearchTatProcessCount and
        /// SearchTatProcessById take.
        /// </summary>
        public IList<TatProcess> SearchTatProcessByContent(IList<long> Ids)
        {
            IList<TatProcess> result = SqlMapper.QueryForList<TatProcess>("TatProcess.SearchTatProcessByContent", Ids);
            return result;
        }

        /// <summary>
        /// Returns the affected row count; the transactional methods require this same statement to
        /// report exactly 1.
        /// </summary>
        public int UpdateTatProcess(TatProcess _TatProcess)
        {
            return SqlMapper.Update("TatProcess.UpdateTatProcess", _TatProcess);
        }

        /// <summary>
        /// Inserts without a count check; PutProcess runs the same statement and then confirms it
        /// with SearchTatProcessCount.
        /// </summary>
        public void InsertTatProcess(TatProcess _TatProcess)
        {
            SqlMapper.Insert("TatProcess.InsertTatProcess", _TatProcess);
        }

        /// <summary>
        /// Counts rows whose Id is in the list; the transactional methods run this statement after
        /// an insert to confirm that the new Id exists.
        /// </summary>
        public int SearchTatProcessCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("TatProcess.SearchTatProcessCount", Ids);
        }

        public IList<TatProcess> SearchTatProcessById(IList<long> Ids)
        {
            IList<TatProcess> result = SqlMapper.QueryForList<TatProcess>("TatProcess.SearchTatProcessById", Ids);
            return result;
        }

        /// <summary>
        /// Builds the same six-key Hashtable as GetTatProcessInfo, so this count and that list
        /// share filters; Status, DepId and HspId go in as lists, not single values.
        /// </summary>
        public int CheckTatProcessExists(long Id, long BarcodeId, IList<short> Status, IList<int> DepId, IList<int> HspId, long ApplyId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("BarcodeId", BarcodeId);
            param.Add("Status", Status);
            param.Add("DepId", DepId);
            param.Add("HspId", HspId);
            param.Add("ApplyId", ApplyId);
            return SqlMapper.QueryForObject<int>("TatProcess.CheckTatProcessExists", param);
        }

        public IList<TatProcess> GetTatProcessInfo(long Id, long BarcodeId, IList<short> Status, IList<int> DepId, IList<int> HspId, long ApplyId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("BarcodeId", BarcodeId);
            param.Add("Status", Status);
            param.Add("DepId", DepId);
            param.Add("HspId", HspId);
            param.Add("ApplyId", ApplyId);
            return SqlMapper.QueryForList<TatProcess>("TatProcess.GetTatProcessInfo", param);
        }

        /// <summary>
        /// Unlike the other lookups, DepId here is a single int rather than a list; a null
        /// PatientName or Barcode is stored in the Hashtable as a null value.
        /// </summary>
        public IList<GetTatProcessInfoByBox> GetTatProcessInfoByBox(int DepId, string PatientName, string Barcode, long Icebox, short ExpiredRemind)
        {
            IDictionary param = new Hashtable();
            param.Add("DepId", DepId);
            param.Add("PatientName", PatientName);
            param.Add("Barcode", Barcode);
            param.Add("Icebox", Icebox);
            param.Add("ExpiredRemind", ExpiredRemind);
            return SqlMapper.QueryForList<GetTatProcessInfoByBox>("TatProcess.GetTatProcessInfoByBox", param);
        }

        /// <summary>
        /// ProcessId defaults to -1 when the caller gives only BoxId; the value is passed on
        /// unchanged and the mapped statement decides how -1 is treated.
        /// </summary>
        public IList<GetTatProcessAllInfo> GetTatProcessAllInfo(long BoxId, long ProcessId = -1)
        {
            IDictionary param = new Hashtable();
            param.Add("BoxId", BoxId);
            param.Add("ProcessId", ProcessId);
            return SqlMapper.QueryForList<GetTatProcessAllInfo>("TatProcess.GetTatProcessAllInfo", param);
        }

        /// <summary>
        /// Runs up to six steps in this order: insert process (-2), update process (-7), insert box
        /// detail (-3), update box detail (-4), insert log (-5), barcode status (-6). A null
        /// argument, or BarcodeId -1, skips its step. Returns 1 after commit, the failing step's
        /// code, or -1 on exception. Example: if the box detail update touches 0 rows, result
        /// becomes -4, the log insert and status update are skipped, and no commit happens.
        /// </summary>
        public int PutProcess(TatProcess insertTatProcess, TatProcess updateTatProcess, TatBoxDetail insertTatBoxDetail, TatBoxDetail updateTatBoxDetail, TatProcessLog insertTatProcessLog, long BarcodeId, out string Error)
        {
            ISqlMapper mapper = this.SqlMapper;
            // Error stays empty unless an exception is caught; a step failure such as -4 returns
            // with Error still empty.
            Error = "";
            ISqlMapSession session;
            // result gates every step: it starts at 1, and the first failing step sets it
            // negative, which turns off all later steps and the commit.
            short result = 1;
            int affected = 0;

            // With no LocalSession, BeginTransaction(true) opens a connection for this call.
            if (mapper.LocalSession == null)
                session = mapper.BeginTransaction(true);
            else
                session = mapper.BeginTransaction(false); //using parent object session

            try
            {
                if (result.Equals((short)1) && insertTatProcess != null)
                {
                    affected = 0;
                    mapper.Insert("TatProcess.InsertTatProcess", insertTatProcess);
                    IList<long> ids = new List<long>();
                    ids.Add(insertTatProcess.Id);
                    // Reads back by the Id held on insertTatProcess after Insert; if that Id does
                    // not match a stored row, the count is not 1 and the call fails with -2.
                    affected = mapper.QueryForObject<int>("TatProcess.SearchTatProcessCount", ids);
                    if (!affected.Equals(1))
                    {
                        // Passing false leaves the connection open here; session.Complete in
                        // finally ends the session on every path.
                        session.RollBackTransaction(false);
                        result = -2;
                    }
                }

                if (result.Equals((short)1) && updateTatProcess != null)
                {
                    affected = 0;
                    // Update returns the number of rows affected; either 0 (no matching row) or
                    // more than 1 fails with -7.
                    affected += mapper.Update("TatProcess.UpdateTatProcess", updateTatProcess);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -7;
                    }
                }

                if (result.Equals((short)1) && insertTatBoxDetail != null)
                {
                    affected = 0;
                    mapper.Insert("TatBoxDetail.InsertTatBoxDetail", insertTatBoxDetail);
                    IList<long> ids = new List<long>();
                    ids.Add(insertTatBoxDetail.Id);
                    // Confirms the new box detail by the Id it holds after Insert, through the
                    // TatBoxDetail count statement; a failure gives -3.
                    affected = mapper.QueryForObject<int>("TatBoxDetail.SearchTatBoxDetailCount", ids);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    }
                }

                if (result.Equals((short)1) && updateTatBoxDetail != null)
                {
                    affected = 0;
                    affected += mapper.Update("TatBoxDetail.UpdateTatBoxDetail", updateTatBoxDetail);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    }
                }

                if (result.Equals((short)1) && insertTatProcessLog != null)
                {
                    affected = 0;
                    mapper.Insert("TatProcessLog.InsertTatProcessLog", insertTatProcessLog);
                    IList<long> ids = new List<long>();
                    ids.Add(insertTatProcessLog.Id);
                    // The log insert is checked the same way; a failure gives -5.
                    affected = mapper.QueryForObject<int>("TatProcessLog.SearchTatProcessLogCount", ids);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    }
                }

                // BarcodeId -1 skips the status change; any other value must update exactly one
                // row through UpdateBarcodeStatus.
                if (result.Equals((short)1) && !BarcodeId.Equals(-1))
                {
                    affected = 0;
                    IDictionary param = new Hashtable();
                    param.Add("BarcodeId", BarcodeId);
                    // Passes Status 6 with CheckStatus [3]; OutProcess passes the reverse pair (3
                    // with [6]), so the two calls mirror each other.
                    param.Add("Status", 6);
                    param.Add("CheckStatus", new List<short>() { 3 });
                    affected += mapper.Update("TatProcess.UpdateBarcodeStatus", param);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -6;
                    }
                }

                // The commit is reached only when result is still 1; passing false leaves closing
                // to Complete.
                if (result.Equals((short)1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception rolls back the whole session, including steps that had already
                // passed, and sets -1.
                session.RollBackTransaction(false);
                result = -1;
                // Joins the message, source and stack trace with carriage returns.
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                // Complete runs after commit, after a rollback and after an exception alike.
                session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Follows the PutProcess pattern without the two inserts: update process (-3), update box
        /// detail (-4), insert log (-5), barcode status (-6). The codes differ from PutProcess for
        /// the same statement; for example, a failed process update is -3 here but -7 there.
        /// </summary>
        public int OutProcess(TatProcess updateTatProcess, TatBoxDetail updateTatBoxDetail, TatProcessLog insertTatProcessLog, long BarcodeId, out string Error)
        {
            ISqlMapper mapper = this.SqlMapper;
            Error = "";
            ISqlMapSession session;
            short result = 1;
            int affected = 0;

            if (mapper.LocalSession == null)
                session = mapper.BeginTransaction(true);
            else
                session = mapper.BeginTransaction(false); //using parent object session

            try
            {
                if (result.Equals((short)1) && updateTatProcess != null)
                {
                    affected = 0;
                    affected += mapper.Update("TatProcess.UpdateTatProcess", updateTatProcess);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    }
                }

                if (result.Equals((short)1) && updateTatBoxDetail != null)
                {
                    affected = 0;
                    affected += mapper.Update("TatBoxDetail.UpdateTatBoxDetail", updateTatBoxDetail);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    }
                }

                if (result.Equals((short)1) && insertTatProcessLog != null)
                {
                    affected = 0;
                    mapper.Insert("TatProcessLog.InsertTatProcessLog", insertTatProcessLog);
                    IList<long> ids = new List<long>();
                    ids.Add(insertTatProcessLog.Id);
                    affected = mapper.QueryForObject<int>("TatProcessLog.SearchTatProcessLogCount", ids);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    }
                }

                if (result.Equals((short)1) && !BarcodeId.Equals(-1))
                {
                    affected = 0;
                    IDictionary param = new Hashtable();
                    param.Add("BarcodeId", BarcodeId);
                    // Status 3 with CheckStatus [6], the mirror of the pair in PutProcess.
                    param.Add("Status", 3);
                    param.Add("CheckStatus", new List<short>() { 6 });
                    affected += mapper.Update("TatProcess.UpdateBarcodeStatus", param);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -6;
                    }
                }

                if (result.Equals((short)1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                result = -1;
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Updates the process (-3) and box detail (-4), inserts every log in listTatProcessLog
        /// (-5), then sets barcode status 7 (-6). The log step has no null guard, so a null list
        /// throws at foreach and the catch returns -1.
        /// </summary>
        public int DestroyProcess(TatProcess updateTatProcess, TatBoxDetail updateTatBoxDetail, IList<TatProcessLog> listTatProcessLog, long BarcodeId, out string Error)
        {
            ISqlMapper mapper = this.SqlMapper;
            Error = "";
            ISqlMapSession session;
            short result = 1;
            int affected = 0;

            if (mapper.LocalSession == null)
                session = mapper.BeginTransaction(true);
            else
                session = mapper.BeginTransaction(false); //using parent object session

            try
            {
                if (result.Equals((short)1) && updateTatProcess != null)
                {
                    affected = 0;
                    affected += mapper.Update("TatProcess.UpdateTatProcess", updateTatProcess);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    }
                }

                if (result.Equals((short)1) && updateTatBoxDetail != null)
                {
                    affected = 0;
                    affected += mapper.Update("TatBoxDetail.UpdateTatBoxDetail", updateTatBoxDetail);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    }
                }

                if (result.Equals((short)1))
                {
                    affected = 0;
                    // Inserts all logs first, then checks them with one count over their Ids; if 3
                    // logs are passed, the count must be 3.
                    foreach (TatProcessLog key in listTatProcessLog)
                    {
                        mapper.Insert("TatProcessLog.InsertTatProcessLog", key);
                    }
                    // Ids are collected after all inserts, so they are the values the objects hold
                    // once inserted. With an empty list nothing is inserted, and the step passes
                    // only if the count returns 0.
                    IList<long> ids = listTatProcessLog.Select(key => key.Id).ToList();
                    affected = mapper.QueryForObject<int>("TatProcessLog.SearchTatProcessLogCount", ids);
                    if (!affected.Equals(listTatProcessLog.Count))
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    }
                }

                if (result.Equals((short)1) && !BarcodeId.Equals(-1))
                {
                    affected = 0;
                    IDictionary param = new Hashtable();
                    param.Add("BarcodeId", BarcodeId);
                    param.Add("Status", 7);
                    // Status 7 accepts CheckStatus 3 or 6, the two states PutProcess and
                    // OutProcess set; CancelDestroyProcess passes 3 with [7].
                    param.Add("CheckStatus", new List<short>() { 3, 6 });
                    affected += mapper.Update("TatProcess.UpdateBarcodeStatus", param);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -6;
                    }
                }

                if (result.Equals((short)1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                result = -1;
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Updates the process (-3), inserts one log (-5) and sets barcode status 3 with
        /// CheckStatus [7] (-6). There is no box detail step, so code -4 never occurs here.
        /// </summary>
        public int CancelDestroyProcess(TatProcess updateTatProcess, TatProcessLog insertTatProcessLog, long BarcodeId, out string Error)
        {
            ISqlMapper mapper = this.SqlMapper;
            Error = "";
            ISqlMapSession session;
            short result = 1;
            int affected = 0;

            if (mapper.LocalSession == null)
                session = mapper.BeginTransaction(true);
            else
                session = mapper.BeginTransaction(false); //using parent object session

            try
            {
                if (result.Equals((short)1) && updateTatProcess != null)
                {
                    affected = 0;
                    affected += mapper.Update("TatProcess.UpdateTatProcess", updateTatProcess);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    }
                }

                if (result.Equals((short)1) && insertTatProcessLog != null)
                {
                    affected = 0;
                    mapper.Insert("TatProcessLog.InsertTatProcessLog", insertTatProcessLog);
                    IList<long> ids = new List<long>();
                    ids.Add(insertTatProcessLog.Id);
                    affected = mapper.QueryForObject<int>("TatProcessLog.SearchTatProcessLogCount", ids);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    }
                }

                if (result.Equals((short)1) && !BarcodeId.Equals(-1))
                {
                    affected = 0;
                    IDictionary param = new Hashtable();
                    param.Add("BarcodeId", BarcodeId);
                    param.Add("Status", 3);
                    param.Add("CheckStatus", new List<short>() { 7 });
                    affected += mapper.Update("TatProcess.UpdateBarcodeStatus", param);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -6;
                    }
                }

                if (result.Equals((short)1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                result = -1;
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Updates the old box detail (-3), inserts a new one (-4), updates the new one (-5) and
        /// inserts a log (-6); it makes no barcode status change. Each argument may be null on its
        /// own, which skips just that step.
        /// </summary>
        public int MoveProcess(TatBoxDetail updateOldTatBoxDetail, TatBoxDetail insertNewTatBoxDetail, TatBoxDetail updateNewTatBoxDetail, TatProcessLog insertTatProcessLog, out string Error)
        {
            ISqlMapper mapper = this.SqlMapper;
            Error = "";
            ISqlMapSession session;
            short result = 1;
            int affected = 0;

            if (mapper.LocalSession == null)
                session = mapper.BeginTransaction(true);
            else
                session = mapper.BeginTransaction(false); //using parent object session

            try
            {
                if (result.Equals((short)1) && updateOldTatBoxDetail != null)
                {
                    affected = 0;
                    affected += mapper.Update("TatBoxDetail.UpdateTatBoxDetail", updateOldTatBoxDetail);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    }
                }

                if (result.Equals((short)1) && insertNewTatBoxDetail != null)
                {
                    affected = 0;
                    mapper.Insert("TatBoxDetail.InsertTatBoxDetail", insertNewTatBoxDetail);
                    IList<long> ids = new List<long>();
                    ids.Add(insertNewTatBoxDetail.Id);
                    // The new box detail is confirmed by the Id it holds after Insert, the same
                    // way as in PutProcess.
                    affected = mapper.QueryForObject<int>("TatBoxDetail.SearchTatBoxDetailCount", ids);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    }
                }

                if (result.Equals((short)1) && updateNewTatBoxDetail != null)
                {
                    affected = 0;
                    affected += mapper.Update("TatBoxDetail.UpdateTatBoxDetail", updateNewTatBoxDetail);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    }
                }

                if (result.Equals((short)1) && insertTatProcessLog != null)
                {
                    affected = 0;
                    mapper.Insert("TatProcessLog.InsertTatProcessLog", insertTatProcessLog);
                    IList<long> ids = new List<long>();
                    ids.Add(insertTatProcessLog.Id);
                    affected = mapper.QueryForObject<int>("TatProcessLog.SearchTatProcessLogCount", ids);
                    if (!affected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -6;
                    }
                }

                if (result.Equals((short)1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                result = -1;
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                session.Complete();
            }
            return result;
        }

        /// <summary>
        /// Ids go in as a list under the key Ids, with TimeLimit as given; SearchProcessInfoByWhere
        /// returns a long list of this same type and takes the same TimeLimit key.
        /// </summary>
        public IList<SearchProcessInfo> SearchProcessInfo(IList<long> Ids, string TimeLimit)
        {
            IDictionary param = new Hashtable();
            param.Add("Ids", Ids);
            param.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<SearchProcessInfo>("TatProcess.SearchProcessInfo", param);
        }

        /// <summary>
        /// Returns bare long values, not entities; BeginTime and EndTime are strings passed to the
        /// statement unparsed.
        /// </summary>
        public IList<long> SearchProcessInfoByWhere(string Barcode, IList<short> Status, string BeginTime, string EndTime, string TimeLimit)
        {
            IDictionary param = new Hashtable();
            param.Add("Barcode", Barcode);
            param.Add("Status", Status);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<long>("TatProcess.SearchProcessInfoByWhere", param);
        }
    }
}
