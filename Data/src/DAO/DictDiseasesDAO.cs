/*
 * Handles DictDiseases persistence with one iBATIS statement per method in the DictDiseases
 * namespace. Each method returns the mapper's result unchanged. The existence check takes five
 * filters, while the info query takes only three of them. Both build their Hashtable from their
 * parameters alone, and the class holds no state of its own.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DictDiseasesDAO : BaseIBatisDao
    {
        public DictDiseasesDAO() : base("SqlMap.config") { }

        public DictDiseases SearchSingleDictDiseases(long Id)
        {
            // Casts the object result to DictDiseases; a null result stays null.
            DictDiseases obj = (DictDiseases)SqlMapper.QueryForObject("DictDiseases.SearchSingleDictDiseases", Id);
            return obj;
        }

        public IList<PageKey> SearchDictDiseasesByWhere(DictDiseases _DictDiseases)
        {
            // Returns PageKey rows selected by the fields of the given entity.
            IList<PageKey> lstObj = SqlMapper.QueryForList<PageKey>("DictDiseases.SearchDictDiseasesByWhere", _DictDiseases);
            return lstObj;
        }

        public IList<DictDiseases> SearchDictDiseasesByContent(IList<long> Ids)
        {
            IList<DictDiseases> lstObj = SqlMapper.QueryForList<DictDiseases>("DictDiseases.SearchDictDiseasesByContent", Ids );
            return lstObj;
        }

        public int UpdateDictDiseases(DictDiseases _DictDiseases)
        {
            // Gives back the affected-row count from Update.
            return SqlMapper.Update("DictDiseases.UpdateDictDiseases", _DictDiseases);
        }
        public void InsertDictDiseases(DictDiseases _DictDiseases)
        {
            SqlMapper.Insert("DictDiseases.InsertDictDiseases", _DictDiseases);
        }

        public int SearchDictDiseasesCount(IList<long> Ids)
        {
            return this.SqlMapper.QueryForObject<int>("DictDiseases.SearchDictDiseasesCount", Ids);
        }

        public IList<DictDiseases> SearchDictDiseasesById(IList<long> Ids)
        {
            IList<DictDiseases> list = this.SqlMapper.QueryForList<DictDiseases>("DictDiseases.SearchDictDiseasesById", Ids );
            return list;
        }

        /// <summary>
        /// Name has no default and NotId defaults to null; every key is added, null or not, so the
        /// statement always sees all five.
        /// </summary>
        public int CheckDictDiseasesExists(IList<int> Id, IList<short> Status, IList<short> DepType, string Name, IList<int> NotId = null)
        {
			var _DictDiseases=new System.Collections.Hashtable();
			_DictDiseases.Add("Id", Id);
			_DictDiseases.Add("Status", Status);
			_DictDiseases.Add("DepType", DepType);
			_DictDiseases.Add("Name", Name);
			_DictDiseases.Add("NotId", NotId);
            return this.SqlMapper.QueryForObject<int>("DictDiseases.CheckDictDiseasesExists", _DictDiseases);
        }

        /// <summary>
        /// Only Id, Status and DepType are sent, so Name and NotId cannot narrow this list the way
        /// they narrow the count above.
        /// </summary>
        public IList<DictDiseases> GetDictDiseasesInfo(IList<int> Id, IList<short> Status, IList<short> DepType)
        {
			var _DictDiseases=new System.Collections.Hashtable();
			_DictDiseases.Add("Id", Id);
			_DictDiseases.Add("Status", Status);
			_DictDiseases.Add("DepType", DepType);
            IList<DictDiseases> list = this.SqlMapper.QueryForList<DictDiseases>("DictDiseases.GetDictDiseasesInfo", _DictDiseases );
            return list;
        }
    }
}
