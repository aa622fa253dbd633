/*
 * Reads and writes ScoreRemark records through named iBATIS mapped statements in the ScoreRemark
 * namespace. Each method passes its arguments to one statement and returns the mapper's result
 * unchanged. The class keeps no state of its own; the SqlMapper it calls comes from BaseIBatisDao,
 * built from SqlMap.config. Filtering by example returns PageKey rows, not ScoreRemark objects,
 * while full records are loaded from lists of ids. There is no delete method here, only lookups, a
 * count, insert and update.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class ScoreRemarkDAO : BaseIBatisDao
    {
        /// <summary>
        /// The config file name goes to the base class, which provides the SqlMapper that every
        /// method here calls.
        /// </summary>
        public ScoreRemarkDAO() : base("SqlMap.config")
        {

        }

        public ScoreRemark SearchSingleScoreRemark(long Id)
        {
            // Id is the bare parameter object, so the statement reads it as a single value rather
            // than from a map.
            ScoreRemark _o_ScoreRemark = SqlMapper.QueryForObject<ScoreRemark>("ScoreRemark.SearchSingleScoreRemark", Id);
            return _o_ScoreRemark;
        }

        public IList<PageKey> SearchScoreRemarkByWhere(ScoreRemark _ScoreRemark)
        {
            // The ScoreRemark passed in is the filter object for the statement, and each result
            // row is mapped to PageKey rather than to ScoreRemark.
            IList<PageKey> _ScoreRemarks = SqlMapper.QueryForList<PageKey>("ScoreRemark.SearchScoreRemarkByWhere", _ScoreRemark);
            return _ScoreRemarks;
        }

        public IList<ScoreRemark> SearchScoreRemarkByContent(IList<long> Ids)
        {
            IList<ScoreRemark> _ScoreRemarks = SqlMapper.QueryForList<ScoreRemark>("ScoreRemark.SearchScoreRemarkByContent", Ids);
            return _ScoreRemarks;
        }
        public int UpdateScoreRemark(ScoreRemark _ScoreRemark)
        {
            // The int is the mapper's affected-row count, so 0 means no row matched what the
            // statement keys on.
            return SqlMapper.Update("ScoreRemark.UpdateScoreRemark", _ScoreRemark);
        }

        public void InsertScoreRemark(ScoreRemark _ScoreRemark)
        {
            // The value SqlMapper.Insert returns is dropped, so callers get nothing back from an
            // insert.
            SqlMapper.Insert("ScoreRemark.InsertScoreRemark", _ScoreRemark);

        }

        public int SearchScoreRemarkCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ScoreRemark.SearchScoreRemarkCount", Ids);
        }


        public IList<ScoreRemark> SearchScoreRemarkById(IList<long> Ids)
        {
            IList<ScoreRemark> _ScoreRemarks = SqlMapper.QueryForList<ScoreRemark>("ScoreRemark.SearchScoreRemarkById", Ids);
            return _ScoreRemarks;
        }


        public int CheckScoreRemarkExists(long Id, long GroupId, IList<short> Status)
        {
            // Id, GroupId and Status are stored under these exact keys because the mapped
            // statement reads its parameters by name, so renaming a key here without changing the
            // statement breaks the query. The Status list is passed unchanged, which leaves null
            // or empty lists to the statement.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("GroupId", GroupId);
            hashTable.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("ScoreRemark.CheckScoreRemarkExists", hashTable);
        }
        /// <summary>
        /// Builds the same three-key map as CheckScoreRemarkExists but returns the matching rows
        /// instead of a count, so a new filter key has to be added to both methods.
        /// </summary>
        public IList<ScoreRemark> GetScoreRemarkInfo(long Id, long GroupId, IList<short> Status)
        {
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("GroupId", GroupId);
            hashTable.Add("Status", Status);
            IList<ScoreRemark> _ScoreRemarks = SqlMapper.QueryForList<ScoreRemark>("ScoreRemark.GetScoreRemarkInfo", hashTable);
            return _ScoreRemarks;
        }


    }
}
