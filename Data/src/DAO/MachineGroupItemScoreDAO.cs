/*
 * Reads and writes MachineGroupItemScore data through statements in the MachineGroupItemScore
 * namespace of the SqlMap.config map. The basic methods pass an id, an id list or the entity
 * straight through as the parameter. The last two methods wrap a group id and item filter in a
 * Hashtable. One of them returns a single int for one group and one item, and the other returns
 * rows for one group and a list of items.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class MachineGroupItemScoreDAO : BaseIBatisDao
    {
        public MachineGroupItemScoreDAO() : base("SqlMap.config")
        {
        }


        /// <summary>
        /// 查
        /// </summary>
        public MachineGroupItemScore SearchSingleMachineGroupItemScore(long Id)
        {
            // The id is the whole parameter, so the statement reads it as a single scalar value.
            var query = SqlMapper.QueryForObject<MachineGroupItemScore>("MachineGroupItemScore.SearchSingleMachineGroupItemScore", Id);
            return query;
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<PageKey> SearchMachineGroupItemScoreByWhere(MachineGroupItemScore _MachineGroupItemScore)
        {
            // The entity is the filter object, and the result is PageKey rows rather than score
            // entities.
            var query = SqlMapper.QueryForList<PageKey>("MachineGroupItemScore.SearchMachineGroupItemScoreByWhere", _MachineGroupItemScore);
            return query;
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<MachineGroupItemScore> SearchMachineGroupItemScoreByContent(IList<long> Ids)
        {
            // The id list is the parameter, and what an empty list selects is up to the mapped
            // SQL.
            var query = SqlMapper.QueryForList<MachineGroupItemScore>("MachineGroupItemScore.SearchMachineGroupItemScoreByContent", Ids);
            return query;
        }


        /// <summary>
        /// 改
        /// </summary>
        public int UpdateMachineGroupItemScore(MachineGroupItemScore _MachineGroupItemScore)
        {

            // Update's affected-row count is returned; 0 means nothing matched.
            var update = SqlMapper.Update("MachineGroupItemScore.UpdateMachineGroupItemScore", _MachineGroupItemScore);
            return update;
        }


        /// <summary>
        /// 增
        /// </summary>
        public void InsertMachineGroupItemScore(MachineGroupItemScore _MachineGroupItemScore)
        {
            // Insert's return value is discarded.
            SqlMapper.Insert("MachineGroupItemScore.InsertMachineGroupItemScore", _MachineGroupItemScore);

        }


        /// <summary>
        /// 查数量
        /// </summary>
        public int SearchMachineGroupItemScoreCount(IList<long> Ids)
        {
            // Takes the same id-list parameter as the ById and ByContent queries and reads one
            // int.
            var Count = SqlMapper.QueryForObject<int>("MachineGroupItemScore.SearchMachineGroupItemScoreCount", Ids);
            return Count;
        }

        /// <summary>
        /// 查
        /// </summary>
        public IList<MachineGroupItemScore> SearchMachineGroupItemScoreById(IList<long> Ids)
        {
            var query = SqlMapper.QueryForList<MachineGroupItemScore>("MachineGroupItemScore.SearchMachineGroupItemScoreById", Ids);
            return query;
        }

        /// <summary>
        /// Packs GroupId and ItemId, both scalars, into a Hashtable and reads one int from the
        /// statement; here ItemId is a single value, unlike in GetMachineGroupItemScoreInfo.
        /// </summary>
        public int CheckMachineGroupItemScoreExists(long GroupId, long ItemId)
        {
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("GroupId", GroupId);
            _dat.Add("ItemId", ItemId);
            var Query = SqlMapper.QueryForObject<int>("MachineGroupItemScore.CheckMachineGroupItemScoreExists", _dat);
            return Query;
        }

        /// <summary>
        /// Uses the same GroupId key as the exists check, but ItemId is an int list, so one call
        /// covers several items of the group and returns their rows.
        /// </summary>
        public IList<MachineGroupItemScore> GetMachineGroupItemScoreInfo(long GroupId, IList<int> ItemId)
        {
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("GroupId", GroupId);
            _dat.Add("ItemId", ItemId);
            var Query = SqlMapper.QueryForList<MachineGroupItemScore>("MachineGroupItemScore.GetMachineGroupItemScoreInfo", _dat);
            return Query;
        }


    }
}
