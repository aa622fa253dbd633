/*
 * Reads and writes inoculation records through an IBatisNet SqlMapper built from SqlMap.config,
 * with one mapped statement in the ProcessInoculation or ProcessInoculationLog namespace behind
 * each method. Most methods forward their arguments straight to the mapper, either as the
 * parameter object itself or packed into a Hashtable whose keys must match the names the mapped
 * SQL uses. The one multi-step method, the three-argument UpdateProcessInoculation, runs a log
 * status change, a log insert and a record insert inside a single transaction. It reports the
 * outcome as a status code instead of throwing.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	#region ProcessInoculationDAO
	public class ProcessInoculationDAO : BaseIBatisDao
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ProcessInoculationDAO() :
			base("SqlMap.config")
		{
		}
		
		/// <summary>
		/// Gets a ProcessInoculation object by Id
		/// </summary>
        public ProcessInoculation SearchSingleProcessInoculation(Int64 Id, string TimeLimit = "Cache") {
			// Id and TimeLimit go into a Hashtable because QueryForObject takes one parameter
			// object. When the caller omits TimeLimit, the statement receives the string "Cache".
			ProcessInoculation _ProcessInoculation;
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("TimeLimit", TimeLimit);
            _ProcessInoculation = SqlMapper.QueryForObject<ProcessInoculation>("ProcessInoculation.SearchSingleProcessInoculation", param);
			return _ProcessInoculation;
		}
		
		/// <summary>
		/// Gets a list of ProcessInoculation objects matching the search criteria.
		/// </summary>
		/// <param name="_ProcessInoculation">条件搜索，参考 ProcessInoculation</param>
		public  IList<PageKey> SearchProcessInoculationByWhere(ProcessInoculation _ProcessInoculation)
		{
			IList<PageKey> objList;
			// The whole search object is the parameter, so the mapped statement reads its criteria
			// from that object's properties.
			objList = SqlMapper.QueryForList<PageKey>("ProcessInoculation.SearchProcessInoculationByWhere",_ProcessInoculation);
			return objList;
		}

		/// <summary>
		/// Gets a list of ProcessInoculation objects with the given Ids.
		/// </summary>
		public  IList<ProcessInoculation> SearchProcessInoculationByContent(IList<Int64> Ids)
		{
			IList<ProcessInoculation> objList;
			// The Id list itself is the parameter object, so the statement has to iterate over it.
			objList = SqlMapper.QueryForList<ProcessInoculation>("ProcessInoculation.SearchProcessInoculationByContent",Ids);
			return objList;
		}
		
		/// <summary>
		/// Updates a ProcessInoculation.
		/// </summary>
		public  int UpdateProcessInoculation(ProcessInoculation _ProcessInoculation)
		{
			// Returns the number of rows the mapped update reported as affected.
			int result = SqlMapper.Update("ProcessInoculation.UpdateProcessInoculation", _ProcessInoculation);
			return result;
		}

        public void InsertProcessInoculation(ProcessInoculation _ProcessInoculation)
        {
            SqlMapper.Insert("ProcessInoculation.InsertProcessInoculation", _ProcessInoculation);
        }

        public int SearchProcessInoculationCount(IList<Int64> Ids)
        {
            // Returns a row count for the given Ids, and the transactional update below relies on
            // it to confirm that an insert landed.
            return SqlMapper.QueryForObject<int>("ProcessInoculation.SearchProcessInoculationCount", Ids);
        }

        public IList<ProcessInoculation> SearchProcessInoculationById(IList<Int64> Ids) {
            IList<ProcessInoculation> objList;
            objList = SqlMapper.QueryForList<ProcessInoculation>("ProcessInoculation.SearchProcessInoculationById", Ids);
            return objList;
        }

        /// <summary>
        /// Returns a count from the mapped query, matched on Id, ReportProcessId, MediumId and the
        /// list of Method codes passed under the key "Method".
        /// </summary>
        public int CheckProcessInoculationExists(Int64 Id,Int64 ReportProcessId,Int64 MediumId,IList<Int16> Method)
        {

            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);
            param.Add("MediumId", MediumId);
            param.Add("Method", Method);
            return SqlMapper.QueryForObject<int>("ProcessInoculation.CheckProcessInoculationExists", param);
        }
        /// <summary>
        /// Uses the same four parameters as the existing-record check, but returns the matching
        /// rows themselves.
        /// </summary>
        public IList<ProcessInoculation> GetProcessInoculationInfo(Int64 Id,Int64 ReportProcessId,Int64 MediumId,IList<Int16> Method)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);
            param.Add("MediumId", MediumId);
            param.Add("Method", Method);
            return SqlMapper.QueryForList<ProcessInoculation>("ProcessInoculation.GetProcessInoculationInfo", param);
        }

        public IList<GetProcessInoculationMediumInfo> GetProcessInoculationMediumInfo(long ReportProcessId, string TimeLimit) {
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ReportProcessId", ReportProcessId);
            return SqlMapper.QueryForList<GetProcessInoculationMediumInfo>("ProcessInoculation.GetProcessInoculationMediumInfo", param);
        }

        /// <summary>
        /// Returns 1 on commit, -2 if the old log's status update did not touch exactly one row, -3
        /// or -4 if the new log or new record cannot be counted back as one row, and -1 on any
        /// exception. Later steps run only while the result is still 1, so after a rollback nothing
        /// else executes.
        /// </summary>
        public int UpdateProcessInoculation(long OldId, ProcessInoculation _ProcessInoculation, ProcessInoculationLog _ProcessInoculationLog) {

            //开启事务 
            ISqlMapper mapper = this.SqlMapper;
            ISqlMapSession trans;
            // The argument to BeginTransaction depends on whether the mapper already has a
            // LocalSession.
            bool localTransaction = (mapper.LocalSession == null);

            if (localTransaction)
            {
                trans = mapper.BeginTransaction(true);
            }
            else
            {
                trans = mapper.BeginTransaction(false);
            }
            Int16 result = 1;
            int transResult = 0;
            try
            {
                //将旧记录的Status 更新为0
                if (result.Equals((Int16)1) && !OldId.Equals(-1L) && !OldId.Equals(0L))
                {
                    transResult = 0;
                    transResult = mapper.Update("ProcessInoculationLog.UpdateProcessInoculationLogStatus0", OldId);
                    if (!transResult.Equals(1))
                    {
                        trans.RollBackTransaction(false);
                        result = -2;
                    }
                }

                if (result.Equals((Int16)1))
                {
                    transResult = 0;
                    mapper.Insert("ProcessInoculationLog.InsertProcessInoculationLog", _ProcessInoculationLog);
                    IList<long> ids = new List<long>();
                    ids.Add(_ProcessInoculationLog.Id);
                    // The count looks up the Id read back from the log object after Insert, so
                    // this check only passes if the insert statement fills in that Id.
                    transResult = mapper.QueryForObject<int>("ProcessInoculationLog.SearchProcessInoculationLogCount", ids);
                    if (!transResult.Equals(1))
                    {
                        trans.RollBackTransaction(false);
                        result = -3;
                    }
                }

                //插入新记录
                if (result.Equals((Int16)1))
                {
                    transResult = 0;
                    mapper.Insert("ProcessInoculation.InsertProcessInoculation", _ProcessInoculation);
                    IList<long> ids = new List<long>();
                    ids.Add(_ProcessInoculation.Id);
                    // The same read-back check applies to the inoculation record, and it uses the
                    // count statement shown above.
                    transResult = mapper.QueryForObject<int>("ProcessInoculation.SearchProcessInoculationCount", ids);
                    if (!transResult.Equals(1))
                    {
                        trans.RollBackTransaction(false);
                        result = -4;
                    }
                }
                if (result.Equals((Int16)1))
                {
                    // Commit happens only if every earlier step left the result at 1.
                    trans.CommitTransaction(false);
                }

            }
            catch (Exception)
            {
                trans.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                // Complete runs on every path, whether the transaction committed, rolled back or
                // hit an exception.
                trans.Complete();
            }
            return result;
        }
        /// <summary>
        /// 根据培养基信息获取接种记录Id
        /// </summary>
        /// <param name="ReportProcessId">清分登记Id</param>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="MediumId">培养基Id</param>
        /// <returns>接种记录Id</returns>
        public long GetIdByMediumInfo(long ReportProcessId, string TimeLimit, long MediumId) {
            // Matches on ReportProcessId, TimeLimit and MediumId, and returns a single long value
            // from the mapped query.
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ReportProcessId", ReportProcessId);
            param.Add("MediumId", MediumId);
            return SqlMapper.QueryForObject<long>("ProcessInoculation.GetIdByMediumInfo", param);
        }

        public IList<GetMediumInfoByReportBarcordeId> GetMediumInfoByReportBarcordeId(long ReportBarcodeId) {
            // The barcode Id is passed as a bare scalar parameter rather than inside a Hashtable.
            return SqlMapper.QueryForList<GetMediumInfoByReportBarcordeId>("ProcessInoculation.GetMediumInfoByReportBarcordeId", ReportBarcodeId);
        }
	}

	#endregion
}
