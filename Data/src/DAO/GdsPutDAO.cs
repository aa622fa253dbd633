/*
 * Reads and writes goods stock-in (入库流水) records through iBatis.NET mapped statements, mostly in
 * the GdsPut namespace, and also touches the GdsLog, GdsProduct, GdsProductProf, GdsBuy,
 * GdsBuyDetail and GdsInvoiceDetail statements. Simple queries pass an Id, an entity, an Id list
 * or a Hashtable straight to the SqlMapper that BaseIBatisDao provides, and return its result. The
 * three multi-table UpdateGdsPut overloads and UpdateGdsPrice share one pattern: open a
 * transaction, run steps in a fixed order, and guard each step with a status flag. A step that
 * affects the wrong number of rows rolls back and sets its own negative code, the commit runs only
 * if the flag is still 1, and the session is always completed. Callers read the returned flag: 1
 * means committed, -1 means an exception was caught, and any other negative value names the step
 * that failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using System.Data.SqlClient;

namespace Data.DAO
{
    /// <summary>
    /// 商品入库流水
    ///</summary>
    public class GdsPutDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GdsPutDAO() : base("SqlMap.config") { }

        #region 领域方法

        /// <summary>
        /// 根据ID查询出单个商品入库流水数据
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="TimeLimit">Cache-分钟,Last-小时,Home-天(没缓存),default-分钟</param>
        /// <returns>商品入库流水实体</returns>
        public GdsPut SearchSingleGdsPut(long Id, string TimeLimit = "Cache", int GdsBasisId = -1, long BuyDetailId = -1L)
        {
            // Parameters go into a Hashtable keyed by the names the mapped statement reads. The
            // defaults ("Cache" for TimeLimit, -1 for GdsBasisId and BuyDetailId) are passed
            // through unchanged, so whatever they mean is decided by the statement, not here.
            IDictionary _DataParms = new System.Collections.Hashtable();
            _DataParms.Add("Id", Id);
            _DataParms.Add("TimeLimit", TimeLimit);
            _DataParms.Add("GdsBasisId", GdsBasisId);
            _DataParms.Add("BuyDetailId", BuyDetailId);

            //调用基类方法
            GdsPut _GdsPut = SqlMapper.QueryForObject<GdsPut>("GdsPut.SearchSingleGdsPut", _DataParms);
            //返回处理结果
            return _GdsPut;
        }

        /// <summary>
        /// 查询出单个商品入库流水数据
        /// </summary>
        /// <returns>商品入库流水实体</returns>
        public GdsPut SearchLastSingleGdsPut()
        {
            //调用基类方法
            GdsPut _GdsPut = SqlMapper.QueryForObject<GdsPut>("GdsPut.SearchLastSingleGdsPut", null);
            //返回处理结果
            return _GdsPut;
        }

        /// <summary>
        /// 根据条件分页获取商品入库流水数据
        /// </summary>
        /// <param name="_GdsPut">查询条件</param>
        /// <returns>商品入库流水数据集合</returns>
        public IList<PageKey> SearchGdsPutByWhere(GdsPut _GdsPut)
        {
            //调用基类方法
            IList<PageKey> _GdsPutlist = SqlMapper.QueryForList<PageKey>("GdsPut.SearchGdsPutByWhere", _GdsPut);
            //返回处理结果
            return _GdsPutlist;
        }

        /// <summary>
        /// 根据ID分页获取商品入库流水数据
        /// </summary>
        /// <param name="Ids">ID查询条件</param>
        /// <returns>商品入库流水数据集合</returns>
        public IList<GdsPut> SearchGdsPutByContent(IList<long> Ids)
        {
            //调用基类方法
            IList<GdsPut> _GdsPutlist = SqlMapper.QueryForList<GdsPut>("GdsPut.SearchGdsPutByContent", Ids);
            //返回处理结果
            return _GdsPutlist;
        }

        /// <summary>
        /// 更新商品入库流水
        /// </summary>
        /// <param name="_GdsPut">商品入库流水实体</param>
        /// <returns>影响行数</returns>
        public int UpdateGdsPut(GdsPut _GdsPut)
        {
            //调用基类方法
            int result = SqlMapper.Update("GdsPut.UpdateGdsPut", _GdsPut);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 更新商品入库流水
        /// </summary>
        /// <param name="gdsPut">商品入库流水实体</param>
        /// <param name="gdsLog">商品总系统日志实体</param>
        /// <param name="gdsProduct">商品在库信息实体</param>
        /// <param name="gdsBuy">商品采购单据实体</param>
        /// <param name="gdsInvoiceDetail">商品开票详单实体</param>
        /// <returns>处理状态</returns>
        public int UpdateGdsPut(GdsPut gdsPut, GdsLog gdsLog, GdsProduct gdsProduct, GdsBuy gdsBuy, GdsInvoiceDetail gdsInvoiceDetail = null)
        {
            // The mapper and the session created below are shared by every step, so all the writes
            // in this method belong to one transaction.
            IBatisNet.DataMapper.ISqlMapper Mapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession _ISqlMapSession;
            // flag starts at 1, and each step runs only while it is still 1. The first failing
            // step replaces it with its own code: -2 put update, -3 log insert, -4 product insert,
            // -5 buy update, -6 invoice update.
            Int16 flag = 1;
            int count = 0;
            // With no local session yet, BeginTransaction(true) opens a connection for the new
            // session. If a local session already exists, its connection is reused and no new one
            // is opened.
            if (Mapper.LocalSession == null) { _ISqlMapSession = Mapper.BeginTransaction(true); }
            else { _ISqlMapSession = Mapper.BeginTransaction(false); }
            try
            {
                //更新商品入库流水
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // Exactly one affected row is required. Zero rows (no match) and more than one
                    // row both count as failure.
                    count += Mapper.Update("GdsPut.UpdateGdsPut", gdsPut);
                    if (!count.Equals(1))
                    {
                        // false keeps the connection open on rollback; the session itself is ended
                        // by Complete in the finally block.
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -2;
                    }
                }

                //插入商品总系统日志
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // Insert's return value is ignored. Instead, the log row is counted by
                    // gdsLog.Id as it stands after the insert, and the count must be exactly 1.
                    Mapper.Insert("GdsLog.InsertGdsLog", gdsLog);
                    IList<long> Ids = new List<long>();
                    Ids.Add(gdsLog.Id);
                    count = Mapper.QueryForObject<int>("GdsLog.SearchGdsLogCount", Ids);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -3;
                    }
                }

                //插入商品在库信息
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // In this overload the product record is inserted, not updated, and is
                    // verified the same way by counting rows with gdsProduct.Id.
                    Mapper.Insert("GdsProduct.InsertGdsProduct", gdsProduct);
                    IList<long> Ids = new List<long>();
                    Ids.Add(gdsProduct.Id);
                    count = Mapper.QueryForObject<int>("GdsProduct.SearchGdsProductCount", Ids);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -4;
                    }
                }

                //更新商品采购单据
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // The buy record must already exist, because an Update that matches no row
                    // gives a count of 0 and fails this step.
                    count += Mapper.Update("GdsBuy.UpdateGdsBuy", gdsBuy);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -5;
                    }
                }

                //更新商品开票详单
                if (flag.Equals((Int16)1) && gdsInvoiceDetail != null)
                {
                    // A null gdsInvoiceDetail skips this step, so the transaction can commit after
                    // only the first four steps.
                    count = 0;
                    count += Mapper.Update("GdsInvoiceDetail.UpdateGdsInvoiceDetail", gdsInvoiceDetail);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -6;
                    }
                }

                // The commit runs only if no step set a failure code. Example: if the GdsBuy
                // update matches 0 rows, flag becomes -5, the invoice step and this commit are
                // skipped, and -5 is returned.
                if (flag.Equals((Int16)1)) { _ISqlMapSession.CommitTransaction(false); }
            }
            catch (Exception)
            {
                // Any exception from any step lands here, and the method reports -1 without
                // passing the exception details on.
                _ISqlMapSession.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                // Runs on success, step failure and exception alike, ending the session opened
                // above.
                _ISqlMapSession.Complete();
            }

            // The Int16 flag widens implicitly to the int return type.
            return flag;
        }

        /// <summary>
        /// 更新商品入库流水
        /// </summary>
        /// <param name="gdsPut">商品入库流水实体</param>
        /// <param name="gdsProduct">商品在库信息实体</param>
        /// <param name="gdsBuy">商品采购单据实体</param>
        /// <param name="gdsInvoiceDetail">商品开票详单实体</param>
        /// <returns>处理状态</returns>
        public int UpdateGdsPut(GdsPut gdsPut, GdsProduct gdsProduct, GdsBuy gdsBuy, GdsInvoiceDetail gdsInvoiceDetail = null)
        {
            // Same transaction pattern as the overload above, but with no log entry, and the
            // product record is updated rather than inserted. Failure codes here are -2 put, -3
            // product, -4 buy and -5 invoice.
            IBatisNet.DataMapper.ISqlMapper Mapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession _ISqlMapSession;
            Int16 flag = 1;
            int count = 0;
            // Same connection rule as above: a connection is opened only when the mapper has no
            // local session.
            if (Mapper.LocalSession == null) { _ISqlMapSession = Mapper.BeginTransaction(true); }
            else { _ISqlMapSession = Mapper.BeginTransaction(false); }
            try
            {
                //更新商品入库流水
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    count += Mapper.Update("GdsPut.UpdateGdsPut", gdsPut);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -2;
                    }
                }

                //更新商品在库信息
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // Because this is an update, gdsProduct must identify an existing row, and
                    // exactly one affected row is required.
                    count += Mapper.Update("GdsProduct.UpdateGdsProduct", gdsProduct);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -3;
                    }
                }

                //更新商品采购单据
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    count += Mapper.Update("GdsBuy.UpdateGdsBuy", gdsBuy);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -4;
                    }
                }

                //更新商品开票详单
                if (flag.Equals((Int16)1) && gdsInvoiceDetail != null)
                {
                    // Skipped when gdsInvoiceDetail is null; otherwise exactly one invoice detail
                    // row must change.
                    count = 0;
                    count += Mapper.Update("GdsInvoiceDetail.UpdateGdsInvoiceDetail", gdsInvoiceDetail);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -5;
                    }
                }

                // The commit runs only if all the executed steps kept flag at 1; a rolled-back
                // transaction is never committed afterwards.
                if (flag.Equals((Int16)1)) { _ISqlMapSession.CommitTransaction(false); }
            }
            catch (Exception)
            {
                // Any exception ends as -1, whichever step threw it.
                _ISqlMapSession.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                _ISqlMapSession.Complete();
            }

            return flag;
        }

        /// <summary>
        /// 更新商品入库流水
        /// </summary>
        /// <param name="gdsBuy">商品采购单据实体</param>
        /// <param name="gdsBuyDetail">商品采购详单实体</param>
        /// <param name="gdsPut">商品入库流水实体</param>
        /// <param name="gdsProduct">商品在库信息实体</param>
        /// <param name="gdsLog">商品总系统日志实体</param>
        /// <returns>处理状态</returns>
        public int UpdateGdsPut(GdsBuy gdsBuy, GdsBuyDetail gdsBuyDetail, GdsPut gdsPut, GdsProduct gdsProduct, GdsLog gdsLog)
        {
            #region 返回Message设置
            // Stays empty unless the catch block fills it, and is handed to the error log after
            // the transaction.
            string strMessage = "";
            #endregion
            
            // Every step in this overload is an insert, run in this order: buy detail, buy, put,
            // log, product. The failure codes do not follow that order: -6 detail, -5 buy, -2 put,
            // -3 log, -4 product.
            IBatisNet.DataMapper.ISqlMapper Mapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession _ISqlMapSession;
            Int16 flag = 1;
            int count = 0;
            if (Mapper.LocalSession == null) { _ISqlMapSession = Mapper.BeginTransaction(true); }
            else { _ISqlMapSession = Mapper.BeginTransaction(false); }
            try
            {
                //插入商品采购详单
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // Each insert is confirmed by counting rows with the entity's Id as read after
                    // Insert returns. Any count other than 1 rolls the whole transaction back,
                    // including the rows inserted before it.
                    Mapper.Insert("GdsBuyDetail.InsertGdsBuyDetail", gdsBuyDetail);
                    IList<long> Ids = new List<long>();
                    Ids.Add(gdsBuyDetail.Id);
                    count = Mapper.QueryForObject<int>("GdsBuyDetail.SearchGdsBuyDetailCount", Ids);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -6;
                    }
                }

                //插入商品采购单据
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // The buy header is inserted after its detail row, inside the same
                    // transaction, so both are rolled back together if a later step fails.
                    Mapper.Insert("GdsBuy.InsertGdsBuy", gdsBuy);
                    IList<long> Ids = new List<long>();
                    Ids.Add(gdsBuy.Id);
                    count = Mapper.QueryForObject<int>("GdsBuy.SearchGdsBuyCount", Ids);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -5;
                    }
                }

                //插入商品入库流水
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // The put record is inserted here; the other UpdateGdsPut overloads update an
                    // existing one instead.
                    Mapper.Insert("GdsPut.InsertGdsPut", gdsPut);
                    IList<long> Ids = new List<long>();
                    Ids.Add(gdsPut.Id);
                    count = Mapper.QueryForObject<int>("GdsPut.SearchGdsPutCount", Ids);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -2;
                    }
                }

                //插入商品总系统日志
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    Mapper.Insert("GdsLog.InsertGdsLog", gdsLog);
                    IList<long> Ids = new List<long>();
                    Ids.Add(gdsLog.Id);
                    count = Mapper.QueryForObject<int>("GdsLog.SearchGdsLogCount", Ids);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -3;
                    }
                }

                //插入商品在库信息
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // Last step: the product record is inserted only after the buy, put and log
                    // rows are all confirmed.
                    Mapper.Insert("GdsProduct.InsertGdsProduct", gdsProduct);
                    IList<long> Ids = new List<long>();
                    Ids.Add(gdsProduct.Id);
                    count = Mapper.QueryForObject<int>("GdsProduct.SearchGdsProductCount", Ids);
                    if (!count.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -4;
                    }
                }

                // The commit runs only if all five inserts were confirmed.
                if (flag.Equals((Int16)1)) { _ISqlMapSession.CommitTransaction(false); }
            }
            catch (Exception ex)
            {
                // Joins the message, source and stack trace with carriage returns, to be written
                // by the log call below.
                strMessage = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                _ISqlMapSession.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                _ISqlMapSession.Complete();
            }
            #region 写错误日志
            // Called whether or not an exception occurred; only the catch block puts text in
            // strMessage.
            LogUtil.WriteErrorLog(strMessage, "UpdateGdsPut");
            #endregion

            // Returns 1 after a commit, the step code after a count mismatch, or -1 after an
            // exception.
            return flag;
        }

        #endregion

        #region 待开发领域方法

        /// <summary>
        /// 插入商品入库流水
        /// </summary>
        /// <param name="_GdsPut">商品入库流水实体</param>
        public void InsertGdsPut(GdsPut _GdsPut)
        {
            //调用基类方法
            SqlMapper.Insert("GdsPut.InsertGdsPut", _GdsPut);
        }

        /// <summary>
        /// 根据ID验证商品入库流水是否存在
        /// </summary>
        /// <param name="Ids">ID</param>
        /// <returns>数量</returns>
        public int SearchGdsPutCount(IList<long> Ids)
        {
            //调用基类方法
            int result = SqlMapper.QueryForObject<int>("GdsPut.SearchGdsPutCount", Ids);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 根据ID查询商品入库流水
        /// </summary>
        /// <param name="Ids">ID集</param>
        /// <returns>商品入库流水实体集</returns>
        public IList<GdsPut> SearchGdsPutById(IList<long> Ids)
        {
            //调用基类方法
            IList<GdsPut> _GdsPutlist = SqlMapper.QueryForList<GdsPut>("GdsPut.SearchGdsPutById", Ids);
            //返回处理结果
            return _GdsPutlist;
        }

        #endregion

        #region 业务领域逻辑方法

        /// <summary>
        /// 验证商品入库流水是否已经存在
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="GdsBasisId">商品信息ID</param>
        /// <param name="CheckId">核检人</param>
        /// <param name="SaveCondition">存储条件</param>
        /// <param name="SaveLocation">存储位置</param>
        /// <param name="AuditId">审核人</param>
        /// <param name="Status">状态</param>
        /// <param name="CreateId">收货人</param>
        /// <param name="BuyId">采购ID</param>
        /// <param name="SplitNum">拆零标志：0已拆零，其他大于0为拆零商品数量</param>
        /// <param name="DepId">机构ID</param>
        /// <param name="Number">库存数量</param>
        /// <returns>数量</returns>
        public int CheckGdsPutExists(long Id, IList<int> GdsBasisId, long CheckId, IList<short> SaveCondition, IList<int> SaveLocation, long AuditId, IList<short> Status, long CreateId, long BuyId, IList<int> SplitNum, IList<int> DepId, IList<int> Number)
        {
            //获取参数
            IDictionary _DataParms = new System.Collections.Hashtable();
            // Scalar ids and lists share one Hashtable. GdsBasisId, SaveCondition, SaveLocation,
            // Status, SplitNum, DepId and Number are passed as IList objects for the mapped
            // statement to use, and its scalar result is returned as an int.
            _DataParms.Add("Id", Id);
            _DataParms.Add("GdsBasisId", GdsBasisId);
            _DataParms.Add("CheckId", CheckId);
            _DataParms.Add("SaveCondition", SaveCondition);
            _DataParms.Add("SaveLocation", SaveLocation);
            _DataParms.Add("AuditId", AuditId);
            _DataParms.Add("Status", Status);
            _DataParms.Add("CreateId", CreateId);
            _DataParms.Add("BuyId", BuyId);
            _DataParms.Add("SplitNum", SplitNum);
            _DataParms.Add("DepId", DepId);
            _DataParms.Add("Number", Number);
            //调用基类方法
            int result = SqlMapper.QueryForObject<int>("GdsPut.CheckGdsPutExists", _DataParms);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 入库明细表查询
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="DepId">机构ID</param>
        /// <param name="GdsBasisId">商品信息ID</param>
        /// <param name="Status">入库单状态：1已入库，2已退货</param>
        /// <param name="BatchNumber">批号</param>
        /// <param name="Barcode">条码</param>
        /// <param name="SaveLocation">存储库号</param>
        /// <param name="FactoryBarcode">厂家条码</param>
        /// <param name="Type">查询类型:3.门店仓库单品受入数量明细表，0.门店单据单品受入数量明细表;1.采购单入库明细表；2.采购单退货明细表,5,转入5,6,转出6，统配明细4</param>
        /// <param name="TimeLimit">Cache-分钟,Last-小时,Home-天(没缓存),default-分钟</param>
        /// <param name="FlagDelete">物理删除标志：0正常,1删除</param>
        /// <param name="BuyersId">采购员ID</param>
        /// <param name="CreateId">经办人</param>
        /// <returns>入库明细集合</returns>
        public IList<GetPutInfoByGdsBasisStatus> GetPutInfoByGdsBasisStatus(string BeginTime, string EndTime, int DepId, IList<int> GdsBasisId, Int16 Status, string BatchNumber, string Barcode, int SaveLocation, string FactoryBarcode, Int16 Type = -1, string TimeLimit = "Cache", Int16 FlagDelete = 0, long BuyersId = -1L, int HspId = -1, long CreateId = -1L)
        {
            //获取参数
            IDictionary _DataParms = new System.Collections.Hashtable();
            // All fifteen arguments go into the Hashtable under their own names. The defaults
            // (Type -1, TimeLimit "Cache", FlagDelete 0, and -1 for BuyersId, HspId and CreateId)
            // are sent as given, and the statement decides how to treat them.
            _DataParms.Add("BeginTime", BeginTime);
            _DataParms.Add("EndTime", EndTime);
            _DataParms.Add("DepId", DepId);
            _DataParms.Add("GdsBasisId", GdsBasisId);
            _DataParms.Add("Status", Status);
            _DataParms.Add("BatchNumber", BatchNumber);
            _DataParms.Add("Barcode", Barcode);
            _DataParms.Add("SaveLocation", SaveLocation);
            _DataParms.Add("Type", Type);
            _DataParms.Add("FactoryBarcode", FactoryBarcode);
            _DataParms.Add("TimeLimit", TimeLimit);
            _DataParms.Add("FlagDelete", FlagDelete);
            _DataParms.Add("BuyersId", BuyersId);
            _DataParms.Add("HspId", HspId);
            _DataParms.Add("CreateId", CreateId);
            //调用基类方法
            IList<GetPutInfoByGdsBasisStatus> result = SqlMapper.QueryForList<GetPutInfoByGdsBasisStatus>("GdsPut.GetPutInfoByGdsBasisStatus", _DataParms);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 根据商品流水号查询商品信息状态
        /// </summary>
        /// <param name="Id">商品流水号</param>
        /// <returns>商品信息状态</returns>
        public Int16 SearchSingleStatus(long Id)
        {
            // Passes the bare Id instead of a Hashtable and reads the statement's scalar result as
            // Int16.
            Int16 result = SqlMapper.QueryForObject<Int16>("GdsPut.SearchSingleStatus", Id);
            return result;
        }

        /// <summary>
        /// 入库汇总表查询
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="Type">类型:0.采购单入库汇总，1.采购单退货汇总，5.转入汇总，6.转出汇总，门店类型+7</param>
        /// <param name="GdsBasisId">商品ID</param>
        /// <param name="TimeLimit">Cache-分钟,Last-小时,Home-天(没缓存),default-分钟</param>
        /// <param name="BuyersId">采购员ID</param>
        /// <param name="DepId">机构ID</param>
        /// <returns>入库汇总集合</returns>
        public IList<GetPutSumInfoByGdsBasisStatus> GetPutSumInfoByGdsBasisStatus(string BeginTime, string EndTime, Int16 Type, IList<int> GdsBasisId, string TimeLimit, long BuyersId = -1L, int DepId = -1, int HspId = -1)
        {
            //获取参数
            IDictionary _DataParms = new System.Collections.Hashtable();
            // Eight arguments are sent. Unlike GetPutInfoByGdsBasisStatus, TimeLimit has no
            // default here, while DepId, BuyersId and HspId default to -1.
            _DataParms.Add("BeginTime", BeginTime);
            _DataParms.Add("EndTime", EndTime);
            _DataParms.Add("Type", Type);
            _DataParms.Add("GdsBasisId", GdsBasisId);
            _DataParms.Add("TimeLimit", TimeLimit);
            _DataParms.Add("BuyersId", BuyersId);
            _DataParms.Add("DepId", DepId);
            _DataParms.Add("HspId", HspId);
            //调用基类方法
            IList<GetPutSumInfoByGdsBasisStatus> result = SqlMapper.QueryForList<GetPutSumInfoByGdsBasisStatus>("GdsPut.GetPutSumInfoByGdsBasisStatus", _DataParms);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 修改商品价格
        /// </summary>
        /// <param name="PutId">商品入库流水ID</param>
        /// <param name="Price">最新调价</param>
        /// <returns></returns>
        public int UpdateGdsPutPrice(long PutId, decimal Price)
        {
            //获取参数
            IDictionary _DataParms = new System.Collections.Hashtable();
            // Runs only the UpdateGdsPutPrice statement, outside any explicit transaction, and
            // returns its affected-row count. UpdateGdsPrice below runs the same statement
            // together with the stock price updates in one transaction.
            _DataParms.Add("PutId", PutId);
            _DataParms.Add("Price", Price);
            //调用基类方法
            int result = SqlMapper.Update("GdsPut.UpdateGdsPutPrice", _DataParms);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 批量修改商品价格
        /// </summary>
        /// <param name="PutId">商品入库流水ID</param>
        /// <param name="Price">最新调价</param>
        /// <returns></returns>
        public int UpdateGdsPrice(long PutId, decimal Price)
        {
            //获取参数
            IDictionary _DataParms = new System.Collections.Hashtable();
            // The same two-entry Hashtable (PutId, Price) is passed to all three update statements
            // below.
            _DataParms.Add("PutId", PutId);
            _DataParms.Add("Price", Price);
            IBatisNet.DataMapper.ISqlMapper Mapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession _ISqlMapSession;
            // Status codes for this method: 1 committed, -4 when the put price update changes no
            // rows, -1 on exception.
            Int16 flag = 1;
            int count = 0;
            // Same connection rule as the UpdateGdsPut overloads: a connection is opened only when
            // the mapper has no local session.
            if (Mapper.LocalSession == null) { _ISqlMapSession = Mapper.BeginTransaction(true); }
            else { _ISqlMapSession = Mapper.BeginTransaction(false); }
            try
            {
                //更新入库数据
                if (flag.Equals((Int16)1))
                {
                    count = 0;
                    // Any positive row count passes; unlike the overloads above, only 0 fails, so
                    // one PutId matching several rows is accepted.
                    count = Mapper.Update("GdsPut.UpdateGdsPutPrice", _DataParms);
                    if (count.Equals(0))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -4;
                    }
                }

                //更新商品库存
                if (flag.Equals((Int16)1))
                {
                    // The row counts from these two updates are not examined. Once the put update
                    // has changed at least one row, the transaction commits whatever these two
                    // statements affect, including nothing.
                    Mapper.Update("GdsProduct.UpdateGdsProductPrice", _DataParms);

                    Mapper.Update("GdsProductProf.UpdateGdsProductProfPrice", _DataParms);
                }
                
                // The commit runs only when the put price update changed at least one row and no
                // exception occurred.
                if (flag.Equals((Int16)1)) { _ISqlMapSession.CommitTransaction(false); }
            }
            catch (Exception)
            {
                // Rolls back all three price updates together and reports -1.
                _ISqlMapSession.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                // Ends the session on every path.
                _ISqlMapSession.Complete();
            }

            return flag;
        }

        #endregion
    }
}
