/*
 * Data access for stock-in and stock-out invoice records through iBATIS.NET. The select methods
 * pass their arguments to statements in the GdsInvoice map, either directly or packed into a
 * Hashtable keyed by the statement's parameter names, and return the mapped results. The three
 * write methods each run a chain of updates and inserts across the invoice, invoice detail, buy,
 * buy detail, purchase detail and put maps inside one transaction. Every step runs only while a
 * short flag still holds ResultFlag.Success, and row counts are checked against the input sizes.
 * The first mismatch rolls back and returns a ProcessLayer code naming that step, while any
 * exception rolls back and returns the generic DAO code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;
using System.Collections;
using Data.Common;
using Data.Model;
using Newtonsoft.Json.Linq;

namespace Data.DAO
{
    /// <summary>
    /// 出入库记录数据库交互类。
    /// </summary>
    public class GdsInvoiceDAO : BaseIBatisDao
    {
        /// <summary>
        /// Supplies SqlMap.config to the base class; every statement id below must exist in the
        /// maps that configuration loads.
        /// </summary>
        public GdsInvoiceDAO()
            : base("SqlMap.config")
        {

        }

        #region Select

        /// <summary>
        /// 出入库记录【详细信息】
        /// </summary>
        /// <param name="Id">出入库记录编号</param>
        /// <param name="Barcode">条码</param>
        /// <param name="TimeLimit">查询时间限制</param>
        /// <returns>出入库记录的详细信息</returns>
        public GdsInvoice SearchSingleGdsInvoice(Int64 Id, String Barcode = "",
            string TimeLimit = "Cache")
        {
            // All three keys are always added, so the statement sees Barcode and TimeLimit even
            // when the caller passes only Id; they then hold their defaults, "" and "Cache".
            IDictionary ht = new Hashtable();

            ht.Add("Id", Id);
            ht.Add("Barcode", Barcode);
            ht.Add("TimeLimit", TimeLimit);

            // Returns null when nothing matches, as QueryForObject does.
            GdsInvoice g = SqlMapper.QueryForObject<GdsInvoice>("GdsInvoice.SearchSingleGdsInvoice", ht);
            return g;
        }

        /// <summary>
        /// 出入库记录【详细信息】
        /// </summary>
        /// <param name="_GdsInvoice">出入库记录主数据,详细信息除外</param>
        /// <returns>出入库记录的主数据的带BLOB的详细信息</returns>
        public IList<PageKey> SearchGdsInvoiceByWhere(GdsInvoice _GdsInvoice)
        {

            IList<PageKey> v = new List<PageKey>();
            // The whole entity is the parameter object, and only PageKey rows come back.
            v = SqlMapper.QueryForList<PageKey>("GdsInvoice.SearchGdsInvoiceByWhere", _GdsInvoice);
            return v;
        }

        /// <summary>
        /// 出入库记录【详细信息】
        /// </summary>
        /// <param name="Ids">编号编号</param>
        /// <returns>出入库记录的主数据，详细信息除外</returns>
        public IList<GdsInvoice> SearchGdsInvoiceByContent(IList<Int64> Ids)
        {
            IList<GdsInvoice> v = new List<GdsInvoice>();
            // The id list is passed as the whole parameter object.
            v = SqlMapper.QueryForList<GdsInvoice>("GdsInvoice.SearchGdsInvoiceByContent", Ids);
            return v;
        }

        /// <summary>
        /// 出入库记录【更新】
        /// </summary>
        /// <param name="_GdsInvoice">出入库记录主数据</param>
        /// <returns>操作条数</returns>
        public int UpdateGdsInvoice(GdsInvoice _GdsInvoice)
        {
            // Returns the affected row count unchecked; the transactional methods below require
            // the same statement to change exactly ProcessLayer.Pass rows.
            return SqlMapper.Update("GdsInvoice.UpdateGdsInvoice", _GdsInvoice);
        }

        /// <summary>
        /// 出入库记录【新增】
        /// </summary>
        /// <param name="_GdsInvoice">出入库记录主数据</param>
        public void InsertGdsInvoice(GdsInvoice _GdsInvoice)
        {
            // The return value of Insert is dropped; the write methods below confirm their inserts
            // by counting the ids afterwards instead.
            SqlMapper.Insert("GdsInvoice.InsertGdsInvoice", _GdsInvoice);
        }


        /// <summary>
        /// 出入库记录【根据编号集查询确定结果数量】
        /// </summary>
        /// <param name="Ids">编号编号</param>
        /// <returns>结果数量</returns>
        public int SearchGdsInvoiceCount(IList<Int64> Ids)
        {
            int v = new int();
            // Scalar count for the id list; the write methods use the same pattern with other
            // maps, comparing such a count to the number of ids they just inserted.
            v = SqlMapper.QueryForObject<int>("GdsInvoice.SearchGdsInvoiceCount", Ids);
            return v;
        }

        /// <summary>
        /// 出入库记录【根据编号集查询详情】
        /// </summary>
        /// <param name="Ids">编号编号</param>
        /// <returns>出入库记录的数据集</returns>
        public IList<GdsInvoice> SearchGdsInvoiceById(IList<Int64> Ids)
        {
            IList<GdsInvoice> v = new List<GdsInvoice>();
            v = SqlMapper.QueryForList<GdsInvoice>("GdsInvoice.SearchGdsInvoiceById", Ids);
            return v;
        }


        /// <summary>
        /// 出入库记录【根据条件查询】
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="BuyersId">操作人</param>
        /// <param name="AuditId">AuditId</param>
        /// <param name="Status">状态</param>
        /// <param name="CreateId">申请人</param>
        /// <param name="ApplyDepId">申请科室</param>
        /// <param name="DepId">库存科室</param>
        /// <param name="CheckId">验收人</param>
        public int CheckGdsInvoiceExists(Int64 Id, Int64 BuyersId, Int64 AuditId, IList<Int16> Status, Int64 CreateId, IList<Int32> ApplyDepId, IList<Int32> DepId, Int64 CheckId)
        {
            // Status, ApplyDepId and DepId are lists while the other filters are single ids; every
            // key name must match a parameter name in the statement.
            IDictionary ht = new Hashtable();

            ht.Add("Id", Id);
            ht.Add("BuyersId", BuyersId);
            ht.Add("AuditId", AuditId);
            ht.Add("Status", Status);
            ht.Add("CreateId", CreateId);
            ht.Add("ApplyDepId", ApplyDepId);
            ht.Add("DepId", DepId);
            ht.Add("CheckId", CheckId);

            // Returns the selected scalar without interpreting it.
            int v = SqlMapper.QueryForObject<int>("GdsInvoice.CheckGdsInvoiceExists", ht);
            return v;
        }


        /// <summary>
        /// 出入库记录【根据条件查询详情】
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="BuyersId">操作人</param>
        /// <param name="AuditId">AuditId</param>
        /// <param name="Status">状态</param>
        /// <param name="CreateId">申请人</param>
        /// <param name="ApplyDepId">申请科室</param>
        /// <param name="DepId">库存科室</param>
        /// <param name="CheckId">验收人</param>
        public IList<GdsInvoice> GetGdsInvoiceInfo(Int64 Id, Int64 BuyersId, Int64 AuditId, IList<Int16> Status, Int64 CreateId, IList<Int32> ApplyDepId, IList<Int32> DepId, Int64 CheckId)
        {
            // Same keys as CheckGdsInvoiceExists, so the two statements filter on identical
            // parameters.
            IDictionary ht = new Hashtable();

            ht.Add("Id", Id);
            ht.Add("BuyersId", BuyersId);
            ht.Add("AuditId", AuditId);
            ht.Add("Status", Status);
            ht.Add("CreateId", CreateId);
            ht.Add("ApplyDepId", ApplyDepId);
            ht.Add("DepId", DepId);
            ht.Add("CheckId", CheckId);
            IList<GdsInvoice> objResult = SqlMapper.QueryForList<GdsInvoice>("GdsInvoice.GetGdsInvoiceInfo", ht);
            return objResult;
        }

        /// <summary>
        /// 出入库记录【根据条件查询详情】
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="BuyersId">操作人</param>
        /// <param name="AuditId">AuditId</param>
        /// <param name="Status">状态</param>
        /// <param name="CreateId">申请人</param>
        /// <param name="ApplyDepId">申请科室</param>
        /// <param name="DepId">库存科室</param>
        /// <param name="CheckId">验收人</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="AuditName">AuditName</param>
        /// <param name="FlagDelete">FlagDelete</param>
        /// <param name="CheckName">CheckName</param>
        /// <param name="TimeLimit">cache</param>
        public IList<GetGdsInvoiceAllInfo> GetGdsInvoiceAllInfo(string BeginTime, string EndTime, Int64 Id, Int64 BuyersId, Int64 AuditId, IList<Int16> Status, Int64 CreateId, IList<Int32> ApplyDepId, IList<Int32> DepId, Int64 CheckId, String AuditName, Int16 FlagDelete, String CheckName = "", string TimeLimit = "Cache")
        {
            // BeginTime and EndTime go in as unparsed strings, so their format must suit whatever
            // the statement compares them against; CheckName and TimeLimit are "" and "Cache" when
            // the caller leaves them out.
            IDictionary ht = new Hashtable();

            ht.Add("Id", Id);
            ht.Add("BuyersId", BuyersId);
            ht.Add("AuditId", AuditId);
            ht.Add("Status", Status);
            ht.Add("CreateId", CreateId);
            ht.Add("ApplyDepId", ApplyDepId);
            ht.Add("DepId", DepId);
            ht.Add("CheckId", CheckId);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("AuditName", AuditName);
            ht.Add("FlagDelete", FlagDelete);
            ht.Add("CheckName", CheckName);
            ht.Add("TimeLimit", TimeLimit);

            IList<GetGdsInvoiceAllInfo> objResult = SqlMapper.QueryForList<GetGdsInvoiceAllInfo>("GdsInvoice.GetGdsInvoiceAllInfo", ht);
            return objResult;
        }
        #endregion

        #region Update

        /// <summary>
        /// 出入库记录【更新】
        /// </summary>
        /// <param name="listGdsInvoiceDetail">出入库详情</param>
        /// <param name="listGdsBuyDetail">采购详情集</param>
        /// <param name="listGdsPurchaseDetail">订货详情集</param>
        /// <param name="gdsInvoice">出入库记录主数据</param>
        /// <param name="listGdsBuy">采购叫货列表</param>
        /// <param name="listInsertGdsBuyDetail">新增采购详情集</param>
        /// <param name="listGdsPut">入库数据集</param>
        /// <returns>结果标识</returns>
        public int UpdateGdsInvoice(IList<GdsInvoiceDetail> listGdsInvoiceDetail, IList<GdsBuyDetail> listGdsBuyDetail,
            IList<GdsPurchaseDetail> listGdsPurchaseDetail, GdsInvoice gdsInvoice, IList<GdsBuy> listGdsBuy,
            IList<GdsBuyDetail> listInsertGdsBuyDetail = null, IList<GdsPut> listGdsPut = null)
        {
            // flag starts at 1 and is returned; each step runs only while it equals
            // ResultFlag.Success, and a failing step stores its own ProcessLayer code, which skips
            // all later steps and the commit.
            short flag = 1;
            Int32 retval = 0;
            // Opens a new connection only when no local session exists; otherwise the transaction
            // begins on the current session.
            ISqlMapSession session = (SqlMapper.LocalSession == null) ? SqlMapper.BeginTransaction(true) : SqlMapper.BeginTransaction(false);
            try
            {
                // listGdsInvoiceDetail, listGdsBuyDetail and listGdsBuy are read without a null
                // check, so a null list throws inside the try and ends in the catch; an empty list
                // only skips its step.
                if (flag.Equals((short)ResultFlag.Success) && listGdsInvoiceDetail.Count > 0)
                {
                    retval = 0;
                    foreach (GdsInvoiceDetail invoiceDetail in listGdsInvoiceDetail)
                    {
                        // Affected rows are summed: 3 details that each update 1 row give 3, which
                        // equals the list size, while one detail that matches no row gives 2 and
                        // rolls back with DAO3.
                        retval += SqlMapper.Update("GdsInvoiceDetail.UpdateGdsInvoiceDetail", invoiceDetail);
                    }
                    if (!retval.Equals(listGdsInvoiceDetail.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO3;
                    }
                }

                if (flag.Equals((short)ResultFlag.Success) && listGdsBuyDetail.Count > 0)
                {
                    retval = 0;
                    foreach (GdsBuyDetail insertGdsBuyDetail in listGdsBuyDetail)
                    {
                        // Existing buy details are updated here, not inserted; the summed count
                        // must equal the list size or the method rolls back with DAO4.
                        retval += SqlMapper.Update("GdsBuyDetail.UpdateGdsBuyDetail", insertGdsBuyDetail);
                    }
                    if (!retval.Equals(listGdsBuyDetail.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO4;
                    }
                }

                // Purchase details are optional: a null list skips this step, unlike the three
                // lists above.
                if (listGdsPurchaseDetail != null)
                {
                    if (flag.Equals((short)ResultFlag.Success) && listGdsPurchaseDetail.Count > 0)
                    {
                        retval = 0;
                        foreach (GdsPurchaseDetail gdsPurchaseDetail in listGdsPurchaseDetail)
                        {
                            retval += SqlMapper.Update("GdsPurchaseDetail.UpdateGdsPurchaseDetail", gdsPurchaseDetail);
                        }
                        // A summed count that differs from the list size rolls back with DAO5.
                        if (!retval.Equals(listGdsPurchaseDetail.Count))
                        {
                            session.RollBackTransaction(false);
                            flag = (short)ProcessLayer.DAO5;
                        }
                    }
                }

                if (flag.Equals((short)ResultFlag.Success))
                {
                    retval = 0;
                    // The invoice header must change exactly ProcessLayer.Pass rows; this step
                    // runs even when every list was empty, and then it alone decides success.
                    retval += SqlMapper.Update("GdsInvoice.UpdateGdsInvoice", gdsInvoice);
                    if (!retval.Equals((Int32)ProcessLayer.Pass))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO6;
                    }
                }

                if (flag.Equals((short)ResultFlag.Success) && listGdsBuy.Count > 0)
                {
                    retval = 0;
                    foreach (GdsBuy gdsBuy in listGdsBuy)
                    {
                        // Each buy row is updated and the counts are summed; a total that differs
                        // from the list size rolls back with DAO7.
                        retval += SqlMapper.Update("GdsBuy.UpdateGdsBuy", gdsBuy);
                    }
                    if (!retval.Equals(listGdsBuy.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO7;
                    }
                }

                if (listInsertGdsBuyDetail != null)
                {
                    if (flag.Equals((short)ResultFlag.Success) && listInsertGdsBuyDetail.Count > 0)
                    {
                        retval = 0;
                        foreach (GdsBuyDetail insertGdsBuyDetail in listInsertGdsBuyDetail)
                        {
                            // Inserts are confirmed by collecting the ids afterwards and counting
                            // them, so each detail's Id must be set before the insert or by it.
                            SqlMapper.Insert("GdsBuyDetail.InsertGdsBuyDetail", insertGdsBuyDetail);
                        }
                        IList<Int64> Ids = listInsertGdsBuyDetail.Select(key => key.Id).ToList();
                        // For example, 2 new details whose ids are both found give 2 and pass; any
                        // other count rolls back with DAO8.
                        retval = SqlMapper.QueryForObject<Int32>("GdsBuyDetail.SearchGdsBuyDetailCount", Ids);
                        if (!retval.Equals(listInsertGdsBuyDetail.Count))
                        {
                            session.RollBackTransaction(false);
                            flag = (short)ProcessLayer.DAO8;
                        }
                    }
                }

                if (listGdsPut != null)
                {
                    if (flag.Equals((short)ResultFlag.Success) && listGdsPut.Count > 0)
                    {
                        retval = 0;
                        foreach (GdsPut gdsPut in listGdsPut)
                        {
                            // The same insert-then-count check is applied to the put records; a
                            // mismatch rolls back with DAO9.
                            SqlMapper.Insert("GdsPut.InsertGdsPut", gdsPut);
                        }
                        IList<Int64> Ids = listGdsPut.Select(key => key.Id).ToList();
                        retval = SqlMapper.QueryForObject<Int32>("GdsPut.SearchGdsPutCount", Ids);
                        if (!retval.Equals(listGdsPut.Count))
                        {
                            session.RollBackTransaction(false);
                            flag = (short)ProcessLayer.DAO9;
                        }
                    }
                }
                // Commits only if every step that ran matched; otherwise the rollback has already
                // run and the failure code is returned.
                if (flag.Equals((short)ResultFlag.Success))
                    session.CommitTransaction(false);

            }
            catch (Exception)
            {
                // Any exception rolls back and replaces the step code with the generic DAO code.
                session.RollBackTransaction(false);
                flag = (short)ProcessLayer.DAO;
            }
            finally
            {
                // Runs on every path, so the session is completed before the flag is returned.
                session.Complete();
            }
            return flag;
        }

        /// <summary>
        /// 出入库记录【更新订货入库】
        /// </summary>
        /// <param name="listGdsInvoiceDetail">出入库详情</param>
        /// <param name="listGdsPurchaseDetail">订货详情集</param>
        /// <param name="gdsInvoice">出入库记录主数据</param>
        /// <returns>结果标识</returns>
        public int UpdateGdsInvoice(IList<GdsInvoiceDetail> listGdsInvoiceDetail, IList<GdsPurchaseDetail> listGdsPurchaseDetail, GdsInvoice gdsInvoice)
        {
            // Uses the same flag-and-rollback chain as the larger overload but with its own step
            // codes: DAO5 means the invoice detail insert failed, DAO3 the purchase detail update
            // and DAO4 the header update. A caller must therefore know which overload returned a
            // code.
            short flag = 1;
            Int32 retval = 0;
            ISqlMapSession session = (SqlMapper.LocalSession == null) ? SqlMapper.BeginTransaction(true) : SqlMapper.BeginTransaction(false);
            try
            {
                if (flag.Equals((short)ResultFlag.Success) && listGdsInvoiceDetail.Count > 0)
                {
                    retval = 0;
                    foreach (GdsInvoiceDetail invoiceDetail in listGdsInvoiceDetail)
                    {
                        // Invoice details are inserted here rather than updated, and both lists
                        // are read without a null check.
                        SqlMapper.Insert("GdsInvoiceDetail.InsertGdsInvoiceDetail", invoiceDetail);
                    }
                    IList<Int64> Ids = listGdsInvoiceDetail.Select(key => key.Id).ToList();
                    // For example, 3 details inserted and 3 found passes, while fewer found rolls
                    // back with DAO5.
                    retval = SqlMapper.QueryForObject<Int32>("GdsInvoiceDetail.SearchGdsInvoiceDetailCount", Ids);
                    if (!retval.Equals(listGdsInvoiceDetail.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO5;
                    }
                }

                if (flag.Equals((short)ResultFlag.Success) && listGdsPurchaseDetail.Count > 0)
                {
                    retval = 0;
                    foreach (GdsPurchaseDetail gdsPurchaseDetail in listGdsPurchaseDetail)
                    {
                        // The summed update counts must equal the list size, or the method rolls
                        // back with DAO3.
                        retval += SqlMapper.Update("GdsPurchaseDetail.UpdateGdsPurchaseDetail", gdsPurchaseDetail);
                    }
                    if (!retval.Equals(listGdsPurchaseDetail.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO3;
                    }
                }

                if (flag.Equals((short)ResultFlag.Success))
                {
                    retval = 0;
                    // The header update must change exactly ProcessLayer.Pass rows, else the
                    // method rolls back with DAO4.
                    retval += SqlMapper.Update("GdsInvoice.UpdateGdsInvoice", gdsInvoice);
                    if (!retval.Equals((Int32)ProcessLayer.Pass))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO4;
                    }
                }

                if (flag.Equals((short)ResultFlag.Success))
                    session.CommitTransaction(false);

            }
            catch (Exception)
            {
                // An exception rolls back and returns DAO in place of any step code.
                session.RollBackTransaction(false);
                flag = (short)ProcessLayer.DAO;
            }
            finally
            {
                session.Complete();
            }
            return flag;
        }

        /// <summary>
        /// 叫货直接入库
        /// </summary>
        /// <param name="listGdsInvoiceDetail">出入库详情表</param>
        /// <param name="listGdsBuy">采购叫货列表</param>
        /// <returns>结果</returns>
        public int AddGds(IList<GdsInvoiceDetail> listGdsInvoiceDetail, IList<GdsBuy> listGdsBuy)
        {
            // Inserts invoice details and buy rows together; DAO3 flags a mismatch in the detail
            // count and DAO4 a mismatch in the buy count.
            short flag = 1;
            Int32 retval = 0;
            // Begins the transaction with the parameterless overload, without the LocalSession
            // check the update methods make.
            ISqlMapSession session = SqlMapper.BeginTransaction();
            try
            {
                if (flag.Equals((short)ResultFlag.Success) && listGdsInvoiceDetail.Count > 0)
                {
                    retval = 0;
                    foreach (GdsInvoiceDetail invoiceDetail in listGdsInvoiceDetail)
                    {
                        SqlMapper.Insert("GdsInvoiceDetail.InsertGdsInvoiceDetail", invoiceDetail);
                    }
                    IList<Int64> Ids = listGdsInvoiceDetail.Select(key => key.Id).ToList();
                    // The count of the just-inserted detail ids must equal the list size; for
                    // example, 5 inserted and 4 found rolls back.
                    retval = SqlMapper.QueryForObject<Int32>("GdsInvoiceDetail.SearchGdsInvoiceDetailCount", Ids);
                    if (!retval.Equals(listGdsInvoiceDetail.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO3;
                    }
                }
                if (flag.Equals((short)ResultFlag.Success) && listGdsBuy.Count > 0)
                {
                    retval = 0;
                    foreach (GdsBuy gdsBuy in listGdsBuy)
                    {
                        // Buy rows are inserted here, not updated as in UpdateGdsInvoice, and are
                        // then confirmed by counting their ids.
                        SqlMapper.Insert("GdsBuy.InsertGdsBuy", gdsBuy);
                    }
                    IList<Int64> Ids = listGdsBuy.Select(key => key.Id).ToList();
                    retval = SqlMapper.QueryForObject<Int32>("GdsBuy.SearchGdsBuyCount", Ids);
                    if (!retval.Equals(listGdsBuy.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO4;
                    }
                }
                // With both lists empty neither step runs, so the empty transaction is committed
                // and flag is returned at its starting value.
                if (flag.Equals((short)ResultFlag.Success))
                    session.CommitTransaction(false);
            }
            catch (Exception)
            {
                // An exception rolls back and returns the generic DAO code.
                session.RollBackTransaction(false);
                flag = (short)ProcessLayer.DAO;
            }
            finally
            {
                // Completes the session on every path before the flag is returned.
                session.Complete();
            }
            return flag;
        }
        #endregion
    }
}
