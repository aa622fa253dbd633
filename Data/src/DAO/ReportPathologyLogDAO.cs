/*
 * Gives one-statement access to pathology log rows through named iBATIS mappings: lookups by Id,
 * by id list or by filter, a count check, insert and update. No transaction is opened here.
 * ReportPathologyDAO.UpdateReportPathology runs the insert and count statements for these rows
 * inside its own transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.Common.Exceptions;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class ReportPathologyLogDAO : BaseIBatisDao
    {
        public ReportPathologyLogDAO()
            : base("SqlMap.config") {
        }


		public ReportPathologyLog SearchSingleReportPathologyLog(long Id) { 
			// The bare Id is the parameter, and the result is whatever single object the mapper
			// returns for it.
			ReportPathologyLog _ReportPathologyLog = SqlMapper.QueryForObject<ReportPathologyLog>("ReportPathologyLog.SearchSingleReportPathologyLog", Id);
			return _ReportPathologyLog;
        }


		public IList<PageKey> SearchReportPathologyLogByWhere(ReportPathologyLog _ReportPathologyLog) { 
			IList<PageKey> IList = SqlMapper.QueryForList<PageKey>("ReportPathologyLog.SearchReportPathologyLogByWhere", _ReportPathologyLog);
			return IList;
		}


		public IList<ReportPathologyLog> SearchReportPathologyLogByContent(IList<long> Ids) { 
			IList<ReportPathologyLog> IList = SqlMapper.QueryForList<ReportPathologyLog>("ReportPathologyLog.SearchReportPathologyLogByContent", Ids);
			return IList;
		}


		public int UpdateReportPathologyLog(ReportPathologyLog _ReportPathologyLog) { 
			int rows = SqlMapper.Update("ReportPathologyLog.UpdateReportPathologyLog", _ReportPathologyLog);
			return rows;
        }


		public void InsertReportPathologyLog(ReportPathologyLog _ReportPathologyLog) { 
			SqlMapper.Insert("ReportPathologyLog.InsertReportPathologyLog", _ReportPathologyLog);
        }


		public int SearchReportPathologyLogCount(IList<long> Ids ) { 
			// Counts rows whose ids are in the list; UpdateReportPathology uses this statement
			// with a one-element list to confirm its log insert.
			int rows = SqlMapper.QueryForObject<int>("ReportPathologyLog.SearchReportPathologyLogCount", Ids);
			return rows;
		}


		public IList<ReportPathologyLog> SearchReportPathologyLogById(IList<long> Ids) { 
			IList<ReportPathologyLog> IList = SqlMapper.QueryForList<ReportPathologyLog>("ReportPathologyLog.SearchReportPathologyLogById", Ids);
			return IList;
		}


		/// <summary>
		/// Status and Type are lists of short and OperaDepId a list of int, while Id, LogId and
		/// OperaId are single values; all six keys are always added.
		/// </summary>
		public int CheckReportPathologyLogExists( long Id,  long LogId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type) { 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("LogId", LogId);
			parameters.Add("Status", Status);
			parameters.Add("OperaId", OperaId);
			parameters.Add("OperaDepId", OperaDepId);
			parameters.Add("Type", Type);
			int rows = SqlMapper.QueryForObject<int>("ReportPathologyLog.CheckReportPathologyLogExists",  parameters);
			return rows;
        }


		/// <summary>
		/// Builds the same six-key dictionary as CheckReportPathologyLogExists but returns rows
		/// instead of a count, so the two should change together when a filter is added.
		/// </summary>
		public IList<ReportPathologyLog> GetReportPathologyLogInfo(long Id, long LogId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
		{ 
			IDictionary parameters = new Hashtable();
			parameters.Add("Id", Id);
			parameters.Add("LogId", LogId);
			parameters.Add("Status", Status);
			parameters.Add("OperaId", OperaId);
			parameters.Add("OperaDepId", OperaDepId);
			parameters.Add("Type", Type);
			IList <ReportPathologyLog> IList = SqlMapper.QueryForList<ReportPathologyLog>("ReportPathologyLog.GetReportPathologyLogInfo",  parameters);
			return IList;
        }
		

		/// <summary>
		/// 报告调整记录
		/// </summary>
        public IList <ReportPathologyLog>GetReportPathologyTransLog(long Id)
        {
            
                // The bare Id is the parameter and the result is a list, so more than one log row
                // can come back for a single Id.
                IList<ReportPathologyLog> IList = SqlMapper.QueryForList<ReportPathologyLog>("ReportPathologyLog.GetReportPathologyTransLog", Id);
                return IList;
            
        }
    }
}
