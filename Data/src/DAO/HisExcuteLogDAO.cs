/*
 * Reads and writes execution-history rows through iBATIS statements in the HisExcuteLog map
 * namespace. Most methods hand their argument straight to one named statement and return what the
 * mapper gives back. ExcuteChange records an execution against an InspApplyGroup inside one
 * transaction, in three ordered steps on the same session. First it confirms that the group is in
 * an allowed status. Then it updates the group, and then it inserts the log and counts it by id.
 * Each step runs only while the result code is still 1, so the first failure rolls back and its
 * code is what the caller receives.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>
    /// 历史执行记录
    /// </summary>
    public class HisExcuteLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every DAO in this set passes the same config name, so they all resolve statements from
        /// one SqlMap.config mapping.
        /// </summary>
        public HisExcuteLogDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 读取一条记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public HisExcuteLog SearchSingleHisExcuteLog(Int64 Id)
        {
            HisExcuteLog _HisExcuteLogT = (HisExcuteLog)SqlMapper.QueryForObject(
                   "HisExcuteLog.SearchSingleHisExcuteLog", Id);

            return (_HisExcuteLogT);
        }

        /// <summary>
        /// 按条件读取记录
        /// </summary>
        /// <param name="_HisExcuteLog"></param>
        /// <returns></returns>
        public IList<PageKey> SearchHisExcuteLogByWhere(HisExcuteLog _HisExcuteLog)
        {
            // Returns PageKey items rather than HisExcuteLog records; whole rows for a set of ids
            // come from the ByContent and ById methods.
            IList<PageKey> _resultT = SqlMapper.QueryForList<PageKey>(
                "HisExcuteLog.SearchHisExcuteLogByWhere", _HisExcuteLog);
            return _resultT;
        }
        /// <summary>
        /// 关键字批量读取记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HisExcuteLog> SearchHisExcuteLogByContent(IList<Int64> Ids)
        {
            var _listHisExcuteLog = SqlMapper.QueryForList<HisExcuteLog>(
                "HisExcuteLog.SearchHisExcuteLogByContent", Ids);
            return _listHisExcuteLog;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_HisExcuteLog"></param>
        /// <returns></returns>
        public int UpdateHisExcuteLog(HisExcuteLog _HisExcuteLog)
        {
            // Returns the affected-row count from the mapper, which a caller can compare with 1
            // the way ExcuteChange does.
            return SqlMapper.Update(
                "HisExcuteLog.UpdateHisExcuteLog", _HisExcuteLog);
        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_HisExcuteLog"></param>
        public void InsertHisExcuteLog(HisExcuteLog _HisExcuteLog)
        {
            SqlMapper.Insert(
                "HisExcuteLog.InsertHisExcuteLog", _HisExcuteLog);
        }
        /// <summary>
        /// Counts rows whose ids appear in Ids; ExcuteChange uses the same statement with a
        /// one-element list to confirm that its insert landed.
        /// </summary>
        public int SearchHisExcuteLogCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>(
                    "HisExcuteLog.SearchHisExcuteLogCount", Ids);
        }
        /// <summary>
        /// 查询某些ID的记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HisExcuteLog> SearchHisExcuteLogById(IList<Int64> Ids)
        {
            var _listHisExcuteLog = SqlMapper.QueryForList<HisExcuteLog>(
                "HisExcuteLog.SearchHisExcuteLogById", Ids);
            return _listHisExcuteLog;
        }

        /// <summary>
        /// 处理申请单
        /// </summary>
        /// <param name="_HisExcuteLog"></param>
        /// <param name="_InspApplyGroup"></param>
        /// <param name="_listStatus"></param>
        public int ExcuteChange(HisExcuteLog _HisExcuteLog, InspApplyGroup _InspApplyGroup, IList<Int16> _listStatus)
        {
            // Result codes are 1 for success, -4 when the group is not in an allowed status, -5
            // when the group update does not touch exactly one row, -6 when the inserted log
            // cannot be found, and -1 for any exception.
            var sqlMapperT = this.SqlMapper;
            Int16 _iRet = 1; Int32 _iErrNum = 0;
            ISqlMapSession session;
            // Passes true to open a connection only when the mapper has no LocalSession yet, and
            // false when a session already exists.
            if (sqlMapperT.LocalSession == null)
            {
                session = sqlMapperT.BeginTransaction(true);
            }
            else
            {
                session = sqlMapperT.BeginTransaction(false);
            }

            try
            {
                if (_iRet.Equals(1))
                {
                    _iErrNum = 0;
                    // The check statement takes a map with the keys Ids and Statuss. With one
                    // group id the expected count is 1, so a group whose status is not in
                    // _listStatus counts 0 and ends with -4.
                    System.Collections.IDictionary _argsT = new System.Collections.Hashtable();
                    IList<Int64> __ids = new List<Int64>(); __ids.Add(_InspApplyGroup.Id);
                    _argsT.Add("Ids", __ids); _argsT.Add("Statuss", _listStatus);
                    _iErrNum += sqlMapperT.QueryForObject<Int32>("InspApplyGroup.SearchInspApplyGroupCheckCount", _argsT);
                    if (!_iErrNum.Equals(__ids.Count))
                    {
                        session.RollBackTransaction(false); _iRet = -4;
                    }
                }

                if (_iRet.Equals(1))
                {
                    _iErrNum = 0;
                    // Exactly one row must change; 0, meaning no matching group, or more than one
                    // rolls back with -5.
                    _iErrNum = sqlMapperT.Update(
                                  "InspApplyGroup.UpdateInspApplyGroup", _InspApplyGroup);
                    if (!_iErrNum.Equals(1))
                    {
                        session.RollBackTransaction(false); _iRet = -5;
                    }
                }

                if (_iRet.Equals(1))
                {
                    _iErrNum = 0;
                    sqlMapperT.Insert(
                        "HisExcuteLog.InsertHisExcuteLog", _HisExcuteLog);
                    // The count relies on _HisExcuteLog.Id holding the new row's key after the
                    // insert; any result other than 1 rolls back with -6.
                    IList<Int64> __ids = new List<Int64>(); __ids.Add(_HisExcuteLog.Id);
                    _iErrNum = sqlMapperT.QueryForObject<Int32>("HisExcuteLog.SearchHisExcuteLogCount", __ids);
                    if (!_iErrNum.Equals(1))
                    {
                        session.RollBackTransaction(false); _iRet = -6;
                    }
                }

                if (_iRet.Equals(1))
                {
                    // Commit is reached only when every step left the code at 1; a failed step has
                    // already rolled back.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // An exception from any statement rolls back and overwrites the result code with
                // -1.
                session.RollBackTransaction(false); _iRet = -1;
            }
            finally
            {
                // Complete runs in finally, so the session is finished on the commit, rollback and
                // exception paths alike.
                session.Complete();
            }

            return _iRet;
        }
    }
}
