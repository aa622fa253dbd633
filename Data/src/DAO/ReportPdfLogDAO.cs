/*
 * Gives one-statement access to PDF log rows through named iBATIS mappings: lookups by Id, by id
 * list or by filter, a count check, insert and update. No method here opens a transaction.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.Common.Exceptions;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class ReportPdfLogDAO : BaseIBatisDao
    {
        public ReportPdfLogDAO()
            : base("SqlMap.config") {
        }


		public ReportPdfLog SearchSingleReportPdfLog(long Id) { 
			// The bare Id is the parameter, and the result is whatever single object the mapper
			// returns for it.
			ReportPdfLog _ReportPdfLog = SqlMapper.QueryForObject<ReportPdfLog>("ReportPdfLog.SearchSingleReportPdfLog", Id);
			return _ReportPdfLog;
        }


		public IList<PageKey> SearchReportPdfLogByWhere(ReportPdfLog _ReportPdfLog) { 
			IList<PageKey> IList = SqlMapper.QueryForList<PageKey>("ReportPdfLog.SearchReportPdfLogByWhere", _ReportPdfLog);
			return IList;
		}


		public IList<ReportPdfLog> SearchReportPdfLogByContent(IList<long> Ids) { 
			IList<ReportPdfLog> IList = SqlMapper.QueryForList<ReportPdfLog>("ReportPdfLog.SearchReportPdfLogByContent", Ids);
			return IList;
		}


		public int UpdateReportPdfLog(ReportPdfLog _ReportPdfLog) { 
			int rows = SqlMapper.Update("ReportPdfLog.UpdateReportPdfLog", _ReportPdfLog);
			return rows;
        }


		public void InsertReportPdfLog(ReportPdfLog _ReportPdfLog) { 
			SqlMapper.Insert("ReportPdfLog.InsertReportPdfLog", _ReportPdfLog);
        }


		public int SearchReportPdfLogCount(IList<long> Ids ) { 
			// Counts rows whose ids are in the list, returning the mapper's int unchanged.
			int rows = SqlMapper.QueryForObject<int>("ReportPdfLog.SearchReportPdfLogCount", Ids);
			return rows;
		}


		public IList<ReportPdfLog> SearchReportPdfLogById(IList<long> Ids) { 
			IList<ReportPdfLog> IList = SqlMapper.QueryForList<ReportPdfLog>("ReportPdfLog.SearchReportPdfLogById", Ids);
			return IList;
		}


		/// <summary>
		/// Counts rows matching the Id and ReportBarcodeId pair and returns that count as an int.
		/// </summary>
		public int CheckReportPdfLogExists( long Id,  long ReportBarcodeId) { 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("ReportBarcodeId", ReportBarcodeId);
			int rows = SqlMapper.QueryForObject<int>("ReportPdfLog.CheckReportPdfLogExists",  parameters);
			return rows;
        }


		/// <summary>
		/// TimeLimit defaults to the string "Cache" when a caller leaves it out, and it is always
		/// added beside the two ids, so the statement receives the key either way.
		/// </summary>
		public IList<ReportPdfLog> GetReportPdfLogInfo(long Id, long ReportBarcodeId,string TimeLimit="Cache"){ 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("ReportBarcodeId", ReportBarcodeId);
			parameters.Add("TimeLimit", TimeLimit);
			IList <ReportPdfLog> IList = SqlMapper.QueryForList<ReportPdfLog>("ReportPdfLog.GetReportPdfLogInfo",  parameters);
			return IList;
        }
    }
}
