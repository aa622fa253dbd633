/*
 * Data access for ReportMarItem rows. Each method forwards its arguments to one named iBatis.NET
 * mapped statement in the ReportMarItem namespace, through the inherited SqlMapper, and returns
 * the mapped result unchanged. No state is kept between calls, and no call depends on an earlier
 * one. The two filter methods pack their arguments into a Hashtable so the statement can read them
 * by key.
 */
using System.Collections.Generic;
using Data.Model;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	public class ReportMarItemDAO : BaseIBatisDao
	{
		/// <summary>
		/// Passes the config file name "SqlMap.config" to BaseIBatisDao; every method below runs
		/// through the SqlMapper inherited from it.
		/// </summary>
		public ReportMarItemDAO()
			: base("SqlMap.config")
		{ }

		/// <summary>
		/// 查询详情
		/// </summary>
		public ReportMarItem SearchSingleReportMarItem(long Id)
		{
			return SqlMapper.QueryForObject<ReportMarItem>("ReportMarItem.SearchSingleReportMarItem", Id);
		}

		/// <summary>
		/// 查询列表
		/// </summary>
		public IList<PageKey> SearchReportMarItemByWhere(ReportMarItem _ReportMarItem)
		{
			// Returns PageKey objects, not ReportMarItem rows, and uses the filter object itself
			// as the statement parameter.
			IList<PageKey> result = SqlMapper.QueryForList<PageKey>("ReportMarItem.SearchReportMarItemByWhere", _ReportMarItem);
			return result;
		}

		/// <summary>
		/// 根据ID列表批量查询列表
		/// </summary>
		public IList<ReportMarItem> SearchReportMarItemByContent(IList<long> Ids)
		{
			IList<ReportMarItem> result = SqlMapper.QueryForList<ReportMarItem>("ReportMarItem.SearchReportMarItemByContent", Ids);
			return result;
		}

		/// <summary>
		/// 更数据
		/// </summary>
		public int UpdateReportMarItem(ReportMarItem _ReportMarItem)
		{
			// Returns the affected-row count from the update, so 0 means no row matched the
			// object.
			return SqlMapper.Update("ReportMarItem.UpdateReportMarItem", _ReportMarItem);
		}

		/// <summary>
		/// 插入数据
		/// </summary>
		public void InsertReportMarItem(ReportMarItem _ReportMarItem)
		{
			SqlMapper.Insert("ReportMarItem.InsertReportMarItem", _ReportMarItem);
		}

		/// <summary>
		/// 根据ID列表查询满足条件的个数
		/// </summary>
		public int SearchReportMarItemCount(IList<long> Ids)
		{
			// The whole Id list is one parameter, so a single query counts matches for every Id at
			// once.
			return SqlMapper.QueryForObject<int>("ReportMarItem.SearchReportMarItemCount", Ids);
		}
		/// <summary>
		/// 根据ID列表查询满足条件的数据
		/// </summary>
		public IList<ReportMarItem> SearchReportMarItemById(IList<long> Ids)
		{
			IList<ReportMarItem> result = SqlMapper.QueryForList<ReportMarItem>("ReportMarItem.SearchReportMarItemById", Ids);
			return result;
		}

		/// <summary>
		/// 查询满足条件的个数
		/// </summary>
		public int CheckReportMarItemExists(long Id,IList<short> Status,long ReportMarItemLogId,long OperaId,IList<int> OperaDepId,IList<short> Type,long ReportBarcodeId)
		{
			// Key names must match the names the mapped statement reads. Status, OperaDepId and
			// Type go in as lists; the other four go in as single values.
			IDictionary lhtParam = new Hashtable();
			lhtParam.Add("Id", Id);
			lhtParam.Add("Status", Status);
			lhtParam.Add("ReportMarItemLogId", ReportMarItemLogId);
			lhtParam.Add("OperaId", OperaId);
			lhtParam.Add("OperaDepId", OperaDepId);
			lhtParam.Add("Type", Type);
			lhtParam.Add("ReportBarcodeId", ReportBarcodeId);
			return SqlMapper.QueryForObject<int>("ReportMarItem.CheckReportMarItemExists",lhtParam);
		}

		/// <summary>
		/// 批量查询详情
		/// </summary>
		public IList<ReportMarItem> GetReportMarItemInfo(long Id,IList<short> Status,long ReportMarItemLogId,long OperaId,IList<int> OperaDepId,IList<short> Type,long ReportBarcodeId)
		{
			// Builds the same seven keys as CheckReportMarItemExists, so the count there and the
			// list here are filtered alike.
			IDictionary lhtParam = new Hashtable();
			lhtParam.Add("Id", Id);
			lhtParam.Add("Status", Status);
			lhtParam.Add("ReportMarItemLogId", ReportMarItemLogId);
			lhtParam.Add("OperaId", OperaId);
			lhtParam.Add("OperaDepId", OperaDepId);
			lhtParam.Add("Type", Type);
			lhtParam.Add("ReportBarcodeId", ReportBarcodeId);
			IList<ReportMarItem> result = SqlMapper.QueryForList<ReportMarItem>("ReportMarItem.GetReportMarItemInfo",lhtParam);
			return result;
		}
	}
}
