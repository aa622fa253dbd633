/*
 * Handles MicrobePurposeMedium rows through named statements on the base class's SqlMapper, each
 * method being one mapper call whose result is returned as-is. The filter methods combine Id,
 * MediumId, PurposeId and a Status list in a Hashtable keyed by parameter name. A batch overload
 * of UpdateMicrobePurposeMedium loops over an update list and then an insert list, using the same
 * two statements as the single-object methods. Its result does not reflect how many rows changed.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// MicrobePurposeMedium的数据访问接口类
    /// </summary>
    public class MicrobePurposeMediumDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MicrobePurposeMediumDAO() : base("SqlMap.config"){}

        #region 公用方法
        /// <summary>
        /// 根据ID列表取值
        /// </summary>
        public MicrobePurposeMedium SearchSingleMicrobePurposeMedium(long Id)
        {
            // The lone long parameter selects the row, and the mapper turns it into one
            // MicrobePurposeMedium.
            MicrobePurposeMedium varItem = SqlMapper.QueryForObject<MicrobePurposeMedium>("MicrobePurposeMedium.SearchSingleMicrobePurposeMedium", Id);
            return varItem;
        }
        /// <summary>
        /// The entity serves as the filter, and each result row is mapped to a PageKey.
        /// </summary>
        public IList<PageKey> SearchMicrobePurposeMediumByWhere(MicrobePurposeMedium _MicrobePurposeMedium)
        {
            IList<PageKey> varItem = SqlMapper.QueryForList<PageKey>("MicrobePurposeMedium.SearchMicrobePurposeMediumByWhere", _MicrobePurposeMedium);
            return varItem;
        }
        /// <summary>
        /// The list goes to the statement as a single parameter object, so an empty list is not
        /// rejected here.
        /// </summary>
        public IList<MicrobePurposeMedium> SearchMicrobePurposeMediumByContent(IList<long> Ids)
        {
            IList<MicrobePurposeMedium> varItem = SqlMapper.QueryForList<MicrobePurposeMedium>("MicrobePurposeMedium.SearchMicrobePurposeMediumByContent", Ids);
            return varItem;
        }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMicrobePurposeMedium(MicrobePurposeMedium _MicrobePurposeMedium)
        {
            // The mapper's affected-row count is passed back, and 0 means nothing matched.
            return SqlMapper.Update("MicrobePurposeMedium.UpdateMicrobePurposeMedium", _MicrobePurposeMedium);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertMicrobePurposeMedium(MicrobePurposeMedium _MicrobePurposeMedium)
        {
            // The batch overload below also calls this statement, and the Insert result is not
            // returned.
            SqlMapper.Insert("MicrobePurposeMedium.InsertMicrobePurposeMedium", _MicrobePurposeMedium);
        }
               /// <summary>
        /// 按照列表查询记录数
        /// </summary>
        public int SearchMicrobePurposeMediumCount(IList<long> Ids)
        {
            // Takes the same id-list parameter as the list lookups and reads the statement's
            // scalar result as an int.
            return SqlMapper.QueryForObject<int>("MicrobePurposeMedium.SearchMicrobePurposeMediumCount", Ids);
        }

        public IList<MicrobePurposeMedium> SearchMicrobePurposeMediumById(IList<long> Ids)
        {
            IList<MicrobePurposeMedium> varItem = SqlMapper.QueryForList<MicrobePurposeMedium>("MicrobePurposeMedium.SearchMicrobePurposeMediumById", Ids);
            return varItem;
        }
        #endregion

        #region 业务员自写方法
            /// <summary>
            /// 检查检索条件是否存在
            /// </summary>
            public int CheckMicrobePurposeMediumExists(long Id, long MediumId, IList<short> Status, long PurposeId)
            {
                // Three single longs and one list go into the map. Status is the only list, so it
                // is the only key the statement can expand into a set.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("MediumId", MediumId);
                _Map.Add("Status", Status);
                _Map.Add("PurposeId", PurposeId);
            
                // The int result is returned untouched, so callers must know what the statement
                // counts.
                return SqlMapper.QueryForObject<int>("MicrobePurposeMedium.CheckMicrobePurposeMediumExists", _Map);
            }

            /// <summary>
            /// 按检索条件获取信息
            /// </summary>
            public IList<MicrobePurposeMedium> GetMicrobePurposeMediumInfo(long Id, long MediumId, IList<short> Status, long PurposeId)
            {
                // The keys match CheckMicrobePurposeMediumExists, so the two statements can take
                // the same parameter names.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("MediumId", MediumId);
                _Map.Add("Status", Status);
                _Map.Add("PurposeId", PurposeId);
            
                return SqlMapper.QueryForList<MicrobePurposeMedium>("MicrobePurposeMedium.GetMicrobePurposeMediumInfo", _Map);
            }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMicrobePurposeMedium(IList<MicrobePurposeMedium> Insert, IList<MicrobePurposeMedium> Update)
        {
            // All updates are sent before any insert, one mapper call per item. An exception stops
            // the loop, and the calls already made stay applied as far as this method is
            // concerned. A null Update list fails before any write, while a null Insert list fails
            // only after every update has run.
            foreach (MicrobePurposeMedium _data in Update)
            {    SqlMapper.Update("MicrobePurposeMedium.UpdateMicrobePurposeMedium", _data);}
            foreach (MicrobePurposeMedium _data in Insert)
            {    SqlMapper.Insert("MicrobePurposeMedium.InsertMicrobePurposeMedium", _data);}
            // The constant 1 comes back even for two empty lists, because the row counts from each
            // Update are ignored.
            return 1;
        }
        #endregion
    }
}
