/*
 * Persists and queries QcAnalysisCheck rows through the iBATIS mapper configured by SqlMap.config.
 * Each method hands its arguments to one mapped statement and returns what the mapper gives back.
 * Most members are single-statement calls with no transaction of their own. Check and DelCheck are
 * the exceptions. Each opens a transaction on the shared SqlMapper and runs several statements
 * across the point log, point, check and day line tables in a fixed order. Each reports the
 * outcome as a small Int16 code instead of throwing, so callers must inspect that code, because
 * failures are rolled back and swallowed rather than raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
	/// <summary>
	/// QcAnalysisCheckDAO 的摘要描述。
	/// </summary>
	public class QcAnalysisCheckDAO : BaseIBatisDao
	{
		/// <summary cref="QcAnalysisCheckDAO">
		/// QcAnalysisCheckDAO 建構
		/// </summary>
		public QcAnalysisCheckDAO() : base("SqlMap.config")
		{
		}
		/// <summary cref="SearchSingleQcAnalysisCheck">
		/// QcAnalysisCheck 單筆查詢
		/// </summary>
		/// <Inputs>字段 Id</Inputs>
		public QcAnalysisCheck SearchSingleQcAnalysisCheck(Int64 Id)
		{
		    // Passes the Id straight to the mapped statement; whatever the mapper returns when no
		    // row matches is handed back unchanged.
		    QcAnalysisCheck _QcAnalysisCheck  = SqlMapper.QueryForObject<QcAnalysisCheck>("QcAnalysisCheck.SearchSingleQcAnalysisCheck",Id);
			return _QcAnalysisCheck;
		}

		/// <summary cref="SearchQcAnalysisCheckByWhere">
		/// QcAnalysisCheck 搜尋
		/// </summary>
		/// <Inputs>QcAnalysisCheck</Inputs>
		public IList<PageKey> SearchQcAnalysisCheckByWhere(QcAnalysisCheck _QcAnalysisCheck)
		{
			// Filters by the fields set on the passed entity and returns PageKey rows rather than
			// full QcAnalysisCheck records.
			IList<PageKey> QcAnalysisCheck = SqlMapper.QueryForList<PageKey>("QcAnalysisCheck.SearchQcAnalysisCheckByWhere",
                                                  _QcAnalysisCheck);

			return QcAnalysisCheck;
		}


		/// <summary cref="SearchQcAnalysisCheckByContent">
		/// QcAnalysisCheck 搜尋
		/// </summary>
		/// <Inputs>Ids</Inputs>
		public IList<QcAnalysisCheck> SearchQcAnalysisCheckByContent(IList<Int64> Ids)
		{
			// The whole id list travels as one parameter object; the mapped statement, not this
			// method, decides how the list is expanded.
			IList<QcAnalysisCheck> QcAnalysisCheck = SqlMapper.QueryForList<QcAnalysisCheck>("QcAnalysisCheck.SearchQcAnalysisCheckByContent",Ids);

			return QcAnalysisCheck;
		}


		/// <summary cref="UpdateQcAnalysisCheck">
		/// QcAnalysisCheck 更新
		/// </summary>
		/// <Inputs>QcAnalysisCheck</Inputs>
		public int UpdateQcAnalysisCheck(QcAnalysisCheck _QcAnalysisCheck)
		{
			// Returns the affected row count unchecked, so zero means nothing matched and the
			// caller has to handle that case.
			int rowsAffected = SqlMapper.Update("QcAnalysisCheck.UpdateQcAnalysisCheck", _QcAnalysisCheck);

			return rowsAffected;
		}

		/// <summary cref="InsertQcAnalysisCheck">
		/// QcAnalysisCheck 新增
		/// </summary>
		/// <Inputs>QcAnalysisCheck</Inputs>
		public void InsertQcAnalysisCheck(QcAnalysisCheck _QcAnalysisCheck)
		{
		    // The value returned by Insert is discarded, so this method reports nothing back; any
		    // failure surfaces only as an exception from the mapper.
		    SqlMapper.Insert("QcAnalysisCheck.InsertQcAnalysisCheck", _QcAnalysisCheck);
		}

		/// <summary cref="SearchQcAnalysisCheckCount">
		/// QcAnalysisCheckCount
		/// </summary>
		/// <Inputs>Ids</Inputs>
		public int SearchQcAnalysisCheckCount(IList<Int64> Ids)
		{
			// Counts the rows matching the given ids; Check runs the same statement to compare
			// against the number of check rows it has just inserted.
			int rowsAffected = SqlMapper.QueryForObject<int>("QcAnalysisCheck.SearchQcAnalysisCheckCount",
                                                  Ids);

			return rowsAffected;
		}

		/// <summary cref="SearchQcAnalysisCheckById">
		/// QcAnalysisCheck 搜尋
		/// </summary>
		/// <Inputs>Ids</Inputs>
		public IList<QcAnalysisCheck> SearchQcAnalysisCheckById(IList<Int64> Ids)
		{
			IList<QcAnalysisCheck> QcAnalysisCheck = SqlMapper.QueryForList<QcAnalysisCheck>("QcAnalysisCheck.SearchQcAnalysisCheckById",
                                                  Ids);

			return QcAnalysisCheck;
		}

		/// <summary cref="CheckQcAnalysisCheckExists">
		/// QcAnalysisCheckExists
		/// </summary>
		/// <Inputs>Id, OperaId, OperaDepId, CheckId, MachineId, ReagentId, ItemId</Inputs>
		public int CheckQcAnalysisCheckExists(Int64 Id, Int64 OperaId, IList<int> OperaDepId, Int64 CheckId, IList<int> MachineId, Int64 ReagentId, IList<int> ItemId)
		{
			// The Hashtable carries named parameters that the mapped statement reads by key, and
			// Add would throw if a key were added twice. Scalar ids and the list-valued
			// department, machine and item filters travel together in this one object.
			System.Collections.IDictionary _params = new System.Collections.Hashtable();
			_params.Add("Id", Id);
			_params.Add("OperaId", OperaId);
			_params.Add("OperaDepId", OperaDepId);
			_params.Add("CheckId", CheckId);
			_params.Add("MachineId", MachineId);
			_params.Add("ReagentId", ReagentId);
			_params.Add("ItemId", ItemId);
			int rowsAffected = SqlMapper.QueryForObject<int>("QcAnalysisCheck.CheckQcAnalysisCheckExists",
                                                  _params);

			return rowsAffected;
		}


        /// <summary cref="GetInfoByMachineItem">
        /// GetInfoByMachineItem
        /// </summary>
        /// <Inputs>ReagentId, MachineId, ItemId, BeginTime, EndTime</Inputs>
        public IList<QcAnalysisCheck> GetInfoByMachineItem(IList<Int64> ReagentId, int MachineId, int ItemId, string BeginTime, string EndTime)
        {
            // Same named-parameter pattern as CheckQcAnalysisCheckExists, except that ReagentId is
            // a list while machine and item are single values.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("MachineId", MachineId);
            _params.Add("ItemId", ItemId);
            _params.Add("BeginTime", BeginTime);
            _params.Add("EndTime", EndTime);
            _params.Add("ReagentId", ReagentId);
            // TimeLimit is derived from BeginTime alone by Util.GetTimeLimit and is sent in
            // addition to the raw BeginTime and EndTime, so the statement receives both forms.
            string TimeLimit = Util.GetTimeLimit(BeginTime);
            _params.Add("TimeLimit", TimeLimit);
            IList<QcAnalysisCheck> Result = SqlMapper.QueryForList<QcAnalysisCheck>("QcAnalysisCheck.GetInfoByMachineItem",
                                                  _params);

            return Result;
        }


        /// <summary cref="Check">
        /// QcAnalysisCheck
        /// </summary>
        /// <Inputs>IList<QcAnalysisCheck> listQcAnalysisCheck, IList<Int64> listPointId, IList<QcAnalysisPointLog> listQcAnalysisPointLog, IList<QcAnalysisPoint> listQcAnalysisPoint, IList<QcAnalysisDayLine> listQcAnalysisDayLine</Inputs>
        public Int16 Check(IList<QcAnalysisCheck> listQcAnalysisCheck, IList<Int64> listPointId, IList<QcAnalysisPointLog> listQcAnalysisPointLog, IList<QcAnalysisPoint> listQcAnalysisPoint, IList<QcAnalysisDayLine> listQcAnalysisDayLine)
        {
            // iSearched is both the result code and the gate for every later step: 1 means all is
            // well so far, and each step runs only while it is still 1. The other codes are: -1
            // for a point log status count mismatch or any exception, -2 for the point log insert,
            // -3 for the point insert, -4 for the check insert, and -5 for the day line update.
            Int16 iSearched = 1;
            Int32 iCount = 0;
            IBatisNet.DataMapper.ISqlMapper sqlMap = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlMapsession;
            // When the mapper has no local session, true is passed so the transaction opens its
            // own connection; otherwise false reuses the connection the existing session holds.
            if (sqlMap.LocalSession == null)
            {
                sqlMapsession = sqlMap.BeginTransaction(true);
            }
            else
            {
                sqlMapsession = sqlMap.BeginTransaction(false);
            }
            try
            {
                //狀態做0
                if (iSearched.Equals(1) && !listPointId.Count.Equals(0))
                {
                    // Each point id must touch exactly two rows. Example: 3 point ids must update
                    // 6 rows; if only 5 are updated, the work is rolled back and -1 is returned,
                    // the same code an exception produces.
                    iCount = 0;
                    iCount = sqlMap.Update("QcAnalysisPointLog.UpdateStatus0ByPointId", listPointId);
                    if (!iCount.Equals(listPointId.Count * 2))
                    {
                        sqlMapsession.RollBackTransaction(false);
                        iSearched = -1;
                    }
                }
                //插入QcAnalysisPointLog
                if (iSearched.Equals(1) && listQcAnalysisPointLog.Count > 0)
                {
                    iCount = 0;
                    // Rows are inserted one at a time and then counted by the Id values the items
                    // hold afterwards. If the count falls short of the list size, everything is
                    // rolled back and -2 is returned.
                    foreach (var item in listQcAnalysisPointLog)
                    {
                        sqlMap.Insert("QcAnalysisPointLog.InsertQcAnalysisPointLog", item);
                    }
                    IList<Int64> listId = listQcAnalysisPointLog.Select(key => key.Id).ToList();
                    iCount = sqlMap.QueryForObject<int>("QcAnalysisPointLog.SearchQcAnalysisPointLogCount", listId);
                    if (!iCount.Equals(listQcAnalysisPointLog.Count))
                    {
                        sqlMapsession.RollBackTransaction(false);
                        iSearched = -2;
                    }
                }
                //插入QcAnalysisPoint
                if (iSearched.Equals(1) && listQcAnalysisPoint.Count > 0)
                {
                    iCount = 0;
                    // Same insert-then-count verification for points; a mismatch rolls back and
                    // returns -3.
                    foreach (var item in listQcAnalysisPoint)
                    {
                        sqlMap.Insert("QcAnalysisPoint.InsertQcAnalysisPoint", item);
                    }
                    IList<Int64> listId = listQcAnalysisPoint.Select(key => key.Id).ToList();
                    iCount = sqlMap.QueryForObject<int>("QcAnalysisPoint.SearchQcAnalysisPointCount", listId);
                    if (!iCount.Equals(listQcAnalysisPoint.Count))
                    {
                        sqlMapsession.RollBackTransaction(false);
                        iSearched = -3;
                    }
                }
                //插入QcAnalysisCheck
                if (iSearched.Equals(1) && listQcAnalysisCheck.Count > 0)
                {
                    iCount = 0;
                    // Same verification for check rows, using this class's own count statement; a
                    // mismatch rolls back and returns -4.
                    foreach (var item in listQcAnalysisCheck)
                    {
                        sqlMap.Insert("QcAnalysisCheck.InsertQcAnalysisCheck", item);
                    }
                    IList<Int64> listId = listQcAnalysisCheck.Select(key => key.Id).ToList();
                    iCount = sqlMap.QueryForObject<int>("QcAnalysisCheck.SearchQcAnalysisCheckCount", listId);
                    if (!iCount.Equals(listQcAnalysisCheck.Count))
                    {
                        sqlMapsession.RollBackTransaction(false);
                        iSearched = -4;
                    }
                }
                
                // Day line updates are summed rather than counted back, so every item must affect
                // exactly one row. Example: 4 items returning 1, 1, 0 and 1 total 3, not 4, so the
                // work is rolled back and -5 is returned.
                if (iSearched.Equals(1) && !listQcAnalysisDayLine.Count.Equals(0))
                {
                    iCount = 0;
                    foreach (var item in listQcAnalysisDayLine)
                    {
                        iCount += sqlMap.Update("QcAnalysisDayLine.UpdateQcAnalysisDayLine", item);
                    }
                    if (!iCount.Equals(listQcAnalysisDayLine.Count))
                    {
                        sqlMapsession.RollBackTransaction(false);
                        iSearched = -5;
                    }
                }

                // Commit happens only when no step failed. A failed step has already rolled back
                // by this point, and if every list was empty, an empty transaction is committed
                // and 1 is returned.
                if (iSearched.Equals(1))
                {
                    sqlMapsession.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here and is rolled back as -1. That includes a
                // NullReferenceException from a null list argument, because the Count checks sit
                // inside the try.
                sqlMapsession.RollBackTransaction(false);
                iSearched = -1;
            }
            finally
            {
                // Complete runs on every path to end the session opened above, whether the method
                // committed, rolled back or threw.
                sqlMapsession.Complete();
            }
            return iSearched;
        }


        /// <summary cref="DelCheck">
        /// 删除評價項目點資訊
        /// </summary>
        /// <Inputs>Id</Inputs>
        public Int16 DelCheck(Int64 Id)
        {
            // Uses the same transaction and result-code pattern as Check, but only 1 and -1 can
            // come back.
            Int16 iSearched = 1;
            Int32 iCount = 0;
            IBatisNet.DataMapper.ISqlMapper sqlMap = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlMapsession;
            if (sqlMap.LocalSession == null)
            {
                sqlMapsession = sqlMap.BeginTransaction(true);
            }
            else
            {
                sqlMapsession = sqlMap.BeginTransaction(false);
            }
            try
            {
                //删除QcAnalysisCheck
                if (iSearched.Equals(1))
                {
                    iCount = 0;
                    // The delete and both status updates are keyed by the same Id and run in this
                    // order. Their row counts are stored but never compared, so the transaction
                    // commits even when zero rows are affected.
                    iCount = sqlMap.Delete("QcAnalysisCheck.DelQcAnalysisCheckById", Id);
                }
                if (iSearched.Equals(1))
                {
                    iCount = 0;
                    iCount = sqlMap.Update("QcAnalysisDayLine.UpdateQcAnalysisDayLineCheckStatus", Id);
                }
                if (iSearched.Equals(1))
                {
                    iCount = 0;
                    iCount = sqlMap.Update("QcAnalysisPoint.UpdateQcAnalysisPointCheckStatus", Id);
                }
                
                if (iSearched.Equals(1))
                {
                    sqlMapsession.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception rolls back all three statements together and maps to -1.
                sqlMapsession.RollBackTransaction(false);
                iSearched = -1;
            }
            finally
            {
                sqlMapsession.Complete();
            }
            return iSearched;
        }
    }
}
