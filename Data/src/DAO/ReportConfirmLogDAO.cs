/*
 * Reads and writes ReportConfirmLog rows, and computes correction counts and confirm times,
 * through named statements on the SqlMapper inherited from BaseIBatisDao. Simple lookups pass a
 * key, an id list or the model as the whole parameter. Filtered queries bundle their arguments
 * into a Hashtable keyed by argument name. The class has no fields, so each call is independent of
 * the others.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    ///<summary>
    ///ReportConfirmLog, 模块名:
    ///公共表,GALTEVO_MASTER,相关历史日志
    ///</summary>
    public class ReportConfirmLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes SqlMap.config to the base constructor; every "ReportConfirmLog." statement id
        /// below has to be defined for the mapper built from that setting.
        /// </summary>
        public ReportConfirmLogDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 根据主键,查询单条记录, 模块名:辅助方法
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        public Data.Model.ReportConfirmLog SearchSingleReportConfirmLog(long Id)
        {
            // QueryForObject expects at most one row for the key, so the statement must not match
            // more than one record for a single Id.
            Data.Model.ReportConfirmLog _ReportConfirmLog = SqlMapper.QueryForObject<Data.Model.ReportConfirmLog>("ReportConfirmLog.SearchSingleReportConfirmLog", Id);
            return _ReportConfirmLog;
        }
        /// <summary>
        /// 根据条件,查询所有符合条件记录, 模块名:辅助方法
        /// </summary>
        /// <returns></returns>
        public IList<Data.Common.PageKey> SearchReportConfirmLogByWhere(Data.Model.ReportConfirmLog _ReportConfirmLog)
        {
            // Returns PageKey keys rather than full ReportConfirmLog rows; rows for a set of keys
            // come from SearchReportConfirmLogByContent or SearchReportConfirmLogById.
            IList<Data.Common.PageKey> listReportConfirmLog = SqlMapper.QueryForList<Data.Common.PageKey>("ReportConfirmLog.SearchReportConfirmLogByWhere", _ReportConfirmLog);
            return listReportConfirmLog;
        }
        /// <summary>
        /// 根据主键,查询列表详细, 模块名:新建/修改
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<Data.Model.ReportConfirmLog> SearchReportConfirmLogByContent(IList<long> Ids)
        {
            IList<Data.Model.ReportConfirmLog> listReportConfirmLog = SqlMapper.QueryForList<Data.Model.ReportConfirmLog>("ReportConfirmLog.SearchReportConfirmLogByContent", Ids);
            return listReportConfirmLog;
        }
        /// <summary>
        /// 更新ReportConfirmLog,根据主键, 模块:基础及设置--检查项目管理
        /// </summary>
        /// <param name="_ReportConfirmLog">ReportConfirmLog Model</param>
        public int UpdateReportConfirmLog(Data.Model.ReportConfirmLog _ReportConfirmLog)
        {
            // Returns the row count that SqlMapper.Update reports; 0 means no row matched the
            // model's key.
            return SqlMapper.Update("ReportConfirmLog.UpdateReportConfirmLog", _ReportConfirmLog);
        }
        /// <summary>
        /// 添加ReportConfirmLog, 模块:基础及设置--检查项目管理
        /// </summary>
        /// <param name="_ReportConfirmLog">ReportConfirmLog Model</param>
        public void InsertReportConfirmLog(Data.Model.ReportConfirmLog _ReportConfirmLog)
        {
            // The value that SqlMapper.Insert returns is not passed on, so any new key must be
            // read from the model, if the statement sets it.
            SqlMapper.Insert("ReportConfirmLog.InsertReportConfirmLog", _ReportConfirmLog);
        }
        /// <summary>
        /// 根据主键，查询条数, 模块名:计数器
        /// </summary>
        /// <param name="Ids">主键列表</param>
        public int SearchReportConfirmLogCount(IList<long> Ids)
        {
            // Comparing this count with Ids.Count shows how many of the given ids have rows.
            return SqlMapper.QueryForObject<int>("ReportConfirmLog.SearchReportConfirmLogCount", Ids);
        }
        /// <summary>
        /// 根据主键,查询列表详细, 模块名:新建/修改
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<Data.Model.ReportConfirmLog> SearchReportConfirmLogById(IList<long> Ids)
        {
            IList<Data.Model.ReportConfirmLog> listReportConfirmLog = SqlMapper.QueryForList<Data.Model.ReportConfirmLog>("ReportConfirmLog.SearchReportConfirmLogById", Ids);
            return listReportConfirmLog;
        }
        /// <summary>
        /// 根据状态返回对应条数, 模块名:系统--系统管理类
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="OperId">操作人</param>
        /// <param name="ConfirmType">日志类型(1：撤销审核，2：删除，3：修改结果，4：修改项目，5：修改单位，6：修改区间，7:修改备注，8：修改条码，9：添加报告，10：修改诊断，11：修改样本，12:修改结果时间，13:修改送样时间，14:修改发送数据时间，15:修改检验时间，16:修改标本条码号，17:修改检验小条码针剂条码，18:修改检验小条码试管条码，19:修改检验小条码条码管类型，20:修改检验小条码条码管类型，21:修改检验小条码条状态，22:修改检验小条码条露液里（ml），23:更改项目状态，24:添加项目，25:添加图形，26:删除图形，27:添加文字，28:删除文字，29:更改项目类型，30:费用条码，31:报告延期，32:危急值)</param>
        /// <param name="ReportBarcodeId">检验小条码</param>
        public int CheckReportConfirmLogExists(long Id, long OperId, IList<Int16> ConfirmType, long ReportBarcodeId)
        {
            // ConfirmType is a list, so one call can cover several of the numbered log types at
            // once, for example 1 and 2 together. The result is a count, not a bool.
            IDictionary htData = new Hashtable();            htData.Add("Id", Id);            htData.Add("OperId", OperId);            htData.Add("ConfirmType", ConfirmType);            htData.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForObject<int>("ReportConfirmLog.CheckReportConfirmLogExists", htData);
        }
        /// <summary>
        /// 报告更改次数, 模块名:运营统计-脏数据
        /// </summary>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="BeginTime">BeginTime</param>
        /// <param name="EndTime">EndTime</param>
        /// <param name="ConfirmType">ConfirmType</param>
        /// <param name="DepId">DepId</param>
        /// <param name="InspHspId">InspHspId</param>
        public int GetCountCorrection(string TimeLimit, string BeginTime, string EndTime, IList<Int16> ConfirmType, int DepId, int InspHspId)
        {
            // Same key-naming rule as the other Hashtable calls: each entry name must match the
            // statement's placeholder, and a repeated key would make Hashtable.Add throw.
            IDictionary htData = new Hashtable();            htData.Add("TimeLimit", TimeLimit);            htData.Add("BeginTime", BeginTime);            htData.Add("EndTime", EndTime);            htData.Add("ConfirmType", ConfirmType);            htData.Add("DepId", DepId);            htData.Add("InspHspId", InspHspId);
            return SqlMapper.QueryForObject<int>("ReportConfirmLog.GetCountCorrection", htData);
        }
        /// <summary>
        /// ReportConfirmLog指定报告审核时间，若无以当前日志表记录为准, 模块名:公共方法
        /// </summary>
         /// <param name="TimeLimit">TimeLimit</param>
         /// <param name="ReportBarcodeId">指定报告主键</param>
        public DateTime GetConfirmTime(string TimeLimit, long ReportBarcodeId)
        {
            IDictionary htData = new Hashtable();            htData.Add("TimeLimit", TimeLimit);            htData.Add("ReportBarcodeId", ReportBarcodeId);
            // DateTime is a value type, so this method cannot return null; what arrives when no
            // confirm row exists is decided by the statement and by the mapper's handling of a
            // missing result.
            return SqlMapper.QueryForObject<DateTime>("ReportConfirmLog.GetConfirmTime", htData);
        }
    }
}
