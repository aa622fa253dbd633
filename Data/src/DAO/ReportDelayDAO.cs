/*
 * Handles ReportDelay records and a combined delay-and-mark operation through named statements on
 * the SqlMapper inherited from BaseIBatisDao. Most methods make a single statement call, with
 * filters packed into a Hashtable. Delay is the exception. It runs one status update on
 * ReportDelay by barcode, then inserts ReportMark and ReportDelay rows and counts them back by Id
 * to confirm the inserts. It commits only if every step matched, returning 1 on success or a
 * negative code for the step that failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.Common;

namespace Data.DAO
{
    ///<summary>
    ///ReportDelay, 模块名:
    ///公共表,GALTEVO_HISSQLAPPLY,增加检查/检验申请单表
    ///</summary>
    public class ReportDelayDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes SqlMap.config to the base constructor; every "ReportDelay." and "ReportMark."
        /// statement id used here has to be defined for the mapper built from that setting.
        /// </summary>
        public ReportDelayDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 根据主键,查询单条记录, 模块名:辅助方法
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        public Data.Model.ReportDelay SearchSingleReportDelay(long Id)
        {
            Data.Model.ReportDelay _ReportDelay = SqlMapper.QueryForObject<Data.Model.ReportDelay>("ReportDelay.SearchSingleReportDelay", Id);
            return _ReportDelay;
        }
        /// <summary>
        /// 报告延迟查询,(条件不全), 模块名:检验科-质量管理-数据查询
        /// </summary>
        /// <param name="IdHspOut">IdHspOut</param>
        /// <param name="IdCard">IdCard</param>
        /// <param name="beginOperTime">beginOperTime</param>
        /// <param name="endOperTime">endOperTime</param>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="Type">Type</param>
        /// <param name="StageType">StageType</param>
        /// <param name="HspId">HspId</param>
        public IList<Data.Common.PageKey> SearchReportDelayByWhere(string IdHspOut, string IdCard, string beginOperTime, string endOperTime, string TimeLimit, int Type, int StageType, int HspId)
        {
            
            // Uses a concrete Hashtable where most methods use IDictionary; the mapper receives
            // the same kind of object either way.
            Hashtable htData = new Hashtable();
            htData.Add("IdHspOut", IdHspOut);
            htData.Add("IdCard", IdCard);
            // The keys are BeginOperTime and EndOperTime with a capital letter, while the
            // parameters are lower-case; the statement sees only the key names.
            htData.Add("BeginOperTime", beginOperTime);
            htData.Add("EndOperTime", endOperTime);
            htData.Add("TimeLimit", TimeLimit);
            htData.Add("Type", Type);
            htData.Add("StageType", StageType);
            htData.Add("HspId", HspId);
            IList<Data.Common.PageKey> listReportDelay = SqlMapper.QueryForList<Data.Common.PageKey>("ReportDelay.SearchReportDelayByWhere", htData);
            return listReportDelay;
        }
        /// <summary>
        /// 报告延迟查询,(条件不全), 模块名:检验科-质量管理-数据查询
        /// </summary>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="Ids">Ids</param>
        public IList<Data.Model.SearchReportDelayInfo> SearchReportDelayByContent(string TimeLimit,IList<long> Ids)
        {
            // The id list is a named entry "Ids" next to TimeLimit, not the root parameter, unlike
            // SearchReportDelayById.
            Hashtable htData = new Hashtable();
            htData.Add("TimeLimit", TimeLimit);
            htData.Add("Ids", Ids);
            IList<Data.Model.SearchReportDelayInfo> listReportDelay = SqlMapper.QueryForList<Data.Model.SearchReportDelayInfo>("ReportDelay.SearchReportDelayByContent", htData);
            return listReportDelay;
        }
        /// <summary>
        /// 更新ReportDelay,根据主键, 模块:基础及设置--检查项目管理
        /// </summary>
        /// <param name="_ReportDelay">ReportDelay Model</param>
        public int UpdateReportDelay(Data.Model.ReportDelay _ReportDelay)
        {
            // Returns the row count that SqlMapper.Update reports; 0 means no row matched.
            return SqlMapper.Update("ReportDelay.UpdateReportDelay", _ReportDelay);
        }
        /// <summary>
        /// 添加ReportDelay, 模块:基础及设置--检查项目管理
        /// </summary>
        /// <param name="_ReportDelay">ReportDelay Model</param>
        public void InsertReportDelay(Data.Model.ReportDelay _ReportDelay)
        {
            SqlMapper.Insert("ReportDelay.InsertReportDelay", _ReportDelay);
        }
        /// <summary>
        /// 根据主键，查询条数, 模块名:计数器
        /// </summary>
        /// <param name="Ids">主键列表</param>
        public int SearchReportDelayCount(IList<long> Ids)
        {
            // Delay calls the same statement, "ReportDelay.SearchReportDelayCount", and compares
            // its result with the number of rows it inserted.
            return SqlMapper.QueryForObject<int>("ReportDelay.SearchReportDelayCount", Ids);
        }
        /// <summary>
        /// 根据主键,查询列表详细, 模块名:新建/修改
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<Data.Model.ReportDelay> SearchReportDelayById(IList<long> Ids)
        {
            IList<Data.Model.ReportDelay> listReportDelay = SqlMapper.QueryForList<Data.Model.ReportDelay>("ReportDelay.SearchReportDelayById", Ids);
            return listReportDelay;
        }
        /// <summary>
        /// 根据状态返回对应条数, 模块名:危急值
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="BarcodeId">检验大条码</param>
        /// <param name="ReportBarcodeId">检验小条码</param>
        /// <param name="PatientType">患者类型</param>
        /// <param name="Type">Type</param>
        /// <param name="OperaId">操作人</param>
        /// <param name="OperaDepId">操作人科室</param>
        /// <param name="TimeUnit">延时报告时间单位</param>
        /// <param name="Time">延时时长</param>
        /// <param name="Status">状态</param>
        public int CheckReportDelayExists(long Id, long BarcodeId, long ReportBarcodeId, IList<Int16> PatientType, IList<Int16> Type, long OperaId, IList<int> OperaDepId, IList<Int16> TimeUnit, IList<Int16> Time, IList<Int16> Status)
        {
            // Most filters are lists, so one call can match several patient types, statuses or
            // time units. The result is a count, not a bool.
            IDictionary htData = new Hashtable();            htData.Add("Id", Id);            htData.Add("BarcodeId", BarcodeId);            htData.Add("ReportBarcodeId", ReportBarcodeId);            htData.Add("PatientType", PatientType);            htData.Add("Type", Type);            htData.Add("OperaId", OperaId);            htData.Add("OperaDepId", OperaDepId);            htData.Add("TimeUnit", TimeUnit);            htData.Add("Time", Time);            htData.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("ReportDelay.CheckReportDelayExists", htData);
        }
        /// <summary>
        /// 检验大条码报告延迟/标记处理, 模块名:危急值-报告延迟/标记
        /// </summary>
        /// <param name="BarcodeId">检验大条码列表</param>
        ///   <param name="listReportMark">ReportMark列表</param>
        ///   <param name="listReportDelay">ReportDelay列表</param>
        public int Delay(IList<long> BarcodeId, IList<ReportMark> listReportMark, IList<ReportDelay> listReportDelay)
        {
            // The mapper is taken once into a local variable, so every statement below runs on the
            // same mapper that owns the session opened next.
            ISqlMapper sqlMap = SqlMapper;
            ISqlMapSession session;
            IList<long> listId;
            // Result codes: 1 means every step succeeded and was committed; -1 means an exception
            // was thrown; -2 means the ReportMark count check failed; -3 means the ReportDelay
            // count check failed. Each later block runs only while the code is still 1.
            Int16 result = (Int16)1;
            Int32 iCount = 0;
            // BeginTransaction(true) opens a connection when no session is bound yet.
            // BeginTransaction(false) starts the transaction on the session that LocalSession
            // already holds.
            session = ((sqlMap.LocalSession == null) ? sqlMap.BeginTransaction(true) : sqlMap.BeginTransaction(false));
            try
            {
                // result is always 1 at this point, so the status update on ReportDelay runs first
                // on every call, before any insert.
                if (result.Equals(1))
                {
                    IDictionary htData = new Hashtable();
                    htData.Add("BarcodeId", BarcodeId);
                    // Type is stored as a null value, which a Hashtable allows; how a null Type
                    // limits the update is set by the statement.
                    htData.Add("Type", null);
                    iCount = 0;
                    iCount += sqlMap.Update("ReportDelay.UpdateStatus0ByBarcodeType", htData);
                }
                // An empty listReportMark skips this block entirely. A null list throws here
                // inside the try, so the update above is rolled back and the method returns -1.
                if (result.Equals(1) && !listReportMark.Count.Equals(0))
                {
                    iCount = 0;
                    foreach (ReportMark _ReportMark in listReportMark)
                    {
                        sqlMap.Insert("ReportMark.InsertReportMark", _ReportMark);
                    }
                    // The count check relies on each ReportMark.Id being set before this point,
                    // either by the caller or by the insert statement.
                    listId = listReportMark.Select(key => key.Id).ToList();
                    iCount = sqlMap.QueryForObject<int>("ReportMark.SearchReportMarkCount", listId);
                    // Example: three marks inserted but the count returns 2. The transaction is
                    // rolled back, result becomes -2, and the ReportDelay block and the commit are
                    // both skipped.
                    if (!iCount.Equals(listReportMark.Count))
                    {
                        // false keeps the connection open here; session.Complete in the finally
                        // block ends the session on every path.
                        session.RollBackTransaction(false);
                        result = -2;
                    }
                }
                // Runs only if the mark step left result at 1. An empty listReportDelay skips it,
                // and a null list throws and leads to -1.
                if (result.Equals(1) && !listReportDelay.Count.Equals(0))
                {
                    iCount = 0;
                    foreach (ReportDelay _ReportDelay in listReportDelay)
                    {
                        sqlMap.Insert("ReportDelay.InsertReportDelay", _ReportDelay);
                    }
                    // As with the marks, each ReportDelay.Id must already hold its key for this
                    // count to match listReportDelay.Count.
                    listId = listReportDelay.Select(key => key.Id).ToList();
                    iCount = sqlMap.QueryForObject<int>("ReportDelay.SearchReportDelayCount", listId);
                    if (!iCount.Equals(listReportDelay.Count))
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    }
                }
                // The commit is reached only when no check failed. When both lists are empty, the
                // commit contains just the status update.
                if (result.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from the update, the inserts, the counts or the commit ends up
                // here. The transaction is rolled back and the code becomes -1.
                session.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                // Complete runs after commit, rollback or exception alike, so the session opened
                // above is always ended before the method returns.
                session.Complete();
            }
            // The Int16 code is widened to the int return type, so callers compare against 1, -1,
            // -2 or -3.
            return result;
        }
    }
}
