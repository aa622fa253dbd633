/*
 * Wraps the ProcessIdentifyMediLog statements of an iBATIS.NET SQL map behind typed methods. Each
 * method passes its argument to the inherited SqlMapper under the id "ProcessIdentifyMediLog."
 * plus the method's own name, so the SQL, the column mapping and the filtering live in the mapped
 * statements. Two methods first bundle six filters into a Hashtable; the rest pass a single value,
 * list or entity straight through. The class has no fields of its own.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using IBatisNet.Common;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	#region ProcessIdentifyMediLogDAO
	/// <summary>
	/// The config file name given to the base constructor decides which SQL map, and so which
	/// statements, SqlMapper can resolve.
	/// </summary>
	public class ProcessIdentifyMediLogDAO : BaseIBatisDao
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ProcessIdentifyMediLogDAO() :
			base("SqlMap.config")
		{
		}

		/// <summary>
		/// Gets a ProcessIdentifyMediLog object by Id
		/// </summary>
		public  ProcessIdentifyMediLog SearchSingleProcessIdentifyMediLog(Int64  Id)
		{
			ProcessIdentifyMediLog _ProcessIdentifyMediLog;
			// If no row matches, the generic QueryForObject yields null rather than throwing, so
			// callers must check the result.
			_ProcessIdentifyMediLog = SqlMapper.QueryForObject<ProcessIdentifyMediLog>("ProcessIdentifyMediLog.SearchSingleProcessIdentifyMediLog", Id);
			return _ProcessIdentifyMediLog;
		}

		/// <summary>
		/// Gets a list of ProcessIdentifyMediLog objects matching the search criteria.
		/// </summary>
		/// <param name="_ProcessIdentifyMediLog">条件搜索，参考 ProcessIdentifyMediLog</param>
		public  IList<PageKey> SearchProcessIdentifyMediLogByWhere(ProcessIdentifyMediLog _ProcessIdentifyMediLog)
		{
			IList<PageKey> objList;
			// Yields PageKey objects, not full log records; which properties of the criteria
			// object act as filters is decided by the mapped statement.
			objList = SqlMapper.QueryForList<PageKey>("ProcessIdentifyMediLog.SearchProcessIdentifyMediLogByWhere",_ProcessIdentifyMediLog);
			return objList;
		}

		/// <summary>
		/// Gets a list of ProcessIdentifyMediLog objects with the given Ids.
		/// </summary>
		public  IList<ProcessIdentifyMediLog> SearchProcessIdentifyMediLogByContent(IList<Int64> Ids)
		{
			IList<ProcessIdentifyMediLog> objList;
			objList = SqlMapper.QueryForList<ProcessIdentifyMediLog>("ProcessIdentifyMediLog.SearchProcessIdentifyMediLogByContent",Ids);
			return objList;
		}
		
		/// <summary>
		/// Updates a ProcessIdentifyMediLog.
		/// </summary>
		public  int UpdateProcessIdentifyMediLog(ProcessIdentifyMediLog _ProcessIdentifyMediLog)
		{
			// SqlMapper.Update returns the affected row count, so 0 means no row matched the
			// entity's key.
			int result = SqlMapper.Update("ProcessIdentifyMediLog.UpdateProcessIdentifyMediLog", _ProcessIdentifyMediLog);
			return result;
		}

        public void InsertProcessIdentifyMediLog(ProcessIdentifyMediLog _ProcessIdentifyMediLog)
        {
            // Whatever SqlMapper.Insert returns, such as a generated key, is dropped, so callers
            // cannot get a new Id from this method.
            SqlMapper.Insert("ProcessIdentifyMediLog.InsertProcessIdentifyMediLog", _ProcessIdentifyMediLog);
        }

        public int SearchProcessIdentifyMediLogCount(IList<Int64> Ids)
        {
            // Takes the same Ids list as the list searches; if the statement returns no row,
            // QueryForObject<int> yields 0.
            return SqlMapper.QueryForObject<int>("ProcessIdentifyMediLog.SearchProcessIdentifyMediLogCount", Ids);
        }

        public IList<ProcessIdentifyMediLog> SearchProcessIdentifyMediLogById(IList<Int64> Ids) {
            IList<ProcessIdentifyMediLog> objList;
            objList = SqlMapper.QueryForList<ProcessIdentifyMediLog>("ProcessIdentifyMediLog.SearchProcessIdentifyMediLogById", Ids);
            return objList;
        }

        public int CheckProcessIdentifyMediLogExists(Int64 Id,Int64 IdentifyMediId,IList<Int16> Status,Int64 OperaId,IList<int> OperaDepId,IList<Int16> Type)
        {

            // Keys must match the parameter names in the mapped statement exactly. The three lists
            // are stored as list objects, so the statement has to treat Status, OperaDepId and
            // Type as collections.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("IdentifyMediId", IdentifyMediId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("ProcessIdentifyMediLog.CheckProcessIdentifyMediLogExists", param);
        }
        public IList<ProcessIdentifyMediLog> GetProcessIdentifyMediLogInfo(Int64 Id,Int64 IdentifyMediId,IList<Int16> Status,Int64 OperaId,IList<int> OperaDepId,IList<Int16> Type)
        {
            // Builds the same six keys as CheckProcessIdentifyMediLogExists, so a renamed key must
            // be changed in both methods and in the map.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("IdentifyMediId", IdentifyMediId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);
            return SqlMapper.QueryForList<ProcessIdentifyMediLog>("ProcessIdentifyMediLog.GetProcessIdentifyMediLogInfo", param);
        }
        public Int64 GetId(Int64 ReportProcessId)
        {
            // ReportProcessId is the only parameter; with no matching row the result is 0, which
            // looks the same as a stored 0.
            return SqlMapper.QueryForObject<Int64>("ProcessIdentifyMediLog.GetId", ReportProcessId);
        }
	}

	#endregion
}
