/*
 * Gives one-statement access to multistage log rows through named iBATIS mappings: single and list
 * lookups, count checks, insert and update. Nothing here opens a transaction.
 * ReportMultistageDAO.InsertMultistage runs this file's insert and count statements inside a
 * transaction of its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.Common.Exceptions;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class ReportMultistageLogDAO : BaseIBatisDao
    {
        public ReportMultistageLogDAO()
            : base("SqlMap.config") {
        }


		public ReportMultistageLog SearchSingleReportMultistageLog(long Id) { 
			// The bare Id is the parameter, and the result is whatever single object the mapper
			// returns for it.
			ReportMultistageLog _ReportMultistageLog = SqlMapper.QueryForObject<ReportMultistageLog>("ReportMultistageLog.SearchSingleReportMultistageLog", Id);
			return _ReportMultistageLog;
        }


		public IList<PageKey> SearchReportMultistageLogByWhere(ReportMultistageLog _ReportMultistageLog) { 
			IList<PageKey> IList = SqlMapper.QueryForList<PageKey>("ReportMultistageLog.SearchReportMultistageLogByWhere", _ReportMultistageLog);
			return IList;
		}


		public IList<ReportMultistageLog> SearchReportMultistageLogByContent(IList<long> Ids) { 
			IList<ReportMultistageLog> IList = SqlMapper.QueryForList<ReportMultistageLog>("ReportMultistageLog.SearchReportMultistageLogByContent", Ids);
			return IList;
		}


		public int UpdateReportMultistageLog(ReportMultistageLog _ReportMultistageLog) { 
			int rows = SqlMapper.Update("ReportMultistageLog.UpdateReportMultistageLog", _ReportMultistageLog);
			return rows;
        }


		public void InsertReportMultistageLog(ReportMultistageLog _ReportMultistageLog) { 
			SqlMapper.Insert("ReportMultistageLog.InsertReportMultistageLog", _ReportMultistageLog);
        }


		public int SearchReportMultistageLogCount(IList<long> Ids ) { 
			// Counts rows whose ids are in the list; with a one-element list this is how an insert
			// is confirmed inside InsertMultistage.
			int rows = SqlMapper.QueryForObject<int>("ReportMultistageLog.SearchReportMultistageLogCount", Ids);
			return rows;
		}


		public IList<ReportMultistageLog> SearchReportMultistageLogById(IList<long> Ids) { 
			IList<ReportMultistageLog> IList = SqlMapper.QueryForList<ReportMultistageLog>("ReportMultistageLog.SearchReportMultistageLogById", Ids);
			return IList;
		}


		/// <summary>
		/// Status and Type are lists of short and OperaDepId a list of int, while Id, MultistageId
		/// and OperaId are single values; all six keys are always added to the dictionary.
		/// </summary>
		public int CheckReportMultistageLogExists( long Id,  long MultistageId,  IList<short> Status,  long OperaId,  IList<int> OperaDepId,  IList<short> Type) { 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("MultistageId", MultistageId);
			parameters.Add("Status", Status);
			parameters.Add("OperaId", OperaId);
			parameters.Add("OperaDepId", OperaDepId);
			parameters.Add("Type", Type);
			int rows = SqlMapper.QueryForObject<int>("ReportMultistageLog.CheckReportMultistageLogExists",  parameters);
			return rows;
        }


		/// <summary>
		/// Builds the same six-key dictionary as CheckReportMultistageLogExists but returns rows
		/// instead of a count, so a new filter has to be added in both places.
		/// </summary>
		public IList<ReportMultistageLog> GetReportMultistageLogInfo( long Id,  long MultistageId,  IList<short> Status,  long OperaId,  IList<int> OperaDepId,  IList<short> Type ) { 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("MultistageId", MultistageId);
			parameters.Add("Status", Status);
			parameters.Add("OperaId", OperaId);
			parameters.Add("OperaDepId", OperaDepId);
			parameters.Add("Type", Type);
			IList <ReportMultistageLog> IList = SqlMapper.QueryForList<ReportMultistageLog>("ReportMultistageLog.GetReportMultistageLogInfo",  parameters);
			return IList;
        }
		public int  UpdateReportMultistageLogStatus0(IList<long> MultistageId)
		{
			// The whole list of multistage ids is the parameter, and the return value is the
			// number of rows the update changed.
			return SqlMapper.Update("ReportMultistageLog.UpdateReportMultistageLogStatus0", MultistageId);
		}
    }
}
