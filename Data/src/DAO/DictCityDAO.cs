/*
 * Maps DictCity rows to and from the database through iBATIS statements in the DictCity namespace.
 * Each method is a single call on the base class's SqlMapper, and no state is kept between calls.
 * The check and info methods wrap list filters in a Hashtable, while the other methods pass an id,
 * an id list or the entity directly.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DictCityDAO : BaseIBatisDao
    {
        public DictCityDAO() : base("SqlMap.config") { }

        public DictCity SearchSingleDictCity(long Id)
        {
            // The result is cast from object; a null from the mapper passes through the cast as
            // null.
            DictCity obj = (DictCity)SqlMapper.QueryForObject("DictCity.SearchSingleDictCity", Id);
            return obj;
        }

        public IList<PageKey> SearchDictCityByWhere(DictCity _DictCity)
        {
            // The DictCity argument is only a filter, and the rows come back in PageKey form.
            IList<PageKey> lstObj = SqlMapper.QueryForList<PageKey>("DictCity.SearchDictCityByWhere", _DictCity);
            return lstObj;
        }

        public IList<DictCity> SearchDictCityByContent(IList<long> Ids)
        {
            IList<DictCity> lstObj = SqlMapper.QueryForList<DictCity>("DictCity.SearchDictCityByContent", Ids );
            return lstObj;
        }

        public int UpdateDictCity(DictCity _DictCity)
        {
            // Returns the number of rows Update reports as changed.
            return SqlMapper.Update("DictCity.UpdateDictCity", _DictCity);
        }
        public void InsertDictCity(DictCity _DictCity)
        {
            SqlMapper.Insert("DictCity.InsertDictCity", _DictCity);
        }

        public int SearchDictCityCount(IList<long> Ids)
        {
            return this.SqlMapper.QueryForObject<int>("DictCity.SearchDictCityCount", Ids);
        }

        public IList<DictCity> SearchDictCityById(IList<long> Ids)
        {
            IList<DictCity> list = this.SqlMapper.QueryForList<DictCity>("DictCity.SearchDictCityById", Ids );
            return list;
        }

        /// <summary>
        /// Id is a list of int and ProvinceId a list of short, unlike the long ids the search
        /// methods take.
        /// </summary>
        public int CheckDictCityExists(IList<int> Id, IList<short> ProvinceId)
        {
			var _DictCity=new System.Collections.Hashtable();
			_DictCity.Add("Id", Id);
			_DictCity.Add("ProvinceId", ProvinceId);
            return this.SqlMapper.QueryForObject<int>("DictCity.CheckDictCityExists", _DictCity);
        }

        public IList<DictCity> GetDictCityInfo(IList<int> Id, IList<short> ProvinceId, string Name = "")
        {
			var _DictCity=new System.Collections.Hashtable();
			_DictCity.Add("Id", Id);
			_DictCity.Add("ProvinceId", ProvinceId);
			// Name is always added, as an empty string when the caller omits it, so the statement
			// never finds the key missing.
			_DictCity.Add("Name", Name);
            IList<DictCity> list = this.SqlMapper.QueryForList<DictCity>("DictCity.GetDictCityInfo", _DictCity );
            return list;
        }
    }
}
