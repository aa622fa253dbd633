/*
 * Wraps named iBatis statements in the ReportImageText namespace for reading and writing
 * ReportImageText records. ReportImageTextDAO hands "SqlMap.config" to BaseIBatisDao. Each method
 * forwards one parameter object to the inherited SqlMapper: an Id, a model instance, an Id list, a
 * barcode Id, or a Hashtable of named filters. Besides lookups, counts, an insert and an update,
 * it offers a status update scoped to one report barcode. The class keeps no state of its own
 * between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using IBatisNet.DataMapper;
using IBatisNet.Common.Utilities;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// Follows the same shape as ReportGermRdResultDAO; it differs in the statement namespace, in
    /// the filter keys used by the check and info methods, and in having the barcode-scoped status
    /// update.
    /// </summary>
    public class ReportImageTextDAO : BaseIBatisDao
    {
        /// <summary>
        /// Only the config name is supplied; SqlMapper comes from the base class.
        /// </summary>
        public ReportImageTextDAO()
            : base("SqlMap.config")
        {
        }
        /// <summary>
        /// 直接查找
        /// </summary>
        public ReportImageText SearchSingleReportImageText(long Id)
        {
            ReportImageText _ReportImageText = SqlMapper.QueryForObject<ReportImageText>("ReportImageText.SearchSingleReportImageText", Id);
            return _ReportImageText;
        }
        /// <summary>
        /// 通过条件查找
        /// </summary>
        public IList<PageKey> SearchReportImageTextByWhere(ReportImageText _ReportImageText)
        {
            // The passed model's properties act as the filter, and PageKey rows come back; full
            // ReportImageText objects come from the Id-list methods.
            IList<PageKey> _ReportImageTextList = SqlMapper.QueryForList<PageKey>("ReportImageText.SearchReportImageTextByWhere", _ReportImageText);
            return _ReportImageTextList;
        }
        /// <summary>
        /// 通过ID列表查找详细信息
        /// </summary>
        public IList<ReportImageText> SearchReportImageTextByContent(IList<long> Ids)
        {
            IList<ReportImageText> _ReportImageTextList = SqlMapper.QueryForList<ReportImageText>("ReportImageText.SearchReportImageTextByContent", Ids);
            return _ReportImageTextList;
        }
        /// <summary>
        /// 更新
        /// </summary>
        public int UpdateReportImageText(ReportImageText _ReportImageText)
        {
            // Returns the affected row count reported by SqlMapper.Update.
            return SqlMapper.Update("ReportImageText.UpdateReportImageText", _ReportImageText);
        }
        /// <summary>
        /// 插入
        /// </summary>
        public void InsertReportImageText(ReportImageText _ReportImageText)
        {
            SqlMapper.Insert("ReportImageText.InsertReportImageText", _ReportImageText);
        }
        /// <summary>
        /// 通过ID查找数量
        /// </summary>
        public int SearchReportImageTextCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ReportImageText.SearchReportImageTextCount", Ids);
        }
        /// <summary>
        /// 通过Key找信息
        /// </summary>
        public IList<ReportImageText> SearchReportImageTextById(IList<long> Ids)
        {
            IList<ReportImageText> _ReportImageTextList = SqlMapper.QueryForList<ReportImageText>("ReportImageText.SearchReportImageTextById", Ids);
            return _ReportImageTextList;
        }
        /// <summary>
        /// 查重
        /// </summary>
        public int CheckReportImageTextExists(long Id, long ReportBarcodeId, long LogId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            // The map holds seven keys: Status, OperaDepId and Type are lists, the rest single
            // values. Every key is added even when its value is 0 or its list is null, because
            // Hashtable accepts null values.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            param.Add("LogId", LogId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("ReportImageText.CheckReportImageTextExists", param);
        }
        /// <summary>
        /// 通过条件获得信息
        /// </summary>
        public IList<ReportImageText> GetReportImageTextInfo(long Id, long ReportBarcodeId, long LogId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            // Uses the same seven keys as CheckReportImageTextExists but returns rows instead of
            // an int, so keep the two key sets in step when adding a filter.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            param.Add("LogId", LogId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);
            IList<ReportImageText> ReportImageTextInfoList = SqlMapper.QueryForList<ReportImageText>("ReportImageText.GetReportImageTextInfo", param);
            return ReportImageTextInfoList;
        }

        /// <summary>
        /// 更新Status为0
        /// </summary>
        public int UpdateStatus0ByReportBarcodeId(long ReportBarcodeId)
        {
            // The barcode Id alone is the parameter, so one call may change several rows for that
            // barcode; the return value counts them, and 0 means none matched.
            return SqlMapper.Update("ReportImageText.UpdateStatus0ByReportBarcodeId", ReportBarcodeId);
        }
    }
}
