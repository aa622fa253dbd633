/*
 * Stores and queries DictFeeCity rows, where each method issues one iBATIS statement in the
 * DictFeeCity namespace. Scalar and list filters are packed into a Hashtable for the check and
 * info queries. The info query adds ProvinceId and an optional ListDictFeeId to the filters the
 * check uses, and maps rows into GetDictFeeCityInfo. The class has no fields, so calls need no
 * particular order.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DictFeeCityDAO : BaseIBatisDao
    {
        public DictFeeCityDAO() : base("SqlMap.config") { }

        public DictFeeCity SearchSingleDictFeeCity(long Id)
        {
            // The object result is cast to DictFeeCity; a null result is returned as null.
            DictFeeCity obj = (DictFeeCity)SqlMapper.QueryForObject("DictFeeCity.SearchSingleDictFeeCity", Id);
            return obj;
        }

        public IList<PageKey> SearchDictFeeCityByWhere(DictFeeCity _DictFeeCity)
        {
            // Filters by the entity's fields and returns PageKey rows.
            IList<PageKey> lstObj = SqlMapper.QueryForList<PageKey>("DictFeeCity.SearchDictFeeCityByWhere", _DictFeeCity);
            return lstObj;
        }

        public IList<DictFeeCity> SearchDictFeeCityByContent(IList<long> Ids)
        {
            IList<DictFeeCity> lstObj = SqlMapper.QueryForList<DictFeeCity>("DictFeeCity.SearchDictFeeCityByContent", Ids );
            return lstObj;
        }

        public int UpdateDictFeeCity(DictFeeCity _DictFeeCity)
        {
            return SqlMapper.Update("DictFeeCity.UpdateDictFeeCity", _DictFeeCity);
        }
        public void InsertDictFeeCity(DictFeeCity _DictFeeCity)
        {
            SqlMapper.Insert("DictFeeCity.InsertDictFeeCity", _DictFeeCity);
        }

        public int SearchDictFeeCityCount(IList<long> Ids)
        {
            return this.SqlMapper.QueryForObject<int>("DictFeeCity.SearchDictFeeCityCount", Ids);
        }

        public IList<DictFeeCity> SearchDictFeeCityById(IList<long> Ids)
        {
            IList<DictFeeCity> list = this.SqlMapper.QueryForList<DictFeeCity>("DictFeeCity.SearchDictFeeCityById", Ids );
            return list;
        }

        /// <summary>
        /// Id and DictFeeId are single long values while CityId is a list, all stored under the
        /// keys the statement reads.
        /// </summary>
        public int CheckDictFeeCityExists(long Id, IList<int> CityId, long DictFeeId)
        {
			var _DictFeeCity=new System.Collections.Hashtable();
			_DictFeeCity.Add("Id", Id);
			_DictFeeCity.Add("CityId", CityId);
			_DictFeeCity.Add("DictFeeId", DictFeeId);
            return this.SqlMapper.QueryForObject<int>("DictFeeCity.CheckDictFeeCityExists", _DictFeeCity);
        }

        /// <summary>
        /// When ListDictFeeId is omitted, it is stored in the map as null rather than left out.
        /// </summary>
        public IList<GetDictFeeCityInfo> GetDictFeeCityInfo(long Id, IList<int> CityId, long DictFeeId, short ProvinceId, IList<long> ListDictFeeId = null)
        {
			var _DictFeeCity=new System.Collections.Hashtable();
			_DictFeeCity.Add("Id", Id);
			_DictFeeCity.Add("CityId", CityId);
			_DictFeeCity.Add("DictFeeId", DictFeeId);
			// ProvinceId is a short with no default, so every caller must supply one.
			_DictFeeCity.Add("ProvinceId", ProvinceId);
			_DictFeeCity.Add("ListDictFeeId", ListDictFeeId);
            IList<GetDictFeeCityInfo> list = this.SqlMapper.QueryForList<GetDictFeeCityInfo>("DictFeeCity.GetDictFeeCityInfo", _DictFeeCity );
            return list;
        }
    }
}
