/*
 * Reads and writes MachineGroupScore data through statements in the MachineGroupScore namespace of
 * the SqlMap.config map. The basic methods pass an id, an id list or the entity straight through
 * as the parameter. The last two methods put a group id and a list of Total values into a
 * Hashtable. One of them reads a single int from its statement, and the other returns the matching
 * rows.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class MachineGroupScoreDAO : BaseIBatisDao
    {
        public MachineGroupScoreDAO() : base("SqlMap.config")
        {
        }


        /// <summary>
        /// 查
        /// </summary>
        public MachineGroupScore SearchSingleMachineGroupScore(long Id)
        {
            // The id is the whole parameter, so the statement reads it as a single scalar value.
            var query = SqlMapper.QueryForObject<MachineGroupScore>("MachineGroupScore.SearchSingleMachineGroupScore", Id);
            return query;
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<PageKey> SearchMachineGroupScoreByWhere(MachineGroupScore _MachineGroupScore)
        {
            // The entity is the filter object, and only PageKey rows come back, not score
            // entities.
            var query = SqlMapper.QueryForList<PageKey>("MachineGroupScore.SearchMachineGroupScoreByWhere", _MachineGroupScore);
            return query;
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<MachineGroupScore> SearchMachineGroupScoreByContent(IList<long> Ids)
        {
            // The id list itself is the parameter; the mapped SQL decides what an empty list
            // returns.
            var query = SqlMapper.QueryForList<MachineGroupScore>("MachineGroupScore.SearchMachineGroupScoreByContent", Ids);
            return query;
        }


        /// <summary>
        /// 改
        /// </summary>
        public int UpdateMachineGroupScore(MachineGroupScore _MachineGroupScore)
        {

            // Returns Update's affected-row count as is.
            var update = SqlMapper.Update("MachineGroupScore.UpdateMachineGroupScore", _MachineGroupScore);
            return update;
        }


        /// <summary>
        /// 增
        /// </summary>
        public void InsertMachineGroupScore(MachineGroupScore _MachineGroupScore)
        {
            // Insert's return value is dropped, so callers get no generated key.
            SqlMapper.Insert("MachineGroupScore.InsertMachineGroupScore", _MachineGroupScore);

        }


        /// <summary>
        /// 查数量
        /// </summary>
        public int SearchMachineGroupScoreCount(IList<long> Ids)
        {
            // Uses the same id-list parameter as the ById and ByContent queries, and the single
            // result is read as an int.
            var Count = SqlMapper.QueryForObject<int>("MachineGroupScore.SearchMachineGroupScoreCount", Ids);
            return Count;
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<MachineGroupScore> SearchMachineGroupScoreById(IList<long> Ids)
        {
            var query = SqlMapper.QueryForList<MachineGroupScore>("MachineGroupScore.SearchMachineGroupScoreById", Ids);
            return query;
        }

        /// <summary>
        /// Puts GroupId and the Total int list into a Hashtable under names the mapped SQL binds,
        /// and returns the statement's single int unchanged.
        /// </summary>
        public int CheckMachineGroupScoreExists(long GroupId, IList<int> Total)
        {
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("GroupId", GroupId);
            _dat.Add("Total", Total);
            var Query = SqlMapper.QueryForObject<int>("MachineGroupScore.CheckMachineGroupScoreExists", _dat);
            return Query;
        }

        /// <summary>
        /// Builds the same two keys as CheckMachineGroupScoreExists, so the same filter values give
        /// the matching rows instead of a number.
        /// </summary>
        public IList<MachineGroupScore> GetMachineGroupScoreInfo(long GroupId, IList<int> Total)
        {
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("GroupId", GroupId);
            _dat.Add("Total", Total);
            var Query = SqlMapper.QueryForList<MachineGroupScore>("MachineGroupScore.GetMachineGroupScoreInfo", _dat);
            return Query;
        }


    }
}
