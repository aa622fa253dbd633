/*
 * Runs the ReportMedi mapped statements through SqlMapper. These cover single-row and key lookups,
 * updates and inserts, an existence count, a lookup by barcode, germ and drug, an id list by
 * barcode, and three statistics queries. Each method packs its arguments as one value, a
 * ReportMedi row or filter, a list of ids, or a Hashtable whose keys must match the names in the
 * SQL. It returns the mapped result unchanged. The class holds no fields and opens no transaction,
 * so each statement runs in whatever session the mapper already has.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.Configuration;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class ReportMediDAO : BaseIBatisDao
    {
        /// <summary>
        /// Uses the same configuration name as ReportMarrowDAO and ReportMarrowLogDAO.
        /// </summary>
        public ReportMediDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 搜索单个药敏结果
        /// </summary>
        public ReportMedi SearchSingleReportMedi(long Id)
        {
            // Yields null when no row has this id.
            ReportMedi _ReportMedi = SqlMapper.QueryForObject<ReportMedi>("ReportMedi.SearchSingleReportMedi", Id);
            return _ReportMedi;
        }

        /// <summary>
        /// 根据条件搜索报告记录药敏结果主键
        /// </summary>
        public IList<PageKey> SearchReportMediByWhere(ReportMedi _ReportMedi)
        {
            // Returns PageKey records only; full ReportMedi rows come from the methods below that
            // take a list of ids.
            IList<PageKey> _Ids = SqlMapper.QueryForList<PageKey>("ReportMedi.SearchReportMediByWhere", _ReportMedi);
            return _Ids;
        }

        /// <summary>
        /// 根据报告记录药敏结果主键搜索报告记录药敏结果内容
        /// </summary>
        public IList<ReportMedi> SearchReportMediByContent(IList<long> Ids)
        {
            IList<ReportMedi> _ReportMedis = SqlMapper.QueryForList<ReportMedi>("ReportMedi.SearchReportMediByContent", Ids);
            return _ReportMedis;
        }

        /// <summary>
        /// 修改报告记录药敏结果内容
        /// </summary>
        public int UpdateReportMedi(ReportMedi _ReportMedi)
        {
            // The affected-row count goes back unchecked, so callers decide whether anything other
            // than 1 is an error.
            int row = SqlMapper.Update("ReportMedi.UpdateReportMedi", _ReportMedi);
            return row;
        }

        /// <summary>
        /// 插入报告记录药敏结果内容
        /// </summary>
        public void InsertReportMedi(ReportMedi _ReportMedi)
        {
            // The Insert result is discarded, so nothing here reports whether the row was written.
            // SearchReportMediCount can confirm it by id.
            SqlMapper.Insert("ReportMedi.InsertReportMedi", _ReportMedi);
        }

        /// <summary>
        /// 输出报告记录药敏结果数量
        /// </summary>
        public int SearchReportMediCount(IList<long> Ids)
        {
            int total = SqlMapper.QueryForObject<int>("ReportMedi.SearchReportMediCount", Ids);
            return total;
        }

        /// <summary>
        /// 根据主键批量搜索报告记录药敏结果
        /// </summary>
        public IList<ReportMedi> SearchReportMediById(IList<long> Ids)
        {
            IList<ReportMedi> _ReportMedis = SqlMapper.QueryForList<ReportMedi>("ReportMedi.SearchReportMediById", Ids);
            return _ReportMedis;
        }

        /// <summary>
        /// 报告药敏记录检查
        /// </summary>
        public int CheckReportMediExists(long Id, IList<short> Status, long ReportMediLogId, long OperaId, IList<Int32> OperaDepId, IList<Int16> Type, long ReportBarcodeId)
        {
            // Seven values go in under fixed keys. The three lists are handed to the statement
            // whole, and its integer result is returned as is.
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("Status", Status);
            parameters.Add("ReportMediLogId", ReportMediLogId);
            parameters.Add("OperaId", OperaId);
            parameters.Add("OperaDepId", OperaDepId);
            parameters.Add("Type", Type);
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            int total = SqlMapper.QueryForObject<int>("ReportMedi.CheckReportMediExists", parameters);
            return total;
        }

        /// <summary>
        /// 获取报告药敏记录
        /// </summary>
        public GetReportMediInfo GetReportMediInfo(long ReportBarcodeId, int GermId, int MediId, string TimeLimit = "Cache")
        {
            // The four keys select one result, and the method returns null when no row matches.
            // Callers that omit TimeLimit send "Cache".
            IDictionary parameters = new Hashtable();
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("GermId", GermId);
            parameters.Add("MediId", MediId);
            parameters.Add("TimeLimit", TimeLimit);
            GetReportMediInfo _GetReportMediInfo = SqlMapper.QueryForObject<GetReportMediInfo>("ReportMedi.GetReportMediInfo", parameters);
            return _GetReportMediInfo;
        }

        public IList<Int64> SelectIdByStatusReportId(Int64 ReportBarcodeId)
        {
            // The bare barcode id is the statement's parameter object, and the result holds only
            // ids, not full rows.
            IList<Int64> _Ids = SqlMapper.QueryForList<Int64>("ReportMedi.SelectIdByStatusReportId", ReportBarcodeId);
            return _Ids;
        }
        
        /// <summary>
        /// 药敏统计
        /// </summary>
        public IList<GetStaMediInfo> GetStaMediInfo(string TimeLimit, string BeginTime, string EndTime, Int32 InspDep, IList<Int32> Sample, IList<Int16> PatientType, IList<Int32> ApplyDep, IList<Int32> Germ, IList<Int32> Medi, IList<Int32> Purpose, IList<Int32> GermType, IList<Int32> GermClass, IList<Int32> GermGroup, Int16 Top, string SortKey)
        {
            // All fifteen filters are passed under their own names. BeginTime and EndTime stay
            // strings, so their format is whatever the SQL expects, and Top and SortKey are
            // applied by the statement, not here.
            IDictionary parameters = new Hashtable();
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime); 
            parameters.Add("InspDep", InspDep);
            parameters.Add("Sample", Sample);
            parameters.Add("PatientType", PatientType);
            parameters.Add("ApplyDep", ApplyDep);
            parameters.Add("Germ", Germ);
            parameters.Add("Medi", Medi);
            parameters.Add("Purpose", Purpose);
            parameters.Add("GermType", GermType);
            parameters.Add("GermClass", GermClass);
            parameters.Add("GermGroup", GermGroup); 
            parameters.Add("Top", Top);
            parameters.Add("SortKey", SortKey);

            // The list comes back in whatever order and length the statement produces; nothing is
            // trimmed or sorted in this method.
            IList<GetStaMediInfo> _GetStaMediInfos = SqlMapper.QueryForList<GetStaMediInfo>("ReportMedi.GetStaMediInfo", parameters);
            return _GetStaMediInfos;
        }
        
        /// <summary>
        /// 得到药物抑菌圈大小
        /// </summary>
        public IList<GetStaEfficacyInfo> GetStaEfficacyInfo(string TimeLimit, string BeginTime, string EndTime, Int32 InspDep, IList<Int32> Sample, IList<Int16> PatientType, IList<Int32> ApplyDep, IList<Int32> Medi, IList<Int32> Purpose)
        {
            // Takes a subset of the GetStaMediInfo filters, with no germ lists and no Top or
            // SortKey.
            IDictionary parameters = new Hashtable();
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            parameters.Add("InspDep", InspDep);
            parameters.Add("Sample", Sample);
            parameters.Add("PatientType", PatientType);
            parameters.Add("ApplyDep", ApplyDep);
            parameters.Add("Medi", Medi);
            parameters.Add("Purpose", Purpose);

            IList<GetStaEfficacyInfo> _GetStaEfficacyInfos = SqlMapper.QueryForList<GetStaEfficacyInfo>("ReportMedi.GetStaEfficacyInfo", parameters);
            return _GetStaEfficacyInfos;
        }

        /// <summary>
        /// 得到耐药检测统计
        /// </summary>
        public IList<GetStaMediRdInfo> GetStaMediRdInfo(string TimeLimit, string BeginTime, string EndTime, Int32 InspDep, IList<Int32> Sample, IList<Int16> PatientType, IList<Int32> ApplyDep, IList<Int32> Germ, IList<Int32> Purpose, IList<Int32> GermType, IList<Int32> GermClass, IList<Int32> GermGroup, short RdType, IList<short> RdClass)
        {
            // Uses the same filters as GetStaMediInfo minus Medi, Top and SortKey, plus RdType as
            // a single value and RdClass as a list.
            IDictionary parameters = new Hashtable();
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            parameters.Add("InspDep", InspDep);
            parameters.Add("Sample", Sample);
            parameters.Add("PatientType", PatientType);
            parameters.Add("ApplyDep", ApplyDep);
            parameters.Add("Germ", Germ);
            parameters.Add("Purpose", Purpose);
            parameters.Add("GermType", GermType);
            parameters.Add("GermClass", GermClass);
            parameters.Add("GermGroup", GermGroup);
            parameters.Add("RdType", RdType);
            parameters.Add("RdClass", RdClass);

            IList<GetStaMediRdInfo> _GetStaMediRdInfo = SqlMapper.QueryForList<GetStaMediRdInfo>("ReportMedi.GetStaMediRdInfo", parameters);
            return _GetStaMediRdInfo;
        }
    }
}
