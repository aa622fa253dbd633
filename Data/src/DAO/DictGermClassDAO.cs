/*
 * Persists DictGermClass rows with one iBATIS statement per method in the DictGermClass namespace.
 * The check and info queries share the same three list filters, Id, Status and GermSubject, held
 * in a Hashtable under matching keys. Those filters differ only in whether the statement returns a
 * count or the rows. The class keeps no state, so its methods can be called in any order.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DictGermClassDAO : BaseIBatisDao
    {
        public DictGermClassDAO() : base("SqlMap.config") { }

        public DictGermClass SearchSingleDictGermClass(long Id)
        {
            // The object result is cast to DictGermClass; a null result stays null.
            DictGermClass obj = (DictGermClass)SqlMapper.QueryForObject("DictGermClass.SearchSingleDictGermClass", Id);
            return obj;
        }

        public IList<PageKey> SearchDictGermClassByWhere(DictGermClass _DictGermClass)
        {
            // The entity is only the filter here, and the results are PageKey rows.
            IList<PageKey> lstObj = SqlMapper.QueryForList<PageKey>("DictGermClass.SearchDictGermClassByWhere", _DictGermClass);
            return lstObj;
        }

        public IList<DictGermClass> SearchDictGermClassByContent(IList<long> Ids)
        {
            IList<DictGermClass> lstObj = SqlMapper.QueryForList<DictGermClass>("DictGermClass.SearchDictGermClassByContent", Ids );
            return lstObj;
        }

        public int UpdateDictGermClass(DictGermClass _DictGermClass)
        {
            // Reports how many rows Update changed.
            return SqlMapper.Update("DictGermClass.UpdateDictGermClass", _DictGermClass);
        }
        public void InsertDictGermClass(DictGermClass _DictGermClass)
        {
            SqlMapper.Insert("DictGermClass.InsertDictGermClass", _DictGermClass);
        }

        public int SearchDictGermClassCount(IList<long> Ids)
        {
            return this.SqlMapper.QueryForObject<int>("DictGermClass.SearchDictGermClassCount", Ids);
        }

        public IList<DictGermClass> SearchDictGermClassById(IList<long> Ids)
        {
            IList<DictGermClass> list = this.SqlMapper.QueryForList<DictGermClass>("DictGermClass.SearchDictGermClassById", Ids );
            return list;
        }

        /// <summary>
        /// Id here is a list of short, narrower than the long ids of the search methods, so larger
        /// values cannot be passed.
        /// </summary>
        public int CheckDictGermClassExists(IList<short> Id, IList<short> Status, IList<short> GermSubject)
        {
			var _DictGermClass=new System.Collections.Hashtable();
			_DictGermClass.Add("Id", Id);
			_DictGermClass.Add("Status", Status);
			_DictGermClass.Add("GermSubject", GermSubject);
            return this.SqlMapper.QueryForObject<int>("DictGermClass.CheckDictGermClassExists", _DictGermClass);
        }

        /// <summary>
        /// Builds the same three-key map as the check, so both statements see the same filter
        /// names.
        /// </summary>
        public IList<DictGermClass> GetDictGermClassInfo(IList<short> Id, IList<short> Status, IList<short> GermSubject)
        {
			var _DictGermClass=new System.Collections.Hashtable();
			_DictGermClass.Add("Id", Id);
			_DictGermClass.Add("Status", Status);
			_DictGermClass.Add("GermSubject", GermSubject);
            IList<DictGermClass> list = this.SqlMapper.QueryForList<DictGermClass>("DictGermClass.GetDictGermClassInfo", _DictGermClass );
            return list;
        }
    }
}
