/*
 * Reads and writes report read log rows through mapped statements in the "ReportReadLog"
 * namespace, and returns the mapper's results unchanged. Filtered search takes two steps:
 * SearchReportReadLogByWhere returns PageKey keys for the filters, then
 * SearchReportReadLogByContent fetches full rows for those ids and also takes a TimeLimit. The
 * check methods return row counts from the mapped statements rather than booleans, so callers
 * compare the count themselves.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.DAO;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;

namespace Data.DAO
{
    public class ReportReadLogDAO : BaseIBatisDao
    {
        public ReportReadLogDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据主键查找数据
        /// 日志：报告打开记录表
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>返回对象</returns>
        public ReportReadLog SearchSingleReportReadLog(long Id)
        {
            var model = SqlMapper.QueryForObject<ReportReadLog>("ReportReadLog.SearchSingleReportReadLog", Id);
            return model;
        }

        #region 按条件查找数据

        /// <summary>
        /// 按条件查找数据
        /// 日志：报告打开记录表
        /// </summary>
        /// <returns>返回对象集合(主键集合)</returns>
        public IList<PageKey> SearchReportReadLogByWhere(long OperId, string BeginOperTime, string EndOperTime, string TimeLimit, int DepId, long ReportBarcodeId, int HspId)
        {
            // All seven filters are always added. The mapped statement decides how each value,
            // including the begin and end time strings, narrows the search.
            Hashtable ht = new Hashtable();
            ht.Add("OperId", OperId);
            ht.Add("BeginOperTime", BeginOperTime);
            ht.Add("EndOperTime", EndOperTime);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("DepId", DepId);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("HspId", HspId);
            var modelList = SqlMapper.QueryForList<PageKey>("ReportReadLog.SearchReportReadLogByWhere", ht);
            return modelList;
        }
        #endregion



        #region 查询详细数据
        /// <summary>
        /// 查询详细数据
        /// 日志：报告打开记录表
        /// </summary>
        /// <param name="Ids">查询条件对象集合</param>
        /// <returns>返回对象集合</returns>
        public IList<ReportReadLog> SearchReportReadLogByContent(string TimeLimit, IList<long> Ids)
        {
            // The ids go under the "Ids" key next to TimeLimit, so this statement receives a map
            // rather than the bare list that SearchReportReadLogById passes.
            Hashtable ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Ids", Ids);
            var modelList = SqlMapper.QueryForList<ReportReadLog>("ReportReadLog.SearchReportReadLogByContent", ht);
            return modelList;
        }
        #endregion

        /// <summary>
        /// 根据主键更新对象
        /// 日志：报告打开记录表
        /// </summary>
        /// <param name="_ReportReadLog">更新对象</param>
        /// <returns>影响行数</returns>
        public int UpdateReportReadLog(ReportReadLog _ReportReadLog)
        {
            var affectedRows = SqlMapper.Update("ReportReadLog.UpdateReportReadLog", _ReportReadLog);
            return affectedRows;
        }

        /// <summary>
        /// 插入到数据库
        /// 日志：报告打开记录表
        /// </summary>
        /// <param name="_ReportReadLog">插入对象</param>
        public void InsertReportReadLog(ReportReadLog _ReportReadLog)
        {
            SqlMapper.Insert("ReportReadLog.InsertReportReadLog", _ReportReadLog);
        }


        /// <summary>
        /// 查询插入条数
        /// 日志：报告打开记录表
        /// </summary>
        /// <param name="Ids">主键集合</param>
        /// <returns>条数</returns>
        public int SearchReportReadLogCount(IList<long> Ids)
        {
            // Returns how many rows match the given ids. With a one-element list, a result of 1
            // means that row exists.
            int count = SqlMapper.QueryForObject<int>("ReportReadLog.SearchReportReadLogCount", Ids);
            return count;
        }

        #region 使用主键查询多条数据
        /// <summary>
        /// 使用主键查询多条数据
        /// 日志：报告打开记录表
        /// </summary>
        /// <param name="Ids">主键集合</param>
        /// <returns>返回对象集合</returns>
        public IList<ReportReadLog> SearchReportReadLogById(IList<long> Ids)
        {
            var modelList = SqlMapper.QueryForList<ReportReadLog>("ReportReadLog.SearchReportReadLogById", Ids);
            return modelList;
        }
        #endregion

        /// <summary>
        /// 检查条数(报告查询，细菌和药敏信息)
        /// 日志：报告打开记录表
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="OperId">OperId</param>
        /// <param name="DepId">DepId</param>
        /// <param name="ReportBarcodeId">ReportBarcodeId</param>
        /// <returns>条数</returns>
        public int CheckReportReadLogExists(long Id, long OperId, IList<int> DepId, long ReportBarcodeId)
        {
            // DepId is a list of department ids while the other filters are single values. The
            // result is the count the statement returns.
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("OperId", OperId);
            parameters.Add("DepId", DepId);
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForObject<int>("ReportReadLog.CheckReportReadLogExists", parameters);
        }

        /// <summary>
        /// 检查打开日志
        /// </summary>
        /// <param name="Time">时间</param>
        /// <param name="OperId">操作人Id</param>
        /// <param name="ReportBarcodeId">报告单条码Id</param>
        public int CheckReadLogByOperId(string Time, long OperId, long ReportBarcodeId)
        {
            // Time is passed through as a string and not parsed here. The result is the number of
            // matching read log rows for this operator and report barcode id.
            IDictionary parameters = new Hashtable();
            parameters.Add("Time", Time);
            parameters.Add("OperId", OperId);
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForObject<int>("ReportReadLog.CheckReadLogByOperId", parameters);
        }
    }
}
