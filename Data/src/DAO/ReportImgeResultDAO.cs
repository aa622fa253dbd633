/*
 * Serves image-result records through named iBatis statements in the ReportImgeResult namespace.
 * ReportImgeResultDAO passes "SqlMap.config" to BaseIBatisDao and routes each call through the
 * inherited SqlMapper. The parameter is an Id, a model, an Id list, a barcode Id, or a Hashtable
 * whose keys name the statement's inputs. Besides the lookup, count, insert and update methods,
 * several methods are scoped to one ReportBarcodeId: resolving a RelationId by name, testing for
 * pictures within a TimeLimit, listing image results, and collecting RelationIds or image Ids. No
 * state is kept between calls.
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
    /// Statement ids use the spelling ReportImgeResult, which must match the namespace in the SQL
    /// map exactly or the lookups fail.
    /// </summary>
    public class ReportImgeResultDAO : BaseIBatisDao
    {
        public ReportImgeResultDAO()
            : base("SqlMap.config")
        {
        }
        /// <summary>
        /// 直接查找
        /// </summary>
        public ReportImgeResult SearchSingleReportImgeResult(long Id)
        {
            ReportImgeResult _ReportImgeResult = SqlMapper.QueryForObject<ReportImgeResult>("ReportImgeResult.SearchSingleReportImgeResult", Id);
            return _ReportImgeResult;
        }
        /// <summary>
        /// 通过条件查找
        /// </summary>
        public IList<PageKey> SearchReportImgeResultByWhere(ReportImgeResult _ReportImgeResult)
        {
            // Returns PageKey rows rather than ReportImgeResult objects; the model's properties
            // serve as the filter.
            IList<PageKey> _ReportImgeResultList = SqlMapper.QueryForList<PageKey>("ReportImgeResult.SearchReportImgeResultByWhere", _ReportImgeResult);
            return _ReportImgeResultList;
        }
        /// <summary>
        /// 通过ID列表查找详细信息
        /// </summary>
        public IList<ReportImgeResult> SearchReportImgeResultByContent(IList<long> Ids)
        {
            IList<ReportImgeResult> _ReportImgeResultList = SqlMapper.QueryForList<ReportImgeResult>("ReportImgeResult.SearchReportImgeResultByContent", Ids);
            return _ReportImgeResultList;
        }
        /// <summary>
        /// 更新
        /// </summary>
        public int UpdateReportImgeResult(ReportImgeResult _ReportImgeResult)
        {
            // Returns the number of rows SqlMapper.Update reports as affected.
            return SqlMapper.Update("ReportImgeResult.UpdateReportImgeResult", _ReportImgeResult);
        }
        /// <summary>
        /// 插入
        /// </summary>
        public void InsertReportImgeResult(ReportImgeResult _ReportImgeResult)
        {
            SqlMapper.Insert("ReportImgeResult.InsertReportImgeResult", _ReportImgeResult);
        }
        /// <summary>
        /// 通过ID查找数量
        /// </summary>
        public int SearchReportImgeResultCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ReportImgeResult.SearchReportImgeResultCount", Ids);
        }
        /// <summary>
        /// 通过Key找信息
        /// </summary>
        public IList<ReportImgeResult> SearchReportImgeResultById(IList<long> Ids)
        {
            IList<ReportImgeResult> _ReportImgeResultList = SqlMapper.QueryForList<ReportImgeResult>("ReportImgeResult.SearchReportImgeResultById", Ids);
            return _ReportImgeResultList;
        }
        /// <summary>
        /// 查重
        /// </summary>
        public int CheckReportImgeResultExists(long Id, long ReportBarcodeId, long ImgeLogId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            // Uses seven keys like the ReportImageText check, but the log key here is ImgeLogId;
            // Status, OperaDepId and Type are lists handed to the statement whole.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            param.Add("ImgeLogId", ImgeLogId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("ReportImgeResult.CheckReportImgeResultExists", param);
        }
        /// <summary>
        /// 通过Name获得RelationId
        /// </summary>
        public long GetRelationIdByName(string Name, long ReportBarcodeId)
        {
            // Name and ReportBarcodeId together select the value, and QueryForObject<long> reads
            // back one long from the statement's result.
            IDictionary param = new Hashtable();
            param.Add("Name", Name);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            long RelationId = SqlMapper.QueryForObject<long>("ReportImgeResult.GetRelationIdByName", param);
            return RelationId;
        }

        /// <summary>
        /// 检测图片是否存在
        /// </summary>
        public int CheckPic(string TimeLimit, long ReportBarcodeId)
        {
            // Returns the int the statement computes for one barcode within TimeLimit; the method
            // does not turn it into a yes or no, so the caller decides how to read it.
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            int Query = SqlMapper.QueryForObject<int>("ReportImgeResult.CheckPic", param);
            return Query;
        }

        /// <summary>
        /// Unlike GetImageResult, this also passes BeginTime and a record Id alongside barcode and
        /// TimeLimit, all under their own keys.
        /// </summary>
        public IList<GetItemAllImage> GetItemAllImage(string TimeLimit, string BeginTime, long ReportBarcodeId, long Id)
        {
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("BeginTime", BeginTime);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            param.Add("Id", Id);
            IList<GetItemAllImage> GetItemAllImage = SqlMapper.QueryForList<GetItemAllImage>("ReportImgeResult.GetItemAllImage", param);
            return GetItemAllImage;
        }
        /// <summary>
        /// The parameters come in the order barcode then TimeLimit, the reverse of CheckPic, and
        /// the statement id is GetImageResultList rather than the method name.
        /// </summary>
        public IList<GetImageResult> GetImageResult(long ReportBarcodeId, string TimeLimit)
        {
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            IList<GetImageResult> GetImageResultList = SqlMapper.QueryForList<GetImageResult>("ReportImgeResult.GetImageResultList", param);
            return GetImageResultList;
        }

        /// <summary>
        /// 根据条码ID获得RelationId
        /// </summary>
        public IList<long> GetRelationIdByReportBarcodeId(long ReportBarcodeId)
        {
            // The barcode Id alone is the parameter, so no name filter applies, unlike
            // GetImageIdByReportBarcodeId.
            IList<long> RelationId = SqlMapper.QueryForList<long>("ReportImgeResult.GetRelationIdByReportBarcodeId", ReportBarcodeId);
            return RelationId;
        }
        /// <summary>
        /// 根据条码ID获得Image- Id
        /// </summary>
        public IList<long> GetImageIdByReportBarcodeId(long ReportBarcodeId, string Name = "")
        {
            // Name is optional for callers but is always put in the map, so the statement receives
            // a Name key on every call.
            IDictionary param = new Hashtable();
            param.Add("ReportBarcodeId", ReportBarcodeId);
            param.Add("Name", Name);
            IList<long> RelationId = SqlMapper.QueryForList<long>("ReportImgeResult.GetImageIdByReportBarcodeId", param);
            return RelationId;
        }
    }
}
