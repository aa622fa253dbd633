/*
 * Reads and writes DictAnimalMedi rows through iBATIS mapped statements in the DictAnimalMedi
 * namespace. Each method forwards its arguments to one statement and returns the mapper's result
 * unchanged. Scalars and id lists go in directly, while the two filter methods first pack their
 * arguments into a Hashtable that the statement reads by key. The class has no fields of its own,
 * so its methods can be called in any order.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DictAnimalMediDAO : BaseIBatisDao
    {
        /// <summary>
        /// The config file name goes to the base class, which supplies the SqlMapper that every
        /// method below uses.
        /// </summary>
        public DictAnimalMediDAO() : base("SqlMap.config") { }

        public DictAnimalMedi SearchSingleDictAnimalMedi(long Id)
        {
            // The non-generic QueryForObject returns object, so a cast is needed; if the mapper
            // yields null, the cast leaves it null.
            DictAnimalMedi obj = (DictAnimalMedi)SqlMapper.QueryForObject("DictAnimalMedi.SearchSingleDictAnimalMedi", Id);
            return obj;
        }

        /// <summary>
        /// Rows are mapped into PageKey rather than the entity type, and the entity itself serves
        /// only as the filter object.
        /// </summary>
        public IList<PageKey> SearchDictAnimalMediByWhere(DictAnimalMedi _DictAnimalMedi)
        {
            IList<PageKey> lstObj = SqlMapper.QueryForList<PageKey>("DictAnimalMedi.SearchDictAnimalMediByWhere", _DictAnimalMedi);
            return lstObj;
        }

        public IList<DictAnimalMedi> SearchDictAnimalMediByContent(IList<long> Ids)
        {
            IList<DictAnimalMedi> lstObj = SqlMapper.QueryForList<DictAnimalMedi>("DictAnimalMedi.SearchDictAnimalMediByContent", Ids );
            return lstObj;
        }

        public int UpdateDictAnimalMedi(DictAnimalMedi _DictAnimalMedi)
        {
            // Returns the count that Update reports for affected rows, so 0 means no row matched.
            return SqlMapper.Update("DictAnimalMedi.UpdateDictAnimalMedi", _DictAnimalMedi);
        }
        public void InsertDictAnimalMedi(DictAnimalMedi _DictAnimalMedi)
        {
            // Whatever Insert returns is dropped here, so this method reports nothing back to the
            // caller.
            SqlMapper.Insert("DictAnimalMedi.InsertDictAnimalMedi", _DictAnimalMedi);
        }

        public int SearchDictAnimalMediCount(IList<long> Ids)
        {
            return this.SqlMapper.QueryForObject<int>("DictAnimalMedi.SearchDictAnimalMediCount", Ids);
        }

        public IList<DictAnimalMedi> SearchDictAnimalMediById(IList<long> Ids)
        {
            IList<DictAnimalMedi> list = this.SqlMapper.QueryForList<DictAnimalMedi>("DictAnimalMedi.SearchDictAnimalMediById", Ids );
            return list;
        }

        public int CheckDictAnimalMediExists(IList<int> Id, IList<short> Status)
        {
			// The keys must match the names the mapped statement reads, and the lists are stored
			// as given, null included, because Hashtable accepts null values.
			var _DictAnimalMedi=new System.Collections.Hashtable();
			_DictAnimalMedi.Add("Id", Id);
			_DictAnimalMedi.Add("Status", Status);
            return this.SqlMapper.QueryForObject<int>("DictAnimalMedi.CheckDictAnimalMediExists", _DictAnimalMedi);
        }

        public IList<DictAnimalMedi> GetDictAnimalMediInfo(IList<int> Id, IList<short> Status, string Name = "", int NotId = -1)
        {
			var _DictAnimalMedi=new System.Collections.Hashtable();
			_DictAnimalMedi.Add("Id", Id);
			_DictAnimalMedi.Add("Status", Status);
			_DictAnimalMedi.Add("Name", Name);
			// All four keys are always present, so with the defaults the statement sees Name as an
			// empty string and NotId as -1 rather than missing entries.
			_DictAnimalMedi.Add("NotId", NotId);
            IList<DictAnimalMedi> list = this.SqlMapper.QueryForList<DictAnimalMedi>("DictAnimalMedi.GetDictAnimalMediInfo", _DictAnimalMedi );
            return list;
        }
    }
}
