/*
 * Reads and writes pathology report rows through named iBATIS statements, and one method replaces
 * a report inside a transaction. That method checks the report barcode and updates earlier
 * pathology log rows for it. It then inserts the new report and its log, and commits only if each
 * checked step touched exactly one row. Its short result says which step stopped it. The rest are
 * one-statement helpers, including two that set or read a synch status for lists of barcode ids.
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
    public class ReportPathologyDAO : BaseIBatisDao
    {
        public ReportPathologyDAO()
            : base("SqlMap.config") {
        }


		public ReportPathology SearchSingleReportPathology(long Id) { 
			ReportPathology _ReportPathology = SqlMapper.QueryForObject<ReportPathology>("ReportPathology.SearchSingleReportPathology", Id);
			return _ReportPathology;
        }


		public IList<PageKey> SearchReportPathologyByWhere(ReportPathology _ReportPathology) { 
			IList<PageKey> IList = SqlMapper.QueryForList<PageKey>("ReportPathology.SearchReportPathologyByWhere", _ReportPathology);
			return IList;
		}


		public IList<ReportPathology> SearchReportPathologyByContent(IList<long> Ids) { 
			IList<ReportPathology> IList = SqlMapper.QueryForList<ReportPathology>("ReportPathology.SearchReportPathologyByContent", Ids);
			return IList;
		}


		public int UpdateReportPathology(ReportPathology _ReportPathology) { 
			int rows = SqlMapper.Update("ReportPathology.UpdateReportPathology", _ReportPathology);
			return rows;
        }


		public void InsertReportPathology(ReportPathology _ReportPathology) { 
			SqlMapper.Insert("ReportPathology.InsertReportPathology", _ReportPathology);
        }


		public int SearchReportPathologyCount(IList<long> Ids ) { 
			int rows = SqlMapper.QueryForObject<int>("ReportPathology.SearchReportPathologyCount", Ids);
			return rows;
		}


		public IList<ReportPathology> SearchReportPathologyById(IList<long> Ids) { 
			IList<ReportPathology> IList = SqlMapper.QueryForList<ReportPathology>("ReportPathology.SearchReportPathologyById", Ids);
			return IList;
		}


		/// <summary>
		/// Counts rows matching both the Id and the ReportBarcodeId and returns that count as an
		/// int.
		/// </summary>
		public int CheckReportPathologyExists( long Id,  long ReportBarcodeId) { 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("ReportBarcodeId", ReportBarcodeId);
			int rows = SqlMapper.QueryForObject<int>("ReportPathology.CheckReportPathologyExists",  parameters);
			return rows;
        }


		/// <summary>
		/// TimeLimit travels as a plain string key next to the two ids; it is passed through
		/// without any check here.
		/// </summary>
		public IList<ReportPathology> GetReportPathologyInfo( long Id,  long ReportBarcodeId, string TimeLimit) { 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("ReportBarcodeId", ReportBarcodeId);
			parameters.Add("TimeLimit", TimeLimit);
			IList <ReportPathology> IList = SqlMapper.QueryForList<ReportPathology>("ReportPathology.GetReportPathologyInfo",  parameters);
			return IList;
        }

        /// <summary>
        /// Unlike GetReportPathologyInfo this sends no Id key, only the barcode id and TimeLimit,
        /// and returns a single object rather than a list.
        /// </summary>
        public ReportPathology GetSingleReportPathologyInfo(long ReportBarcodeId,string TimeLimit)
        {
            IDictionary parameters = new Hashtable();

            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("TimeLimit", TimeLimit);
            ReportPathology _ReportPathology = SqlMapper.QueryForObject<ReportPathology>("ReportPathology.GetSingleReportPathologyInfo", parameters);
            return _ReportPathology;
        }

        /// <summary>
        /// Returns 1 on success and -5 if the barcode with Id TemplateId and status 0 isn't found
        /// exactly once. It returns -7 or -8 if the new pathology or log row can't be counted back
        /// once after its insert, and -1 on an exception. TemplateId serves both as the barcode's
        /// Id in the first check and as the barcode id for the log status update.
        /// </summary>
        public short UpdateReportPathology(long TemplateId, ReportPathology insertReportPathology, ReportPathologyLog insertReportPathologyLog, out string Error)
        {
            Error = "";
            ISqlMapper mapper = SqlMapper;
            IDalSession Session;
            
            short statusCode = 1;

            // Opens its own connection only when no session exists on the mapper yet; otherwise
            // the transaction runs on the existing session's connection.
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
                               
                int effectrow=0;
                #region 1.1检验报告是否存在
                if(statusCode.Equals((short)1))
                {
                    effectrow=0;
                    
                    // Status is passed as a one-element list holding 0, so only a barcode whose
                    // status is 0 counts; a count of 0 or 2 ends the method with -5.
                    IList<short> status = new List<short>();
                    status.Add((short)0);

                    IDictionary ParameterSearch = new Hashtable();
                    ParameterSearch.Add("Id", TemplateId);
                    ParameterSearch.Add("Status", status);

                    effectrow += mapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", ParameterSearch);

                    if (!effectrow.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        statusCode = -5;
                    }
                }
                #endregion

                #region 1.2更新报表日志
                //更新状态
                if (statusCode.Equals((short)1))
                {
                    effectrow = 0;
                    // The returned count is not checked, so zero, one or many log rows may be
                    // updated and the method still goes on to the inserts.
                    effectrow += mapper.Update("ReportPathologyLog.UpdateStatus0ByReportBarcodeId", TemplateId);


                }
                #endregion

                #region 2.插入ReportPathology

                if (statusCode.Equals((short)1))
                {
                    effectrow = 0;

                    // The inserted row is confirmed by counting its Id afterwards, so
                    // insertReportPathology.Id must be set once Insert returns or the step yields
                    // -7.
                    mapper.Insert("ReportPathology.InsertReportPathology", insertReportPathology);

                    IList<long> ids = new List<long>();
                    ids.Add(insertReportPathology.Id);
                    effectrow = mapper.QueryForObject<int>("ReportPathology.SearchReportPathologyCount", ids);

                    if (!effectrow.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        statusCode = -7;
                    }
                }


                #endregion

                #region 3.插入 ReportPathologyLog
                if (statusCode.Equals((short)1))
                {
                    effectrow = 0;

                    // Runs only after the pathology insert was confirmed; a failure here rolls
                    // back that insert and the log status update too, since all share the
                    // transaction.
                    mapper.Insert("ReportPathologyLog.InsertReportPathologyLog", insertReportPathologyLog);

                    IList<long> ids = new List<long>();
                    ids.Add(insertReportPathologyLog.Id);
                    effectrow = mapper.QueryForObject<int>("ReportPathologyLog.SearchReportPathologyLogCount", ids);

                    if (!effectrow.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        statusCode = -8;
                    }
                }
                #endregion

                #region 成功提交
                // All four steps must have left the code at 1 before anything is committed.
                if(statusCode.Equals((short)1))
                {
                    Session.CommitTransaction(false);
                }
                #endregion
                
             }
            catch (Exception ex)
            {
                // Error is filled only on this path, joining the exception's message, source and
                // stack trace with carriage returns; the code is -1 whichever step threw.
                Session.RollBackTransaction(false);
                statusCode = -1;
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                // Complete runs on every path, whether the code ended at 1 or at a negative value.
                Session.Complete();
            }
            
            return statusCode;
        }


        /// <summary>
        /// Sets the same SynchStatus on rows whose ReportBarcodeId is in the list and returns how
        /// many rows changed.
        /// </summary>
        public int UpdateSynchStatusByReportBarcodeId(IList<long> ReportBarcodeId, short SynchStatus)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("SynchStatus", SynchStatus);
  
            int rows = SqlMapper.Update("ReportPathology.UpdateSynchStatusByReportBarcodeId", parameters);
            return rows;
        }

        /// <summary>
        /// Returns barcode ids rather than rows; both arguments are lists, so one call can filter
        /// by several ids and several statuses.
        /// </summary>
        public IList<long> GetReportBarcodeIdBySynch(IList<long> ReportBarcodeId, IList<short> SynchStatus)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("SynchStatus",SynchStatus);
            IList<long> IList = SqlMapper.QueryForList<long>("ReportPathology.GetReportBarcodeIdBySynch", parameters);
            return IList;
        }
        /// <summary>
        /// 根据SynchStatus查询所有符合条件的报告条码ID
        /// </summary>
        public IList<long> GetReportBarcodeIdBySynchV2(IList<long> ReportBarcodeId, IList<short> SynchStatus)
        {
            // Builds the same two-key dictionary as GetReportBarcodeIdBySynch but runs the V2
            // statement, so the two share parameters while their SQL can differ.
            IDictionary parameters = new Hashtable();
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("SynchStatus", SynchStatus);
            IList<long> IList = SqlMapper.QueryForList<long>("ReportPathology.GetReportBarcodeIdBySynchV2", parameters);
            return IList;
        }
    }
}
