/*
 * Reads and writes ScoreCommentsTemplate records through the iBATIS.NET mapper that SqlMap.config
 * sets up. Every method calls a statement in the ScoreCommentsTemplate map. Key and key-list
 * queries pass their argument directly. The exists and info queries build a three-key Hashtable of
 * Id, GroupId and the Status list, which the statement reads by name. The exists query returns a
 * count and the info query returns the matching rows.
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
	/// 功 能： 核心建议配置（引入预置批注）
	/// 类 名： ScoreCommentsTemplate
	/// </summary>
    public class ScoreCommentsTemplateDAO : BaseIBatisDao
    { 
		/// <summary>
		/// Each instance resolves the statement ids below against the maps loaded from
		/// SqlMap.config.
		/// </summary>
		public ScoreCommentsTemplateDAO() : base("SqlMap.config") {}
		/// <summary>
        /// 查询单条数据
        /// </summary>
		public ScoreCommentsTemplate SearchSingleScoreCommentsTemplate(long Id)
	    {
            ScoreCommentsTemplate res = SqlMapper.QueryForObject<ScoreCommentsTemplate>("ScoreCommentsTemplate.SearchSingleScoreCommentsTemplate", Id);
	        return res;
	    }
		/// <summary>
        /// 根据筛选条件返回主键
        /// </summary>
		public IList<PageKey> SearchScoreCommentsTemplateByWhere(ScoreCommentsTemplate _ScoreCommentsTemplate)
	    {
            // Returns PageKey rows, not full template entities.
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("ScoreCommentsTemplate.SearchScoreCommentsTemplateByWhere", _ScoreCommentsTemplate);
	        return res;
	    }
		/// <summary>
        /// 根据Ids查询
        /// </summary>
		public IList<ScoreCommentsTemplate> SearchScoreCommentsTemplateByContent(IList<long> Ids)
	    {
            // The list of ids is itself the parameter object, and the statement decides how it is
            // iterated.
            IList<ScoreCommentsTemplate> res = SqlMapper.QueryForList<ScoreCommentsTemplate>("ScoreCommentsTemplate.SearchScoreCommentsTemplateByContent", Ids);
	        return res;
	    }
		/// <summary>
        /// 编辑
        /// </summary>
		public int UpdateScoreCommentsTemplate(ScoreCommentsTemplate _ScoreCommentsTemplate)
	    {
            // Returns the number of rows the statement changed.
            return SqlMapper.Update("ScoreCommentsTemplate.UpdateScoreCommentsTemplate", _ScoreCommentsTemplate);
	    }
		/// <summary>
        /// 插入
        /// </summary>
		public void InsertScoreCommentsTemplate(ScoreCommentsTemplate _ScoreCommentsTemplate)
	    {
		    // The mapper's Insert result is not kept.
		    SqlMapper.Insert("ScoreCommentsTemplate.InsertScoreCommentsTemplate", _ScoreCommentsTemplate);
	    }
		/// <summary>
        /// 查询Id数量
        /// </summary>
		public int SearchScoreCommentsTemplateCount(IList<long> Ids)
	    {
            // The list of ids is the whole parameter. The int returned is whatever the statement
            // selects.
            return SqlMapper.QueryForObject<int>("ScoreCommentsTemplate.SearchScoreCommentsTemplateCount", Ids);
	    }
		/// <summary>
        /// 根据Ids批量查询
        /// </summary>
		public IList<ScoreCommentsTemplate> SearchScoreCommentsTemplateById(IList<long> Ids)
	    {
            IList<ScoreCommentsTemplate> res = SqlMapper.QueryForList<ScoreCommentsTemplate>("ScoreCommentsTemplate.SearchScoreCommentsTemplateById", Ids);
	        return res;
	    }
    public int CheckScoreCommentsTemplateExists(long Id, long GroupId, IList<short> Status)
    {
      // Status goes in as the list object. The keys must match the parameter names in
      // CheckScoreCommentsTemplateExists.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("GroupId", GroupId);
      filter.Add("Status", Status);
      return SqlMapper.QueryForObject<int>("ScoreCommentsTemplate.CheckScoreCommentsTemplateExists", filter);
    }
    public IList<ScoreCommentsTemplate> GetScoreCommentsTemplateInfo(long Id, long GroupId, IList<short> Status)
    {
      // Uses the same filter as the exists check, but returns rows instead of a number.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("GroupId", GroupId);
      filter.Add("Status", Status);
      return SqlMapper.QueryForList<ScoreCommentsTemplate>("ScoreCommentsTemplate.GetScoreCommentsTemplateInfo", filter);
    }
    }
}
