/*
 * Stores and queries fee-history rows through iBATIS statements in the HisFeeLog map namespace.
 * Plain methods each forward to a single named statement. FeeChange ties a fee entry to an
 * InspApplyGroup inside one transaction. It checks the group's status against an allowed list,
 * updates the group, then inserts the fee log and counts it by id to confirm the insert. A failing
 * step rolls back at once and sets a negative code, and the later steps are skipped because each
 * one runs only while the code is still 1.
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
    /// 历史费用发生记录
    /// </summary>
    public class HisFeeLogDAO : BaseIBatisDao
    {
        public HisFeeLogDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 读取一条记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public HisFeeLog SearchSingleHisFeeLog(Int64 Id)
        {
            // The untyped QueryForObject result is cast, so the statement's result map must yield
            // a HisFeeLog.
            HisFeeLog _HisFeeLogT = (HisFeeLog)SqlMapper.QueryForObject(
                   "HisFeeLog.SearchSingleHisFeeLog", Id);

            return (_HisFeeLogT);
        }

        /// <summary>
        /// 按条件读取记录
        /// </summary>
        /// <param name="_HisFeeLog"></param>
        /// <returns></returns>
        public IList<PageKey> SearchHisFeeLogByWhere(HisFeeLog _HisFeeLog)
        {
            // The result is a list of PageKey items; full HisFeeLog rows are fetched separately by
            // id through ByContent or ById.
            IList<PageKey> _resultT = SqlMapper.QueryForList<PageKey>(
                "HisFeeLog.SearchHisFeeLogByWhere", _HisFeeLog);
            return _resultT;
        }
        /// <summary>
        /// 关键字批量读取记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HisFeeLog> SearchHisFeeLogByContent(IList<Int64> Ids)
        {
            var _listHisFeeLog = SqlMapper.QueryForList<HisFeeLog>(
                "HisFeeLog.SearchHisFeeLogByContent", Ids);
            return _listHisFeeLog;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_HisFeeLog"></param>
        /// <returns></returns>
        public int UpdateHisFeeLog(HisFeeLog _HisFeeLog)
        {
            return SqlMapper.Update(
                "HisFeeLog.UpdateHisFeeLog", _HisFeeLog);
        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_HisFeeLog"></param>
        public void InsertHisFeeLog(HisFeeLog _HisFeeLog)
        {
            SqlMapper.Insert(
                "HisFeeLog.InsertHisFeeLog", _HisFeeLog);
        }
        /// <summary>
        /// Returns how many of the given ids exist; FeeChange calls this statement with a single id
        /// after inserting.
        /// </summary>
        public int SearchHisFeeLogCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>(
                    "HisFeeLog.SearchHisFeeLogCount", Ids);
        }
        /// <summary>
        /// 查询某些ID的记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HisFeeLog> SearchHisFeeLogById(IList<Int64> Ids)
        {
            var _listHisFeeLog = SqlMapper.QueryForList<HisFeeLog>(
                "HisFeeLog.SearchHisFeeLogById", Ids);
            return _listHisFeeLog;
        }

        /// <summary>
        /// 处理申请单
        /// </summary>
        /// <param name="_HisFeeLog"></param>
        /// <param name="_InspApplyGroup"></param>
        /// <param name="_listStatus"></param>
        public int FeeChange(HisFeeLog _HisFeeLog, InspApplyGroup _InspApplyGroup, IList<Int16> _listStatus)
        {
            // Return values are 1 on success, -4 when the status check fails, -5 when the group
            // update does not hit exactly one row, -6 when the new fee log is not found, and -1 on
            // an exception.
            var sqlMapperT = this.SqlMapper;
            Int16 _iRet = 1; Int32 _iErrNum = 0;
            ISqlMapSession session;
            // Opens a connection with the transaction only when no LocalSession exists on the
            // mapper; otherwise it starts the transaction without opening one.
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
                    System.Collections.IDictionary _argsT = new System.Collections.Hashtable();
                    IList<Int64> __ids = new List<Int64>(); __ids.Add(_InspApplyGroup.Id);
                    _argsT.Add("Ids", __ids); _argsT.Add("Statuss", _listStatus);
                    // The Ids and Statuss map keys feed the check statement; a single id means the
                    // count must be 1. For example, a group in a status missing from _listStatus
                    // returns 0 and yields -4.
                    _iErrNum += sqlMapperT.QueryForObject<Int32>("InspApplyGroup.SearchInspApplyGroupCheckCount", _argsT);
                    if (!_iErrNum.Equals(__ids.Count))
                    {
                        session.RollBackTransaction(false); _iRet = -4;
                    }
                }

                if (_iRet.Equals(1))
                {
                    _iErrNum = 0;
                    // Anything but exactly one updated row rolls back with -5, including 0 when
                    // the group id is not found.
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
                        "HisFeeLog.InsertHisFeeLog", _HisFeeLog);
                    // The new row is looked up by _HisFeeLog.Id read after the insert, so that Id
                    // must then hold the inserted key; a count other than 1 rolls back with -6.
                    IList<Int64> __ids = new List<Int64>(); __ids.Add(_HisFeeLog.Id);
                    _iErrNum = sqlMapperT.QueryForObject<Int32>("HisFeeLog.SearchHisFeeLogCount", __ids);
                    if (!_iErrNum.Equals(1))
                    {
                        session.RollBackTransaction(false); _iRet = -6;
                    }
                }

                if (_iRet.Equals(1))
                {
                    // Commits only when all three steps passed.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any thrown exception triggers a rollback and returns -1.
                session.RollBackTransaction(false); _iRet = -1;
            }
            finally
            {
                // Complete is always called, whichever branch ended the transaction.
                session.Complete();
            }

            return _iRet;
        }
    }
}
