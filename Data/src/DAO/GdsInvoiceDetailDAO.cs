/*
 * Wraps mapped SQL statements for shipment-invoice detail rows, each method handing its arguments
 * to the shared SqlMapper under a "GdsInvoiceDetail." or related statement id and returning the
 * result unchanged. Read methods take either a single Id, a list of Ids, or a Hashtable built from
 * several filter values. Two UpdateGdsInvoiceDetail overloads run several updates in one
 * transaction and return a status code: 1 on commit, a negative code for the step that failed.
 * Callers can compare that code but get no exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
	/// <summary>
	/// Statements are resolved through the SqlMapper inherited from BaseIBatisDao, so the ids used
	/// here must exist in the loaded SQL map.
	/// </summary>
	public class GdsInvoiceDetailDAO : BaseIBatisDao
	{
		#region ///构造函数
		/// <summary>
		/// Passes the config file name to the base class, which sets up the mapper that every
		/// method below uses.
		/// </summary>
		public GdsInvoiceDetailDAO() : base("SqlMap.config")
		{
		}
		#endregion
		
		#region ///GdsInvoiceDetail数据访问接口
		/// <summary>根据Id查询出货单详细表配置信息</summary>
		/// <param name="Id">Id</param>
		/// <returns>Data.Model.GdsInvoiceDetail</returns>
		public GdsInvoiceDetail SearchSingleGdsInvoiceDetail(long Id)
		{
			GdsInvoiceDetail _GdsInvoiceDetail;
			// The long Id is the whole parameter object, so the mapped statement refers to it as a
			// scalar rather than as a named property.
			_GdsInvoiceDetail = SqlMapper.QueryForObject<GdsInvoiceDetail>("GdsInvoiceDetail.SearchSingleGdsInvoiceDetail", Id);
			return _GdsInvoiceDetail;
		}
		/// <summary>根据条件查询出货单详细表</summary>
		/// <param name="_GdsInvoiceDetail">_GdsInvoiceDetail</param>
		/// <returns>List{T} 出货单详细表</returns>
		public IList<PageKey> SearchGdsInvoiceDetailByWhere(GdsInvoiceDetail _GdsInvoiceDetail)
		{
			IList<PageKey> _GdsInvoiceDetailList2;
			// The result is PageKey rows, not GdsInvoiceDetail entities; the entity argument only
			// carries the filter values the mapped statement reads.
			_GdsInvoiceDetailList2 = SqlMapper.QueryForList<PageKey>("GdsInvoiceDetail.SearchGdsInvoiceDetailByWhere", _GdsInvoiceDetail);
			return _GdsInvoiceDetailList2;
		}
		/// <summary>批量查询所需要的出货单详细表</summary>
		/// <param name="Ids">出货单详细表Id</param>
		/// <returns>List{GdsInvoiceDetail}</returns>
		public IList<GdsInvoiceDetail> SearchGdsInvoiceDetailByContent(IList<long> Ids)
		{
			IList<GdsInvoiceDetail> _GdsInvoiceDetailList2;
			// The list of Ids is passed as the parameter object itself, so the mapped statement
			// has to iterate over it.
			_GdsInvoiceDetailList2 = SqlMapper.QueryForList<GdsInvoiceDetail>("GdsInvoiceDetail.SearchGdsInvoiceDetailByContent", Ids);
			return _GdsInvoiceDetailList2;
		}
		/// <summary>编辑出货单详细表资料</summary>
		/// <param name="_GdsInvoiceDetail">出货单详细表资料实体</param>
		/// <returns>错误代码</returns>
		public int UpdateGdsInvoiceDetail(GdsInvoiceDetail _GdsInvoiceDetail)
		{
			// Returns the affected-row count reported for the update; the transactional overloads
			// below treat any value other than 1 as a failed step.
			return SqlMapper.Update("GdsInvoiceDetail.UpdateGdsInvoiceDetail", _GdsInvoiceDetail);
		}
		/// <summary>插入出货单详细表资料</summary>
		/// <param name="_GdsInvoiceDetail">出货单详细表资料实体</param>
		public void InsertGdsInvoiceDetail(GdsInvoiceDetail _GdsInvoiceDetail)
		{
			// The value returned by Insert is discarded, so the caller gets no confirmation from
			// this method.
			SqlMapper.Insert("GdsInvoiceDetail.InsertGdsInvoiceDetail", _GdsInvoiceDetail);
		}
		/// <summary>检查符合条件的出货单详细表数量</summary>
		/// <param name="Ids">需要检查的出货单详细表ID集合</param>
		/// <returns>符合更新条件的"出货单详细表"的数量</returns>
		public int SearchGdsInvoiceDetailCount(IList<long> Ids)
		{
			int _GdsInvoiceDetailCount;
			// The count comes back as a scalar; comparing it with Ids.Count tells whether every
			// listed row exists, as UploadFile does for attachments.
			_GdsInvoiceDetailCount = SqlMapper.QueryForObject<int>("GdsInvoiceDetail.SearchGdsInvoiceDetailCount", Ids);
			return _GdsInvoiceDetailCount;
		}
		/// <summary>查询出货单详细表查询基本信息</summary>
		/// <param name="Ids">需要查询的基本信息集合的部门ID</param>
		/// <returns>List{GdsInvoiceDetail} 出货单详细表集合</returns>
		public IList<GdsInvoiceDetail> SearchGdsInvoiceDetailById(IList<long> Ids)
		{
			IList<GdsInvoiceDetail> _GdsInvoiceDetailList;
			_GdsInvoiceDetailList = SqlMapper.QueryForList<GdsInvoiceDetail>("GdsInvoiceDetail.SearchGdsInvoiceDetailById", Ids);
			return _GdsInvoiceDetailList;
		}

        /// <summary>检查出货单详细表是否存在</summary>
        /// <param name="Id">所需要插入的出货单详细表Id</param>
        /// <param name="InvoiceId">所需要插入的出货单详细表出货单Id</param>
        /// <param name="BuyId">所需要插入的出货单详细表采购单Id</param>
        /// <param name="PutId">所需要插入的出货单详细表入库单Id</param>
        /// <param name="BuyDetailId">所需要插入的出货单详细表采购单详细Id</param>
        /// <param name="Number">所需要插入的出货单详细表品号</param>
        /// <param name="Status">所需要插入的出货单详细表状态</param>
        /// <returns>符合更新条件的出货单详细表的数量</returns>
        public int CheckGdsInvoiceDetailExists(long Id, long InvoiceId, long BuyId, long PutId, long BuyDetailId, IList<int> Number, IList<short> Status)
        {
            // Keys must match the names the mapped statement reads. Number and Status are stored
            // as whole lists, so the statement receives collections for them and single values for
            // the ids.
            IDictionary _ht = new Hashtable();
            _ht.Add("Id", Id);
            _ht.Add("InvoiceId", InvoiceId);
            _ht.Add("BuyId", BuyId);
            _ht.Add("PutId", PutId);
            _ht.Add("BuyDetailId", BuyDetailId);
            _ht.Add("Number", Number);
            _ht.Add("Status", Status);
            int _CheckGdsInvoiceDetailExistsCount;
            _CheckGdsInvoiceDetailExistsCount = SqlMapper.QueryForObject<int>("GdsInvoiceDetail.CheckGdsInvoiceDetailExists", _ht);
            return _CheckGdsInvoiceDetailExistsCount;
        }

        /// <summary>查询出货单详细表基本信息</summary>
        /// <param name="Id">所需要插入的出货单详细表Id</param>
        /// <param name="InvoiceId">所需要插入的出货单详细表出货单Id</param>
        /// <param name="BuyId">所需要插入的出货单详细表采购单Id</param>
        /// <param name="PutId">所需要插入的出货单详细表入库单Id</param>
        /// <param name="BuyDetailId">所需要插入的出货单详细表采购单详细Id</param>
        /// <param name="Number">所需要插入的出货单详细表品号</param>
        /// <param name="Status">所需要插入的出货单详细表状态</param>
        /// <returns>List{GdsInvoiceDetail} 出货单详细表集合</returns>
        public IList<GdsInvoiceDetail> GetGdsInvoiceDetailInfo(long Id, long InvoiceId, long BuyId, long PutId, long BuyDetailId, IList<int> Number, IList<short> Status)
        {
            // Builds the same seven-key filter as CheckGdsInvoiceDetailExists but returns the
            // matching rows instead of their count.
            IDictionary _ht = new Hashtable();
            _ht.Add("Id", Id);
            _ht.Add("InvoiceId", InvoiceId);
            _ht.Add("BuyId", BuyId);
            _ht.Add("PutId", PutId);
            _ht.Add("BuyDetailId", BuyDetailId);
            _ht.Add("Number", Number);
            _ht.Add("Status", Status);
            IList<GdsInvoiceDetail> _GdsInvoiceDetailList;
            _GdsInvoiceDetailList = SqlMapper.QueryForList<GdsInvoiceDetail>("GdsInvoiceDetail.GetGdsInvoiceDetailInfo", _ht);
            return _GdsInvoiceDetailList;
        }

        /// <summary>A组(all)信息</summary>
        /// <param name="Id">编号</param>
        /// <param name="InvoiceId">出货单Id</param>
        /// <param name="BuyId">采购单Id</param>
        /// <param name="PutId">入库单Id</param>
        /// <param name="BuyDetailId">采购单详细Id</param>
        /// <param name="Number">品号</param>
        /// <param name="Status">状态</param>
        /// <param name="TimeLimit">是否缓存</param>
        /// <returns>GetGdsInvoiceDetailAllInfo, 出货单明细集合</returns>
        public IList<GetGdsInvoiceDetailAllInfo> GetGdsInvoiceDetailAllInfo(long Id, long InvoiceId, long BuyId, long PutId, long BuyDetailId, IList<int> Number, IList<short> Status, string TimeLimit = "Cache")
		{
			IDictionary _ht = new Hashtable();
            _ht.Add("Id", Id);
            _ht.Add("InvoiceId", InvoiceId);
            _ht.Add("BuyId", BuyId);
            _ht.Add("PutId", PutId);
            _ht.Add("BuyDetailId", BuyDetailId);
            _ht.Add("Number", Number);
            _ht.Add("Status", Status);
            // TimeLimit is passed through with the other filters and defaults to "Cache"; what
            // each value changes is up to the mapped statement.
            _ht.Add("TimeLimit", TimeLimit);
			IList<GetGdsInvoiceDetailAllInfo> _GetGdsInvoiceDetailAllInfoList;
			_GetGdsInvoiceDetailAllInfoList = SqlMapper.QueryForList<GetGdsInvoiceDetailAllInfo>("GdsInvoiceDetail.GetGdsInvoiceDetailAllInfo", _ht);
			return _GetGdsInvoiceDetailAllInfoList;
		}

		/// <summary>A组(InvoiceId)信息</summary>
		/// <param name="InvoiceId">出货单ID</param>
		/// <param name="Status">状态</param>
		/// <param name="TimeLimit">是否缓存</param>
		public IList<GetGdsInvoiceDetailInfoByInvoiceId> GetGdsInvoiceDetailInfoByInvoiceId(long InvoiceId, IList<short> Status, string TimeLimit = "Cache")
		{
			IDictionary _ht = new Hashtable();
			// Only three keys are set here, so the mapped statement must not rely on Id, BuyId or
			// the other filters used by GetGdsInvoiceDetailAllInfo.
			_ht.Add("InvoiceId", InvoiceId);
			_ht.Add("Status", Status);
			_ht.Add("TimeLimit", TimeLimit);
			IList<GetGdsInvoiceDetailInfoByInvoiceId> _GetGdsInvoiceDetailAllInfoList;
			_GetGdsInvoiceDetailAllInfoList = SqlMapper.QueryForList<GetGdsInvoiceDetailInfoByInvoiceId>("GdsInvoiceDetail.GetGdsInvoiceDetailInfoByInvoiceId", _ht);
			return _GetGdsInvoiceDetailAllInfoList;
		}

		/// <summary>更新出货单详细表资料</summary>
		/// <param name="_GdsInvoiceDetail">出货单详细表资料实体</param>
		/// <returns>错误代码</returns>
		public int UpdateGdsInvoiceDetail(GdsInvoiceDetail _GdsInvoiceDetail,GdsBuy _GdsBuy)
		{
			// Status codes: 1 when committed, -3 when the detail update does not touch exactly one
			// row, -4 when the GdsBuy update does not, -1 on any exception. num is Int16 and
			// widens to the int return value.
			ISqlMapper session = this.SqlMapper;
			Int16 num = 1;
			Int32 returnCount = 0; //默认插入条数
			// Both updates go through this same session, so they commit or roll back together.
			ISqlMapSession trans = session.BeginTransaction();
			try   //对可能发生的异常进行附件处理
			{
				if (num.Equals((Int16)1))
				{
					returnCount = 0;
					returnCount += session.Update("GdsInvoiceDetail.UpdateGdsInvoiceDetail", _GdsInvoiceDetail);
					// Requiring exactly one row catches a missing Id (0 rows) as well as a
					// too-broad match (for example 2 rows). Setting num to -3 makes every later
					// step and the commit skip.
					if (!returnCount.Equals(1)) //检核下一步是否可执行
					{
						trans.RollBackTransaction(false);
						num = -3;
					}
				}
				// A null _GdsBuy skips this step, so the transaction then commits with only the
				// detail update.
				if (num.Equals((Int16)1) && _GdsBuy != null) //更改采购单数量
				{
					returnCount = 0;
					returnCount += session.Update("GdsBuy.UpdateGdsBuy", _GdsBuy);
					if (!returnCount.Equals(1))
					{
						trans.RollBackTransaction(false);
						num = -4;
					}
				}
				
				//如果全部执行成功，再提交commit一次数据库
				if (num.Equals((Int16)1))
				{
					trans.CommitTransaction(false); //数据提交
				}
			}
			catch (Exception)
			{
				// Reached for exceptions thrown by either update or by the commit; num becomes -1
				// whatever step had run.
				trans.RollBackTransaction(false); //如果有某步失败了，整个rollback回去
				num = -1;
			}
			finally
			{
				// Runs on every path, including after an early rollback, so the session is
				// released once per call.
				trans.Complete();  //关闭连接！
			}
			return num;
		}

        /// <summary>需要添加的出货单信息</summary>
        /// <param name="ApplyDepId">请求部门Id</param>
        /// <param name="HspId">医院Id</param>
        /// <param name="GdsBasisId">单据类型Id</param>
        /// <param name="Type">发票类型</param>
        /// <param name="InvoiceId">出货单Id</param>
        /// <param name="BuyersId">采购单位id</param>
        /// <returns>NeedAddGdsInvoiceDetailInfoList 出货单手集合</returns>
		public IList<NeedAddGdsInvoiceDetailInfo> NeedAddGdsInvoiceDetailInfo(int ApplyDepId, int HspId, int GdsBasisId,int Type, long InvoiceId, long BuyersId)
		{
			// Six filter values are packed into the Hashtable under their parameter names; the
			// ints and longs are boxed, so the statement receives them as objects.
			IDictionary _ht = new Hashtable();
            _ht.Add("ApplyDepId", ApplyDepId);
            _ht.Add("HspId", HspId);
            _ht.Add("GdsBasisId", GdsBasisId);
			_ht.Add("Type",Type);
			_ht.Add("InvoiceId", InvoiceId);
			_ht.Add("BuyersId", BuyersId);
			IList<NeedAddGdsInvoiceDetailInfo> _NeedAddGdsInvoiceDetailInfoList;
			_NeedAddGdsInvoiceDetailInfoList = SqlMapper.QueryForList<NeedAddGdsInvoiceDetailInfo>("GdsInvoiceDetail.NeedAddGdsInvoiceDetailInfo", _ht);
			return _NeedAddGdsInvoiceDetailInfoList;
		}

		/// <summary>更新出货单明细,并根据明细更改采购单明细和采购单的数量</summary>
		/// <param name="_GdsInvoiceDetail">出货单明细</param>
		/// <param name="_GdsPurchaseDetail">采购单明细</param>
		/// <param name="_GdsBuy">采购单</param>
		/// <returns>错误代码</returns>
		public int UpdateGdsInvoiceDetail(GdsInvoiceDetail _GdsInvoiceDetail, GdsPurchaseDetail _GdsPurchaseDetail, GdsBuy _GdsBuy)
		{
			// Runs up to three updates in order: invoice detail, purchase detail, then GdsBuy. The
			// codes are -3, -4 and -5 for a step that does not touch exactly one row, -1 for an
			// exception and 1 after commit.
			ISqlMapper session = this.SqlMapper;
			Int16 num = 1;
			Int32 returnCount = 0; //默认插入条数
			ISqlMapSession trans = session.BeginTransaction();
			try   //对可能发生的异常进行附件处理
			{
				if (num.Equals((Int16)1))
				{
					returnCount = 0;
					returnCount += session.Update("GdsInvoiceDetail.UpdateGdsInvoiceDetail", _GdsInvoiceDetail);
					if (!returnCount.Equals(1)) //检核下一步是否可执行
					{
						trans.RollBackTransaction(false);
						num = -3;
					}
				}
				// Skipped when the detail update failed or _GdsPurchaseDetail is null; a null here
				// does not stop the GdsBuy step from running.
				if (num.Equals((Int16)1) && _GdsPurchaseDetail != null) //更改采购单明细数量
				{
					returnCount = 0;
					returnCount += session.Update("GdsPurchaseDetail.UpdateGdsPurchaseDetail", _GdsPurchaseDetail);
					if (!returnCount.Equals(1))
					{
						trans.RollBackTransaction(false);
						num = -4;
					}
				}
				if (num.Equals((Int16)1) && _GdsBuy != null) //修改采购单数量
				{
					returnCount = 0;
					returnCount += session.Update("GdsBuy.UpdateGdsBuy", _GdsBuy);
					// For example, if GdsBuy.UpdateGdsBuy matches 0 rows, the earlier two updates
					// are rolled back too and the method returns -5.
					if (!returnCount.Equals(1))
					{
						trans.RollBackTransaction(false);
						num = -5;
					}
				}
				
				//如果全部执行成功，再提交commit一次数据库
				if (num.Equals((Int16)1))
				{
					trans.CommitTransaction(false); //数据提交
				}
			}
			catch (Exception)
			{
				trans.RollBackTransaction(false); //如果有某步失败了，整个rollback回去
				num = -1;
			}
			finally
			{
				trans.Complete();  //关闭连接！
			}
			return num;
		}

		#endregion
	}
}
