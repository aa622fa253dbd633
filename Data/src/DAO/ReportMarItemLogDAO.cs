/*
 * Data access for ReportMarItemLog rows, through named iBatis.NET statements in the
 * ReportMarItemLog namespace. Most methods are single pass-through queries, updates or inserts.
 * UpdateMarItem is the exception: it opens one transaction, checks that a matching ReportBarcode
 * row exists, then updates each log in the list. It commits only if every step passes, and reports
 * the outcome as a short code. Nothing is stored on the instance; all calls share the inherited
 * SqlMapper.
 */
using System.Collections.Generic;
using Data.Model;
using Data.Common;
using System.Collections;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using System;

namespace Data.DAO
{
	public class ReportMarItemLogDAO : BaseIBatisDao
	{
		/// <summary>
		/// Passes the config file name to BaseIBatisDao, whose SqlMapper every method here uses.
		/// </summary>
		public ReportMarItemLogDAO()
			: base("SqlMap.config")
		{ }

		/// <summary>
		/// 查询详情
		/// </summary>
		public ReportMarItemLog SearchSingleReportMarItemLog(long Id)
		{
			return SqlMapper.QueryForObject<ReportMarItemLog>("ReportMarItemLog.SearchSingleReportMarItemLog", Id);
		}

		/// <summary>
		/// 查询列表
		/// </summary>
		public IList<PageKey> SearchReportMarItemLogByWhere(ReportMarItemLog _ReportMarItemLog)
		{
			IList<PageKey> result = SqlMapper.QueryForList<PageKey>("ReportMarItemLog.SearchReportMarItemLogByWhere", _ReportMarItemLog);
			return result;
		}

		/// <summary>
		/// 根据ID列表批量查询列表
		/// </summary>
		public IList<ReportMarItemLog> SearchReportMarItemLogByContent(IList<long> Ids)
		{
			IList<ReportMarItemLog> result = SqlMapper.QueryForList<ReportMarItemLog>("ReportMarItemLog.SearchReportMarItemLogByContent", Ids);
			return result;
		}

		/// <summary>
		/// 更数据
		/// </summary>
		public int UpdateReportMarItemLog(ReportMarItemLog _ReportMarItemLog)
		{
			return SqlMapper.Update("ReportMarItemLog.UpdateReportMarItemLog", _ReportMarItemLog);
		}

		/// <summary>
		/// 插入数据
		/// </summary>
		public void InsertReportMarItemLog(ReportMarItemLog _ReportMarItemLog)
		{
			SqlMapper.Insert("ReportMarItemLog.InsertReportMarItemLog", _ReportMarItemLog);
		}

		/// <summary>
		/// 根据ID列表查询满足条件的个数
		/// </summary>
		public int SearchReportMarItemLogCount(IList<long> Ids)
		{
			return SqlMapper.QueryForObject<int>("ReportMarItemLog.SearchReportMarItemLogCount", Ids);
		}
		/// <summary>
		/// 根据ID列表查询满足条件的数据
		/// </summary>
		public IList<ReportMarItemLog> SearchReportMarItemLogById(IList<long> Ids)
		{
			IList<ReportMarItemLog> result = SqlMapper.QueryForList<ReportMarItemLog>("ReportMarItemLog.SearchReportMarItemLogById", Ids);
			return result;
		}

		/// <summary>
		/// 查询满足条件的个数
		/// </summary>
		public int CheckReportMarItemLogExists(long Id,long ReportBarcodeId,IList<int> ItemId)
		{
			// ItemId is passed as a list and the two ids as single values; the keys must match the
			// mapped statement's parameter names.
			IDictionary lhtParam = new Hashtable();
			lhtParam.Add("Id", Id);
			lhtParam.Add("ReportBarcodeId", ReportBarcodeId);
			lhtParam.Add("ItemId", ItemId);
			return SqlMapper.QueryForObject<int>("ReportMarItemLog.CheckReportMarItemLogExists",lhtParam);
		}

		/// <summary>
		/// 批量查询详情
		/// </summary>
		public IList<ReportMarItemLog> GetReportMarItemLogInfo(long Id,long ReportBarcodeId,IList<int> ItemId,string TimeLimit)
		{
			// TimeLimit is handed on as a plain string with no parsing or checking here.
			IDictionary lhtParam = new Hashtable();
			lhtParam.Add("Id", Id);
			lhtParam.Add("ReportBarcodeId", ReportBarcodeId);
			lhtParam.Add("ItemId", ItemId);
			lhtParam.Add("TimeLimit", TimeLimit);
			IList<ReportMarItemLog> result = SqlMapper.QueryForList<ReportMarItemLog>("ReportMarItemLog.GetReportMarItemLogInfo",lhtParam);
			return result;
		}

		/// <summary>
		/// 查询一个ID下的所有结果
		/// </summary>
		public IList<ReportMarItemLog> GetReportMarItemLogInfoAllByReport(long ReportBarcodeId)
		{
			// Takes a single ReportBarcodeId as the whole parameter, not a Hashtable.
			return SqlMapper.QueryForList<ReportMarItemLog>("ReportMarItemLog.GetReportMarItemLogInfoAllByReport", ReportBarcodeId);
		}

		/// <summary>
		/// 修改项目测试
		/// </summary>
		public short UpdateMarItem(long TemplateId, IList<ReportMarItemLog> listReportMarItemLog)
		{
			// Returns 1 on commit, -5 if the ReportBarcode check fails, -6 if the update counts
			// don't add up, and -1 if any step throws. Each step runs only while the code is still
			// 1, so the first failure skips everything after it.
			ISqlMapper mapper1 = SqlMapper;
			// The flag passed to BeginTransaction depends on whether the mapper already has a
			// local session: true when it has none, false when one exists.
			bool blnLocalSession = mapper1.LocalSession == null;
			ISqlMapSession session;
			if (blnLocalSession)
			{
				session = mapper1.BeginTransaction(true);
			}
			else
			{
				session = mapper1.BeginTransaction(false);
			}

			short shoReturnValue = 1;
			int intRecord = 0;

			try
			{
				if (shoReturnValue.Equals(1))
				{
					//1:执行ReportBarcode表
					intRecord = 0;

					// Matches ReportBarcode rows with Id equal to TemplateId and a Status in the
					// list {0}; exactly one such row must exist or the method rolls back.
					IList<short> Status = new List<short>();
					Status.Add(0);

					IDictionary lhtParam = new Hashtable();
					lhtParam.Add("Id", TemplateId);
					lhtParam.Add("Status", Status);

					intRecord += mapper1.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", lhtParam);

					if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -5; }
				}

				// An empty list skips this step and goes straight to commit after the barcode
				// check. A null list throws on Count inside the try and returns -1.
				if (shoReturnValue.Equals(1) && !listReportMarItemLog.Count.Equals(0))
				{
					//2:执行ReportMarItemLog表
					intRecord = 0;
					foreach (ReportMarItemLog _ReportMarItemLog in listReportMarItemLog)
					{
						// Each update's affected-row count is added up. For three logs, 1+1+1 = 3
						// matches Count; if one log matches no row, the sum is 2 and the method
						// returns -6.
						intRecord += mapper1.Update("ReportMarItemLog.UpdateReportMarItemLog", _ReportMarItemLog);
					}
					if (!intRecord.Equals(listReportMarItemLog.Count)) { session.RollBackTransaction(false); shoReturnValue = -6; }
				}

				if (shoReturnValue.Equals(1))
				{
					session.CommitTransaction(false);
				}
			}
			catch (Exception)
			{
				// Any exception from a statement or from a null argument rolls back and turns the
				// result into -1, so no exception reaches the caller.
				session.RollBackTransaction(false); shoReturnValue = -1;
			}
			finally
			{
				// In the finally block, so the session is completed on commit, rollback and
				// exception paths alike.
				session.Complete();
			}

			return shoReturnValue;
		}



	}
}
