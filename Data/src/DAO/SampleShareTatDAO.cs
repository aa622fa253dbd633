/*
 * Reads and writes SampleShareTat records through iBatis.NET mapped statements in the
 * SampleShareTat namespace, using the SqlMapper inherited from BaseIBatisDao. Most methods forward
 * one argument, or a Hashtable filter, to a single statement and return its result, and two of
 * them copy the mapper's list into a List<T>. UpdateSampleShareAndTatConfig applies a batch of
 * updates and then inserts in one transaction and reports 1 or -1. UpdateSampleShareTat hands its
 * work to TatConfigDAO instead of using this namespace.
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
using System.Linq;


namespace Data.DAO
{ 
	/// <summary>
	/// 功 能： 核心样本TAT配置
	/// 类 名： SampleShareTat
	/// </summary>
    public class SampleShareTatDAO : BaseIBatisDao
    { 
		public SampleShareTatDAO() : base("SqlMap.config") {}
		/// <summary>
        /// 查询单条数据
        /// </summary>
		public SampleShareTat SearchSingleSampleShareTat(long Id)
	    {
            SampleShareTat res = SqlMapper.QueryForObject<SampleShareTat>("SampleShareTat.SearchSingleSampleShareTat", Id);
	        return res;
	    }
		/// <summary>
        /// 根据筛选条件返回主键
        /// </summary>
		public IList<PageKey> SearchSampleShareTatByWhere(SampleShareTat _SampleShareTat)
	    {
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("SampleShareTat.SearchSampleShareTatByWhere", _SampleShareTat);
	        return res;
	    }
		/// <summary>
        /// 根据Ids查询
        /// </summary>
		public IList<SampleShareTat> SearchSampleShareTatByContent(IList<long> Ids)
	    {
            IList<SampleShareTat> res = SqlMapper.QueryForList<SampleShareTat>("SampleShareTat.SearchSampleShareTatByContent", Ids);
	        return res;
	    }
		/// <summary>
        /// 根据TatId查询样本
        /// </summary>
		public List<long> SearchSampleByTatId(long TatId)
	    {
            // ToList copies the mapper's IList into a List<long>, so the caller gets a List and
            // can use List-only members.
            List<long> res = SqlMapper.QueryForList<long>("SampleShareTat.SearchSampleByTatId", TatId).ToList();
	        return res;
	    }
		/// <summary>
        /// 根据TatId查询共享名称
        /// </summary>
		public List<string> SearchShareNameByTatId(long TatId)
	    {
            List<string> res = SqlMapper.QueryForList<string>("SampleShareTat.SearchShareNameByTatId", TatId).ToList();
	        return res;
	    }
		/// <summary>
        /// 编辑
        /// </summary>
		public int UpdateSampleShareTatByTatId(SampleShareTat _SampleShareTat)
	    {
            // Updates through the ByTatId statement and returns its affected row count; the batch
            // method below uses the separate UpdateSampleShareTat statement.
            return SqlMapper.Update("SampleShareTat.UpdateSampleShareTatByTatId", _SampleShareTat);
	    }
		/// <summary>
        /// 插入
        /// </summary>
		public void InsertSampleShareTat(SampleShareTat _SampleShareTat)
	    {
		    SqlMapper.Insert("SampleShareTat.InsertSampleShareTat", _SampleShareTat);
	    }
		/// <summary>
        /// 查询Id数量
        /// </summary>
		public int SearchSampleShareTatCount(IList<long> Ids)
	    {
            return SqlMapper.QueryForObject<int>("SampleShareTat.SearchSampleShareTatCount", Ids);
	    }
		/// <summary>
        /// 根据Ids批量查询
        /// </summary>
		public IList<SampleShareTat> SearchSampleShareTatById(IList<long> Ids)
	    {
            IList<SampleShareTat> res = SqlMapper.QueryForList<SampleShareTat>("SampleShareTat.SearchSampleShareTatById", Ids);
	        return res;
	    }
  public int CheckSampleShareTatExists(long Id,long ShareId,long TatId, IList<short> Status)
  {
      // Keys Id, ShareId, TatId and Status must match the parameter names read by
      // CheckSampleShareTatExists; the int returned is whatever that statement selects.
      IDictionary filter = new Hashtable();
      filter.Add("Id", Id);
      filter.Add("ShareId", ShareId);
      filter.Add("TatId", TatId);
      filter.Add("Status", Status);
      return SqlMapper.QueryForObject<int>("SampleShareTat.CheckSampleShareTatExists", filter);
  }
    public IList<ComparerM> SearchShareSampleComparer(long ShareId)
    {
        // The mapped statement is named SearchSampleShareComparer, not SearchShareSampleComparer
        // like the method.
        IList<ComparerM> res = SqlMapper.QueryForList<ComparerM>("SampleShareTat.SearchSampleShareComparer", ShareId);
        return res;
    }
    #region 更新tat-and-样本

    public void UpdateSampleShareTat(TatConfig tatConfig)
    {
        int num1 = 0;

        // Work is delegated to a new TatConfigDAO; the count it returns stays in num1, and this
        // method returns nothing.
        num1 = new TatConfigDAO().UpdateTatConfig(tatConfig);

    }

    #endregion
    #region 事务
    /// <summary>
    /// 更新共享样本-TAT配置
    /// </summary>
    public int UpdateSampleShareAndTatConfig(IList<SampleShareTat> _SampleShareTatInsert, IList<SampleShareTat> _SampleShareTatUpdate)
    {
        // Starts a fresh session and connection when the thread has none, else begins the
        // transaction without requesting a new connection.
        ISqlMapSession session = SqlMapper.LocalSession == null ? SqlMapper.BeginTransaction(true) : SqlMapper.BeginTransaction(false);
        try
        {
            // All updates run before any insert; a null list throws inside the try and so ends in
            // a rollback and -1.
            foreach (var obj in _SampleShareTatUpdate)
            {
                SqlMapper.Update("SampleShareTat.UpdateSampleShareTat", obj);
            }
            foreach (var obj in _SampleShareTatInsert)
            {
                SqlMapper.Insert("SampleShareTat.InsertSampleShareTat", obj);
            }
            session.CommitTransaction(false);
        }
        catch (Exception)
        {
            // Rolls back both loops and swallows the exception, so -1 is the only sign of failure;
            // finally still completes the session.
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

    #region 取得共享样本-TAT配置区分Yes或No

    /// <summary>取得共享样本-TAT配置区分Yes或No。</summary>
    /// <returns>共享样本-TAT配置区分Yes或No。</returns>
    /// <remarks>2021.09.10</remarks>
    public IList<GetYesShareAndTatConfig> GetYesShareAndTatConfigList(long TatId)
    {
      // Returns rows for one TatId; per its summary, each row marks a share as Yes or No for that
      // TAT configuration.
      return SqlMapper.QueryForList<GetYesShareAndTatConfig>("SampleShareTat.GetYesShareAndTatConfigList", TatId);
    }

    #endregion

    #region 取得共享样本-TAT配置

    /// <summary>取得共享样本-TAT配置。</summary>
    /// <returns>共享样本-TAT配置。</returns>
    /// <remarks>2021.09.03</remarks>
    public IList<ShareAndTatConfig> SearchShareAndTatConfigList()
    {
      // The statement takes no parameter object, so null is passed.
      return SqlMapper.QueryForList<ShareAndTatConfig>("SampleShareTat.SearchShareAndTatConfigList", null);
    }
    #endregion
  }
}
