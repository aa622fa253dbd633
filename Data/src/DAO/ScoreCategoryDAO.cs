/*
 * Reads and writes ScoreCategory records through the iBATIS.NET mapper that SqlMap.config sets up,
 * with statements from the ScoreCategory map. Key and key-list queries pass their argument
 * directly. The exists and info queries share a five-key Hashtable filter of Id, GroupId, the
 * Category list, ItemId and the Status list. One filter returns a count and the other returns the
 * matching rows.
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
	/// 功 能： 核心项目分类配置（设备）
	/// 类 名： ScoreCategory
	/// </summary>
    public class ScoreCategoryDAO : BaseIBatisDao
    { 
		/// <summary>
		/// Every statement id below is resolved in the maps that SqlMap.config loads.
		/// </summary>
		public ScoreCategoryDAO() : base("SqlMap.config") {}
		/// <summary>
        /// 查询单条数据
        /// </summary>
		public ScoreCategory SearchSingleScoreCategory(long Id)
	    {
            ScoreCategory res = SqlMapper.QueryForObject<ScoreCategory>("ScoreCategory.SearchSingleScoreCategory", Id);
	        return res;
	    }
		/// <summary>
        /// 根据筛选条件返回主键
        /// </summary>
		public IList<PageKey> SearchScoreCategoryByWhere(ScoreCategory _ScoreCategory)
	    {
            // Returns PageKey rows, not full ScoreCategory entities.
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("ScoreCategory.SearchScoreCategoryByWhere", _ScoreCategory);
	        return res;
	    }
		/// <summary>
        /// 根据Ids查询
        /// </summary>
		public IList<ScoreCategory> SearchScoreCategoryByContent(IList<long> Ids)
	    {
            IList<ScoreCategory> res = SqlMapper.QueryForList<ScoreCategory>("ScoreCategory.SearchScoreCategoryByContent", Ids);
	        return res;
	    }
		/// <summary>
        /// 编辑
        /// </summary>
		public int UpdateScoreCategory(ScoreCategory _ScoreCategory)
	    {
            // Returns the number of rows the statement changed, so 0 means nothing matched.
            return SqlMapper.Update("ScoreCategory.UpdateScoreCategory", _ScoreCategory);
	    }
		/// <summary>
        /// 插入
        /// </summary>
		public void InsertScoreCategory(ScoreCategory _ScoreCategory)
	    {
		    // The mapper's Insert result is discarded.
		    SqlMapper.Insert("ScoreCategory.InsertScoreCategory", _ScoreCategory);
	    }
		/// <summary>
        /// 查询Id数量
        /// </summary>
		public int SearchScoreCategoryCount(IList<long> Ids)
	    {
            return SqlMapper.QueryForObject<int>("ScoreCategory.SearchScoreCategoryCount", Ids);
	    }
		/// <summary>
        /// 根据Ids批量查询
        /// </summary>
		public IList<ScoreCategory> SearchScoreCategoryById(IList<long> Ids)
	    {
            IList<ScoreCategory> res = SqlMapper.QueryForList<ScoreCategory>("ScoreCategory.SearchScoreCategoryById", Ids);
	        return res;
	    }
    public int CheckScoreCategoryExists(long Id, long GroupId, IList<short> Category, long ItemId, IList<short> Status)
    {
      // The keys must match the parameter names in CheckScoreCategoryExists. Category and Status
      // go in as list objects.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("GroupId", GroupId);
      filter.Add("Category", Category);
      filter.Add("ItemId", ItemId);
      filter.Add("Status", Status);
      return SqlMapper.QueryForObject<int>("ScoreCategory.CheckScoreCategoryExists", filter);
    }
    public IList<ScoreCategory> GetScoreCategoryInfo(long Id, long GroupId, IList<short> Category, long ItemId, IList<short> Status)
    {
      // Builds the same filter as CheckScoreCategoryExists, so a change to one key set usually
      // belongs in both.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("GroupId", GroupId);
      filter.Add("Category", Category);
      filter.Add("ItemId", ItemId);
      filter.Add("Status", Status);
      return SqlMapper.QueryForList<ScoreCategory>("ScoreCategory.GetScoreCategoryInfo", filter);
    }
  }
}
