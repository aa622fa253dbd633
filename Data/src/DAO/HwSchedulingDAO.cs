/*
 * Reads and adjusts actual schedule rows through iBATIS statements in the HwScheduling and
 * HwSchedulingLog map namespaces. The lookups take a ProfId, a BeginTime and an EndTime, plus a
 * TimeLimit that Util.GetTimeLimit derives from BeginTime. They return either schedule ids or full
 * rows. UpdateScheduling applies an adjustment in one transaction, in a fixed order. First it runs
 * a status update for the given SchIds, then it inserts the new schedule rows, then the adjustment
 * log rows. Each insert batch is verified by counting its ids. An empty input list skips its step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>
    /// 实际排班明细表
    /// </summary>
    public class HwSchedulingDAO : BaseIBatisDao
    {
        /// <summary>
        /// Uses the shared SqlMap.config, as the other DAOs in this set do.
        /// </summary>
        public HwSchedulingDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 读取一条记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public HwScheduling SearchSingleHwScheduling(Int64 Id)
        {
            // The untyped result is cast, so the statement must produce a HwScheduling.
            HwScheduling _HwSchedulingT = (HwScheduling)SqlMapper.QueryForObject(
                   "HwScheduling.SearchSingleHwScheduling", Id);

            return (_HwSchedulingT);
        }

        /// <summary>
        /// 按条件读取记录
        /// </summary>
        /// <param name="_HwScheduling"></param>
        /// <returns></returns>
        public IList<PageKey> SearchHwSchedulingByWhere(HwScheduling _HwScheduling)
        {
            // Returns PageKey items instead of HwScheduling records.
            IList<PageKey> _resultT = SqlMapper.QueryForList<PageKey>(
                "HwScheduling.SearchHwSchedulingByWhere", _HwScheduling);
            return _resultT;
        }
        /// <summary>
        /// 关键字批量读取记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HwScheduling> SearchHwSchedulingByContent(IList<Int64> Ids)
        {
            var _listHwScheduling = SqlMapper.QueryForList<HwScheduling>(
                "HwScheduling.SearchHwSchedulingByContent", Ids);
            return _listHwScheduling;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_HwScheduling"></param>
        /// <returns></returns>
        public int UpdateHwScheduling(HwScheduling _HwScheduling)
        {
            return SqlMapper.Update(
                "HwScheduling.UpdateHwScheduling", _HwScheduling);
        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_HwScheduling"></param>
        public void InsertHwScheduling(HwScheduling _HwScheduling)
        {
            SqlMapper.Insert(
                "HwScheduling.InsertHwScheduling", _HwScheduling);
        }
        /// <summary>
        /// Counts rows for the given ids; UpdateScheduling uses this statement to verify its batch
        /// of inserts.
        /// </summary>
        public int SearchHwSchedulingCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>(
                    "HwScheduling.SearchHwSchedulingCount", Ids);
        }
        /// <summary>
        /// 查询某些ID的记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HwScheduling> SearchHwSchedulingById(IList<Int64> Ids)
        {
            var _listHwScheduling = SqlMapper.QueryForList<HwScheduling>(
                "HwScheduling.SearchHwSchedulingById", Ids);
            return _listHwScheduling;
        }
        /// <summary>
        /// 查询记录是否存在(有效的)
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int CheckHwSchedulingExists(long Id, IList<int> ProfId, long WorkId, IList<int> WorkType)
        {
            // Id and WorkId are single values, while ProfId and WorkType are lists; the key names
            // must match the statement's parameters.
            System.Collections.IDictionary _argsT = new System.Collections.Hashtable();
            _argsT.Add("Id", Id);
            _argsT.Add("ProfId", ProfId);
            _argsT.Add("WorkId", WorkId);
            _argsT.Add("WorkType", WorkType);

            return SqlMapper.QueryForObject<int>(
                "HwScheduling.CheckHwSchedulingExists", _argsT);
        }

        /// <summary>
        /// 根据教师ID获取一段时间内的排班ID
        /// </summary>
        /// <param name="ProfId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public IList<long> GetIdByProfTime(int ProfId, string BeginTime, string EndTime)
        {
            // The times are passed as strings and handed to the statement unchanged.
            System.Collections.IDictionary _argsT = new System.Collections.Hashtable();
            _argsT.Add("ProfId", ProfId);
            _argsT.Add("BeginTime", BeginTime);
            _argsT.Add("EndTime", EndTime);

            // 得到时间区限制
            string TimeLimit = Util.GetTimeLimit(BeginTime);
            // TimeLimit is computed from BeginTime alone; EndTime plays no part in it.
            _argsT.Add("TimeLimit", TimeLimit);

            IList<long> _ret = SqlMapper.QueryForList<long>(
                "HwScheduling.GetIdByProfTime", _argsT);
            return _ret;
        }

        /// <summary>
        /// 记录调整
        /// </summary>
        /// <param name="SchIds"></param>
        /// <param name="listHwScheduling"></param>
        /// <param name="listHwSchedulingLog"></param>
        /// <returns></returns>
        public int UpdateScheduling(IList<long> SchIds, IList<HwScheduling> listHwScheduling, IList<HwSchedulingLog> listHwSchedulingLog)
        {
            // Returns 1 on success, -3 when the inserted schedule rows do not all count back, -4
            // when the log rows do not, and -1 on an exception.
            var sqlMapperT = this.SqlMapper;
            Int16 _iRet = 1; Int32 _iErrNum = 0;
            // Opens the transaction with the parameterless overload, without checking for a
            // LocalSession.
            var session = sqlMapperT.BeginTransaction();
            try
            {
                // An empty SchIds list skips this step. The statement comes from the
                // HwSchedulingLog namespace, and its affected-row count is not checked.
                if (_iRet.Equals(1) && !SchIds.Count.Equals(0))
                {
                    _iErrNum = 0;
                    _iErrNum = sqlMapperT.Update(
                        "HwSchedulingLog.UpdateStatus0ById", SchIds);
                }

                // With no schedule rows this step is skipped entirely, so it can never produce -3.
                if (_iRet.Equals(1) && listHwScheduling.Count > 0)
                {
                    _iErrNum = 0;
                    foreach (HwScheduling im in listHwScheduling)
                    {
                        sqlMapperT.Insert("HwScheduling.InsertHwScheduling", im);
                    }
                    // Ids are collected after the inserts, so each row's Id must hold its key. For
                    // example, 3 inserted rows need a count of 3; a count of 2 rolls back with -3.
                    var _ids = listHwScheduling.Select(key => key.Id).ToList();
                    _iErrNum = sqlMapperT.QueryForObject<Int32>("HwScheduling.SearchHwSchedulingCount", _ids);
                    if (!_iErrNum.Equals(listHwScheduling.Count))
                    {
                        session.RollBackTransaction(false); _iRet = -3;
                    }
                }

                // This step runs only if the schedule rows passed. A mismatch rolls back
                // everything done so far, including the earlier inserts, and returns -4.
                if (_iRet.Equals(1) && listHwSchedulingLog.Count > 0)
                {
                    _iErrNum = 0;
                    foreach (HwSchedulingLog im in listHwSchedulingLog)
                    {
                        sqlMapperT.Insert("HwSchedulingLog.InsertHwSchedulingLog", im);
                    }
                    var _ids = listHwSchedulingLog.Select(key => key.Id).ToList();
                    _iErrNum = sqlMapperT.QueryForObject<Int32>("HwSchedulingLog.SearchHwSchedulingLogCount", _ids);
                    if (!_iErrNum.Equals(listHwSchedulingLog.Count))
                    {
                        session.RollBackTransaction(false); _iRet = -4;
                    }
                }

                if (_iRet.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // A null list reaches Count inside try, so it also ends here as -1, with a
                // rollback.
                session.RollBackTransaction(false); _iRet = -1;
            }
            finally
            {
                // Complete runs in finally, whatever the outcome.
                session.Complete();
            }

            return _iRet;
        }

        /// <summary>
        /// 根据教师ID获取一段时间内的排班明细
        /// </summary>
        /// <param name="ProfId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public IList<HwScheduling> GetInfoByProfTime(int ProfId, string BeginTime, string EndTime,
            long WorkId = -1, int WorkType = -1)
        {
            // WorkId and WorkType are always put into the map, so the statement receives -1 for
            // each when the caller omits them.
            System.Collections.IDictionary _argsT = new System.Collections.Hashtable();
            _argsT.Add("ProfId", ProfId);
            _argsT.Add("BeginTime", BeginTime);
            _argsT.Add("EndTime", EndTime);
            _argsT.Add("WorkId", WorkId);
            _argsT.Add("WorkType", WorkType);

            // 得到时间区限制
            string TimeLimit = Util.GetTimeLimit(BeginTime);
            // As in GetIdByProfTime, TimeLimit depends only on BeginTime.
            _argsT.Add("TimeLimit", TimeLimit);

            IList<HwScheduling> _ret = SqlMapper.QueryForList<HwScheduling>(
                "HwScheduling.GetInfoByProfTime", _argsT);
            return _ret;
        }



    }
}
