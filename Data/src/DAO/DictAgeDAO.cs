/*
 * Exposes the DictAge statements in SqlMap.config as direct pass-through calls to the mapper, with
 * no filtering or state of its own. The dictionary listing returns BasDictAgeStr rows rather than
 * DictAge entities, while the other reads and writes use DictAge.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class DictAgeDAO : BaseIBatisDao
    {
        public DictAgeDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 年龄字典
        /// </summary>
        /// <returns>按id排序倒叙</returns>
        public IList<BasDictAgeStr> SearchDictAge()
        {
            // Passes null as the parameter object, so the statement runs with no inputs and
            // returns the dictionary as it selects it.
            IList<BasDictAgeStr> ilist = SqlMapper.QueryForList<BasDictAgeStr>("DictAge.SearchDictAge", null);
            return ilist;
        }

        public IList<PageKey> SearchDictAgeByWhere(DictAge _DictAge)
        {
            IList<PageKey> ilist = SqlMapper.QueryForList<PageKey>("DictAge.SearchDictAgeByWhere", _DictAge);
            return ilist;
        }

        public IList<DictAge> SearchDictAgeByContent(IList<long> Ids)
        {
            IList<DictAge> ilist = SqlMapper.QueryForList<DictAge>("DictAge.SearchDictAgeByContent", Ids);
            return ilist;
        }

        public int UpdateDictAge(DictAge _DictAge)
        {
            // Returns the mapper's affected-row count; 0 means nothing was updated.
            return SqlMapper.Update("DictAge.UpdateDictAge", _DictAge);
        }

        public void InsertDictAge(DictAge _DictAge)
        {
            SqlMapper.Insert("DictAge.InsertDictAge", _DictAge);
        }
        /// <summary>
        /// 查询单个词典年龄信息
        /// </summary>
        /// <param name="Id">词典年龄主键</param>
        /// <returns>词典年龄信息</returns>
        public DictAge SearchSingleDictAge(long Id)
        {
            DictAge relValue = SqlMapper.QueryForObject<DictAge>("DictAge.SearchSingleDictAge", Id);
            return relValue;
        }
    }
}
