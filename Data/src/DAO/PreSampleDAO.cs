/*
 * Wraps the PreSample mapped statements of the iBatis.NET SqlMapper built from SqlMap.config. Each
 * simple method hands a key, a key list, an entity or a Hashtable of named filters to one mapped
 * statement and returns its result unchanged. The two-list UpdatePreSample overload applies
 * updates and then inserts without beginning a transaction of its own.
 */
using System.Collections.Generic;
using Data.Model;
using System.Collections;
using Data.Common;

namespace Data.DAO
{
    public class PreSampleDAO : BaseIBatisDao
    {
        public PreSampleDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="Id">主键Id</param>
        /// <returns>数据实体</returns>
        public PreSample SearchSinglePreSample(long Id)
        {
            // Null when no row matches Id.
            var result = this.SqlMapper.QueryForObject<PreSample>("PreSample.SearchSinglePreSample", Id);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="_PreSample">查询条件</param>
        /// <returns>每页列表</returns>
        public IList<PageKey> SearchPreSampleByWhere(PreSample _PreSample)
        {
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("PreSample.SearchPreSampleByWhere", _PreSample);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreSample> SearchPreSampleByContent(IList<long> Ids)
        {
            IList<PreSample> result = this.SqlMapper.QueryForList<PreSample>("PreSample.SearchPreSampleByContent", Ids);
            return result;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_PreSample">修改记录实体</param>
        public int UpdatePreSample(PreSample _PreSample)
        {
            // Returns the affected-row count; 0 means no row matched the entity's key.
            int result = this.SqlMapper.Update("PreSample.UpdatePreSample", _PreSample);
            return result;

        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_PreSample">插入记录实体</param>
        public void InsertPreSample(PreSample _PreSample)
        {
            this.SqlMapper.Insert("PreSample.InsertPreSample", _PreSample);
        }
        /// <summary>
        /// 搜索记录数
        /// </summary>
        /// <param name="Ids">查询列表</param>
        /// <returns>记录数</returns>
        public int SearchPreSampleCount(IList<long> Ids)
        {
            var result = this.SqlMapper.QueryForObject<int>("PreSample.SearchPreSampleCount", Ids);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreSample> SearchPreSampleById(IList<long> Ids)
        {
            IList<PreSample> result = this.SqlMapper.QueryForList<PreSample>("PreSample.SearchPreSampleById", Ids);
            return result;
        }
        /// <summary>
        /// 检查记录是否存在
        /// </summary>
        public int CheckPreSampleExists(long Id, long PreId, long SampleId, IList<short> Status)
        {
            // The keys must match the names the mapped statement reads; only Status is passed as a
            // list.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PreId", PreId);
            ht.Add("SampleId", SampleId);
            ht.Add("Status", Status);
            var result = this.SqlMapper.QueryForObject<int>("PreSample.CheckPreSampleExists", ht);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <returns>记录列表</returns>
        public IList<PreSample> GetPreSampleInfo(long Id, long PreId, long SampleId, IList<short> Status)
        {
            // Same filter map as CheckPreSampleExists, but it returns the matching rows instead of
            // one integer.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PreId", PreId);
            ht.Add("SampleId", SampleId);
            ht.Add("Status", Status);
            var result = this.SqlMapper.QueryForList<PreSample>("PreSample.GetPreSampleInfo", ht);
            return result;
        }

        /// <summary>
        /// Runs every update first, then every insert, and ignores the affected-row counts, so it
        /// returns 1 whenever it finishes. Both lists must be non-null. An exception propagates to
        /// the caller, and because no transaction is begun here, statements that already ran are
        /// not undone by this method.
        /// </summary>
        public int UpdatePreSample(IList<PreSample> _Insert, IList<PreSample> _Update)
        {
            foreach (PreSample key in _Update)
            {
                this.SqlMapper.Update("PreSample.UpdatePreSample", key);
            }
            foreach (PreSample key in _Insert)
            {
                this.SqlMapper.Insert("PreSample.InsertPreSample", key);
            }
            return 1;
        }
    }
}
