/*
 * Reads and writes multistage report rows through named iBATIS statements, and two methods chain
 * several writes inside one transaction. Most methods pack their arguments into a Hashtable, or
 * pass an id list straight through, and return whatever the mapper returns. The two transactional
 * methods share one pattern. They open a session and run each step only while the short status
 * code is still 1. At the first step that doesn't touch exactly one row they roll back and set a
 * negative code. They commit only if every step passed, and finish the session in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.Common.Exceptions;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class ReportMultistageDAO : BaseIBatisDao
    {
        public ReportMultistageDAO()
            : base("SqlMap.config") {
        }


		/// <summary>
		/// Both keys go into one Hashtable so the mapped statement can read Id and TimeLimit by
		/// name; TimeLimit is handed over unchanged as a string.
		/// </summary>
		public ReportMultistage SearchSingleReportMultistage(long Id, string TimeLimit ) { 
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
			parameters.Add("TimeLimit", TimeLimit);
            ReportMultistage _ReportMultistage = SqlMapper.QueryForObject<ReportMultistage>("ReportMultistage.SearchSingleReportMultistage",  parameters);
            return _ReportMultistage;
        }


		/// <summary>
		/// The entity itself is the parameter object, and the result is a list of PageKey rows
		/// rather than full ReportMultistage entities.
		/// </summary>
		public IList<PageKey> SearchReportMultistageByWhere(ReportMultistage _ReportMultistage) { 
			IList<PageKey> IList = SqlMapper.QueryForList<PageKey>("ReportMultistage.SearchReportMultistageByWhere", _ReportMultistage);
			return IList;
		}


		/// <summary>
		/// The id list itself is the parameter object, not a dictionary; the mapped statement
		/// receives it as given, empty or not.
		/// </summary>
		public IList<ReportMultistage> SearchReportMultistageByContent(IList<long> Ids) { 
			IList<ReportMultistage> IList = SqlMapper.QueryForList<ReportMultistage>("ReportMultistage.SearchReportMultistageByContent", Ids);
			return IList;
		}


		/// <summary>
		/// This is a single-statement update with no transaction started here; it returns the
		/// mapper's affected-row count, so 0 means nothing was changed.
		/// </summary>
		public int UpdateReportMultistage(ReportMultistage _ReportMultistage) { 
            int rows = SqlMapper.Update("ReportMultistage.UpdateReportMultistage", _ReportMultistage);
            return rows;
        }

        /// <summary>
        /// Updates the multistage row and inserts a danger-value row as one unit. Returns 1 when
        /// both succeed, -2 when the update changes other than one row, -3 when the inserted danger
        /// row isn't counted back exactly once, and -1 when any step throws. The short status code
        /// is widened to the int return type.
        /// </summary>
        public int UpdateReportMultistage(ReportMultistage _ReportMultistage,ReportDanger reportDanger)
        {
            ISqlMapper mapper = SqlMapper;
            IDalSession Session;
            short statusCode = 1;
            // With no session already on this mapper the transaction opens its own connection
            // (true); with one present it uses the existing session's connection (false).
            if (mapper.LocalSession == null)
            {
                Session = mapper.BeginTransaction(true);
            }
            else
            {
                Session = mapper.BeginTransaction(false);
            }
            try
            {

                int effectrow = 0;

                #region 0 更新ReportMultistage
                if (statusCode.Equals((short)1))
                {
                    effectrow = 0;

                    effectrow = mapper.Update("ReportMultistage.UpdateReportMultistage", _ReportMultistage);

                    // Exactly one row must change: 0 means the Id matched nothing and 2 or more
                    // means it matched too widely; either way the work is rolled back and the
                    // later steps are skipped by their status checks.
                    if (!effectrow.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        statusCode = -2;
                    }
                }
                #endregion

                #region 1 插入危急值
                if (statusCode.Equals((short)1))
                {
                    effectrow = 0;

                    // Insert's return value is ignored; success is judged by counting rows with
                    // reportDanger.Id afterwards, so the check depends on that Id being set once
                    // Insert returns.
                    mapper.Insert("ReportDanger.InsertReportDanger", reportDanger);

                    IList<long> ids = new List<long>();
                    ids.Add(reportDanger.Id);
                    effectrow = mapper.QueryForObject<int>("ReportDanger.SearchReportDangerCount", ids);

                    if (!effectrow.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        statusCode = -3;
                    }
                }
                #endregion

                #region 成功提交
                // Commit happens only when no step set a negative code; a failing step has already
                // rolled back, so the commit never follows a rollback.
                if (statusCode.Equals((short)1))
                {
                    Session.CommitTransaction(false);
                }
                #endregion
            }
            catch (Exception)
            {
                // Any exception from a mapper call lands here, rolls the work back and reports -1,
                // so the caller cannot tell which step failed; the exception itself is discarded.
                Session.RollBackTransaction(false);
                statusCode = -1;
            }
            finally
            {
                // Complete is called on every path (after commit, after rollback or after an
                // exception) so the session is wound up whichever branch ran.
                Session.Complete();
            }
            return statusCode;
        }


		public void InsertReportMultistage(ReportMultistage _ReportMultistage) { 
            SqlMapper.Insert("ReportMultistage.InsertReportMultistage", _ReportMultistage);
        }


		/// <summary>
		/// Counts rows whose ids are in the list; InsertMultistage uses this same statement with a
		/// one-element list to confirm its insert.
		/// </summary>
		public int SearchReportMultistageCount(IList<long> Ids ) { 
			int rows = SqlMapper.QueryForObject<int>("ReportMultistage.SearchReportMultistageCount", Ids);
			return rows;
		}


		public IList<ReportMultistage> SearchReportMultistageById(IList<long> Ids) { 
			IList<ReportMultistage> IList = SqlMapper.QueryForList<ReportMultistage>("ReportMultistage.SearchReportMultistageById", Ids);
			return IList;
		}


		/// <summary>
		/// Id, SendId and ReportBarcodeId go in as single values and Type and FlagSend as lists of
		/// short, all under the key names the statement reads; the result is a count, not a bool.
		/// </summary>
		public int CheckReportMultistageExists( long Id,  long SendId,  IList<short> Type, long ReportBarcodeId, IList<short> FlagSend) { 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("SendId", SendId);
			parameters.Add("Type", Type);
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("FlagSend", FlagSend);
			int rows = SqlMapper.QueryForObject<int>("ReportMultistage.CheckReportMultistageExists",  parameters);
			return rows;
        }


		/// <summary>
		/// Builds the same five-key dictionary as CheckReportMultistageExists but returns the
		/// matching rows, so a filter added to one should be added to the other.
		/// </summary>
		public IList<ReportMultistage> GetReportMultistageInfo( long Id,  long SendId,  IList<short> Type, long ReportBarcodeId, IList<short> FlagSend ) { 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("SendId", SendId);
			parameters.Add("Type", Type);
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("FlagSend", FlagSend);
			IList <ReportMultistage> IList = SqlMapper.QueryForList<ReportMultistage>("ReportMultistage.GetReportMultistageInfo",  parameters);
			return IList;
        }


		/// <summary>
		/// FlagSend defaults to -1 and Type to null; both are still added, and Hashtable accepts
		/// null values, so the statement always receives all four keys.
		/// </summary>
		public IList<ReportMultistage> GetMultistageInfoByReportBarcodeId(string TimeLimit,long ReportBarcodeId, short FlagSend = -1, IList<short> Type = null) {
            IDictionary parameters = new Hashtable();
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("FlagSend", FlagSend);
            parameters.Add("Type", Type);
            IList<ReportMultistage> IList = SqlMapper.QueryForList<ReportMultistage>("ReportMultistage.GetMultistageInfoByReportBarcodeId", parameters);
            return IList;
        }

        /// <summary>
        /// Inserts a log row and then the multistage row in one transaction. It uses the same
        /// status scheme as the two-argument UpdateReportMultistage. It returns 1 on success, -2 if
        /// the log row isn't counted back exactly once, -3 if the multistage row isn't, and -1 on
        /// an exception. The log goes first, so a failure there means the multistage insert is
        /// never attempted.
        /// </summary>
        public int InsertMultistage(ReportMultistageLog _ReportMultistageLog,ReportMultistage _ReportMultistage)
        {
            ISqlMapper mapper = SqlMapper;
            IDalSession Session;
            short statusCode = 1;
            if (mapper.LocalSession == null)
            {
                Session = mapper.BeginTransaction(true);
            }
            else
            {
                Session = mapper.BeginTransaction(false);
            }

            try
            {
                int effectrow = 0;

                #region 1.ReportMultistageLog
                if (statusCode.Equals((short)1))
                {
                    effectrow = 0;

                    mapper.Insert("ReportMultistageLog.InsertReportMultistageLog", _ReportMultistageLog);

                    IList<long> ids = new List<long>();
                    // The log's Id is read after Insert, and the count below reaches 1 only if
                    // that Id identifies the new row.
                    ids.Add(_ReportMultistageLog.Id);
                    effectrow = mapper.QueryForObject<int>("ReportMultistageLog.SearchReportMultistageLogCount", ids);

                    if (!effectrow.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        statusCode = -2;
                    }
                }
                #endregion

                #region 2.ReportMultistage
                if (statusCode.Equals((short)1))
                {
                    effectrow = 0;

                    mapper.Insert("ReportMultistage.InsertReportMultistage", _ReportMultistage);

                    IList<long> ids = new List<long>();
                    // As with the log, the count confirms the insert only if _ReportMultistage.Id
                    // holds the new row's id after Insert.
                    ids.Add(_ReportMultistage.Id);
                    effectrow = mapper.QueryForObject<int>("ReportMultistage.SearchReportMultistageCount", ids);

                    if (!effectrow.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        statusCode = -3;
                    }
                }
                #endregion

                #region 成功提交
                if (statusCode.Equals((short)1))
                {
                    Session.CommitTransaction(false);
                }
                #endregion
            }
            catch (Exception)
            {
                Session.RollBackTransaction(false);
                statusCode = -1;
            }
            finally
            {
                Session.Complete();
            }
            return statusCode;
        }
        /// <summary>
        /// 取到报告条码下的报告类型
        /// </summary>
        public int GetMultistageTypeByReportBarcodeId(long ReportBarcodeId)
        {
            // The bare barcode id is the parameter, not a dictionary, and the returned int is
            // whatever single value the statement selects.
            int MultistageType = SqlMapper.QueryForObject<int>("ReportMultistage.GetMultistageTypeByReportBarcodeId", ReportBarcodeId);
            return MultistageType;
        }
        /// <summary>
        /// 判断在报告条码下是否存在该报告类型
        /// </summary>
        public int CheckMultistageTypeByReportBarcodeId(long ReportBarcodeId,short Type)
        {
            // Packs the barcode id and one Type value under the names the statement reads; the
            // returned int is passed back unchanged for the caller to interpret.
            IDictionary parameters = new Hashtable();
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("Type", Type);

            int MultistageType = SqlMapper.QueryForObject<int>("ReportMultistage.CheckMultistageTypeByReportBarcodeId", parameters);
            return MultistageType;
        }
    }
}
