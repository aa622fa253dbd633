/*
 * Wraps the DictAnimalBreed statements of SqlMap.config, handing ids, id lists, entities or a
 * small Hashtable to the mapper and returning its results unchanged. Breeds are filtered by Status
 * and PetType lists. The info lookup also takes a Name that the existence check does not, so the
 * two can answer different filter sets.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class DictAnimalBreedDAO : BaseIBatisDao
    {
        public DictAnimalBreedDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询单个动物品种信息
        /// </summary>
        /// <param name="Id">动物品种主键</param>
        /// <returns>动物品种信息</returns>
        public DictAnimalBreed SearchSingleDictAnimalBreed(long Id)
        {
            // The bare Id is the parameter object, so no map is built for this lookup.
            DictAnimalBreed relValue = SqlMapper.QueryForObject<DictAnimalBreed>("DictAnimalBreed.SearchSingleDictAnimalBreed", Id);
            return relValue;
        }

        public IList<PageKey> SearchDictAnimalBreedByWhere(DictAnimalBreed _DictAnimalBreed)
        {
            IList<PageKey> ilist = SqlMapper.QueryForList<PageKey>("DictAnimalBreed.SearchDictAnimalBreedByWhere", _DictAnimalBreed);
            return ilist;
        }

        public IList<DictAnimalBreed> SearchDictAnimalBreedByContent(IList<long> Ids)
        {
            IList<DictAnimalBreed> ilist = SqlMapper.QueryForList<DictAnimalBreed>("DictAnimalBreed.SearchDictAnimalBreedByContent", Ids);
            return ilist;
        }

        public int UpdateDictAnimalBreed(DictAnimalBreed _DictAnimalBreed)
        {
            return SqlMapper.Update("DictAnimalBreed.UpdateDictAnimalBreed", _DictAnimalBreed);
        }

        public void InsertDictAnimalBreed(DictAnimalBreed _DictAnimalBreed)
        {
            SqlMapper.Insert("DictAnimalBreed.InsertDictAnimalBreed", _DictAnimalBreed);
        }

        /// <summary>
        /// Returns the count the statement computes for the given id list, in the same shape as the
        /// other DAOs' count methods.
        /// </summary>
        public int SearchDictAnimalBreedCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("DictAnimalBreed.SearchDictAnimalBreedCount", Ids);
        }

        public IList<DictAnimalBreed> SearchDictAnimalBreedById(IList<long> Ids)
        {
            IList<DictAnimalBreed> ilist = SqlMapper.QueryForList<DictAnimalBreed>("DictAnimalBreed.SearchDictAnimalBreedById", Ids);
            return ilist;
        }
        /// <summary>
        /// Builds only three keys, Id and the Status and PetType lists; a Name filter is not part
        /// of this check.
        /// </summary>
        public int CheckDictAnimalBreedExists(long Id,IList<short> Status,IList<short> PetType)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("PetType", PetType);
            return SqlMapper.QueryForObject<int>("DictAnimalBreed.CheckDictAnimalBreedExists", ht);
        }

        /// <summary>
        /// Name is passed as given, null included; whether it matches exactly or partially is
        /// decided by the statement.
        /// </summary>
        public IList<DictAnimalBreed> GetDictAnimalBreedInfo(long Id, IList<short> Status, IList<short> PetType, string Name)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("PetType", PetType);
            ht.Add("Name", Name);
            
            return SqlMapper.QueryForList<DictAnimalBreed>("DictAnimalBreed.GetDictAnimalBreedInfo", ht);
        }
    }
}
