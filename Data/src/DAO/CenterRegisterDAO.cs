/*
 * Reads and writes registration requests (CenterRegister) and the rows tied to them through
 * iBATIS.NET mapped statements: barcodes, inspection applies, apply and barcode groups, open logs,
 * price reviews, logistics, images and sample failures. Query methods either pack their arguments
 * into a Hashtable keyed by the statement's parameter names or pass a model or Id list straight
 * through, then return what the mapper yields. Multi-table writes share one pattern: begin a
 * transaction, run steps in a fixed order while a status stays 1, check each step by affected rows
 * or by counting inserted Ids, and on the first mismatch roll back and record a negative step
 * code. They commit only if every step passed and complete the session in finally. A result of 1
 * means committed, -1 means an exception was caught, and other negative values name the failing
 * step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// Every method goes through the SqlMapper inherited from BaseIBatisDao. The transactional
    /// methods copy it into a local variable first, so the transaction, every insert, update and
    /// count, and the final commit or rollback in one call all use the same mapper reference.
    /// </summary>
    public class CenterRegisterDAO : BaseIBatisDao
    {

		/// <summary>
		/// Hands the map configuration name to the base class. Every statement id used below, such
		/// as CenterRegister.InsertCenterRegister or InspBarcode.SearchInspBarcodeCount, has to be
		/// defined in the maps that this configuration loads, or the call fails at run time.
		/// </summary>
		public CenterRegisterDAO() : base("SqlMap.config")
        {
        }

        #region 登记信息申请主体
        /// <summary>
        /// 登记信息申请主体查询单条
        /// </summary>
        /// <param name="RelBarcode">外部条码</param>
        /// <param name="TimeLimit">缓存名</param>
        /// <param name="Barcode">条码</param>
        public CenterRegister SearchSingleCenterRegister(long Id, string TimeLimit, string RelBarcode = "", IList<string> Barcode = null, long BarcodeId = -1)
        {
            // The keys added here must match, letter for letter, the parameter names the mapped
            // statement reads. Hashtable accepts null values, so the default Barcode of null
            // reaches the statement as a null entry rather than being left out of the map.
            IDictionary parameters = new Hashtable();
            parameters.Add("RelBarcode", RelBarcode);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("Id", Id);
            parameters.Add("Barcode", Barcode);
            parameters.Add("BarcodeId", BarcodeId);
            // The sentinel defaults (empty RelBarcode, BarcodeId -1) are passed exactly as given,
            // so deciding to ignore them is up to the statement. The result is a single mapped
            // object, and callers should be ready for null when nothing matches.
            CenterRegister _CenterRegister = SqlMapper.QueryForObject<CenterRegister>("CenterRegister.SearchSingleCenterRegister", parameters);
            return _CenterRegister;
        }

        /// <summary>
        /// 根据条件查询登记信息申请主体
        /// </summary>
        public IList<PageKey> SearchCenterRegisterByWhere(CenterRegister _CenterRegister)
        {
            // The model object itself is the parameter, so its property values serve as the filter
            // fields the statement reads. The rows come back typed as PageKey, not as full
            // CenterRegister objects.
            IList<PageKey> listCenterRegister = SqlMapper.QueryForList<PageKey>("CenterRegister.SearchCenterRegisterByWhere", _CenterRegister);
            return listCenterRegister;
        }
        /// <summary>
        /// 根据条件查询登记信息申请主体（较全）
        /// </summary>
        public IList<CenterRegister> SearchCenterRegisterByContent(IList<long> Ids)
        {
            // The Id list is the whole parameter object, so the statement works over the list
            // directly; an empty list is passed on unchanged rather than short-circuited here.
            IList<CenterRegister> listCenterRegister = SqlMapper.QueryForList<CenterRegister>("CenterRegister.SearchCenterRegisterByContent", Ids);
            return listCenterRegister;
        }

        /// <summary>
        /// 更新登记信息申请主体
        /// </summary>
        public int UpdateCenterRegister(CenterRegister _CenterRegister)
        {
            // Returns the affected-row count from the mapper without any transaction. The
            // transactional methods below run this same statement and require that count to be
            // exactly 1.
            return SqlMapper.Update("CenterRegister.UpdateCenterRegister", _CenterRegister);
        }

        /// <summary>
        /// 插入登记信息申请主体
        /// </summary>
        public void InsertCenterRegister(CenterRegister _CenterRegister)
        {
            // Runs the same insert statement that AddRegister uses, but outside a transaction and
            // without the follow-up count check, so the only sign of failure is an exception from
            // the mapper.
            SqlMapper.Insert("CenterRegister.InsertCenterRegister", _CenterRegister);
        }

        /// <summary>
        /// 根据Id列表查询登记信息申请主体的条数
        /// </summary>
        public int SearchCenterRegisterCount(IList<long> Ids)
        {
            // This count by Id is how the transactional inserts confirm a row landed: right after
            // inserting, they query it with a one-element list holding the object's Id and expect
            // exactly 1 back.
            return SqlMapper.QueryForObject<int>("CenterRegister.SearchCenterRegisterCount", Ids);
        }

        /// <summary>
        /// 根据查询登记信息申请主体by数组
        /// </summary>
        public IList<CenterRegister> SearchCenterRegisterById(IList<long> Ids)
        {
            // Takes the same Id-list input as SearchCenterRegisterByContent but runs a different
            // mapped statement, so compare the two statements before swapping one call for the
            // other.
            IList<CenterRegister> listCenterRegister = SqlMapper.QueryForList<CenterRegister>("CenterRegister.SearchCenterRegisterById", Ids);
            return listCenterRegister;
        }

        #endregion


        #region 中心检验－登记信息申请主体-已弃用
        /// <summary>
        /// 弃用（调用CheckCenterRegisterExistsForPage接口）中心检验－验证指定登记申请单是否存在
        /// </summary>
        public int CheckCenterRegisterExists(long Id, long BarcodeId, IList<int> HspId, IList<int> CenterHspId, long CreateId, long ApplyId, IList<short> Status, IList<int> DiseasesId, string RelBarcode = "", string TimeLimit = "Cache", IList<long> FeeId=null)
        {
            // Every filter is added to the map, including list filters that may be null and FeeId,
            // which defaults to null. Nothing is skipped here, so how the statement treats -1,
            // empty strings or null lists is decided entirely in the mapped SQL.
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("BarcodeId", BarcodeId);
            parameters.Add("HspId", HspId);
            parameters.Add("CenterHspId", CenterHspId);
            parameters.Add("CreateId", CreateId);
            parameters.Add("ApplyId", ApplyId);
            parameters.Add("Status", Status);
            parameters.Add("DiseasesId", DiseasesId);
            
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("RelBarcode", RelBarcode);
            parameters.Add("FeeId", FeeId);

            // Returns the single int the statement selects; the method performs no interpretation
            // of it.
            return SqlMapper.QueryForObject<int>("CenterRegister.CheckCenterRegisterExists", parameters);
        }
        /// <summary>
        /// 弃用（调用ListCenterRegisterForPage接口）中心检验－查询登记申请单详细
        /// </summary>
        public IList<CenterRegister> GetCenterRegisterInfo(long Id, long BarcodeId, IList<int> HspId, IList<int> CenterHspId, long CreateId, long ApplyId, IList<short> Status, IList<int> DiseasesId, string TimeLimit = "Cache", string RelBarcode = "", string BeginTime = "", string EndTime = "",int FlagReport=-1)
        {
            // Takes the same filters as CheckCenterRegisterExists plus BeginTime, EndTime and
            // FlagReport, whose default is -1. The time values are strings passed as given, so
            // their format must match whatever the statement compares them against.
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("BarcodeId", BarcodeId);
            parameters.Add("HspId", HspId);
            parameters.Add("CenterHspId", CenterHspId);
            parameters.Add("CreateId", CreateId);
            parameters.Add("ApplyId", ApplyId);
            parameters.Add("Status", Status);
            parameters.Add("DiseasesId", DiseasesId);

            parameters.Add("RelBarcode", RelBarcode);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            parameters.Add("FlagReport", FlagReport);

            // Returns every matching row as a CenterRegister. The mapper yields a list, which may
            // be empty when nothing matches.
            return SqlMapper.QueryForList<CenterRegister>("CenterRegister.GetCenterRegisterInfo", parameters);
        }

        /// <summary>
        /// 中心检验－登记申请单新增（登记中心、代理商）
        /// </summary>
        /// <param name="centerRegister">登记中心主体</param>
        /// <param name="inspBarcode">条码</param>
        /// <param name="inspApply">检验信息申请主体</param>
        /// <param name="pathologyApply">病理申请单</param>
        /// <param name="animalApply">动检申请单</param>
        /// <returns>1=成功，其它=异常</returns>
        public int AddRegister(CenterRegister centerRegister, InspBarcode inspBarcode, InspApply inspApply, PathologyApply pathologyApply, AnimalApply animalApply)
        {
            // One mapper reference is kept for the whole method, so every insert and count below,
            // and the final commit or rollback, run against the same session.
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            // Success holds the outcome. It stays 1 while every step passes and becomes the code
            // of the first failing step. Each later block starts by testing it, so after one
            // failure nothing else touches the database. Num is reused by each step for its row
            // count.
            short Success = 1;
            int Num = 0;
            // BeginTransaction is passed true only when no session is bound yet, which makes the
            // mapper open a connection for it. When a session already exists, false starts the
            // transaction on that session without opening another connection.
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //登记申请单
                if (Success.Equals(1))
                {
                    Num = 0;
                    mapper.Insert("CenterRegister.InsertCenterRegister", centerRegister);
                    IList<long> listCenterRegisterId = new List<long> { centerRegister.Id };
                    Num = mapper.QueryForObject<int>("CenterRegister.SearchCenterRegisterCount", listCenterRegisterId);
                    // Exactly one row with that Id is required. A count of 0 means the insert did
                    // not land, and a count of 2 or more means the Id is not unique; both roll
                    // back and set -2. With a count of 1, Success stays 1 and the barcode step
                    // runs next.
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        // Rolls back without closing the connection (the false argument). The
                        // session is still completed in finally. Because Success is now negative,
                        // every later block, including the commit, is skipped.
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码
                if (Success.Equals(1))
                {
                    Num = 0;
                    mapper.Insert("InspBarcode.InsertInspBarcode", inspBarcode);
                    IList<long> listInspBarcodeId = new List<long> { inspBarcode.Id };
                    Num = mapper.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", listInspBarcodeId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //检验信息申请主体
                if (Success.Equals(1))
                {
                    Num = 0;
                    mapper.Insert("InspApply.InsertInspApply", inspApply);
                    IList<long> listInspApplyId = new List<long> { inspApply.Id };
                    Num = mapper.QueryForObject<int>("InspApply.SearchInspApplyCount", listInspApplyId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -4;
                    }
                }
                //病理申请单
                if (Success.Equals(1) && pathologyApply != null)
                {
                    Num = 0;
                    mapper.Insert("PathologyApply.InsertPathologyApply", pathologyApply);
                    IList<long> listpathologyApplyId = new List<long> { pathologyApply.Id };
                    Num = mapper.QueryForObject<int>("PathologyApply.SearchPathologyApplyCount", listpathologyApplyId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -5;
                    }
                }
                //动检申请单
                if (Success.Equals(1) && animalApply!=null)
                {
                    Num = 0;
                    mapper.Insert("AnimalApply.InsertAnimalApply", animalApply);
                    IList<long> listAnimalApplyId = new List<long> { animalApply.Id };
                    Num = mapper.QueryForObject<int>("AnimalApply.SearchAnimalApplyCount", listAnimalApplyId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -6;
                    }
                }

                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                Success = -1;
            }
            finally
            {
                // Complete runs on every path (commit, step rollback or exception), so the session
                // is always finished before the method returns.
                session.Complete();
            }
            // The short status widens to int. The possible results are 1, -1, or -2 through -6 for
            // the register, barcode, apply, pathology and animal steps in that order.
            return Success;
        }
        /// <summary>
        /// 中心检验－登记申请单新增（登记中心、代理商）
        /// </summary>
        /// <param name="centerRegister">登记中心主体</param>
        /// <param name="inspBarcode">条码</param>
        /// <param name="inspApply">检验信息申请主体</param>
        /// <param name="contagionRegister">传染病登记主体</param>
        /// <param name="ContagionReser">传染病管理预约，默认为-1</param>
        /// <returns>1=成功，其它=异常</returns>
        public int AddRegister(CenterRegister centerRegister, InspBarcode inspBarcode, InspApply inspApply, ContagionRegister contagionRegister = null,long ContagionReser = -1,CenterLogistics addCenterLogistics=null)
        {
            // Uses the same transactional pattern as the overload with pathology and animal
            // applies. A call with only the first three arguments binds to this overload, because
            // the remaining parameters here are optional and the other overload needs five.
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //登记申请单
                if (Success.Equals(1))
                {
                    Num = 0;
                    mapper.Insert("CenterRegister.InsertCenterRegister", centerRegister);
                    IList<long> listCenterRegisterId = new List<long> { centerRegister.Id };
                    Num = mapper.QueryForObject<int>("CenterRegister.SearchCenterRegisterCount", listCenterRegisterId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码
                if (Success.Equals(1))
                {
                    Num = 0;
                    mapper.Insert("InspBarcode.InsertInspBarcode", inspBarcode);
                    IList<long> listInspBarcodeId = new List<long> { inspBarcode.Id };
                    Num = mapper.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", listInspBarcodeId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //检验信息申请主体
                if (Success.Equals(1))
                {
                    Num = 0;
                    mapper.Insert("InspApply.InsertInspApply", inspApply);
                    IList<long> listInspApplyId = new List<long> { inspApply.Id };
                    Num = mapper.QueryForObject<int>("InspApply.SearchInspApplyCount", listInspApplyId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -4;
                    }
                }
                //传染病登记主体
                if (Success.Equals(1) && contagionRegister != null)
                {
                    Num = 0;
                    mapper.Insert("ContagionRegister.InsertContagionRegister", contagionRegister);
                    IList<long> listContagionRegisterId = new List<long> { contagionRegister.CenterRegister };
                    Num = mapper.QueryForObject<int>("ContagionRegister.SearchContagionRegisterCount", listContagionRegisterId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -5;
                    }
                }
                //传染病管理预约
                if (Success.Equals(1) && !ContagionReser.Equals(-1))
                {
                    Num = 0;
                    IDictionary parameters = new Hashtable();
                    parameters.Add("NewStatus", 1);
                    parameters.Add("OldStatus", 2);
                    parameters.Add("Id", ContagionReser);
                    parameters.Add("CenterRegister", centerRegister.Id);
                    Num = mapper.Update("ContagionReser.UpdateContagionReserStatus", parameters);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -6;
                    }
                }
                //物流信息
                if (Success.Equals(1) && addCenterLogistics != null)
                {
                    Num = 0;
                    mapper.Insert("CenterLogistics.InsertCenterLogistics", addCenterLogistics);
                    IList<long> _List = new List<long> { addCenterLogistics.Id };
                    Num = mapper.QueryForObject<int>("CenterLogistics.SearchCenterLogisticsCount", _List);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -7;
                    }
                }
                
                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                Success = -1;
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }
        /// <summary>
        /// 添加检验组
        /// </summary>
        public int AddApplyGroup(InspApplyGroup inspApplyGroup, InspBarcodeGroup inspBarcodeGroup, InspOpenLog inspOpenLog,CenterApplyPrice centerApplyPrice)
        {
            // Adds an apply group, its barcode group, an open log and optionally a price-review
            // row in one transaction. The first three are mandatory and use codes -2, -3 and -4 in
            // that order.
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //申请组
                if (Success.Equals(1))
                {
                    Num = 0;
                    mapper.Insert("InspApplyGroup.InsertInspApplyGroup", inspApplyGroup);
                    IList<long> listInspApplyGroupId = new List<long> { inspApplyGroup.Id };
                    Num = mapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCount", listInspApplyGroupId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码组
                if (Success.Equals(1))
                {
                    Num = 0;
                    mapper.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", inspBarcodeGroup);
                    IList<long> listInspBarcodeGroupId = new List<long> { inspBarcodeGroup.Id };
                    Num = mapper.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", listInspBarcodeGroupId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //开单记录
                if (Success.Equals(1))
                {
                    Num = 0;
                    mapper.Insert("InspOpenLog.InsertInspOpenLog", inspOpenLog);
                    IList<long> listInspOpenLogId = new List<long> { inspOpenLog.Id };
                    Num = mapper.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", listInspOpenLogId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -4;
                    }
                }
                //财务价格审核表
                if (Success.Equals(1) && !centerApplyPrice.Id.Equals(-1))
                {
                    Num = 0;
                    mapper.Insert("CenterApplyPrice.InsertCenterApplyPrice", centerApplyPrice);
                    IList<long> listCenterApplyPrice = new List<long> { centerApplyPrice.Id };
                    Num = mapper.QueryForObject<int>("CenterApplyPrice.SearchCenterApplyPriceCount", listCenterApplyPrice);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -5;
                    }
                }

                //判断事务结果
                if (Success.Equals(1))
                {
                    // Commit only when the group, barcode group, open log and any price row were
                    // each confirmed as exactly one row.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                Success = -1;
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }
        
        /// <summary>
        /// 删除申请组
        /// </summary>
        public int DelApplyGroup(InspApplyGroup inspApplyGroup, InspBarcodeGroup inspBarcodeGroup, InspOpenLog inspOpenLog)
        {
            // Removal is done entirely with updates; no Delete statement runs. The group, barcode
            // group and open log updates must each affect exactly one row, giving codes -2, -3 and
            // -4.
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //申请组
                if (Success.Equals(1))
                {
                    Num = 0;
                    // Num is reset and then increased by the affected-row count. With a single
                    // update, this is the same as assigning it, and the check requires exactly 1.
                    Num += mapper.Update("InspApplyGroup.UpdateInspApplyGroup", inspApplyGroup);
                    if (Num.Equals(1))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码组
                if (Success.Equals(1))
                {
                    Num = 0;
                    Num += mapper.Update("InspBarcodeGroup.UpdateInspBarcodeGroup", inspBarcodeGroup);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //开单记录
                if (Success.Equals(1))
                {
                    Num = 0;
                    Num += mapper.Update("InspOpenLog.UpdateInspOpenLog", inspOpenLog);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -4;
                    }
                }
                //价格审核
                if (Success.Equals(1))
                {
                    // Price reviews for the group are updated by its Id in a one-element list. The
                    // returned count is stored but never compared, so zero affected rows still
                    // lets the transaction commit.
                    List<long> listApplyGroupId = new List<long> { inspApplyGroup.Id };
                    Num = mapper.Update("CenterApplyPrice.UpdateStatus0ByApplyGroupId", listApplyGroupId);
                }
                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                Success = -1;
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }

        /// <summary>
        /// 中心检验－登记申请单更新
        /// </summary>
        /// <param name="listInspApplyGroup">检验申请组</param>
        /// <param name="centerRegister">登记中心信息</param>
        /// <param name="listInspOpenLog">开单记录信息</param>
        /// <param name="inspBarcode">条码</param>
        /// <param name="inspApply">检验信息申请主体</param>
        /// <returns>1=成功，其它=异常</returns>
        public int UpdateRegister(IList<InspApplyGroup> listInspApplyGroup, CenterRegister centerRegister, IList<InspOpenLog> listInspOpenLog, InspBarcode inspBarcode, InspApply inspApply, IList<CenterApplyPrice> listCenterApplyPrice, CenterRegisterLog centerRegisterLog, ContagionReser updateContagionReser, CenterLogistics updateCenterLogistics, CenterLogistics addCenterLogistics, long delLogisticsId, out string Error)
        {
            // Error starts empty and receives text only in catch. A step failure therefore returns
            // a negative code while Error stays empty, and only an exception fills it.
            Error = "";
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //登记申请单
                if (Success.Equals(1))
                {
                    Num = 0;
                    // The register update is mandatory and must affect exactly one row; otherwise
                    // the method rolls back and returns -2.
                    Num += mapper.Update("CenterRegister.UpdateCenterRegister", centerRegister);
                    if (Num.Equals(1))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //申请组
                if (Success.Equals(1))
                {
                    Num = 0;
                    // Updates every group and adds up the affected rows, and the sum must equal
                    // the list length. For example, three groups where one matches no row give Num
                    // 2, which is not 3, so the method rolls back with -3. An empty list gives 0 =
                    // 0 and passes. A null list throws in foreach and returns -1.
                    foreach (InspApplyGroup insp in listInspApplyGroup)
                    {
                        Num += mapper.Update("InspApplyGroup.UpdateInspApplyGroup", insp);
                    }
                    if (Num.Equals(listInspApplyGroup.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //开单记录
                if (Success.Equals(1) && listInspOpenLog.Count > 0)
                {
                    Num = 0;
                    foreach (InspOpenLog insp in listInspOpenLog)
                    {
                        Num += mapper.Update("InspOpenLog.UpdateInspOpenLog", insp);
                    }
                    if (Num.Equals(listInspOpenLog.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -4;
                    }
                }
                //条码
                if (Success.Equals(1) && inspBarcode != null)
                {
                    Num = 0;
                    Num += mapper.Update("InspBarcode.UpdateInspBarcode", inspBarcode);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -5;
                    }
                }
                //检验信息申请主体
                if (Success.Equals(1) && inspApply != null)
                {
                    Num = 0;
                    Num += mapper.Update("InspApply.UpdateInspApply", inspApply);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -6;
                    }
                }

                //财务价格审核表
                if (Success.Equals(1) && listCenterApplyPrice.Count > 0)
                {
                    Num = 0;
                    foreach (CenterApplyPrice insp in listCenterApplyPrice)
                    {
                        Num += mapper.Update("CenterApplyPrice.UpdateCenterApplyPrice", insp);
                    }
                    if (Num.Equals(listCenterApplyPrice.Count))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -7;
                    }
                }
                //更新记录
                if (Success.Equals(1) && centerRegisterLog != null)
                {
                    Num = 0;
                    mapper.Insert("CenterRegisterLog.InsertCenterRegisterLog", centerRegisterLog);
                    IList<long> listCenterRegisterLogId = new List<long> { centerRegisterLog.Id };
                    Num = mapper.QueryForObject<int>("CenterRegisterLog.SearchCenterRegisterLogCount", listCenterRegisterLogId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -8;
                    }
                }
                //传染病预约表
                if (Success.Equals(1) && updateContagionReser != null)
                {
                    Num = 0;
                    Num += mapper.Update("ContagionReser.UpdateContagionReser", updateContagionReser);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -9;
                    }
                }
                //物流表
                if (Success.Equals(1) && updateCenterLogistics != null)
                {
                    Num = 0;
                    Num += mapper.Update("CenterLogistics.UpdateCenterLogistics", updateCenterLogistics);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -10;
                    }
                }
                //物流表新增
                if (Success.Equals(1) && addCenterLogistics != null)
                {
                    Num = 0;
                    mapper.Insert("CenterLogistics.InsertCenterLogistics", addCenterLogistics);
                    IList<long> _List = new List<long> { addCenterLogistics.Id };
                    Num = mapper.QueryForObject<int>("CenterLogistics.SearchCenterLogisticsCount", _List);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -11;
                    }
                }
                //物流ID不等于-1执行删除操作
                if (Success.Equals(1) && !delLogisticsId.Equals(-1))
                {
                    Num = 0;
                    Num = mapper.Delete("CenterLogistics.DeleteCenterLogisticsById",delLogisticsId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -12;
                    }
                }

                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                Success = -1;
                // Builds a diagnostic text from the message, source and stack trace, separated by
                // carriage returns, and returns it through Error together with -1.
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }
        /// <summary>
        /// 修改检验申请单时，加载收费项目
        /// </summary>
        public IList<GetInspFeeByRegisterId> GetInspFeeByRegisterId(long RegisterId, string TimeLimit, string BeginTime, string EndTime)
        {
            // Packs the register Id with the TimeLimit and time-window strings, all passed
            // unchanged to the fee statement.
            IDictionary par = new Hashtable();
            par.Add("RegisterId", RegisterId);
            par.Add("TimeLimit", TimeLimit);
            par.Add("BeginTime", BeginTime);
            par.Add("EndTime", EndTime);
            return SqlMapper.QueryForList<GetInspFeeByRegisterId>("CenterRegister.GetInspFeeByRegisterId", par);
        }
        /// <summary>
        /// 中心检验－获得登记申请单列表
        /// </summary>
        public IList<GetCenterRegisterList> GetCenterRegisterList(string TimeLimit, string BeginTime, string EndTime, int ApplyDep, short Status, short PrintFlag, string PatientName, int HspId, int CenterHspId, short FlagDelete, IList<long> FeeId, string RelBarcode, string Barcode,
            short Type = -1, long CreateId = -1, int DepId = -1, short BarcodeStatus = -1, IList<short> FeeStatus = null, int ContagionId = -1, short PatientType = -1, IList<int> ApplyDepId = null, string IdCard = "", short PaymentStatus = -1, short CheckFeeName = -1,
            long RecordId = -1, long DealersId = -1, string DisplayKey = "", string LogisticsNumber = "", IList<long> DictFeeId = null)
        {
            // Every filter goes into the map, including the defaulted ones: -1 numbers, empty
            // strings and null lists. None is dropped here, so any rule to ignore a filter when it
            // holds its default lives in the mapped statement. A new filter needs both a parameter
            // here and a key spelled the way the statement reads it.
            IDictionary parameters = new Hashtable();
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            parameters.Add("ApplyDep", ApplyDep);
            parameters.Add("Status", Status);
            parameters.Add("PrintFlag", PrintFlag);
            parameters.Add("PatientName", PatientName);
            parameters.Add("HspId", HspId);
            parameters.Add("CenterHspId", CenterHspId);
            parameters.Add("FlagDelete", FlagDelete);
            parameters.Add("FeeId", FeeId);
            parameters.Add("RelBarcode", RelBarcode);
            parameters.Add("Barcode", Barcode);
            parameters.Add("Type", Type);
            parameters.Add("CreateId", CreateId);
            parameters.Add("DepId", DepId);
            parameters.Add("BarcodeStatus", BarcodeStatus);
            parameters.Add("FeeStatus", FeeStatus);
            parameters.Add("ContagionId", ContagionId);
            parameters.Add("PatientType", PatientType);
            parameters.Add("ApplyDepId", ApplyDepId);
            parameters.Add("IdCard", IdCard);
            parameters.Add("PaymentStatus", PaymentStatus);
            parameters.Add("CheckFeeName", CheckFeeName);
            parameters.Add("RecordId", RecordId);
            parameters.Add("DealersId", DealersId);
            parameters.Add("DisplayKey", DisplayKey);
            parameters.Add("LogisticsNumber", LogisticsNumber);
            parameters.Add("DictFeeId", DictFeeId);
            // Returns one GetCenterRegisterList row per match, shaped by the statement's result
            // map.
            return SqlMapper.QueryForList<GetCenterRegisterList>("CenterRegister.GetCenterRegisterList", parameters);
        }
        /// <summary>
        /// 中心检验－查询条码详细
        /// </summary>
        public GetCenterRegisterBarcode GetCenterRegisterBarcode(string TimeLimit, string BeginTime, string EndTime, long BarcodeId)
        {
            // Looks up one barcode's detail within the given time settings. The four values are
            // passed as given, and the result is a single object.
            IDictionary parameters = new Hashtable();
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            parameters.Add("BarcodeId", BarcodeId);
            return SqlMapper.QueryForObject<GetCenterRegisterBarcode>("CenterRegister.GetCenterRegisterBarcode", parameters);
        }

        /// <summary>
        /// 验证病人信息是否重复
        /// </summary>
        /// <param name="RelBarcode">外部样本编码</param>
        /// <param name="Id">登记申请单码</param>
        public int CheckRepeatByRelBarcode(string RelBarcode, long Id, IList<long> FeeId)
        {
            // Sends the RelBarcode together with the register Id and fee list and returns the int
            // the statement selects.
            IDictionary parameters = new Hashtable();
            parameters.Add("RelBarcode", RelBarcode);
            parameters.Add("Id", Id);
            parameters.Add("FeeId", FeeId);
            return SqlMapper.QueryForObject<int>("CenterRegister.CheckRepeatByRelBarcode", parameters);
        }
        /// <summary>
        /// 根据Barcode查询CenterRegister中的Id
        /// </summary>
        public long GetIdByBarcode(string Barcode, long Id, string TimeLimit, string BeginTime, string EndTime)
        {
            // Besides Barcode, the Id and the TimeLimit and time-window strings are all sent as
            // filter keys. The result is a long scalar.
            IDictionary parameters = new Hashtable();
            parameters.Add("Barcode", Barcode);
            parameters.Add("Id", Id);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            return SqlMapper.QueryForObject<long>("CenterRegister.GetIdByBarcode", parameters);
        }
        /// <summary>
        /// 登记信息修改服务
        /// </summary>
        public int UpdateRegister(CenterRegister centerRegister, InspBarcode inspBarcode, InspApply inspApply, ContagionRegister contagionRegister, InspApplyGroup inspApplyGroup, InspBarcodeGroup inspBarcodeGroup, InspOpenLog inspOpenLog, IList<long> oldApplyGroupId, CenterRegisterLog centerRegisterLog)
        {
            // Edits a register and replaces its apply group in one transaction. Old groups are
            // reset first, then the register rows are updated, then the optional replacement
            // group, barcode group, open log and change log are inserted.
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //更新之前的状态=>Status=1
                if (Success.Equals(1) && oldApplyGroupId.Count > 0)
                {
                    Num = mapper.Update("InspApplyGroup.UpdateStatus1ByApplyGroupId", oldApplyGroupId);
                    if (Num.Equals(oldApplyGroupId.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -9;
                    }
                }
                // The barcode groups of the same old groups are updated by the same Id list. The
                // affected count must equal the list length, or the method rolls back with -10.
                if (Success.Equals(1) && oldApplyGroupId.Count > 0)
                {
                    Num = mapper.Update("InspBarcodeGroup.UpdateInspBarcodeGroupStatusByApplyGroupId", oldApplyGroupId);
                    if (Num.Equals(oldApplyGroupId.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -10;
                    }
                }
                //登记申请单
                if (Success.Equals(1))
                {
                    // The register update is mandatory and must affect exactly one row, giving -2
                    // otherwise. The optional barcode (-3), apply (-4) and contagion register (-5)
                    // updates follow.
                    Num = 0;
                    Num += mapper.Update("CenterRegister.UpdateCenterRegister", centerRegister);
                    if (Num.Equals(1))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码
                if (Success.Equals(1) && inspBarcode != null)
                {
                    Num = 0;
                    Num += mapper.Update("InspBarcode.UpdateInspBarcode", inspBarcode);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //检验信息申请主体
                if (Success.Equals(1) && inspApply != null)
                {
                    Num = 0;
                    Num += mapper.Update("InspApply.UpdateInspApply", inspApply);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -4;
                    }
                }
                //传染病登记主体
                if (Success.Equals(1) && contagionRegister != null)
                {
                    Num = 0;
                    Num += mapper.Update("ContagionRegister.UpdateContagionRegister", contagionRegister);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -5;
                    }
                }
                // The replacement group, its barcode group and its open log are each optional
                // single inserts verified by counting their Id, with codes -6, -7 and -8.
                if (Success.Equals(1) && inspApplyGroup != null)
                {
                    Num = 0;
                    mapper.Insert("InspApplyGroup.InsertInspApplyGroup", inspApplyGroup);
                    IList<long> listInspApplyGroupId = new List<long> { inspApplyGroup.Id };
                    Num = mapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCount", listInspApplyGroupId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -6;
                    }
                }
                if (Success.Equals(1) && inspBarcodeGroup != null)
                {
                    Num = 0;
                    mapper.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", inspBarcodeGroup);
                    IList<long> listInspBarcodeGroupId = new List<long> { inspBarcodeGroup.Id };
                    Num = mapper.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", listInspBarcodeGroupId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -7;
                    }
                }
                if (Success.Equals(1) && inspOpenLog != null)
                {
                    Num = 0;
                    mapper.Insert("InspOpenLog.InsertInspOpenLog", inspOpenLog);
                    IList<long> listInspOpenLogId = new List<long> { inspOpenLog.Id };
                    Num = mapper.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", listInspOpenLogId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -8;
                    }
                }
                //更新记录
                if (Success.Equals(1) && centerRegisterLog != null)
                {
                    // A change-log insert failure returns -9, the same code as the old-group reset
                    // step, so the code alone does not say which of the two steps failed.
                    Num = 0;
                    mapper.Insert("CenterRegisterLog.InsertCenterRegisterLog", centerRegisterLog);
                    IList<long> listCenterRegisterLogId = new List<long> { centerRegisterLog.Id };
                    Num = mapper.QueryForObject<int>("CenterRegisterLog.SearchCenterRegisterLogCount", listCenterRegisterLogId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -9;
                    }
                }
                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                Success = -1;
                // The exception is written through LogUtil under the tag UpdateRegister rather
                // than returned, so the caller only sees -1.
                LogUtil.WriteErrorLog(ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace, "UpdateRegister");
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }
        /// <summary>
        /// 中心检验－登记申请单更新
        /// </summary>
        /// <param name="centerRegister">登记中心信息</param>
        /// <param name="inspBarcode">条码</param>
        /// <param name="inspApply">检验信息申请主体</param>
        /// <param name="tempAnimal">动检申请单</param>
        /// <param name="tempPathology">病理申请单</param>
        /// <returns>1=成功，其它=异常</returns>
        public int UpdateRegister(CenterRegister centerRegister, InspBarcode inspBarcode, InspApply inspApply,AnimalApply tempAnimal, PathologyApply tempPathology)
        {
            // The register update always runs, because it has no null check, and must affect
            // exactly one row. The barcode, inspection apply, animal apply and pathology apply
            // updates run only when their argument is non-null.
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //登记申请单
                if (Success.Equals(1))
                {
                    Num = 0;
                    Num += mapper.Update("CenterRegister.UpdateCenterRegister", centerRegister);
                    if (Num.Equals(1))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码
                if (Success.Equals(1) && inspBarcode != null)
                {
                    Num = 0;
                    Num += mapper.Update("InspBarcode.UpdateInspBarcode", inspBarcode);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //检验信息申请主体
                if (Success.Equals(1) && inspApply != null)
                {
                    Num = 0;
                    Num += mapper.Update("InspApply.UpdateInspApply", inspApply);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -4;
                    }
                }
                //动检申请单
                if (Success.Equals(1) && tempAnimal != null)
                {
                    // Here the animal apply is updated before the pathology apply (-5, then -6).
                    // Each must affect exactly one row.
                    Num = 0;
                    Num += mapper.Update("AnimalApply.UpdateAnimalApply", tempAnimal);
                    if (Num.Equals(1))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -5;
                    }
                }

                //病理申请单
                if (Success.Equals(1) && tempPathology != null)
                {
                    Num = 0;
                    Num += mapper.Update("PathologyApply.UpdatePathologyApply", tempPathology);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -6;
                    }
                }

                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                Success = -1;
                // Failures are logged under the same UpdateRegister tag as the other overloads, so
                // the log text has to be used to tell them apart.
                LogUtil.WriteErrorLog(ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace, "UpdateRegister");
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }

        /// <summary>
        /// 登记身份证－身份证获取登记信息
        /// </summary>
        public IList<GetCenterRegisterInfoByIdCard> GetCenterRegisterInfoByIdCard(string TimeLimit, string PatientIdCard, int ContagionId)
        {
            // Looks up registrations by patient ID card and contagion Id under the given
            // TimeLimit, and returns one row per match.
            IDictionary parameters = new Hashtable();
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("PatientIdCard", PatientIdCard);
            parameters.Add("ContagionId", ContagionId);
            return SqlMapper.QueryForList<GetCenterRegisterInfoByIdCard>("CenterRegister.GetCenterRegisterInfoByIdCard", parameters);
        }
        #endregion
        /// <summary>
        /// 登记修改服务
        /// </summary>
        public int UpdateRegister(bool AddFlag, InspApply inspApply, InspBarcode inspBarcode, CenterRegister centerRegister,
            IList<CenterApplyPrice> listCenterApplyPrice, IList<InspApplyGroup> listInspApplyGroup, IList<InspOpenLog> listInspOpenLog, 
            IList<InspBarcodeGroup> listInspBarcodeGroup, IList<long> oldApplyGroupId, IList<CenterRegisterImge> listCenterRegisterImge, IList<InspSampleFailed> listInspSampleFailed,
            InspDeliverLog _InspDeliverLog, InspBatchBarcode _InspBatchBarcode, IList<CenterRegisterImge> listUpdateCenterRegisterImge, IList<long> oldApplyGroupId1,CenterLogistics updateCenterLogistics,CenterLogistics addCenterLogistics,long delLogisticsId
            , out string Error
            )
        {
            // AddFlag chooses between creating and editing the core rows. True inserts the apply,
            // then the barcode, then the register; false updates the register, then the barcode,
            // then the apply. The surrounding steps run either way: resetting old groups,
            // replacing images, inserting groups, logs, prices and sample failures, updating
            // images, and changing logistics.
            ISqlMapper mapper = SqlMapper;
            Error = "";
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //更新之前的状态=>Status=1
                if (Success.Equals(1) && oldApplyGroupId.Count > 0)
                {
                    Num = mapper.Update("InspApplyGroup.UpdateStatus1ByApplyGroupId", oldApplyGroupId);
                    if (Num.Equals(oldApplyGroupId.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -9;
                    }
                }
                // oldApplyGroupId1 is the only list allowed to be null. When it is non-empty, the
                // open-log rows for those groups receive the register's applying doctor Id, doctor
                // name and department. The affected count is not checked, and this block ignores
                // the current status.
                if (oldApplyGroupId1 !=null)
                {
                    if (Success.Equals(1) && oldApplyGroupId1.Count > 0)
                    {
                        IDictionary parameters = new Hashtable();
                        parameters.Add("OpenId", centerRegister.ApplyDocId);
                        parameters.Add("OpenName", centerRegister.ApplyDoc);
                        parameters.Add("DepId", centerRegister.ApplyDep);
                        parameters.Add("ApplyGroupId", oldApplyGroupId1);
                        Num = mapper.Update("InspOpenLog.UpdateInspOpenInfo", parameters);
                    }
                }
                
                // The price rows of the old groups are updated without any count check, so zero
                // affected rows does not stop the call.
                if (Success.Equals(1) && oldApplyGroupId.Count > 0)
                {
                    Num = mapper.Update("CenterApplyPrice.UpdateStatus0ByApplyGroupId", oldApplyGroupId);
                }
                // The barcode groups of the old groups must match the list length, or the method
                // rolls back with -10. The same code is used later by the logistics update.
                if (Success.Equals(1) && oldApplyGroupId.Count > 0)
                {
                    Num = mapper.Update("InspBarcodeGroup.UpdateInspBarcodeGroupStatusByApplyGroupId", oldApplyGroupId);
                    if (Num.Equals(oldApplyGroupId.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -10;
                    }
                }
                //删除之前图片
                if (Success.Equals(1) && listCenterRegisterImge.Count > 0)
                {
                    mapper.Delete("CenterRegisterImge.DelCenterRegisterByRegisterId", centerRegister.Id);
                }
                //登记申请单
                if (Success.Equals(1) && !AddFlag)
                {
                    Num = 0;
                    Num += mapper.Update("CenterRegister.UpdateCenterRegister", centerRegister);
                    if (Num.Equals(1))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码
                if (Success.Equals(1) && !AddFlag)
                {
                    Num = 0;
                    Num += mapper.Update("InspBarcode.UpdateInspBarcode", inspBarcode);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //检验信息申请主体
                if (Success.Equals(1) && !AddFlag)
                {
                    Num = 0;
                    Num += mapper.Update("InspApply.UpdateInspApply", inspApply);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -12;
                    }
                }
                // The insert path uses the non-short-circuit & on two bools, which evaluates the
                // same as && here. The apply, barcode and register inserts give -4, -5 and -6,
                // each confirmed by counting its Id.
                if (Success.Equals(1) & AddFlag)
                {
                    Num = 0;
                    mapper.Insert("InspApply.InsertInspApply", inspApply);
                    IList<long> listInspApplyId = new List<long> { inspApply.Id };
                    Num = mapper.QueryForObject<int>("InspApply.SearchInspApplyCount", listInspApplyId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -4;
                    }
                }
                if (Success.Equals(1) & AddFlag)
                {
                    Num = 0;
                    mapper.Insert("InspBarcode.InsertInspBarcode", inspBarcode);
                    IList<long> listInspBarcodeId = new List<long> { inspBarcode.Id };
                    Num = mapper.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", listInspBarcodeId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -5;
                    }
                }
                if (Success.Equals(1) & AddFlag)
                {
                    Num = 0;
                    mapper.Insert("CenterRegister.InsertCenterRegister", centerRegister);
                    IList<long> listCenterRegisterId = new List<long> { centerRegister.Id };
                    Num = mapper.QueryForObject<int>("CenterRegister.SearchCenterRegisterCount", listCenterRegisterId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -6;
                    }
                }
                //财务价格审核表
                if (Success.Equals(1) && listCenterApplyPrice.Count > 0)
                {
                    // Inserts every price row, then runs one count over all their Ids, which must
                    // equal the list length. For example, rows with Ids 10 and 11 that count 2
                    // pass, while a count of 1 against a list of 2 rolls back with -7.
                    Num = 0;
                    foreach (CenterApplyPrice insp in listCenterApplyPrice)
                    {
                        mapper.Insert("CenterApplyPrice.InsertCenterApplyPrice", insp);
                    }
                    IList<long> listCenterApplyPriceId = listCenterApplyPrice.Select(key => key.Id).ToList();
                    Num = mapper.QueryForObject<int>("CenterApplyPrice.SearchCenterApplyPriceCount", listCenterApplyPriceId);
                    if (Num.Equals(listCenterApplyPrice.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -7;
                    }
                }
                // The groups (-8), open logs (-9), barcode groups (-10) and images (-11) use the
                // same insert-all-then-count-all check. Each is skipped when its list is empty.
                if (Success.Equals(1) && listInspApplyGroup.Count > 0)
                {
                    Num = 0;
                    foreach (InspApplyGroup group in listInspApplyGroup)
                    {
                        mapper.Insert("InspApplyGroup.InsertInspApplyGroup", group);
                    }
                    IList<long> listInspApplyGroupId = listInspApplyGroup.Select(key => key.Id).ToList();
                    Num = mapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCount", listInspApplyGroupId);
                    if (Num.Equals(listInspApplyGroup.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -8;
                    }
                }
                if (Success.Equals(1) && listInspOpenLog.Count > 0)
                {
                    Num = 0;
                    foreach (InspOpenLog log in listInspOpenLog)
                    {
                        mapper.Insert("InspOpenLog.InsertInspOpenLog", log);
                    }
                    IList<long> listInspOpenLogId = listInspOpenLog.Select(key => key.Id).ToList();
                    Num = mapper.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", listInspOpenLogId);
                    if (Num.Equals(listInspOpenLog.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -9;
                    }
                }
                if (Success.Equals(1) && listInspBarcodeGroup.Count > 0)
                {
                    Num = 0;
                    foreach (InspBarcodeGroup group in listInspBarcodeGroup)
                    {
                        mapper.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", group);
                    }
                    IList<long> listInspBarcodeGroupId = listInspBarcodeGroup.Select(key => key.Id).ToList();
                    Num = mapper.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", listInspBarcodeGroupId);
                    if (Num.Equals(listInspBarcodeGroup.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -10;
                    }
                }
                if (Success.Equals(1) && listCenterRegisterImge.Count > 0)
                {
                    Num = 0;
                    foreach (CenterRegisterImge group in listCenterRegisterImge)
                    {
                        mapper.Insert("CenterRegisterImge.InsertCenterRegisterImge", group);
                    }
                    IList<long> listCenterRegisterImgeId = listCenterRegisterImge.Select(key => key.Id).ToList();
                    Num = mapper.QueryForObject<int>("CenterRegisterImge.SearchCenterRegisterImgeCount", listCenterRegisterImgeId);
                    if (Num.Equals(listCenterRegisterImge.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -11;
                    }
                }

                //问题样本信息
                if (Success.Equals(1) && listInspSampleFailed.Count > 0)
                {
                    Num = 0;
                    foreach (InspSampleFailed group in listInspSampleFailed)
                    {
                        mapper.Insert("InspSampleFailed.InsertInspSampleFailed", group);
                    }
                    IList<long> listInspSampleFailedId = listInspSampleFailed.Select(key => key.Id).ToList();
                    Num = mapper.QueryForObject<int>("InspSampleFailed.SearchInspSampleFailedCount", listInspSampleFailedId);
                    if (Num.Equals(listInspSampleFailed.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -13;
                    }
                }
                // The optional deliver log (-14) and batch barcode (-15) are single inserts
                // confirmed by counting their Id.
                if (Success.Equals(1) && _InspDeliverLog != null)
                {
                    Num = 0;
                    mapper.Insert("InspDeliverLog.InsertInspDeliverLog", _InspDeliverLog);
                    IList<long> listInspApplyGroupId = new List<long> { _InspDeliverLog.Id };
                    Num = mapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", listInspApplyGroupId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -14;
                    }
                }
                if (Success.Equals(1) && _InspBatchBarcode != null)
                {
                    Num = 0;
                    mapper.Insert("InspBatchBarcode.InsertInspBatchBarcode", _InspBatchBarcode);
                    IList<long> listInspBatchBarcodeId = new List<long> { _InspBatchBarcode.Id };
                    Num = mapper.QueryForObject<int>("InspBatchBarcode.SearchInspBatchBarcodeCount", listInspBatchBarcodeId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -15;
                    }
                }

                // Image edits are updates summed across the list, and the sum must equal the list
                // length, or the method rolls back with -16. This is separate from the
                // delete-and-insert of new images above.
                if (Success.Equals(1) && listUpdateCenterRegisterImge.Count > 0)
                {
                    Num = 0;
                    foreach (CenterRegisterImge group in listUpdateCenterRegisterImge)
                    {
                        Num += mapper.Update("CenterRegisterImge.UpdateCenterRegisterImge", group);
                    }
                    if (Num.Equals(listUpdateCenterRegisterImge.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -16;
                    }
                }
                
                //物流表
                if (Success.Equals(1) && updateCenterLogistics != null)
                {
                    Num = 0;
                    Num += mapper.Update("CenterLogistics.UpdateCenterLogistics", updateCenterLogistics);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -10;
                    }
                }
                //物流表新增
                if (Success.Equals(1) && addCenterLogistics != null)
                {
                    Num = 0;
                    mapper.Insert("CenterLogistics.InsertCenterLogistics", addCenterLogistics);
                    IList<long> _List = new List<long> { addCenterLogistics.Id };
                    Num = mapper.QueryForObject<int>("CenterLogistics.SearchCenterLogisticsCount", _List);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -11;
                    }
                }
                //物流ID不等于-1执行删除操作
                if (Success.Equals(1) && !delLogisticsId.Equals(-1))
                {
                    Num = 0;
                    Num = mapper.Delete("CenterLogistics.DeleteCenterLogisticsById", delLogisticsId);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -12;
                    }
                }

                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                Success = -1;
                // The diagnostic text goes back through Error with -1; step failures leave Error
                // empty.
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }
        /// <summary>
        /// 删除登记申请单
        /// </summary>
        public int DeleteRegister(InspBarcode updateInspBarcode, CenterRegister updateCenterRegister,IList<long> oldApplyGroupId)
        {
            // Deleting a register is done with updates only. The old groups, their price rows and
            // their barcode groups are reset by group Id, then the register and barcode are
            // updated with whatever values the caller set on them.
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //更新组信息
                if (Success.Equals(1) && oldApplyGroupId.Count>0)
                {
                    Num = mapper.Update("InspApplyGroup.UpdateStatus1ByApplyGroupId", oldApplyGroupId);
                    if (Num.Equals(oldApplyGroupId.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -9;
                    }
                }
                if (Success.Equals(1) && oldApplyGroupId.Count > 0)
                {
                    Num = mapper.Update("CenterApplyPrice.UpdateStatus0ByApplyGroupId", oldApplyGroupId);
                }
                if (Success.Equals(1) && oldApplyGroupId.Count > 0)
                {
                    Num = mapper.Update("InspBarcodeGroup.UpdateInspBarcodeGroupStatusByApplyGroupId", oldApplyGroupId);
                    if (Num.Equals(oldApplyGroupId.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -10;
                    }
                }
                //登记申请单
                if (Success.Equals(1) && updateCenterRegister !=null)
                {
                    Num = 0;
                    Num += mapper.Update("CenterRegister.UpdateCenterRegister", updateCenterRegister);
                    if (Num.Equals(1))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码
                if (Success.Equals(1) && updateInspBarcode!=null)
                {
                    Num = 0;
                    Num += mapper.Update("InspBarcode.UpdateInspBarcode", updateInspBarcode);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                Success = -1;
                // Errors are logged under the tag UpdateRegister even though this method deletes,
                // so the log tag does not identify it.
                LogUtil.WriteErrorLog(ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace, "UpdateRegister");
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }
        /// <summary>
        /// Each result row comes back as a Hashtable, so callers read values by column name rather
        /// than through a model type. Group, GroupType and GroupBy are passed through as strings.
        /// </summary>
        public IList<Hashtable> GetStatByBarcode(string Group, string TimeLimit, string GroupType, long RegisterId, string BeginTime, string EndTime, int CenterHspId, string GroupBy)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Group", Group);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("GroupType", GroupType);
            parameters.Add("RegisterId", RegisterId);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            parameters.Add("CenterHspId", CenterHspId);
            parameters.Add("GroupBy", GroupBy);
            return SqlMapper.QueryForList<Hashtable>("CenterRegister.GetStatByBarcode", parameters);
        }
        /// <summary>
        /// Takes exactly the same parameters as GetStatByBarcode and differs only in the mapped
        /// statement it runs.
        /// </summary>
        public IList<Hashtable> GetStatByFee(string Group, string TimeLimit, string GroupType, long RegisterId, string BeginTime, string EndTime, int CenterHspId,string GroupBy)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Group", Group);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("GroupType", GroupType);
            parameters.Add("RegisterId", RegisterId);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            parameters.Add("CenterHspId", CenterHspId);
            parameters.Add("GroupBy", GroupBy);
            return SqlMapper.QueryForList<Hashtable>("CenterRegister.GetStatByFee", parameters);
        }

        /// <summary>
        /// 按条码ID批量修改状态
        /// </summary>
        public int UpdateRegisterStatus(IList<long> listBarcodeId, short Status = 0)
        {
            // Status defaults to 0, and the barcode Id list goes under the key BarcodeId. The
            // return value is the affected-row count, with no transaction or check around it.
            IDictionary parameters = new Hashtable();
            parameters.Add("Status", Status);
            parameters.Add("BarcodeId", listBarcodeId);
            return SqlMapper.Update("CenterRegister.UpdateRegisterStatus", parameters);
        }
        /// <summary>
        /// 更新报告函
        /// </summary>
        public int UpdateRegisterReport(CenterRegister centerRegister, InspBarcode inspBarcode, InspApply inspApply, IList<InspApplyGroup> listInspApplyGroup, IList<CenterApplyPrice> listCenterApplyPrice, IList<ReportSample> listReportSample,
            IList<long> ApplyGroupId, IList<InspSampleFailed> listInspSampleFailed, EasyAnimalApply easyAnimalApply,EasyApply easyApply, AnimalApply animalApply, IList<AnimalSample> listAnimalSample, out string Error)
        {
            // Applies report edits across many tables in one transaction. The barcode and apply
            // updates always run and must each affect one row (-3, -4). centerRegister must be
            // non-null even when its Id is -1, because the open-log step reads its doctor and
            // department.
            ISqlMapper mapper = SqlMapper;
            Error = "";
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //登记申请单
                if (Success.Equals(1) && !centerRegister.Id.Equals(-1))
                {
                    Num = 0;
                    Num += mapper.Update("CenterRegister.UpdateCenterRegister", centerRegister);
                    if (Num.Equals(1))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码
                if (Success.Equals(1))
                {
                    Num = 0;
                    Num += mapper.Update("InspBarcode.UpdateInspBarcode", inspBarcode);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //检验信息申请主体
                if (Success.Equals(1))
                {
                    Num = 0;
                    Num += mapper.Update("InspApply.UpdateInspApply", inspApply);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -4;
                    }
                }
                // The group updates are summed and must equal the list length, or the method rolls
                // back with -5. An empty list skips them; a null list throws and returns -1.
                if (Success.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                {
                    Num = 0;
                    foreach (InspApplyGroup key in listInspApplyGroup)
                    {
                        Num += mapper.Update("InspApplyGroup.UpdateInspApplyGroup", key);
                    }
                    if (Num.Equals(listInspApplyGroup.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -5;
                    }
                }
                // The price updates are summed but the total is never compared, so price rows that
                // match nothing do not roll back the report update.
                if (Success.Equals(1) && !listCenterApplyPrice.Count.Equals(0))
                {
                    Num = 0;
                    foreach (CenterApplyPrice key in listCenterApplyPrice)
                    {
                        Num += mapper.Update("CenterApplyPrice.UpdateCenterApplyPrice", key);
                    }
                }
                // The report-sample updates must add up to the list length, or the method rolls
                // back with -7.
                if (Success.Equals(1) && !listReportSample.Count.Equals(0))
                {
                    Num = 0;
                    foreach (ReportSample key in listReportSample)
                    {
                        Num += mapper.Update("ReportSample.UpdateReportSample", key);
                    }
                    if (Num.Equals(listReportSample.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -7;
                    }
                }

                // Sets the register's doctor Id, doctor name and department on the open logs of
                // the given groups. Only a total of 0 counts as failure (-8), so any positive
                // count passes; for example, 3 rows updated for 2 group Ids is accepted.
                if (Success.Equals(1) && ApplyGroupId.Count>0)
                {
                    Num = 0;
                    IDictionary parameters = new Hashtable();
                    parameters.Add("OpenId", centerRegister.ApplyDocId);
                    parameters.Add("OpenName", centerRegister.ApplyDoc);
                    parameters.Add("DepId", centerRegister.ApplyDep);
                    parameters.Add("ApplyGroupId", ApplyGroupId);
                    Num += mapper.Update("InspOpenLog.UpdateInspOpenInfo", parameters);
                    if (Num.Equals(0))
                    {
                        session.RollBackTransaction(false);
                        Success = -8;
                    }
                }
                //问题样本信息
                if (Success.Equals(1) && listInspSampleFailed.Count > 0)
                {
                    Num = 0;
                    foreach (InspSampleFailed group in listInspSampleFailed)
                    {
                        mapper.Insert("InspSampleFailed.InsertInspSampleFailed", group);
                    }
                    IList<long> listInspSampleFailedId = listInspSampleFailed.Select(key => key.Id).ToList();
                    Num = mapper.QueryForObject<int>("InspSampleFailed.SearchInspSampleFailedCount", listInspSampleFailedId);
                    if (Num.Equals(listInspSampleFailed.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -9;
                    }
                }
                if (Success.Equals(1) && easyAnimalApply!=null)
                {
                    Num = 0;
                    Num += mapper.Update("EasyAnimalApply.UpdateEasyAnimalApply", easyAnimalApply);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -10;
                    }
                }
                if (Success.Equals(1) && easyApply != null)
                {
                    Num = 0;
                    Num += mapper.Update("EasyApply.UpdateEasyApply", easyApply);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -11;
                    }
                }
                if (Success.Equals(1) && animalApply != null)
                {
                    Num = 0;
                    Num += mapper.Update("AnimalApply.UpdateAnimalApply", animalApply);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -12;
                    }
                }
                // The animal-sample updates are summed against the list length, and a mismatch
                // gives -13; this is the last step before commit.
                if (Success.Equals(1) && !listAnimalSample.Count.Equals(0))
                {
                    Num = 0;
                    foreach (AnimalSample key in listAnimalSample)
                    {
                        Num += mapper.Update("AnimalSample.UpdateAnimalSample", key);
                    }
                    if (Num.Equals(listAnimalSample.Count))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -13;
                    }
                }
                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                Success = -1;
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }

        /// <summary>
        /// 查找预生成条码
        /// </summary>
        public IList<long> GetBarcodeIdByPreGernerate()
        {
            // Passes a null parameter object, so the statement takes no inputs, and returns the
            // barcode Ids as a list of long.
            return SqlMapper.QueryForList<long>("CenterRegister.GetBarcodeIdByPreGernerate", null);
        }

        /// <summary>
        /// 按条码ID批量取消预生成状态
        /// </summary>
        public int UpdateRegisterPreGenerate(IList<long> listBarcodeId, short PreGenerate = 0)
        {
            // PreGenerate defaults to 0 and is applied to every barcode Id in the list by a single
            // update. The return value is the affected-row count.
            IDictionary parameters = new Hashtable();
            parameters.Add("PreGenerate", PreGenerate);
            parameters.Add("BarcodeId", listBarcodeId);
            return SqlMapper.Update("CenterRegister.UpdateRegisterPreGenerate", parameters);
        }
        /// <summary>
        /// 获得临时申请单
        /// </summary>
        public IList<GetTempRegister> GetTempRegister(int CenterHspId, int HspId, string PatientIdCard)
        {
            // Sends the center hospital Id, hospital Id and patient ID card, and returns every
            // matching temporary register.
            IDictionary parameters = new Hashtable();
            parameters.Add("CenterHspId", CenterHspId);
            parameters.Add("HspId", HspId);
            parameters.Add("PatientIdCard", PatientIdCard);
            return SqlMapper.QueryForList<GetTempRegister>("CenterRegister.GetTempRegister", parameters);
        }

        /// <summary>
        /// This two-argument overload runs in a transaction, unlike the single-argument
        /// UpdateCenterRegister above. Both arguments are optional; with both null no statement
        /// runs, the empty transaction commits, and the method returns 1.
        /// </summary>
        public int UpdateCenterRegister(CenterRegister updateCenterRegister, InspBarcode updateInspBarcode)
        {
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            short Success = 1;
            int Num = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                //登记申请单
                if (Success.Equals(1) && updateCenterRegister != null)
                {
                    // Each supplied object must update exactly one row; the codes are -2 for the
                    // register and -3 for the barcode.
                    Num = 0;
                    Num += mapper.Update("CenterRegister.UpdateCenterRegister", updateCenterRegister);
                    if (Num.Equals(1))
                    {

                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -2;
                    }
                }
                //条码
                if (Success.Equals(1) && updateInspBarcode != null)
                {
                    Num = 0;
                    Num += mapper.Update("InspBarcode.UpdateInspBarcode", updateInspBarcode);
                    if (Num.Equals(1))
                    {
                    }
                    else
                    {
                        session.RollBackTransaction(false);
                        Success = -3;
                    }
                }
                //判断事务结果
                if (Success.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                Success = -1;
                // Exceptions are logged under the tag UpdateCenterRegister and reported to the
                // caller only as -1.
                LogUtil.WriteErrorLog(ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace, "UpdateCenterRegister");
            }
            finally
            {
                session.Complete();
            }
            return Success;
        }
        /// <summary>
        /// 弃用（调用Enter_FormStatisCD接口）根据RelBarcode查询Barcode
        /// </summary>
        public string GetBarcodeByRelBarcode(string RelBarcode, string TimeLimit)
        {
            // Returns a single string scalar for the given RelBarcode and TimeLimit.
            IDictionary parameters = new Hashtable();
            parameters.Add("RelBarcode", RelBarcode);
            parameters.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<string>("CenterRegister.GetBarcodeByRelBarcode", parameters);
        }

        public IList<GetKeyByBarcode> GetKeyByBarcode(IList<string> Barcode, string TimeLimit)
        {
            // The barcode list is passed as one map entry, so the statement works over it; the
            // result has one GetKeyByBarcode row per match.
            IDictionary parameters = new Hashtable();
            parameters.Add("Barcode", Barcode);
            parameters.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetKeyByBarcode>("CenterRegister.GetKeyByBarcode", parameters);
        }
        public GetKeyByReportBarcodeId GetKeyByReportBarcodeId(long ReportBarcodeId, string TimeLimit)
        {
            // Looks up one record by report barcode Id under the given TimeLimit and returns a
            // single object.
            IDictionary parameters = new Hashtable();
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<GetKeyByReportBarcodeId>("CenterRegister.GetKeyByReportBarcodeId", parameters);
        }

    }
}
