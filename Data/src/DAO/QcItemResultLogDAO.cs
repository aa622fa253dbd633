using Data.Model;
using System.Collections.Generic;
using System;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	public class QcItemResultLogDAO : BaseIBatisDao
	{
		public QcItemResultLogDAO() : base("SqlMap.config")
		{}
		
		/// <summary>
		///  根据ID查询单个质控品质控测试结果及审核日志信息对象
		/// </summary>
		/// <param name="Id">ID</param>
		/// <returns>returns QcItemResultLog object</returns>
		public QcItemResultLog SearchSingleQcItemResultLog(Int64 Id)
		{
			var _QcItemResultLog = SqlMapper.QueryForObject<QcItemResultLog>("QcItemResultLog.SearchSingleQcItemResultLog", Id);

			return _QcItemResultLog;
		}
		 
		/// <summary>
		/// 根据查询条件查询所有质控品质控测试结果及审核日志信息对象
		/// </summary>
		/// <param name="_QcItemResultLog">查询条件</param>
		/// <returns>返回查询对象集合</returns>
		public IList<PageKey> SearchQcItemResultLogByWhere(QcItemResultLog _QcItemResultLog)
		{
			var _QcItemResultLogList = SqlMapper.QueryForList<PageKey>("QcItemResultLog.SearchQcItemResultLogByWhere", _QcItemResultLog);

			return _QcItemResultLogList;
		}
		
		/// <summary>
		/// 根据从数据库查询所有质控品质控测试结果及审核日志信息对象
		/// </summary>
		/// <returns>返回查询对象集合</returns>
		public IList<QcItemResultLog> SearchQcItemResultLogByContent(IList<Int64> Ids)
		{
			var _QcItemResultLogList = SqlMapper.QueryForList<QcItemResultLog>("QcItemResultLog.SearchQcItemResultLogByContent", Ids);

			return _QcItemResultLogList;
		}
		
		/// <summary>
		/// 更新质控品质控测试结果及审核日志信息对象
		/// </summary>
		/// <param name="_QcItemResultLog">需要更新的对象</param>
		/// <returns>执行是否成功</returns>
		public Int32 UpdateQcItemResultLog(QcItemResultLog _QcItemResultLog)
		{
			return SqlMapper.Update("QcItemResultLog.UpdateQcItemResultLog", _QcItemResultLog);
		}
		
		/// <summary>
		/// 向数据表QcItemResultLog中插入一条质控品质控测试结果及审核日志信息
		/// </summary>
		/// <param name="_QcItemResultLog">对象</param>
		public void InsertQcItemResultLog(QcItemResultLog _QcItemResultLog)
		{
			SqlMapper.Insert("QcItemResultLog.InsertQcItemResultLog", _QcItemResultLog);
		}
		
		/// <summary>
		///  根据Ids获取信息条数
		/// </summary>
		/// <param name="Ids">ID</param>
		/// <returns>returns int</returns>
		public Int32 SearchQcItemResultLogCount(IList<Int64> Ids)
		{
			var _QcItemResultLog = SqlMapper.QueryForObject<Int32>("QcItemResultLog.SearchQcItemResultLogCount", Ids);

			return _QcItemResultLog;
		}
		
		/// <summary>
		///  根据Ids获取信息
		/// </summary>
		/// <param name="Ids">ID列表</param>
		/// <returns>returns QcItemResultLog list</returns>
		public IList<QcItemResultLog> SearchQcItemResultLogById(IList<Int64> Ids)
		{
			var _QcItemResultLogList = SqlMapper.QueryForList<QcItemResultLog>("QcItemResultLog.SearchQcItemResultLogById", Ids);

			return _QcItemResultLogList;
		}

		/// <summary>
		/// 根据ID查询是否存在质控品质控测试结果及审核日志信息
		/// </summary>
		/// <param name="Id">ID</param>
		/// <param name="ItemResultId">质控当日质控品质控测试结果汇总表主键唯一ID</param>
		/// <param name="Status">状态:1:待审核 2:独立一级审核达标 3:独立一级审核失控 4:独立二级审核达标 5:独立二级审核失控 6:同意 7:拒绝</param>
		/// <param name="OperaId">审核人ID</param>
		/// <param name="OperaDepId">审核人科室ID</param>
		/// <param name="DayId">每天质控品测定时间日期ID</param>
		/// <returns>是否存在</returns>
		public Int32 CheckQcItemResultLogExists(Int64 Id, Int64 ItemResultId, IList<Int16> Status, Int64 OperaId, IList<Int32> OperaDepId, Int64 DayId)
		{
			IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
			ht.Add("ItemResultId", ItemResultId);
			ht.Add("Status", Status);
			ht.Add("OperaId", OperaId);
			ht.Add("OperaDepId", OperaDepId);
			ht.Add("DayId", DayId);

			return SqlMapper.QueryForObject<Int32>("QcItemResultLog.CheckQcItemResultLogExists", ht);
		}
    }
}
