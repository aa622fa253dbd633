/*
 * Reads and writes ReportMicrobe rows through the iBatis SqlMapper from BaseIBatisDao, and also
 * runs a pathogen count and a workload statistics query. Each method forwards one Id, an entity,
 * an Id list or a Hashtable of named values to a statement in the "ReportMicrobe" map. It returns
 * what the mapper yields, with no transaction handling and no post-processing.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class ReportMicrobeDAO : BaseIBatisDao
    {
        public ReportMicrobeDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据返回Id查询ReportMicrobe
        /// </summary> 
        public ReportMicrobe SearchSingleReportMicrobe(long Id)
        {
            // The Id is passed directly as the statement parameter.
            ReportMicrobe _ReportMicrobe = SqlMapper.QueryForObject<ReportMicrobe>("ReportMicrobe.SearchSingleReportMicrobe", Id);

            return _ReportMicrobe;
        }

        /// <summary>
        /// 根据返回条件查询ReportMicrobe
        /// </summary>
        public IList<PageKey> SearchReportMicrobeByWhere(ReportMicrobe _ReportMicrobe)
        {
            // Returns PageKey rows; the entity only supplies the filter properties.
            IList<PageKey> pageKey = SqlMapper.QueryForList<PageKey>("ReportMicrobe.SearchReportMicrobeByWhere", _ReportMicrobe);
            return pageKey;
        }

        /// <summary>
        /// 根据返回Ids查询ReportMicrobe
        /// </summary>
        public IList<ReportMicrobe> SearchReportMicrobeByContent(IList<long> Ids)
        {
            IList<ReportMicrobe> iListReportMicrobe = SqlMapper.QueryForList<ReportMicrobe>("ReportMicrobe.SearchReportMicrobeByContent", Ids);
            return iListReportMicrobe;
        }

        /// <summary>
        /// 更新ReportMicrobe
        /// </summary>
        public int UpdateReportMicrobe(ReportMicrobe _ReportMicrobe)
        {
            // Returns the affected row count, and callers decide what count counts as success.
            return SqlMapper.Update("ReportMicrobe.UpdateReportMicrobe", _ReportMicrobe);
        }

        /// <summary>
        /// 添加ReportMicrobe
        /// </summary>
        public void InsertReportMicrobe(ReportMicrobe _ReportMicrobe)
        {
            SqlMapper.Insert("ReportMicrobe.InsertReportMicrobe", _ReportMicrobe);
        }

        /// <summary>
        /// 根据返回Ids查询数量
        /// </summary>
        public int SearchReportMicrobeCount(IList<long> Ids)
        {
            // Counts stored rows whose Id is in the list, with the whole list as the parameter
            // object.
            return SqlMapper.QueryForObject<int>("ReportMicrobe.SearchReportMicrobeCount", Ids);
        }

        /// <summary>
        /// 根据返回Ids查询ReportMicrobe
        /// </summary>
        public IList<ReportMicrobe> SearchReportMicrobeById(IList<long> Ids)
        {
            IList<ReportMicrobe> iListReportMicrobe = SqlMapper.QueryForList<ReportMicrobe>("ReportMicrobe.SearchReportMicrobeById", Ids);
            return iListReportMicrobe;
        }

        /// <summary>
        /// 检查ReportMicrobe是否存在
        /// </summary>
        public int CheckReportMicrobeExists(long Id, IList<short> Status, long ReportMicrobeLogId, long OperaId, IList<int> OperaDepId, IList<short> Type, long ReportBarcodeId)
        {
            // Status, OperaDepId and Type go in as lists, the rest as single values, under keys
            // matching the statement's parameter names. The result is a match count, not a flag.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("ReportMicrobeLogId", ReportMicrobeLogId);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForObject<int>("ReportMicrobe.CheckReportMicrobeExists", ht);
        }

        /// <summary>
        /// 根据返回模板查询ReportMicrobe
        /// </summary>
        public long GetReportMicrobeByTemplateId(long Id)
        {
            // The statement returns a single long, not an entity, read as the scalar result for
            // the given Id.
            long _Id = SqlMapper.QueryForObject<long>("ReportMicrobe.GetReportMicrobeByTemplateId", Id);
            return _Id;
        }

        /// <summary>
        /// 检查检体病原菌数量
        /// </summary>
        public int CheckMicrobe(string TimeLimit, long ReportBarcodeId, int Property = -1)
        {
            // Property is -1 unless the caller passes another value, and it is sent to the
            // statement as is along with the TimeLimit string.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("Property", Property);
            int Count = SqlMapper.QueryForObject<int>("ReportMicrobe.CheckMicrobe", ht);
            return Count;
        }

        #region 细菌工作量统计
        /// <summary>
        /// 细菌工作量统计
        /// </summary>
        public IList<GetStaMicrobeWorkLoadInfo> GetStaMicrobeWorkLoadInfo(string TimeLimit, string BeginTime, string EndTime, int InspDep, IList<int> Sample, IList<short> PatientType, IList<int> ApplyDep, string Key, IList<int> Purpose)
        {
            // All nine filters go into one Hashtable. The time bounds are strings, while Sample,
            // PatientType, ApplyDep and Purpose are lists. The statement alone decides how null or
            // empty values narrow the result.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("InspDep", InspDep);
            ht.Add("Sample", Sample);
            ht.Add("PatientType", PatientType);
            ht.Add("ApplyDep", ApplyDep);
            ht.Add("Key", Key);
            ht.Add("Purpose", Purpose);
            return SqlMapper.QueryForList<GetStaMicrobeWorkLoadInfo>("ReportMicrobe.GetStaMicrobeWorkLoadInfo", ht);
        }

        #endregion
    }
}
