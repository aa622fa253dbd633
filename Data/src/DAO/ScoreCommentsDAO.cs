/*
 * Reads and writes ScoreComments records through the iBATIS.NET mapper that SqlMap.config sets up,
 * with statements from the ScoreComments map. Key and key-list queries pass their argument
 * directly. The exists and info queries share a Hashtable filter of Id, GroupId and three lists:
 * Category and Status as short values, and Level as int values. That filter yields a count in one
 * case and full rows in the other.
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
	/// 功 能： 核心建议配置
	/// 类 名： ScoreComments
	/// </summary>
    public class ScoreCommentsDAO : BaseIBatisDao
    { 
		/// <summary>
		/// Statement ids below are looked up in the maps loaded from SqlMap.config.
		/// </summary>
		public ScoreCommentsDAO() : base("SqlMap.config") {}
		/// <summary>
        /// 查询单条数据
        /// </summary>
		public ScoreComments SearchSingleScoreComments(long Id)
	    {
            ScoreComments res = SqlMapper.QueryForObject<ScoreComments>("ScoreComments.SearchSingleScoreComments", Id);
	        return res;
	    }
		/// <summary>
        /// 根据筛选条件返回主键
        /// </summary>
		public IList<PageKey> SearchScoreCommentsByWhere(ScoreComments _ScoreComments)
	    {
            // Returns PageKey rows, not full ScoreComments entities.
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("ScoreComments.SearchScoreCommentsByWhere", _ScoreComments);
	        return res;
	    }
		/// <summary>
        /// 根据Ids查询
        /// </summary>
		public IList<ScoreComments> SearchScoreCommentsByContent(IList<long> Ids)
	    {
            IList<ScoreComments> res = SqlMapper.QueryForList<ScoreComments>("ScoreComments.SearchScoreCommentsByContent", Ids);
	        return res;
	    }
		/// <summary>
        /// 编辑
        /// </summary>
		public int UpdateScoreComments(ScoreComments _ScoreComments)
	    {
            // Returns the number of rows the statement changed.
            return SqlMapper.Update("ScoreComments.UpdateScoreComments", _ScoreComments);
	    }
		/// <summary>
        /// 插入
        /// </summary>
		public void InsertScoreComments(ScoreComments _ScoreComments)
	    {
		    // Anything the mapper's Insert returns is discarded.
		    SqlMapper.Insert("ScoreComments.InsertScoreComments", _ScoreComments);
	    }
		/// <summary>
        /// 查询Id数量
        /// </summary>
		public int SearchScoreCommentsCount(IList<long> Ids)
	    {
            return SqlMapper.QueryForObject<int>("ScoreComments.SearchScoreCommentsCount", Ids);
	    }
		/// <summary>
        /// 根据Ids批量查询
        /// </summary>
		public IList<ScoreComments> SearchScoreCommentsById(IList<long> Ids)
	    {
            IList<ScoreComments> res = SqlMapper.QueryForList<ScoreComments>("ScoreComments.SearchScoreCommentsById", Ids);
	        return res;
	    }
    public int CheckScoreCommentsExists(long Id, long GroupId, IList<short> Category, IList<int> Level, IList<short> Status)
    {
      // Level is an IList<int> while Category and Status are IList<short>, so callers need lists
      // of those exact element types. Every list goes in as the list object.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("GroupId", GroupId);
      filter.Add("Category", Category);
      filter.Add("Level", Level);
      filter.Add("Status", Status);
      return SqlMapper.QueryForObject<int>("ScoreComments.CheckScoreCommentsExists", filter);
    }
    public IList<ScoreComments> GetScoreCommentsInfo(long Id, long GroupId, IList<short> Category, IList<int> Level, IList<short> Status)
    {
      // Uses the same five keys as CheckScoreCommentsExists, so a key added to one usually belongs
      // in the other.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("GroupId", GroupId);
      filter.Add("Category", Category);
      filter.Add("Level", Level);
      filter.Add("Status", Status);
      return SqlMapper.QueryForList<ScoreComments>("ScoreComments.GetScoreCommentsInfo", filter);
    }
  }
}
