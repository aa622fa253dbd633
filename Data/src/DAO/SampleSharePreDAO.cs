/*
 * Reads and writes SampleSharePre records by handing each call to an iBatis.NET mapped statement
 * in the SampleSharePre namespace, through the SqlMapper inherited from BaseIBatisDao. Most
 * methods pass their single argument, or a Hashtable of named filter values, straight to one
 * statement and return what the mapper yields. The list overload of UpdateSampleSharePre runs a
 * batch of updates and then inserts inside one transaction, and reports 1 or -1 rather than
 * throwing.
 */
using System;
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
	/// 功 能： 核心结果配置
	/// 类 名： SampleSharePre
	/// </summary>
    public class SampleSharePreDAO : BaseIBatisDao
    { 
		public SampleSharePreDAO() : base("SqlMap.config") {}
		/// <summary>
        /// 查询单条数据
        /// </summary>
		public SampleSharePre SearchSingleSampleSharePre(long Id)
	    {
            SampleSharePre res = SqlMapper.QueryForObject<SampleSharePre>("SampleSharePre.SearchSingleSampleSharePre", Id);
	        return res;
	    }
		/// <summary>
        /// 根据筛选条件返回主键
        /// </summary>
		public IList<PageKey> SearchSampleSharePreByWhere(SampleSharePre _SampleSharePre)
	    {
            // Yields key rows only. The filter uses whichever properties of the passed object the
            // mapped statement reads, and the keys can then go to the id-list queries below to
            // load full records.
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("SampleSharePre.SearchSampleSharePreByWhere", _SampleSharePre);
	        return res;
	    }
		/// <summary>
        /// 根据Ids查询
        /// </summary>
		public IList<SampleSharePre> SearchSampleSharePreByContent(IList<long> Ids)
	    {
            IList<SampleSharePre> res = SqlMapper.QueryForList<SampleSharePre>("SampleSharePre.SearchSampleSharePreByContent", Ids);
	        return res;
	    }
		/// <summary>
        /// 编辑
        /// </summary>
		public int UpdateSampleSharePre(SampleSharePre _SampleSharePre)
	    {
            // Returns the affected row count from the mapper, so 0 means no row matched.
            return SqlMapper.Update("SampleSharePre.UpdateSampleSharePre", _SampleSharePre);
	    }
		/// <summary>
        /// 插入
        /// </summary>
		public void InsertSampleSharePre(SampleSharePre _SampleSharePre)
	    {
		    SqlMapper.Insert("SampleSharePre.InsertSampleSharePre", _SampleSharePre);
	    }
		/// <summary>
        /// 查询Id数量
        /// </summary>
		public int SearchSampleSharePreCount(IList<long> Ids)
	    {
            return SqlMapper.QueryForObject<int>("SampleSharePre.SearchSampleSharePreCount", Ids);
	    }
		/// <summary>
        /// 根据Ids批量查询
        /// </summary>
		public IList<SampleSharePre> SearchSampleSharePreById(IList<long> Ids)
	    {
            IList<SampleSharePre> res = SqlMapper.QueryForList<SampleSharePre>("SampleSharePre.SearchSampleSharePreById", Ids);
	        return res;
	    }
    public int CheckSampleSharePreExists(long Id,long PreId,long ShareId, IList<short> Status)
    {
      // The Hashtable keys must match the parameter names the CheckSampleSharePreExists statement
      // reads; Status goes in as the whole list for the statement to use.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("PreId", PreId);
      filter.Add("ShareId", ShareId);
      filter.Add("Status", Status);
      return SqlMapper.QueryForObject<int>("SampleSharePre.CheckSampleSharePreExists", filter);
    }
    public IList<SampleSharePre> GetSampleSharePreInfo(long Id,long PreId,long ShareId, IList<short> Status)
    {
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("PreId", PreId);
      filter.Add("ShareId", ShareId);
      filter.Add("Status", Status);
      return SqlMapper.QueryForList<SampleSharePre>("SampleSharePre.GetSampleSharePreInfo", filter);
    }
    #region 事务
    /// <summary>
    /// 更新质控前处理
    /// </summary>
    public int UpdateSampleSharePre(IList<SampleSharePre> _Insert, IList<SampleSharePre> _Update)
    {
        // With no session open on the current thread, a new one is started with its own
        // connection; otherwise the transaction is begun without asking for a new connection.
        ISqlMapSession session = SqlMapper.LocalSession == null ? SqlMapper.BeginTransaction(true) : SqlMapper.BeginTransaction(false);
        try
        {
            // Updates run before inserts; a null list throws here, which the catch turns into a
            // rollback and -1.
            foreach (var obj in _Update)
            {
                SqlMapper.Update("SampleSharePre.UpdateSampleSharePre", obj);
            }
            foreach (var obj in _Insert)
            {
                SqlMapper.Insert("SampleSharePre.InsertSampleSharePre", obj);
            }
            session.CommitTransaction(false);
        }
        catch (Exception)
        {
            // Any failure undoes the work of both loops and the exception is swallowed, so callers
            // learn of it only from the -1.
            session.RollBackTransaction(false);
            return -1;
        }
        finally
        {
            session.Complete();
        }
        return 1;
    }
    #endregion

  }
}
