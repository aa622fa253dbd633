/*
 * Wraps named iBatis statements in the ReportGermRdResult namespace so callers can read, count,
 * check, insert and update germ RdResult records. ReportGermRdResultDAO passes "SqlMap.config" to
 * BaseIBatisDao. Each method then makes one call on the inherited SqlMapper with a single
 * parameter object: a scalar Id, a model instance, a list of Ids, or a Hashtable whose keys name
 * the values the statement reads. The methods cover lookups by key, filtered searches that return
 * PageKey rows or bare Ids, counts, an existence check, one update and one insert. No method keeps
 * state between calls or checks its arguments before handing them to the mapper.
 */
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
    /// Every method is a thin wrapper whose statement name string must match an id in the
    /// ReportGermRdResult namespace of the SQL map, so renaming a statement there means changing
    /// the matching string here.
    /// </summary>
    public class ReportGermRdResultDAO : BaseIBatisDao
    {
        /// <summary>
        /// Only the config file name is supplied here; SqlMapper, used by every method below, comes
        /// from the base class.
        /// </summary>
        public ReportGermRdResultDAO()
            : base("SqlMap.config")
        {
        }
        /// <summary>
        /// 直接查找
        /// </summary>
        public ReportGermRdResult SearchSingleReportGermRdResult(long Id)
        {
            // The Id itself is the whole parameter object, so the mapped statement reads it as a
            // single value rather than as a named property.
            ReportGermRdResult _ReportGermRdResult = SqlMapper.QueryForObject<ReportGermRdResult>("ReportGermRdResult.SearchSingleReportGermRdResult", Id);
            return _ReportGermRdResult;
        }
        /// <summary>
        /// 通过条件查找
        /// </summary>
        public IList<PageKey> SearchReportGermRdResultByWhere(ReportGermRdResult _ReportGermRdResult)
        {
            // The model instance is the parameter object, so the statement filters on whichever of
            // its properties it references; results are PageKey rows, not full ReportGermRdResult
            // objects.
            IList<PageKey> _ReportGermRdResultList = SqlMapper.QueryForList<PageKey>("ReportGermRdResult.SearchReportGermRdResultByWhere", _ReportGermRdResult);
            return _ReportGermRdResultList;
        }
        /// <summary>
        /// 通过ID列表查找详细信息
        /// </summary>
        public IList<ReportGermRdResult> SearchReportGermRdResultByContent(IList<long> Ids)
        {
            // The Ids list is passed unchanged, so how an empty or null list behaves is decided by
            // the mapped statement, not here.
            IList<ReportGermRdResult> _ReportGermRdResultList = SqlMapper.QueryForList<ReportGermRdResult>("ReportGermRdResult.SearchReportGermRdResultByContent", Ids);
            return _ReportGermRdResultList;
        }
        /// <summary>
        /// 更新
        /// </summary>
        public int UpdateReportGermRdResult(ReportGermRdResult _ReportGermRdResult)
        {
            // Returns the number of rows the update statement affected, as reported by
            // SqlMapper.Update; 0 means no row matched.
            return SqlMapper.Update("ReportGermRdResult.UpdateReportGermRdResult", _ReportGermRdResult);
        }
        /// <summary>
        /// 插入
        /// </summary>
        public void InsertReportGermRdResult(ReportGermRdResult _ReportGermRdResult)
        {
            SqlMapper.Insert("ReportGermRdResult.InsertReportGermRdResult", _ReportGermRdResult);
        }
        /// <summary>
        /// 通过ID查找数量
        /// </summary>
        public int SearchReportGermRdResultCount(IList<long> Ids)
        {
            // Uses the same Ids list shape as the content lookup but reads back a single int
            // scalar instead of rows.
            return SqlMapper.QueryForObject<int>("ReportGermRdResult.SearchReportGermRdResultCount", Ids);
        }
        /// <summary>
        /// 通过Key找信息
        /// </summary>
        public IList<ReportGermRdResult> SearchReportGermRdResultById(IList<long> Ids)
        {
            // Takes the same input as SearchReportGermRdResultByContent but uses a separate
            // statement id, so editing one mapping does not change the other.
            IList<ReportGermRdResult> _ReportGermRdResultList = SqlMapper.QueryForList<ReportGermRdResult>("ReportGermRdResult.SearchReportGermRdResultById", Ids);
            return _ReportGermRdResultList;
        }
        /// <summary>
        /// 查重
        /// </summary>
        public int CheckReportGermRdResultExists(long Id, long ReportBarcodeId, IList<int> GermId, IList<short> MediResult)
        {
            // Hashtable.Add throws on a duplicate key, so each key is added exactly once; GermId
            // and MediResult are stored as list objects, not expanded, and the statement receives
            // them whole.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            param.Add("GermId", GermId);
            param.Add("MediResult", MediResult);
            return SqlMapper.QueryForObject<int>("ReportGermRdResult.CheckReportGermRdResultExists", param);
        }
        /// <summary>
        /// 通过条件获得信息
        /// </summary>
        public IList<ReportGermRdResult> GetReportGermRdResultInfo(long Id, long ReportBarcodeId, IList<int> GermId, IList<short> MediResult)
        {
            // Uses the same four keys as CheckReportGermRdResultExists but returns matching rows
            // instead of a number, so a filter added to one should be mirrored in the other.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            param.Add("GermId", GermId);
            param.Add("MediResult", MediResult);
            IList<ReportGermRdResult> ReportGermRdResultInfoList = SqlMapper.QueryForList<ReportGermRdResult>("ReportGermRdResult.GetReportGermRdResultInfo", param);
            return ReportGermRdResultInfoList;
        }
        /// <summary>
        /// Combines a list of log Ids with TimeLimit and HspId into one map; TimeLimit is a string,
        /// so its format is whatever the mapped statement expects.
        /// </summary>
        public IList<SearchRdResultInfo> SearchRdResultInfo(IList<long> ReportGermLog, string TimeLimit, int HspId)
        {
            IDictionary param = new Hashtable();
            param.Add("ReportGermLog", ReportGermLog);
            param.Add("TimeLimit", TimeLimit);
            param.Add("HspId", HspId);
            IList<SearchRdResultInfo> SearchRdResultInfoList = SqlMapper.QueryForList<SearchRdResultInfo>("ReportGermRdResult.SearchRdResultInfo", param);
            return SearchRdResultInfoList;
        }
        /// <summary>
        /// Collects seventeen filters into one map and returns only matching Ids as longs, a shape
        /// that fits list-based lookups such as SearchRdResultInfo.
        /// </summary>
        public IList<long> SearchRdResultWhere(string TimeLimit, long ApplyArea, int ApplyDep, long ApplyDoc, int ApplyHsp, string BeginTime, string EndTime, short PatientType, IList<int> SampleId, IList<short> RdClass, IList<short> RdType, IList<int> Germ, IList<int> Purpose, IList<short> GermSubject, IList<int> GermType, IList<int> GermClass, IList<int> GermGroup)
        {
            // Scalar filters are always placed in the map, even when zero, and list filters go in
            // as given, even when null or empty, so any "no filter" meaning must be handled inside
            // the statement.
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ApplyArea", ApplyArea);
            param.Add("ApplyDep", ApplyDep);
            param.Add("ApplyDoc", ApplyDoc);
            param.Add("ApplyHsp", ApplyHsp);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("PatientType", PatientType);
            param.Add("SampleId", SampleId);
            param.Add("RdClass", RdClass);
            param.Add("RdType", RdType);
            param.Add("Germ", Germ);
            param.Add("Purpose", Purpose);
            param.Add("GermSubject", GermSubject);
            param.Add("GermType", GermType);
            param.Add("GermClass", GermClass);
            param.Add("GermGroup", GermGroup);
            // QueryForList<long> expects each result row to yield one long value.
            IList<long> bb = SqlMapper.QueryForList<long>("ReportGermRdResult.SearchRdResultWhere", param);
            return bb;
        }
    }
}
