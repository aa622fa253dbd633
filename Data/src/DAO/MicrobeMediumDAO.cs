/*
 * Maps MicrobeMedium lookups, counts, inserts and updates onto named statements of the SqlMapper
 * inherited from BaseIBatisDao. Each method passes its arguments straight through as the parameter
 * object and returns what the mapper returns. The two filter methods put Id and the Status list
 * into a Hashtable so that one statement can read both by name.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// MicrobeMedium的数据访问接口类
    /// </summary>
    public class MicrobeMediumDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MicrobeMediumDAO() : base("SqlMap.config"){}

        #region 公用方法
        /// <summary>
        /// 根据ID列表取值
        /// </summary>
        public MicrobeMedium SearchSingleMicrobeMedium(long Id)
        {
            // The id is the statement's only parameter, and the row that comes back is mapped to
            // one MicrobeMedium.
            MicrobeMedium varItem = SqlMapper.QueryForObject<MicrobeMedium>("MicrobeMedium.SearchSingleMicrobeMedium", Id);
            return varItem;
        }
        /// <summary>
        /// The passed MicrobeMedium works as a filter template, and its rows are mapped to PageKey
        /// objects rather than full entities.
        /// </summary>
        public IList<PageKey> SearchMicrobeMediumByWhere(MicrobeMedium _MicrobeMedium)
        {
            IList<PageKey> varItem = SqlMapper.QueryForList<PageKey>("MicrobeMedium.SearchMicrobeMediumByWhere", _MicrobeMedium);
            return varItem;
        }
        /// <summary>
        /// The id list is handed over without expansion, so any iteration over the ids lives in the
        /// mapped statement.
        /// </summary>
        public IList<MicrobeMedium> SearchMicrobeMediumByContent(IList<long> Ids)
        {
            IList<MicrobeMedium> varItem = SqlMapper.QueryForList<MicrobeMedium>("MicrobeMedium.SearchMicrobeMediumByContent", Ids);
            return varItem;
        }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMicrobeMedium(MicrobeMedium _MicrobeMedium)
        {
            // The result is the affected-row count reported by the mapper, so 0 means the update
            // matched nothing.
            return SqlMapper.Update("MicrobeMedium.UpdateMicrobeMedium", _MicrobeMedium);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertMicrobeMedium(MicrobeMedium _MicrobeMedium)
        {
            // The mapper's Insert return value is dropped, so this gives the caller no key back.
            SqlMapper.Insert("MicrobeMedium.InsertMicrobeMedium", _MicrobeMedium);
        }
               /// <summary>
        /// 按照列表查询记录数
        /// </summary>
        public int SearchMicrobeMediumCount(IList<long> Ids)
        {
            // Reads the statement's single result as an int from the same kind of id list the list
            // lookups take.
            return SqlMapper.QueryForObject<int>("MicrobeMedium.SearchMicrobeMediumCount", Ids);
        }

        /// <summary>
        /// Takes the same parameter as SearchMicrobeMediumByContent, and only the statement name
        /// differs.
        /// </summary>
        public IList<MicrobeMedium> SearchMicrobeMediumById(IList<long> Ids)
        {
            IList<MicrobeMedium> varItem = SqlMapper.QueryForList<MicrobeMedium>("MicrobeMedium.SearchMicrobeMediumById", Ids);
            return varItem;
        }
        #endregion

        #region 业务员自写方法
            /// <summary>
            /// 检查检索条件是否存在
            /// </summary>
            public int CheckMicrobeMediumExists(long Id, IList<short> Status)
            {
                // The key strings must match the parameter names in the mapped statement exactly,
                // because Hashtable lookups are case-sensitive.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("Status", Status);
            
                // The int is returned as the statement gives it, and this method applies no
                // threshold.
                return SqlMapper.QueryForObject<int>("MicrobeMedium.CheckMicrobeMediumExists", _Map);
            }

            /// <summary>
            /// 获取培养基信息
            /// </summary>
            public IList<MicrobeMedium> GetMicrobeMediumInfo(long Id, IList<short> Status)
            {
                // Repeats the existence check's map so that both statements receive the same Id
                // and Status keys.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("Status", Status);
            
                return SqlMapper.QueryForList<MicrobeMedium>("MicrobeMedium.GetMicrobeMediumInfo", _Map);
            }
        #endregion
    }
}
