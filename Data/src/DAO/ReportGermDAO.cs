/*
 * Reads and writes ReportGerm rows through iBatis statements named "ReportGerm.*". Each method
 * hands one value or a Hashtable of named parameters to the SqlMapper from BaseIBatisDao and
 * returns the result unchanged. The filtered search yields PageKey entries, whose ids can be
 * passed as a list to the content, count and by-id queries. Two statistics queries take date-range
 * text, a department and many filter lists, and pack them under fixed names; the second adds
 * RdClass and RdType. No method here opens a transaction, so each call stands on its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    public class ReportGermDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes "SqlMap.config" to the base constructor; every statement below goes through the
        /// SqlMapper the base class exposes.
        /// </summary>
        public ReportGermDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询指定的对象
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public ReportGerm SearchSingleReportGerm(long Id)
        {
            // At most one row is mapped, so a missing id gives null.
            ReportGerm _Data = SqlMapper.QueryForObject<ReportGerm>("ReportGerm.SearchSingleReportGerm", Id);
            return _Data;
        }

        /// <summary>
        /// 查询 ReportGerm Id
        /// </summary>
        /// <param name="_ReportGerm"></param>
        /// <returns></returns>
        public IList<PageKey> SearchReportGermByWhere(ReportGerm _ReportGerm)
        {
            // The whole _ReportGerm object is the parameter, so its properties supply the filter
            // values; only PageKey rows are returned.
            IList<PageKey> _Datas = SqlMapper.QueryForList<PageKey>("ReportGerm.SearchReportGermByWhere", _ReportGerm);
            return _Datas;
        }

        /// <summary>
        /// 查询详细
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<ReportGerm> SearchReportGermByContent(IList<long> Ids)
        {
            // The id list is the parameter object and is passed on without an empty or null check.
            IList<ReportGerm> _Datas = SqlMapper.QueryForList<ReportGerm>("ReportGerm.SearchReportGermByContent", Ids);
            return _Datas;
        }

        /// <summary>
        /// 修改对象ReportGerm
        /// </summary>
        /// <param name="_ReportGerm"></param>
        /// <returns></returns>
        public int UpdateReportGerm(ReportGerm _ReportGerm)
        {
            // The returned int is the affected-row count, so 0 means nothing matched.
            return SqlMapper.Update("ReportGerm.UpdateReportGerm", _ReportGerm);
        }

        /// <summary>
        /// 插入新对象ReportGerm
        /// </summary>
        /// <param name="_ReportGerm"></param>
        public void InsertReportGerm(ReportGerm _ReportGerm)
        {
            // Any value returned by Insert is discarded; SearchReportGermCount or
            // SearchReportGermById can confirm the row afterwards.
            SqlMapper.Insert("ReportGerm.InsertReportGerm", _ReportGerm);
        }

        public int SearchReportGermCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ReportGerm.SearchReportGermCount", Ids);
        }

        public IList<ReportGerm> SearchReportGermById(IList<long> Ids)
        {
            IList<ReportGerm> _Datas = SqlMapper.QueryForList<ReportGerm>("ReportGerm.SearchReportGermById", Ids);
            return _Datas;
        }

        public int CheckReportGermExists(long Id, IList<Int16> Status, long MachineGermLogId, long OperaId, IList<int> OperaDepId, IList<Int16> Type, long ReportBarcodeId)
        {
            // Seven values are keyed by name; Status, OperaDepId and Type are lists, and the
            // others are scalars.
            IDictionary _Param = new System.Collections.Hashtable();
            _Param.Add("Id", Id);
            _Param.Add("Status", Status);
            _Param.Add("MachineGermLogId", MachineGermLogId);
            _Param.Add("OperaId", OperaId);
            _Param.Add("OperaDepId", OperaDepId);
            _Param.Add("Type", Type);
            _Param.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForObject<int>("ReportGerm.CheckReportGermExists", _Param);
        }

        public long GetReportGermByTemplateId(long ReportBarcodeId, int GermId, string TimeLimit = "Cache")
        {
            // TimeLimit defaults to "Cache" when omitted; the statement's single long value is
            // returned as-is.
            IDictionary _Param = new System.Collections.Hashtable();
            _Param.Add("ReportBarcodeId", ReportBarcodeId);
            _Param.Add("GermId", GermId);
            _Param.Add("TimeLimit", TimeLimit);
            long count = SqlMapper.QueryForObject<long>("ReportGerm.GetReportGermByTemplateId", _Param);
            return count;
        }


        public IList<long> SelectIdByStatusReportId(long ReportBarcodeId)
        {
            // Returns bare ids instead of mapped objects for one report barcode.
            IList<long> _Datas = SqlMapper.QueryForList<long>("ReportGerm.SelectIdByStatusReportId", ReportBarcodeId);
            return _Datas;

        }


        public IList<GetStaGermInfo> GetStaGermInfo(string TimeLimit, string BeginTime, string EndTime, int InspDep, IList<int> Sample, IList<Int16> PatientType, IList<int> ApplyDep, IList<int> Germ, string Key, IList<int> Purpose, IList<int> GermType, IList<int> GermClass, IList<int> GermGroup)
        {
            // Thirteen entries go in under names matching the parameters. Key and the list filters
            // are forwarded without null or empty checks, so the statement decides how a missing
            // filter is treated.
            IDictionary _Param = new System.Collections.Hashtable();
            _Param.Add("TimeLimit", TimeLimit);
            _Param.Add("BeginTime", BeginTime);
            _Param.Add("EndTime", EndTime);
            _Param.Add("InspDep", InspDep);
            _Param.Add("Sample", Sample);
            _Param.Add("PatientType", PatientType);
            _Param.Add("ApplyDep", ApplyDep);
            _Param.Add("Germ", Germ);
            _Param.Add("Key", Key);
            _Param.Add("Purpose", Purpose);
            _Param.Add("GermType", GermType);
            _Param.Add("GermClass", GermClass);
            _Param.Add("GermGroup", GermGroup);

            IList<GetStaGermInfo> _Datas = SqlMapper.QueryForList<GetStaGermInfo>("ReportGerm.GetStaGermInfo", _Param);
            return _Datas;

        }

        public IList<GetStaGermRdInfo> GetStaGermRdInfo(string TimeLimit, string BeginTime, string EndTime, int InspDep, IList<int> Sample, IList<Int16> PatientType, IList<int> ApplyDep, IList<int> Germ, string Key, IList<int> Purpose, IList<int> GermType, IList<int> GermClass, IList<int> GermGroup, IList<Int16> RdClass, Int16 RdType)
        {
            // Holds the same thirteen entries as GetStaGermInfo, plus the RdClass list and the
            // scalar RdType, read by a separate statement into GetStaGermRdInfo objects.
            IDictionary _Param = new System.Collections.Hashtable();
            _Param.Add("TimeLimit", TimeLimit);
            _Param.Add("BeginTime", BeginTime);
            _Param.Add("EndTime", EndTime);
            _Param.Add("InspDep", InspDep);
            _Param.Add("Sample", Sample);
            _Param.Add("PatientType", PatientType);
            _Param.Add("ApplyDep", ApplyDep);
            _Param.Add("Germ", Germ);
            _Param.Add("Key", Key);
            _Param.Add("Purpose", Purpose);
            _Param.Add("GermType", GermType);
            _Param.Add("GermClass", GermClass);
            _Param.Add("GermGroup", GermGroup);
            _Param.Add("RdClass", RdClass);
            _Param.Add("RdType", RdType);

            IList<GetStaGermRdInfo> _Datas = SqlMapper.QueryForList<GetStaGermRdInfo>("ReportGerm.GetStaGermRdInfo", _Param);
            return _Datas;

        }

    }
}
