/*
 * Accesses the schedule adjustment log through iBATIS statements in the HwSchedulingLog map
 * namespace. Each method forwards to one named statement. These are a cast single-row read, a
 * PageKey search, id-list reads, an update, an insert, an id count, and a filtered existence count
 * built from a parameter map. There is no transaction handling here; UpdateScheduling in
 * HwSchedulingDAO inserts log rows and calls this namespace's count statement inside its own
 * transaction.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.Common;

namespace Data.DAO
{
    /// <summary>
    /// 调整日志表
    /// </summary>
    public class HwSchedulingLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Built on the shared SqlMap.config mapping.
        /// </summary>
        public HwSchedulingLogDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 读取一条记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public HwSchedulingLog SearchSingleHwSchedulingLog(Int64 Id)
        {
            // The cast means the statement must return a HwSchedulingLog.
            HwSchedulingLog _HwSchedulingLogT = (HwSchedulingLog)SqlMapper.QueryForObject(
                   "HwSchedulingLog.SearchSingleHwSchedulingLog", Id);

            return (_HwSchedulingLogT);
        }

        /// <summary>
        /// 按条件读取记录
        /// </summary>
        /// <param name="_HwSchedulingLog"></param>
        /// <returns></returns>
        public IList<PageKey> SearchHwSchedulingLogByWhere(HwSchedulingLog _HwSchedulingLog)
        {
            // Returns PageKey items, not full log rows.
            IList<PageKey> _resultT = SqlMapper.QueryForList<PageKey>(
                "HwSchedulingLog.SearchHwSchedulingLogByWhere", _HwSchedulingLog);
            return _resultT;
        }
        /// <summary>
        /// 关键字批量读取记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HwSchedulingLog> SearchHwSchedulingLogByContent(IList<Int64> Ids)
        {
            var _listHwSchedulingLog = SqlMapper.QueryForList<HwSchedulingLog>(
                "HwSchedulingLog.SearchHwSchedulingLogByContent", Ids);
            return _listHwSchedulingLog;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_HwSchedulingLog"></param>
        /// <returns></returns>
        public int UpdateHwSchedulingLog(HwSchedulingLog _HwSchedulingLog)
        {
            // Returns the number of rows the update affected.
            return SqlMapper.Update(
                "HwSchedulingLog.UpdateHwSchedulingLog", _HwSchedulingLog);
        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_HwSchedulingLog"></param>
        public void InsertHwSchedulingLog(HwSchedulingLog _HwSchedulingLog)
        {
            SqlMapper.Insert(
                "HwSchedulingLog.InsertHwSchedulingLog", _HwSchedulingLog);
        }
        /// <summary>
        /// Counts logs whose ids are in Ids; UpdateScheduling in HwSchedulingDAO calls this
        /// statement to check the log rows it just inserted.
        /// </summary>
        public int SearchHwSchedulingLogCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>(
                    "HwSchedulingLog.SearchHwSchedulingLogCount", Ids);
        }
        /// <summary>
        /// 查询某些ID的记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HwSchedulingLog> SearchHwSchedulingLogById(IList<Int64> Ids)
        {
            var _listHwSchedulingLog = SqlMapper.QueryForList<HwSchedulingLog>(
                "HwSchedulingLog.SearchHwSchedulingLogById", Ids);
            return _listHwSchedulingLog;
        }
        /// <summary>
        /// 查询调整日志是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int CheckHwSchedulingLogExists(long Id, long SchId, IList<Int16> Status, Int64 OperaId, IList<int> OperaDepId, IList<Int16> Type)
        {
            // SchId and OperaId are single values, while Status, OperaDepId and Type are lists.
            // The keys must match the statement's parameter names, and the count it yields is
            // returned unchanged.
            System.Collections.IDictionary _argsT = new System.Collections.Hashtable();
            _argsT.Add("Id", Id);
            _argsT.Add("SchId", SchId);
            _argsT.Add("Status", Status);
            _argsT.Add("OperaId", OperaId);
            _argsT.Add("OperaDepId", OperaDepId);
            _argsT.Add("Type", Type);

            return SqlMapper.QueryForObject<int>(
                "HwSchedulingLog.CheckHwSchedulingLogExists", _argsT);
        }


    }
}
