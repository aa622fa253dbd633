/*
 * Reads and writes MicrobeMediGerm rows through named SqlMapper statements from the base class,
 * one mapper call per method except for a batch method that loops over two lists. The filter
 * methods gather single ids, list filters and an optional MainStatus into a Hashtable that the
 * statements read by key. The list overload of UpdateMicrobeMediGerm reuses the same update and
 * insert statements as the single-object methods, so changing either statement changes both paths.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// MicrobeMediGerm的数据访问接口类
    /// </summary>
    public class MicrobeMediGermDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MicrobeMediGermDAO() : base("SqlMap.config"){}

        #region 公用方法
        /// <summary>
        /// 根据ID列表取值
        /// </summary>
        public MicrobeMediGerm SearchSingleMicrobeMediGerm(long Id)
        {
            // The long id is the sole statement parameter, and the returned row is mapped into one
            // MicrobeMediGerm.
            MicrobeMediGerm varItem = SqlMapper.QueryForObject<MicrobeMediGerm>("MicrobeMediGerm.SearchSingleMicrobeMediGerm", Id);
            return varItem;
        }
        /// <summary>
        /// The entity's set properties become the filter, and each row comes back as a PageKey
        /// rather than a MicrobeMediGerm.
        /// </summary>
        public IList<PageKey> SearchMicrobeMediGermByWhere(MicrobeMediGerm _MicrobeMediGerm)
        {
            IList<PageKey> varItem = SqlMapper.QueryForList<PageKey>("MicrobeMediGerm.SearchMicrobeMediGermByWhere", _MicrobeMediGerm);
            return varItem;
        }
        /// <summary>
        /// The id list is passed unexpanded, so the mapped statement decides how to use it,
        /// including when it is empty.
        /// </summary>
        public IList<MicrobeMediGerm> SearchMicrobeMediGermByContent(IList<long> Ids)
        {
            IList<MicrobeMediGerm> varItem = SqlMapper.QueryForList<MicrobeMediGerm>("MicrobeMediGerm.SearchMicrobeMediGermByContent", Ids);
            return varItem;
        }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMicrobeMediGerm(MicrobeMediGerm _MicrobeMediGerm)
        {
            // Returns the mapper's affected-row count for this single object.
            return SqlMapper.Update("MicrobeMediGerm.UpdateMicrobeMediGerm", _MicrobeMediGerm);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertMicrobeMediGerm(MicrobeMediGerm _MicrobeMediGerm)
        {
            // Shares its statement with the batch overload below, and the mapper's return value is
            // not kept.
            SqlMapper.Insert("MicrobeMediGerm.InsertMicrobeMediGerm", _MicrobeMediGerm);
        }
               /// <summary>
        /// 按照列表查询记录数
        /// </summary>
        public int SearchMicrobeMediGermCount(IList<long> Ids)
        {
            // Uses the same id-list parameter as the list lookups, and the statement's scalar
            // result is read as an int.
            return SqlMapper.QueryForObject<int>("MicrobeMediGerm.SearchMicrobeMediGermCount", Ids);
        }

        public IList<MicrobeMediGerm> SearchMicrobeMediGermById(IList<long> Ids)
        {
            IList<MicrobeMediGerm> varItem = SqlMapper.QueryForList<MicrobeMediGerm>("MicrobeMediGerm.SearchMicrobeMediGermById", Ids);
            return varItem;
        }
        #endregion

        #region 业务员自写方法
            /// <summary>
            /// 检查检索条件是否存在
            /// </summary>
            public int CheckMicrobeMediGermExists(long Id, long TemplateId, IList<short> RangeType, IList<short> Status, long RangeId)
            {
                // Id, TemplateId and RangeId go in as single longs, while RangeType and Status go
                // in as whole lists, so the statement must handle the two kinds differently.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("TemplateId", TemplateId);
                _Map.Add("RangeType", RangeType);
                _Map.Add("Status", Status);
                _Map.Add("RangeId", RangeId);
            
                return SqlMapper.QueryForObject<int>("MicrobeMediGerm.CheckMicrobeMediGermExists", _Map);
            }

            /// <summary>
            /// 按检索条件获取信息
            /// </summary>
            public IList<MicrobeMediGerm> GetMicrobeMediGermInfo(long Id, long TemplateId, IList<short> RangeType, IList<short> Status, long RangeId, short MainStatus = -1)
            {
                // Uses the same keys as CheckMicrobeMediGermExists plus MainStatus.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("TemplateId", TemplateId);
                _Map.Add("RangeType", RangeType);
                _Map.Add("Status", Status);
                _Map.Add("RangeId", RangeId);
                // MainStatus is always added, so a caller that leaves it out still sends -1 and
                // the statement sees this key on every call.
                _Map.Add("MainStatus", MainStatus);
            
                return SqlMapper.QueryForList<MicrobeMediGerm>("MicrobeMediGerm.GetMicrobeMediGermInfo", _Map);
            }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMicrobeMediGerm(IList<MicrobeMediGerm> Insert, IList<MicrobeMediGerm> Update)
        {
            // Every update runs before any insert. If a call throws, the rest are skipped, and
            // nothing here undoes the calls already made. A null Update list throws before
            // anything is written, but a null Insert list throws only after all the updates have
            // run.
            foreach (MicrobeMediGerm _data in Update)
            {    SqlMapper.Update("MicrobeMediGerm.UpdateMicrobeMediGerm", _data);}
            foreach (MicrobeMediGerm _data in Insert)
            {    SqlMapper.Insert("MicrobeMediGerm.InsertMicrobeMediGerm", _data);}
            // Returns 1 whatever happened, even for two empty lists, because the per-row counts
            // from Update are discarded.
            return 1;
        }
        #endregion
    }
}
