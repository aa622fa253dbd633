/*
 * Reads and writes ScoreAdditional records through the iBATIS.NET mapper that SqlMap.config sets
 * up. Every method calls a statement in the ScoreAdditional map. Single-value and list arguments
 * are passed directly. The exists and info queries build a Hashtable filter whose keys the
 * statement reads by name, and the info query carries a GroupId that defaults to -1 when omitted.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using Data.Common;
using Data.Model;


namespace Data.DAO
{ 
	/// <summary>
	/// 功 能： 核心3个可选项配置
	/// 类 名： ScoreAdditional
	/// </summary>
    public class ScoreAdditionalDAO : BaseIBatisDao
    { 
		/// <summary>
		/// Statement ids below are looked up in the maps loaded from SqlMap.config.
		/// </summary>
		public ScoreAdditionalDAO() : base("SqlMap.config") {}
		/// <summary>
        /// 查询单条数据
        /// </summary>
		public ScoreAdditional SearchSingleScoreAdditional(long Id)
	    {
            ScoreAdditional res = SqlMapper.QueryForObject<ScoreAdditional>("ScoreAdditional.SearchSingleScoreAdditional", Id);
	        return res;
	    }
		/// <summary>
        /// 根据筛选条件返回主键
        /// </summary>
		public IList<PageKey> SearchScoreAdditionalByWhere(ScoreAdditional _ScoreAdditional)
	    {
            // Returns PageKey rows, not full ScoreAdditional entities.
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("ScoreAdditional.SearchScoreAdditionalByWhere", _ScoreAdditional);
	        return res;
	    }
		/// <summary>
        /// 根据Ids查询
        /// </summary>
		public IList<ScoreAdditional> SearchScoreAdditionalByContent(IList<long> Ids)
	    {
            IList<ScoreAdditional> res = SqlMapper.QueryForList<ScoreAdditional>("ScoreAdditional.SearchScoreAdditionalByContent", Ids);
	        return res;
	    }
		/// <summary>
        /// 编辑
        /// </summary>
		public int UpdateScoreAdditional(ScoreAdditional _ScoreAdditional)
	    {
            // Returns the number of rows the statement changed.
            return SqlMapper.Update("ScoreAdditional.UpdateScoreAdditional", _ScoreAdditional);
	    }
		/// <summary>
        /// 插入
        /// </summary>
		public void InsertScoreAdditional(ScoreAdditional _ScoreAdditional)
	    {
		    // The value returned by the mapper's Insert is dropped.
		    SqlMapper.Insert("ScoreAdditional.InsertScoreAdditional", _ScoreAdditional);
	    }
		/// <summary>
        /// 查询Id数量
        /// </summary>
		public int SearchScoreAdditionalCount(IList<long> Ids)
	    {
            return SqlMapper.QueryForObject<int>("ScoreAdditional.SearchScoreAdditionalCount", Ids);
	    }
		/// <summary>
        /// 根据Ids批量查询
        /// </summary>
		public IList<ScoreAdditional> SearchScoreAdditionalById(IList<long> Ids)
	    {
            IList<ScoreAdditional> res = SqlMapper.QueryForList<ScoreAdditional>("ScoreAdditional.SearchScoreAdditionalById", Ids);
	        return res;
	    }
    public int CheckScoreAdditionalExists(long Id, IList<short> Key)
    {
      // Key is a list of short values that goes in as the list object. The returned int is
      // whatever the statement selects.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("Key", Key);
      return SqlMapper.QueryForObject<int>("ScoreAdditional.CheckScoreAdditionalExists", filter);
    }
    public IList<ScoreAdditional> GetScoreAdditionalInfo(long Id, IList<short> Key, int GroupId = -1 )
    {
      // Adds GroupId to the same keys as the exists check. When the caller omits it, -1 goes into
      // the filter like any other value.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("Key", Key);
      filter.Add("GroupId", GroupId);
      return SqlMapper.QueryForList<ScoreAdditional>("ScoreAdditional.GetScoreAdditionalInfo", filter);
    }
  }
}
