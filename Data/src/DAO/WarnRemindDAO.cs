/*
 * Reads and writes warn remind records through the WarnRemind mapped statements, in the same
 * layout as the notice DAO. It offers a lookup by Id, a PageKey search driven by a WarnRemind
 * filter object, and content, count and by-id queries that take an Int64 id list as the parameter
 * object. The duplicate-check pair builds a ten-key Hashtable from barcode, operator, department,
 * apply group, status and type arguments. Both methods use identical keys, so the count and the
 * row list see the same inputs.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections;

namespace Data.DAO
{
    public class WarnRemindDAO : BaseIBatisDao
    {
        public WarnRemindDAO()
            : base("SqlMap.config")
        {
        }


        public WarnRemind SearchSingleWarnRemind(Int64 Id)
        {
            WarnRemind objReturn = SqlMapper.QueryForObject<WarnRemind>("WarnRemind.SearchSingleWarnRemind", Id);
            return objReturn;

        }

        public IList<PageKey> SearchWarnRemindByWhere(WarnRemind _WarnRemind)
        {
            IList<PageKey> objReturn = SqlMapper.QueryForList<PageKey>("WarnRemind.SearchWarnRemindByWhere", _WarnRemind);
            return objReturn;
        }

        public IList<WarnRemind> SearchWarnRemindByContent(IList<Int64> Ids)
        {

            // The list is passed unwrapped, so the statement reads the ids directly from the
            // parameter object.
            IList<WarnRemind> objReturn = SqlMapper.QueryForList<WarnRemind>("WarnRemind.SearchWarnRemindByContent", Ids);
            return objReturn;
        }

        public int UpdateWarnRemind(WarnRemind _WarnRemind)
        {
            // Returns the row count that SqlMapper.Update reports for the WarnRemind passed in.
            return SqlMapper.Update("WarnRemind.UpdateWarnRemind", _WarnRemind);
        }



        public void InsertWarnRemind(WarnRemind _WarnRemind)
        {
            SqlMapper.Insert("WarnRemind.InsertWarnRemind", _WarnRemind);
        }

        public int SearchWarnRemindCount(IList<Int64> Ids)
        {

            int objReturn = SqlMapper.QueryForObject<int>("WarnRemind.SearchWarnRemindCount", Ids);
            return objReturn;
        }

        /// <summary>
        /// 通过ID列表查询该ID的告知集合
        /// </summary>
        public IList<WarnRemind> SearchWarnRemindById(IList<Int64> Ids)
        {

            IList<WarnRemind> objReturn = SqlMapper.QueryForList<WarnRemind>("WarnRemind.SearchWarnRemindById", Ids);
            return objReturn;
        }


        /// <summary>
        /// 用于覆盖提醒记录重复提交
        /// </summary>
        public int CheckWarnRemindExists(long Id, long BarcodeId, long ReportBarcodeId, long OperaId
            , IList<int> OperaDepId, long ApplyGroupId, IList<int> ExecuteDep, IList<int> PatientDep, IList<short> Status, IList<short> Type)
        {
            // The five long arguments are always present as boxed values. OperaDepId, ExecuteDep,
            // PatientDep, Status and Type may arrive as null entries, which Hashtable accepts.
            IDictionary _InspBarcode = new Hashtable();
            _InspBarcode.Add("Id", Id);
            _InspBarcode.Add("BarcodeId", BarcodeId);
            _InspBarcode.Add("ReportBarcodeId", ReportBarcodeId);
            _InspBarcode.Add("OperaId", OperaId);
            _InspBarcode.Add("OperaDepId", OperaDepId);
            _InspBarcode.Add("ApplyGroupId", ApplyGroupId);
            _InspBarcode.Add("ExecuteDep", ExecuteDep);
            _InspBarcode.Add("PatientDep", PatientDep);
            _InspBarcode.Add("Status", Status);
            _InspBarcode.Add("Type", Type);
            // The int returned is whatever scalar the check statement selects; callers decide
            // which value means an existing record.
            int objReturn = SqlMapper.QueryForObject<int>("WarnRemind.CheckWarnRemindExists", _InspBarcode);
            return objReturn;
        }

        /// <summary>
        /// 用于覆盖提醒记录重复提交
        /// </summary>
        public IList<WarnRemind> GetWarnRemindInfo(long Id, long BarcodeId, long ReportBarcodeId, long OperaId
            , IList<int> OperaDepId, long ApplyGroupId, IList<int> ExecuteDep, IList<int> PatientDep, IList<short> Status, IList<short> Type)
        {
            IDictionary _InspBarcode = new Hashtable();
            _InspBarcode.Add("Id", Id);
            _InspBarcode.Add("BarcodeId", BarcodeId);
            _InspBarcode.Add("ReportBarcodeId", ReportBarcodeId);
            _InspBarcode.Add("OperaId", OperaId);
            _InspBarcode.Add("OperaDepId", OperaDepId);
            _InspBarcode.Add("ApplyGroupId", ApplyGroupId);
            _InspBarcode.Add("ExecuteDep", ExecuteDep);
            _InspBarcode.Add("PatientDep", PatientDep);
            _InspBarcode.Add("Status", Status);
            _InspBarcode.Add("Type", Type);
            // Uses the same ten keys as CheckWarnRemindExists, but this statement returns full
            // WarnRemind rows instead of a scalar.
            IList<WarnRemind> objReturn = SqlMapper.QueryForList<WarnRemind>("WarnRemind.GetWarnRemindInfo", _InspBarcode);
            return objReturn;
        }
    }
}
