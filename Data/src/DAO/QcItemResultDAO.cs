/*
 * Gives data access to daily quality-control test result summary records through mapped statements
 * in the QcItemResult namespace, run by the SqlMapper that the base class loads from
 * SqlMap.config. The single-value methods pass an id, an id list or a QcItemResult straight to the
 * statement, and the existence check packs its arguments into a Hashtable keyed by the names the
 * SQL reads. The methods share only that mapper and can be called in any order.
 */
using Data.Model;
using System.Collections.Generic;
using System;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	public class QcItemResultDAO : BaseIBatisDao
	{
		public QcItemResultDAO() : base("SqlMap.config")
		{}
		
		/// <summary>
		///  根据ID查询单个质控当日质控品质控测试结果汇总信息对象
		/// </summary>
		/// <param name="Id">ID</param>
		/// <returns>returns QcItemResult object</returns>
		public QcItemResult SearchSingleQcItemResult(Int64 Id)
		{
			var _QcItemResult = SqlMapper.QueryForObject<QcItemResult>("QcItemResult.SearchSingleQcItemResult", Id);

			return _QcItemResult;
		}
		 
		/// <summary>
		/// 根据查询条件查询所有质控当日质控品质控测试结果汇总信息对象
		/// </summary>
		/// <param name="_QcItemResult">查询条件</param>
		/// <returns>返回查询对象集合</returns>
		public IList<PageKey> SearchQcItemResultByWhere(QcItemResult _QcItemResult)
		{
			// The filter is a whole QcItemResult, but rows come back as PageKey objects, not as
			// QcItemResult records.
			var _QcItemResultList = SqlMapper.QueryForList<PageKey>("QcItemResult.SearchQcItemResultByWhere", _QcItemResult);

			return _QcItemResultList;
		}
		
		/// <summary>
		/// 根据从数据库查询所有质控当日质控品质控测试结果汇总信息对象
		/// </summary>
		/// <returns>返回查询对象集合</returns>
		public IList<QcItemResult> SearchQcItemResultByContent(IList<Int64> Ids)
		{
			var _QcItemResultList = SqlMapper.QueryForList<QcItemResult>("QcItemResult.SearchQcItemResultByContent", Ids);

			return _QcItemResultList;
		}
		
		/// <summary>
		/// 更新质控当日质控品质控测试结果汇总信息对象
		/// </summary>
		/// <param name="_QcItemResult">需要更新的对象</param>
		/// <returns>执行是否成功</returns>
		public Int32 UpdateQcItemResult(QcItemResult _QcItemResult)
		{
			// Returns Update's affected-row count, so 0 means the statement changed no rows.
			return SqlMapper.Update("QcItemResult.UpdateQcItemResult", _QcItemResult);
		}
		
		/// <summary>
		/// 向数据表QcItemResult中插入一条质控当日质控品质控测试结果汇总信息
		/// </summary>
		/// <param name="_QcItemResult">对象</param>
		public void InsertQcItemResult(QcItemResult _QcItemResult)
		{
			SqlMapper.Insert("QcItemResult.InsertQcItemResult", _QcItemResult);
		}
		
		/// <summary>
		///  根据Ids获取信息条数
		/// </summary>
		/// <param name="Ids">ID</param>
		/// <returns>returns int</returns>
		public Int32 SearchQcItemResultCount(IList<Int64> Ids)
		{
			var _QcItemResult = SqlMapper.QueryForObject<Int32>("QcItemResult.SearchQcItemResultCount", Ids);

			return _QcItemResult;
		}
		
		/// <summary>
		///  根据Ids获取信息
		/// </summary>
		/// <param name="Ids">ID列表</param>
		/// <returns>returns QcItemResult list</returns>
		public IList<QcItemResult> SearchQcItemResultById(IList<Int64> Ids)
		{
			var _QcItemResultList = SqlMapper.QueryForList<QcItemResult>("QcItemResult.SearchQcItemResultById", Ids);

			return _QcItemResultList;
		}

		/// <summary>
		/// 根据ID查询是否存在质控当日质控品质控测试结果汇总信息
		/// </summary>
		/// <param name="Id">ID</param>
		/// <returns>是否存在</returns>
		public Int32 CheckQcItemResultExists(Int64 Id, Int64 DayId, IList<Int16> FlagRandom)
		{
			// DayId and the FlagRandom list also go into the map beside Id, so the returned Int32
			// depends on all three values; a null FlagRandom is stored as a null entry.
			IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
            ht.Add("DayId", DayId);
            ht.Add("FlagRandom", FlagRandom);

            return SqlMapper.QueryForObject<Int32>("QcItemResult.CheckQcItemResultExists", ht);
		}
    }
}
