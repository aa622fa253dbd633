/*
 * Wraps the GdsPurchaseDetail statements of the IBatisNet SQL map loaded from SqlMap.config,
 * providing single, filtered, id-list and count queries plus insert and update of purchase detail
 * rows. Each method makes one mapper call and opens no transaction of its own. Lookups that take
 * several arguments pack them into a Hashtable keyed by the names the statements read. The insert
 * and count statements named here are the same ones GdsPurchaseDAO.AddGds runs inside its
 * transaction to verify inserted details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class GdsPurchaseDetailDAO : BaseIBatisDao
    {
        /// <summary>
        /// 默认构造器
        /// </summary>
        public GdsPurchaseDetailDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询单个对象
        /// </summary>
        /// <returns>.</returns>
        public GdsPurchaseDetail SearchSingleGdsPurchaseDetail(Int64 Id)
        {
            // The Id itself is the parameter object, not wrapped in a Hashtable.
            var _Result = SqlMapper.QueryForObject<GdsPurchaseDetail>("GdsPurchaseDetail.SearchSingleGdsPurchaseDetail", Id);
            return _Result;
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <returns>.</returns>
        public IList<Common.PageKey> SearchGdsPurchaseDetailByWhere(GdsPurchaseDetail _GdsPurchaseDetail)
        {
            // The filter object's property values drive the statement, and the result holds
            // PageKey rows rather than full detail entities.
            var _Result = SqlMapper.QueryForList<Common.PageKey>("GdsPurchaseDetail.SearchGdsPurchaseDetailByWhere", _GdsPurchaseDetail);
            return _Result;
        }

        /// <summary>
        /// 根据主键查询
        /// </summary>
        /// <returns>.</returns>
        public IList<GdsPurchaseDetail> SearchGdsPurchaseDetailByContent(IList<Int64> Ids)
        {
            // The whole id list is passed as the parameter object.
            var _Result = SqlMapper.QueryForList<GdsPurchaseDetail>("GdsPurchaseDetail.SearchGdsPurchaseDetailByContent", Ids);
            return _Result;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="_GdsPurchaseDetail">.</param>
        /// <returns>.</returns>
        public int UpdateGdsPurchaseDetail(GdsPurchaseDetail _GdsPurchaseDetail)
        {
            // Returns the affected-row count; 0 means no row matched.
            int count = SqlMapper.Update("GdsPurchaseDetail.UpdateGdsPurchaseDetail", _GdsPurchaseDetail);
            return count;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="_GdsPurchaseDetail">.</param>
        /// <returns>.</returns>
        public void InsertGdsPurchaseDetail(GdsPurchaseDetail _GdsPurchaseDetail)
        {
            // Nothing is returned, so a caller needing confirmation must count afterwards with
            // SearchGdsPurchaseDetailCount, as AddGds does.
            SqlMapper.Insert("GdsPurchaseDetail.InsertGdsPurchaseDetail", _GdsPurchaseDetail);
        }

        /// <summary>
        /// 得到个数
        /// </summary>
        /// <returns>.</returns>
        public int SearchGdsPurchaseDetailCount(IList<Int64> Ids)
        {
            // AddGds compares this count with the number of details it just inserted to decide
            // between commit and rollback.
            return SqlMapper.QueryForObject<int>("GdsPurchaseDetail.SearchGdsPurchaseDetailCount", Ids);
        }

        /// <summary>
        /// 根据主键集合查询对应列传入参数的顺序一致
        /// </summary>
        /// <returns>.</returns>
        public IList<GdsPurchaseDetail> SearchGdsPurchaseDetailById(IList<Int64> Ids)
        {
            // The id list is the parameter object, with the same statement-side handling as the
            // other id-list queries.
            var _Result = SqlMapper.QueryForList<GdsPurchaseDetail>("GdsPurchaseDetail.SearchGdsPurchaseDetailById", Ids);
            return _Result;
        }
        /// <summary>
        /// 检查是否存在
        /// </summary>
        /// <returns></returns>
        public int CheckGdsPurchaseDetailExists(Int64 Id, Int64 PurchaseId, Int64 BuyersId, Int64 BuyId)
        {
            // All four scalar keys are added on every call, so the statement receives each key
            // even when a caller passes a default, and its single integer result is returned as
            // is.
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("Id", Id);
            _Parameter.Add("PurchaseId", PurchaseId);
            _Parameter.Add("BuyersId", BuyersId);
            _Parameter.Add("BuyId", BuyId);
            int Result = SqlMapper.QueryForObject<int>("GdsPurchaseDetail.CheckGdsPurchaseDetailExists", _Parameter);
            return Result;
        }
        /// <summary>
        /// 获取信息
        /// </summary>
        /// <returns></returns>
        public IList<GetGdsPurchaseDetailAllInfo> GetGdsPurchaseDetailAllInfo(Int64 Id, Int64 PurchaseId, Int64 BuyersId, Int64 BuyId, IList<Int16> Status)
        {
            // The four scalar keys plus the Status list are the same keys
            // GetGdsPurchaseDetailBuyId sends, so both statements are driven by the same filter.
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("Id", Id);
            _Parameter.Add("PurchaseId", PurchaseId);
            _Parameter.Add("BuyersId", BuyersId);
            _Parameter.Add("BuyId", BuyId);
            _Parameter.Add("Status", Status);
            var _Result = SqlMapper.QueryForList<GetGdsPurchaseDetailAllInfo>("GdsPurchaseDetail.GetGdsPurchaseDetailAllInfo", _Parameter);
            return _Result;
        }
        /// <summary>
        /// 返回主键参数的物品id主要用作判重
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="PurchaseId"></param>
        /// <param name="BuyersId"></param>
        /// <param name="BuyId"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public IList<Int64> GetGdsPurchaseDetailBuyId(Int64 Id, Int64 PurchaseId, Int64 BuyersId, Int64 BuyId, IList<Int16> Status)
        {
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("Id", Id);
            _Parameter.Add("PurchaseId", PurchaseId);
            _Parameter.Add("BuyersId", BuyersId);
            _Parameter.Add("BuyId", BuyId);
            _Parameter.Add("Status", Status);
            // Each element is a single Int64 column value rather than a mapped object.
            var _Result = SqlMapper.QueryForList<Int64>("GdsPurchaseDetail.GetGdsPurchaseDetailBuyId", _Parameter);
            return _Result;
        }
        /// <summary>
        /// 新建采购时，查询所需采购的请求信息
        /// </summary>
        /// <param name="DepId"></param>
        /// <param name="GdsBasisId"></param>
        /// <param name="Type"></param>
        /// <param name="ProfId"></param>
        /// <param name="NotId"></param>
        /// <returns></returns>
        public IList<NeedAddGdsPurchaseDetailInfo> NeedAddGdsPurchaseDetailInfo(Int32 DepId, Int32 GdsBasisId, Int16 Type, Int32 ProfId, IList<Int64> NotId = null)
        {
            // NotId defaults to null and is still added as a key holding null, which Hashtable
            // permits, so the statement receives the key whether or not a list is given.
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("DepId", DepId);
            _Parameter.Add("GdsBasisId", GdsBasisId);
            _Parameter.Add("Type", Type);
            _Parameter.Add("ProfId", ProfId);
            _Parameter.Add("NotId", NotId);
            var _Result = SqlMapper.QueryForList<NeedAddGdsPurchaseDetailInfo>("GdsPurchaseDetail.NeedAddGdsPurchaseDetailInfo", _Parameter);
            return _Result;
        }
        /// <summary>
        /// 获取采购详细信息
        /// </summary>
        /// <param name="PurchaseId"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public IList<GetGdsPurchaseDetailBuyInfo> GetGdsPurchaseDetailBuyInfo(Int64 PurchaseId, string TimeLimit = "Cache")
        {
            // TimeLimit defaults to "Cache", the same default SearchSingleGdsPurchase uses, and is
            // forwarded unchanged.
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("PurchaseId", PurchaseId);
            _Parameter.Add("TimeLimit", TimeLimit);
            var _Result = SqlMapper.QueryForList<GetGdsPurchaseDetailBuyInfo>("GdsPurchaseDetail.GetGdsPurchaseDetailBuyInfo", _Parameter);
            return _Result;
        }
        /// <summary>
        /// 获取当前采购采购人所需采购份数和库存量物品信息
        /// </summary>
        /// <param name="BuyersId"></param>
        /// <param name="ApplyDepId"></param>
        /// <param name="InvoiceId"></param>
        /// <returns></returns>
        public IList<GetCurrentNeedBuy> GetCurrentNeedBuy(Int64 BuyersId, Int32 ApplyDepId, Int64 InvoiceId)
        {
            // The three keys are always present, and the statement reads them by name.
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("BuyersId", BuyersId);
            _Parameter.Add("ApplyDepId", ApplyDepId);
            _Parameter.Add("InvoiceId", InvoiceId);
            var _Result = SqlMapper.QueryForList<GetCurrentNeedBuy>("GdsPurchaseDetail.GetCurrentNeedBuy", _Parameter);
            return _Result;
        }
        /// <summary>
        /// 查看领料退库的单据是否属于自动出总库采购
        /// </summary>
        /// <param name="InvoiceDetailId"></param>
        /// <returns></returns>
        public Int32 CheckAutoBuyersBuy(Int64 InvoiceDetailId)
        {
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("InvoiceDetailId", InvoiceDetailId);
            // The statement's scalar Int32 result is returned without interpretation, and callers
            // decide what the value means.
            var _Result = SqlMapper.QueryForObject<Int32>("GdsPurchaseDetail.CheckAutoBuyersBuy", _Parameter);
            return _Result;
        }
    }
}
