/*
 * Provides data access for fee dictionary records, handing each request to the inherited
 * SqlMapper, which runs a named "DictFee" statement; the base constructor receives
 * "SqlMap.config". The methods share no state beyond that mapper and need no order of calls. Each
 * one builds its parameter (a single id, a list of ids, a DictFee object or a Hashtable of named
 * values) and returns the mapped records, ids, a count or an affected-row number.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DictFeeDAO : BaseIBatisDao
    {
        public DictFeeDAO() : base("SqlMap.config") { }

        public DictFee SearchSingleDictFee(long Id)
        {
            DictFee obj = (DictFee)SqlMapper.QueryForObject("DictFee.SearchSingleDictFee", Id);
            return obj;
        }

        /// <summary>
        /// Passes the filter object through FilterHelper.ObjTrimString before querying, and maps
        /// each row to a PageKey rather than a full DictFee.
        /// </summary>
        public IList<PageKey> SearchDictFeeByWhere(DictFee _DictFee)
        {
            IList<PageKey> lstObj = SqlMapper.QueryForList<PageKey>("DictFee.SearchDictFeeByWhere", FilterHelper.ObjTrimString(_DictFee));
            return lstObj;
        }

        public IList<DictFee> SearchDictFeeByContent(IList<long> Ids)
        {
            IList<DictFee> lstObj = SqlMapper.QueryForList<DictFee>("DictFee.SearchDictFeeByContent", Ids );
            return lstObj;
        }

        /// <summary>
        /// Returns the affected-row number reported by the mapper, after the same
        /// FilterHelper.ObjTrimString pass used for searches.
        /// </summary>
        public int UpdateDictFee(DictFee _DictFee)
        {
            return SqlMapper.Update("DictFee.UpdateDictFee", FilterHelper.ObjTrimString(_DictFee));
        }
        /// <summary>
        /// Unlike update, hands the object to the mapper as given and discards the mapper's return
        /// value.
        /// </summary>
        public void InsertDictFee(DictFee _DictFee)
        {
            SqlMapper.Insert("DictFee.InsertDictFee", _DictFee);
        }

        public int SearchDictFeeCount(IList<long> Ids)
        {
            return this.SqlMapper.QueryForObject<int>("DictFee.SearchDictFeeCount", Ids);
        }

        public IList<DictFee> SearchDictFeeById(IList<long> Ids)
        {
            IList<DictFee> list = this.SqlMapper.QueryForList<DictFee>("DictFee.SearchDictFeeById", Ids );
            return list;
        }

        public int CheckDictFeeExists(long Id, IList<short> Status, IList<short> ProvinceId, string FeeName, IList<long> NotId)
        {
			// The Hashtable keys must match the parameter names used by
			// "DictFee.CheckDictFeeExists"; null lists and names are still added as entries.
			var _DictFee=new System.Collections.Hashtable();
			_DictFee.Add("Id", Id);
			_DictFee.Add("Status", Status);
			_DictFee.Add("ProvinceId", ProvinceId);
			_DictFee.Add("NotId", NotId);
			_DictFee.Add("FeeName", FeeName);
            return this.SqlMapper.QueryForObject<int>("DictFee.CheckDictFeeExists", _DictFee);
        }

        /// <summary>
        /// Optional filters default to null but are always added, so the statement receives all
        /// eight keys, with null for any filter left out.
        /// </summary>
        public IList<DictFee> GetDictFeeInfo(long Id, IList<short> Status, IList<short> ProvinceId, IList<int> DisType = null, IList<long> NotId = null, IList<string> FeeName = null, IList<long> Ids = null, IList<int> ApplyHspId = null)
        {
			var _DictFee=new System.Collections.Hashtable();
			_DictFee.Add("Id", Id);
			_DictFee.Add("Status", Status);
			_DictFee.Add("ProvinceId", ProvinceId);
			_DictFee.Add("DisType", DisType);
			_DictFee.Add("NotId", NotId);
			_DictFee.Add("FeeName", FeeName);
			_DictFee.Add("Ids", Ids);
			_DictFee.Add("ApplyHspId", ApplyHspId);
            IList<DictFee> list = this.SqlMapper.QueryForList<DictFee>("DictFee.GetDictFeeInfo", _DictFee );
            return list;
        }

        public int UpdateInspFeeByDictFeeId(long DictFeeId)
        {
            return SqlMapper.Update("DictFee.UpdateInspFeeByDictFeeId", DictFeeId);
        }

        /// <summary>
        /// Both values are sent as separate keys, so the statement can filter on the pair.
        /// </summary>
        public IList<long> GetIdByShareIdHspId(long ShareId, int HspId)
        {
			var _DictFee=new System.Collections.Hashtable();
			_DictFee.Add("ShareId", ShareId);
			_DictFee.Add("HspId", HspId);
            IList<long> list = this.SqlMapper.QueryForList<long>("DictFee.GetIdByShareIdHspId", _DictFee );
            return list;
        }

        public IList<SearchDictFeeInfo> SearchDictFeeInfo(string FeeName, string PyName)
        {
			var _DictFee=new System.Collections.Hashtable();
			_DictFee.Add("FeeName", FeeName);
			_DictFee.Add("PyName", PyName);
            IList<SearchDictFeeInfo> list = this.SqlMapper.QueryForList<SearchDictFeeInfo>("DictFee.SearchDictFeeInfo", _DictFee );
            return list;
        }

        /// <summary>
        /// RelId is a list of strings, unlike the long id lists used elsewhere; the statement's
        /// integer result is returned unchanged.
        /// </summary>
        public int CheckDictRelFee(IList<string> RelId, int SoftId, int ApplyHspId)
        {
			var _DictFee=new System.Collections.Hashtable();
			_DictFee.Add("RelId", RelId);
			_DictFee.Add("SoftId", SoftId);
			_DictFee.Add("ApplyHspId", ApplyHspId);
            return this.SqlMapper.QueryForObject<int>("DictFee.CheckDictRelFee", _DictFee);
        }
    }
}
