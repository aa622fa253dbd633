/*
 * Maps typed calls for inoculation process logs onto the ProcessInoculationLog statements of an
 * iBATIS.NET SQL map. Each method forwards to the inherited SqlMapper under the id
 * "ProcessInoculationLog." plus its own name, so what is read or written is set by those
 * statements. Reads return null, 0 or an empty list when nothing matches, and updates report
 * affected rows. The existence check and the detail lookup share one six-key parameter map, and
 * one extra method updates a status by Id alone.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using IBatisNet.Common;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	#region ProcessInoculationLogDAO
	/// <summary>
	/// Passing "SqlMap.config" to the base constructor ties every statement id below to that map.
	/// </summary>
	public class ProcessInoculationLogDAO : BaseIBatisDao
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ProcessInoculationLogDAO() :
			base("SqlMap.config")
		{
		}

		/// <summary>
		/// Gets a ProcessInoculationLog object by Id
		/// </summary>
		public  ProcessInoculationLog SearchSingleProcessInoculationLog(Int64  Id)
		{
			ProcessInoculationLog _ProcessInoculationLog;
			// No matching row gives null, not an exception, so callers must check the result
			// before use.
			_ProcessInoculationLog = SqlMapper.QueryForObject<ProcessInoculationLog>("ProcessInoculationLog.SearchSingleProcessInoculationLog", Id);
			return _ProcessInoculationLog;
		}

		/// <summary>
		/// Gets a list of ProcessInoculationLog objects matching the search criteria.
		/// </summary>
		/// <param name="_ProcessInoculationLog">条件搜索，参考 ProcessInoculationLog</param>
		public  IList<PageKey> SearchProcessInoculationLogByWhere(ProcessInoculationLog _ProcessInoculationLog)
		{
			IList<PageKey> objList;
			// The criteria entity's properties feed the statement's filters; the result holds
			// PageKey rows, not ProcessInoculationLog records.
			objList = SqlMapper.QueryForList<PageKey>("ProcessInoculationLog.SearchProcessInoculationLogByWhere",_ProcessInoculationLog);
			return objList;
		}

		/// <summary>
		/// Gets a list of ProcessInoculationLog objects with the given Ids.
		/// </summary>
		public  IList<ProcessInoculationLog> SearchProcessInoculationLogByContent(IList<Int64> Ids)
		{
			IList<ProcessInoculationLog> objList;
			objList = SqlMapper.QueryForList<ProcessInoculationLog>("ProcessInoculationLog.SearchProcessInoculationLogByContent",Ids);
			return objList;
		}
		
		/// <summary>
		/// Updates a ProcessInoculationLog.
		/// </summary>
		public  int UpdateProcessInoculationLog(ProcessInoculationLog _ProcessInoculationLog)
		{
			// The return value is the number of rows changed, so 0 means no row matched the key in
			// the entity.
			int result = SqlMapper.Update("ProcessInoculationLog.UpdateProcessInoculationLog", _ProcessInoculationLog);
			return result;
		}

        public void InsertProcessInoculationLog(ProcessInoculationLog _ProcessInoculationLog)
        {
            // The result of SqlMapper.Insert is discarded, so a key the statement may generate
            // does not reach the caller.
            SqlMapper.Insert("ProcessInoculationLog.InsertProcessInoculationLog", _ProcessInoculationLog);
        }

        public int SearchProcessInoculationLogCount(IList<Int64> Ids)
        {
            // The Ids list goes to the statement whole; an empty result set reads as 0.
            return SqlMapper.QueryForObject<int>("ProcessInoculationLog.SearchProcessInoculationLogCount", Ids);
        }

        public IList<ProcessInoculationLog> SearchProcessInoculationLogById(IList<Int64> Ids) {
            IList<ProcessInoculationLog> objList;
            objList = SqlMapper.QueryForList<ProcessInoculationLog>("ProcessInoculationLog.SearchProcessInoculationLogById", Ids);
            return objList;
        }

        public int CheckProcessInoculationLogExists(Int64 Id,Int64 InoculationId,IList<Int16> Status,Int64 OperaId,IList<int> OperaDepId,IList<Int16> Type)
        {

            // Key names are the statement's parameter names; a mismatch silently leaves a filter
            // unset or fails in the map. Status, OperaDepId and Type go in as lists, while Id,
            // InoculationId and OperaId go in as scalars.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("InoculationId", InoculationId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("ProcessInoculationLog.CheckProcessInoculationLogExists", param);
        }
        public IList<ProcessInoculationLog> GetProcessInoculationLogInfo(Int64 Id,Int64 InoculationId,IList<Int16> Status,Int64 OperaId,IList<int> OperaDepId,IList<Int16> Type)
        {
            // Keep these six keys identical to those in CheckProcessInoculationLogExists, because
            // the two statements take the same filter set.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("InoculationId", InoculationId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);
            return SqlMapper.QueryForList<ProcessInoculationLog>("ProcessInoculationLog.GetProcessInoculationLogInfo", param);
        }
        public Int64 GetId(Int64 InoculationId)
        {
            // Looks up by InoculationId, not by log Id; with no row the Int64 result is 0.
            return SqlMapper.QueryForObject<Int64>("ProcessInoculationLog.GetId", InoculationId);
        }

        /// <summary>
        /// Only the Id is passed, so which columns change and their new values are fixed inside the
        /// mapped statement; returns the affected row count.
        /// </summary>
        public int UpdateProcessInoculationLogStatus0(Int64 ID) {
            return SqlMapper.Update("ProcessInoculationLog.UpdateProcessInoculationLogStatus0", ID);
        }
	}

	#endregion
}
