/*
 * Gives the rest of the program access to inspection applications and the rows tied to them
 * (groups, barcodes, logs, prices, registrations, patient and print views) by running named
 * iBATIS.NET statements through the SqlMapper inherited from BaseIBatisDao, which is the only
 * state the class uses. Single queries pass a Hashtable of named values, a list, or a model object
 * straight to the mapper. The multi-step writers share one shape: begin a transaction, run the
 * steps in a fixed order with each guarded by result == 1, check each step by a recount or a
 * summed row total, roll back with a negative code on the first mismatch, and commit only when
 * every step passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Data.Common;
using Data.Model;
using System.Collections;
using IBatisNet.Common;
using IBatisNet.DataMapper;
namespace Data.DAO
{
    /// <summary>
    /// Declares no fields of its own, so every member runs through the inherited SqlMapper and
    /// shares whatever session that mapper currently holds.
    /// </summary>
    public class InspApplyDAO : BaseIBatisDao
    {
        #region InspApplyDAO
        /// <summary>
        /// Hands the configuration name SqlMap.config to BaseIBatisDao. Every statement id used
        /// below, such as InspApply.InsertInspApply, has to be resolvable by the inherited
        /// SqlMapper.
        /// </summary>
        public  InspApplyDAO(): base("SqlMap.config")
        {
        }
        #endregion
        #region SearchSingleInspApply
        /// <summary>
        /// 检验申请单查找
        /// </summary>
        public InspApply SearchSingleInspApply(Int64 Id, string TimeLimit = "Cache")
        {
            // The keys Id and TimeLimit are the names the mapped statement reads. TimeLimit falls
            // back to the string Cache when the caller omits it, and what that value changes is
            // decided inside the statement.
            IDictionary paramsMap = new Hashtable();
            paramsMap.Add("Id", Id);
            paramsMap.Add("TimeLimit", TimeLimit);
            // QueryForObject expects at most one row. When nothing matches, iBATIS gives null for
            // a reference type, so callers have to handle a null InspApply.
            InspApply model = SqlMapper.QueryForObject<InspApply>("InspApply.SearchSingleInspApply", paramsMap);

            return model;
        }
        #endregion
        #region SearchInspApplyByWhere
        /// <summary>
        /// 按条件查询检验申请单信息
        /// </summary>
        /// <param name="_InspApply"></param>
        /// <returns></returns>
        public IList<PageKey> SearchInspApplyByWhere(InspApply _InspApply)
        {
            // The InspApply model itself is the parameter object, so its properties supply the
            // filter values. Only PageKey rows come back, not full InspApply objects.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("InspApply.SearchInspApplyByWhere", _InspApply);

            return list;
        }
        #endregion
        #region SearchInspApplyByContent
        public IList<InspApply> SearchInspApplyByContent(IList<long> Ids)
        {
            // The id list is the whole parameter object, so the statement iterates over it
            // directly. SearchInspApplyById below passes the same kind of list to a different
            // statement.
            IList<InspApply> list = SqlMapper.QueryForList<InspApply>("InspApply.SearchInspApplyByContent", Ids);

            return list;
        }
        #endregion
        #region UpdateInspApply
        /// <summary>
        /// 更新检验申请单
        /// </summary>
        /// <param name="_InspApply"></param>
        /// <returns></returns>
        public int UpdateInspApply(InspApply _InspApply)
        {
            // Returns the affected-row count that iBATIS reports. The transactional overload
            // further down treats any count other than 1 from this same statement as a failure.
            int result = SqlMapper.Update("InspApply.UpdateInspApply", _InspApply);

            return result;
        }
        #endregion
        #region InsertInspApply
        /// <summary>
        /// 插入检验申请单
        /// </summary>
        /// <param name="_InspApply"></param>
        /// <returns></returns>
        public void  InsertInspApply(InspApply _InspApply)
        {

            // The return value of Insert is dropped, so nothing here confirms that the row exists.
            // The transactional inserts below recount by Id afterwards instead.
            SqlMapper.Insert("InspApply.InsertInspApply", _InspApply);
        }
        #endregion
        #region SearchInspApplyCount
        /// <summary>
        /// 查找符合条件的检验申请单数目
        /// </summary>
        public int SearchInspApplyCount(IList<long> Ids)
        {
            // Counts stored applications whose Id is in the list. The bulk insert methods reuse
            // this statement with a one-element list to confirm that the application row was
            // written.
            int count = SqlMapper.QueryForObject<int>("InspApply.SearchInspApplyCount", Ids);

            return count;
        }
        #endregion
        #region SearchInspApplyById
        /// <summary>
        /// 检验申请列表查找
        /// </summary>
        public IList<InspApply> SearchInspApplyById(IList<long> Ids)
        {
            // Takes the same list parameter as SearchInspApplyByContent. Which columns come back
            // is fixed by the mapped statement, not here.
            IList<InspApply> list = SqlMapper.QueryForList<InspApply>("InspApply.SearchInspApplyById", Ids);

            return list;
        }
        #endregion
        #region 申请成功后的排除过滤——766
        /// <summary>
        /// 申请成功后的排除过滤
        /// </summary>
        /// <returns></returns>
        public int CheckInspApplyExists(long Id, IList<short> Sex, IList<short> PatientType, IList<short> AgeUnit, IList<short> Age, IList<int> PatientDep)
        {
            // Each filter list is stored under its own key next to the applicant Id. The statement
            // yields a single count, which this method returns without interpreting it.
            IDictionary paramsMap = new Hashtable();
            paramsMap.Add("Id", Id);
            paramsMap.Add("Sex", Sex);
            paramsMap.Add("PatientType", PatientType);
            paramsMap.Add("AgeUnit", AgeUnit);
            paramsMap.Add("Age", Age);
            paramsMap.Add("PatientDep", PatientDep);

            int Count = SqlMapper.QueryForObject<int>("InspApply.CheckInspApplyExists", paramsMap);

            return Count;
        }
        #endregion
        #region 外部接口召唤项目申请确认v2
        /// <summary>
        /// 插入一整套申请所需要的表
        /// </summary>
        /// <returns>返回1成功 -1异常 -2检验申请单插入异常 -3检验申请分组异常 -4申请操作日志异常 -5检验条码操作日志 -6检验条码分组操作日志 -7检验互认绑定异常 -8项目申请医保费用结果异常 </returns>
        public int InsertInspApplyAllV2(InspApply _InspApply, IList<InspApplyGroup> listInspApplyGroup, IList<InspOpenLog> listInspOpenLog,
         IList<InspBarcode> listInspBarcode, IList<InspBarcodeGroup> listInspBarcodeGroup,
         IList<HisExcuteLog> listHisExcuteLog, IList<HisFeeLog> listHisFeeLog
         ,IList<InfInspRel> listInfInspRel = null, IList<CenterApplyPrice> listCenterApplyPrice = null, IList<CenterRegister> listCenterRegister = null
            )
        {
            // Stays empty unless the catch block fills it. It is passed to LogUtil.WriteErrorLog
            // after the finally block, including when no exception occurred, in which case the
            // logged text is empty.
            string logText = "";

            ISqlMapper Mapper = this.SqlMapper;
            IDalSession session;
            // Status shared by all steps. It starts at 1 and each step runs only while it is still
            // 1, so the first failing step's code is the one returned and later tables are not
            // touched.
            short result = 1;
            // Holds the recount of the current step and is reset to 0 before each one.
            int flag = 0;
            // With no session bound to the mapper, BeginTransaction(true) also opens a connection.
            // With an existing LocalSession, the transaction starts on it without opening a new
            // connection.
            if (Mapper.LocalSession == null)
            {
                session = Mapper.BeginTransaction(true);
            }
            else
            {
                session = Mapper.BeginTransaction(false);
            }
            try
            {
                // Unlike InsertInspApplyAll, a null _InspApply skips this step, so only the
                // related rows are written. After the insert the application is recounted by its
                // Id, and a count other than 1 rolls back and returns -2.
                if (result == 1 && _InspApply != null)
                {
                    flag = 0;

                    Mapper.Insert("InspApply.InsertInspApply", _InspApply);
                    IList<long> Ids = new List<long>();
                    Ids.Add(_InspApply.Id);
                    flag = Mapper.QueryForObject<int>("InspApply.SearchInspApplyCount", Ids);
                    if (flag.Equals(1) == false)
                    {
                        // The false argument keeps the connection open after the rollback. The
                        // session is completed in the finally block.
                        session.RollBackTransaction(false);
                        result = -2;
                    };
                }
                if (result == 1)
                {
                    flag = 0;
                    // listInspApplyGroup and listInspOpenLog are iterated without a null check. A
                    // null list throws inside the try, and the catch turns that into -1.
                    foreach (InspApplyGroup item in listInspApplyGroup)
                    {
                        Mapper.Insert("InspApplyGroup.InsertInspApplyGroup", item);
                    }
                    // Ids are read after the inserts, so they reflect whatever Id each item holds
                    // once its insert has run. Example: three groups are inserted and the count
                    // query finds two, so 2 ≠ 3 leads to a rollback and -3.
                    IList<long> Ids = listInspApplyGroup.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCount", Ids);
                    if (flag.Equals(listInspApplyGroup.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    };
                }
                if (result == 1)
                {
                    flag = 0;
                    foreach (InspOpenLog item in listInspOpenLog)
                    {
                        Mapper.Insert("InspOpenLog.InsertInspOpenLog", item);
                    }
                    IList<long> Ids = listInspOpenLog.Select(key => key.Id).ToList();
                    // Open-log entries use the same insert-then-recount rule. A mismatch between
                    // the rows found and the list length gives -4.
                    flag = Mapper.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", Ids);
                    if (flag.Equals(listInspOpenLog.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    }
                }
                // Barcodes and barcode groups may be empty, which skips their steps. A null list,
                // however, throws on Count and ends in -1.
                if (result == 1 && listInspBarcode.Count.Equals(0) == false)
                {
                    flag = 0;
                    foreach (InspBarcode item in listInspBarcode)
                    {
                        Mapper.Insert("InspBarcode.InsertInspBarcode", item);
                    }
                    IList<long> Ids = listInspBarcode.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", Ids);
                    if (flag.Equals(listInspBarcode.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    }
                }
                if (result == 1 && listInspBarcodeGroup.Count.Equals(0) == false)
                {
                    flag = 0;
                    foreach (InspBarcodeGroup item in listInspBarcodeGroup)
                    {
                        Mapper.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", item);
                    }
                    IList<long> Ids = listInspBarcodeGroup.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", Ids);
                    if (flag.Equals(listInspBarcodeGroup.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -6;
                    }
                }
                // InfInspRel, CenterApplyPrice and CenterRegister default to null and are skipped
                // both when null and when empty. Their recount mismatches map to -7, -8 and -11.
                if (listInfInspRel != null)
                {
                    if (result == 1 && listInfInspRel.Count.Equals(0) == false)
                    {
                        flag = 0;
                        foreach (InfInspRel item in listInfInspRel)
                        {
                            Mapper.Insert("InfInspRel.InsertInfInspRel", item);
                        }
                        IList<long> Ids = listInfInspRel.Select(key => key.Id).ToList();
                        flag = Mapper.QueryForObject<int>("InfInspRel.SearchInfInspRelCount", Ids);
                        if (flag.Equals(listInfInspRel.Count) == false)
                        {
                            session.RollBackTransaction(false);
                            result = -7;
                        }
                    }
                }
                if (listCenterApplyPrice != null)
                {
                    if (result == 1 && listCenterApplyPrice.Count.Equals(0) == false)
                    {
                        flag = 0;
                        foreach (CenterApplyPrice item in listCenterApplyPrice)
                        {
                            Mapper.Insert("CenterApplyPrice.InsertCenterApplyPrice", item);
                        }
                        IList<long> Ids = listCenterApplyPrice.Select(key => key.Id).ToList();
                        flag = Mapper.QueryForObject<int>("CenterApplyPrice.SearchCenterApplyPriceCount", Ids);
                        if (flag.Equals(listCenterApplyPrice.Count) == false)
                        {
                            session.RollBackTransaction(false);
                            result = -8;
                        };
                    }
                }

                // The HIS execute and fee logs come before the optional lists in the parameter
                // order but are written after CenterApplyPrice. They return -9 and -10 on a
                // mismatch and, like the barcode lists, must not be null.
                if (result == 1 && listHisExcuteLog.Count.Equals(0) == false)
                {
                    flag = 0;
                    foreach (HisExcuteLog item in listHisExcuteLog)
                    {
                        Mapper.Insert("HisExcuteLog.InsertHisExcuteLog", item);
                    }
                    IList<long> Ids = listHisExcuteLog.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("HisExcuteLog.SearchHisExcuteLogCount", Ids);
                    if (flag.Equals(listHisExcuteLog.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -9;
                    }
                }
                if (result == 1 && listHisFeeLog.Count.Equals(0) == false)
                {
                    flag = 0;
                    foreach (HisFeeLog item in listHisFeeLog)
                    {
                        Mapper.Insert("HisFeeLog.InsertHisFeeLog", item);
                    }
                    IList<long> Ids = listHisFeeLog.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("HisFeeLog.SearchHisFeeLogCount", Ids);
                    if (flag.Equals(listHisFeeLog.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -10;
                    }
                }
                if (listCenterRegister != null)
                {
                    if (result == 1 && listCenterRegister.Count.Equals(0) == false)
                    {
                        flag = 0;
                        foreach (CenterRegister item in listCenterRegister)
                        {
                            Mapper.Insert("CenterRegister.InsertCenterRegister", item);
                        }
                        IList<long> Ids = listCenterRegister.Select(key => key.Id).ToList();
                        flag = Mapper.QueryForObject<int>("CenterRegister.SearchCenterRegisterCount", Ids);
                        if (flag.Equals(listCenterRegister.Count) == false)
                        {
                            session.RollBackTransaction(false);
                            result = -11;
                        };
                    }
                }
                // Commit happens only when every step left result at 1. After a failed check the
                // rollback has already been issued, so nothing is committed.
                if (result == 1)
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception err)//回滚事务
            {
                // Any exception, such as a null list or a failing statement, rolls back everything
                // written so far and returns -1. The message, source and stack trace are joined
                // with carriage returns for the log.
                session.RollBackTransaction(false);
                result = -1;
                logText = err.Message + "\r" + err.Source + "\r" + err.StackTrace;
            }
            finally//关闭事务
            {
                // Placed in finally so it is reached after a commit, after a failed check and
                // after an exception alike.
                session.Complete();
            }
            LogUtil.WriteErrorLog(logText, "InsertInspApplyAllV2");
            // Computed as short but returned as int. The value is 1 for success, -1 for an
            // exception, or -2 to -11 for the step whose recount failed.
            return result;
        }
        #endregion
        #region 外部接口召唤项目申请确认
        /// <summary>
        /// 插入一整套申请所需要的表
        /// </summary>
        /// <returns>返回1成功</returns>
        public int InsertInspApplyAll(InspApply _InspApply, IList<InspApplyGroup> listInspApplyGroup, IList<InspOpenLog> listInspOpenLog,
            IList<InspBarcode> listInspBarcode, IList<InspBarcodeGroup> listInspBarcodeGroup, IList<InfInspRel> listInfInspRel = null, IList<CenterApplyPrice> listCenterApplyPrice = null)
        {
            // Runs the same first seven steps as InsertInspApplyAllV2 but has no HIS execute log,
            // fee log or registration steps. It also writes no error log, so exception details are
            // discarded and only -1 remains.
            ISqlMapper Mapper = this.SqlMapper;
            IDalSession session;
            short result = 1;
            int flag = 0;
            if (Mapper.LocalSession == null)
            {
                session = Mapper.BeginTransaction(true);
            }
            else
            {
                session = Mapper.BeginTransaction(false);
            }
            try
            {
                // _InspApply is required here. With null, reading _InspApply.Id throws and the
                // catch turns it into -1.
                if (result == 1)
                {
                    flag = 0;
                    Mapper.Insert("InspApply.InsertInspApply", _InspApply);
                    IList<long> Ids = new List<long>();
                    Ids.Add(_InspApply.Id);
                    flag = Mapper.QueryForObject<int>("InspApply.SearchInspApplyCount", Ids);
                    if (flag.Equals(1) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -2;
                    };
                }
                if (result == 1)
                {
                    flag = 0;
                    foreach (InspApplyGroup item in listInspApplyGroup)
                    {
                        Mapper.Insert("InspApplyGroup.InsertInspApplyGroup", item);
                    }
                    IList<long> Ids = listInspApplyGroup.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCount", Ids);
                    if (flag.Equals(listInspApplyGroup.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    };
                }
                if (result == 1)
                {
                    flag = 0;
                    foreach (InspOpenLog item in listInspOpenLog)
                    {
                        Mapper.Insert("InspOpenLog.InsertInspOpenLog", item);
                    }
                    IList<long> Ids = listInspOpenLog.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", Ids);
                    if (flag.Equals(listInspOpenLog.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    }
                }
                // An empty barcode or barcode-group list skips its step, while a null one throws
                // on Count and yields -1.
                if (result == 1 && listInspBarcode.Count.Equals(0) == false)
                {
                    flag = 0;
                    foreach (InspBarcode item in listInspBarcode)
                    {
                        Mapper.Insert("InspBarcode.InsertInspBarcode", item);
                    }
                    IList<long> Ids = listInspBarcode.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", Ids);
                    if (flag.Equals(listInspBarcode.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    }
                }
                if (result == 1 && listInspBarcodeGroup.Count.Equals(0) == false)
                {
                    flag = 0;
                    foreach (InspBarcodeGroup item in listInspBarcodeGroup)
                    {
                        Mapper.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", item);
                    }
                    IList<long> Ids = listInspBarcodeGroup.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", Ids);
                    if (flag.Equals(listInspBarcodeGroup.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -6;
                    }
                }
                // The two optional lists are skipped when null or empty, exactly as in the V2
                // method.
                if (listInfInspRel != null)
                {
                    if (result == 1 && listInfInspRel.Count.Equals(0) == false)
                    {
                        flag = 0;
                        foreach (InfInspRel item in listInfInspRel)
                        {
                            Mapper.Insert("InfInspRel.InsertInfInspRel", item);
                        }
                        IList<long> Ids = listInfInspRel.Select(key => key.Id).ToList();
                        flag = Mapper.QueryForObject<int>("InfInspRel.SearchInfInspRelCount", Ids);
                        if (flag.Equals(listInfInspRel.Count) == false)
                        {
                            session.RollBackTransaction(false);
                            result = -7;
                        }
                    }
                }
                if (listCenterApplyPrice != null)
                {
                    if (result == 1 && listCenterApplyPrice.Count.Equals(0) == false)
                    {
                        flag = 0;
                        foreach (CenterApplyPrice item in listCenterApplyPrice)
                        {
                            Mapper.Insert("CenterApplyPrice.InsertCenterApplyPrice", item);
                        }
                        IList<long> Ids = listCenterApplyPrice.Select(key => key.Id).ToList();
                        flag = Mapper.QueryForObject<int>("CenterApplyPrice.SearchCenterApplyPriceCount", Ids);
                        if (flag.Equals(listCenterApplyPrice.Count) == false)
                        {
                            session.RollBackTransaction(false);
                            result = -8;
                        };
                    }
                }
                // The possible codes are 1, -1 and -2 through -8, following the order of the steps
                // above.
                if (result == 1)
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)//回滚事务
            {
                session.RollBackTransaction(false);
                result = -1;
            }
            finally//关闭事务
            {
                session.Complete();
            }
            return result;
        }
        #endregion
        #region 外部接口召唤取消项目申请，传入条码Id
        /// <summary>
        /// 取消项目申请操作v2，传入条码Id
        /// </summary>
        /// <returns>返回1成功</returns>
        public int CancelInspApply(IList<InspApplyGroup> listInspApplyGroup, IList<InspOpenLog> listInspOpenLog,IList<long> listInspApplyGroupId)
        {
            // Runs three steps in one transaction: a status check on the groups, the group
            // updates, and the open-log inserts. The codes are 1, -3, -4 and -1, where -1 covers
            // both a failed status check and an exception.
            ISqlMapper Mapper = this.SqlMapper;
            IDalSession session;
            short result = 1;
            int flag = 0;
            if (Mapper.LocalSession == null)
            {
                session = Mapper.BeginTransaction(true);
            }
            else
            {
                session = Mapper.BeginTransaction(false);
            }
            try
            {
                if (result == 1)
                {
                    flag = 0;
                    // Statuses 0 and 11 are the only ones this check accepts. The statement counts
                    // how many of the given group Ids currently hold one of them.
                    IList<short> Statuss = new List<short>();
                    Statuss.Add(0);
                    Statuss.Add(11);
                    IDictionary paramsMap = new Hashtable();
                    paramsMap.Add("Ids", listInspApplyGroupId);
                    paramsMap.Add("Statuss", Statuss);

                    flag += Mapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", paramsMap);
                    // Every requested group has to match. Example: four Ids with one group in
                    // another status gives 3 ≠ 4, so the transaction rolls back with -1 before any
                    // group is updated.
                    if(flag.Equals(listInspApplyGroupId.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -1;
                    }
                }
                if (result == 1)
                {
                    flag = 0;
                    // Update returns the affected-row count, and the sum has to equal the number
                    // of items, so each item is expected to change one row. Example: two items
                    // where one matches no row gives 1 ≠ 2, which returns -3.
                    foreach (InspApplyGroup item in listInspApplyGroup)
                    {
                        flag += Mapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                    }
                    if (flag.Equals(listInspApplyGroup.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    };
                }
                if (result == 1)
                {
                    flag = 0;
                    // Log entries are inserted and then recounted by Id, and a mismatch gives -4.
                    foreach (InspOpenLog item in listInspOpenLog)
                    {
                        Mapper.Insert("InspOpenLog.InsertInspOpenLog", item);
                    }
                    IList<long> Ids = listInspOpenLog.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", Ids);
                    if (flag.Equals(listInspOpenLog.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    }
                }
                if (result == 1)
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)//回滚事务
            {
                session.RollBackTransaction(false);
                result = -1;
            }
            finally//关闭事务
            {
                session.Complete();
            }
            return result;
        }

        #endregion
        #region 仪器终端——条码号查询信息综合——单个
        /// <summary>
        /// 仪器终端——条码号查询信息综合
        /// </summary>
        public InspApply SearchSingleInspApplyByBarcodeId(long Id)
        {
            // Takes the barcode Id, not the application Id, as its scalar parameter. A null model
            // comes back when no row matches.
            InspApply model = SqlMapper.QueryForObject<InspApply>("InspApply.SearchSingleInspApplyByBarcodeId", Id);

            return model;
        }
        #endregion

        #region 申请单打印——条码打印（标签纸）——召唤条码信息
        /// <summary>
        /// 申请单打印——条码打印（标签纸）——召唤条码信息
        /// </summary>
        public IList<ApplyBarcodePrint> ApplyBarcodePrint(List<string> barcodeId)
        {
            // Runs the statement InspApply.ApplyBarcodeInfoPrint, whose id differs from the method
            // name. The list of barcode id strings is the whole parameter object.
            var result = SqlMapper.QueryForList<ApplyBarcodePrint>("InspApply.ApplyBarcodeInfoPrint", barcodeId);

            return result;
        }
        #endregion
        #region 申请单打印——条码打印（标签纸）——召唤条码相关的病人详细信息
        /// <summary>
        /// 申请单打印——条码打印（标签纸）——召唤条码相关的病人详细信息
        /// </summary>
        public IList<ApplyPatientInfo> ApplyPatientInfoPrint(List<string> barcodeId)
        {
            // Takes the same barcode id list as ApplyBarcodePrint, so one list fetches both the
            // label data and the related patient details.
            var result = SqlMapper.QueryForList<ApplyPatientInfo>("InspApply.ApplyPatientInfoPrint", barcodeId);

            return result;
        }
        #endregion
        #region 申请单打印——条码打印（标签纸）——召唤条码相关者的费用信息
        /// <summary>
        /// 申请单打印——条码打印（标签纸）——召唤条码相关者的费用信息
        /// </summary>
        public IList<ApplyFeePrint> ApplyFeePrint(List<string> barcodeId)
        {
            // The third query over the same barcode id list, returning fee rows for those
            // barcodes.
            var result = SqlMapper.QueryForList<ApplyFeePrint>("InspApply.ApplyFeePrint", barcodeId);

            return result;
        }
        #endregion
        #region 打印确认——申请单已打印把状态变为已打印20190722
        /// <summary>
        /// 打印确认——申请单已打印把状态变为已打印
        /// </summary>
        public int ApplyPrintCollect(List<InspPrintLog> listInspPrintLog, List<InspBarcode> listInspBarcode, List<InspCollectLog> listInspCollectLog, List<InspApplyGroup> listInspApplyGroup)
        {
            // Steps run in this order within one transaction: barcode updates (-3), print-log
            // inserts (-4), collect-log inserts (-5) and apply-group updates (-6). Any exception
            // gives -1.
            ISqlMapper Mapper = this.SqlMapper;
            IDalSession session;
            short result = 1;
            int flag = 0;
            if (Mapper.LocalSession == null)
            {
                session = Mapper.BeginTransaction(true);
            }
            else
            {
                session = Mapper.BeginTransaction(false);
            }
            try
            {
                // listInspBarcode may be null or empty, and then this step is skipped. Otherwise
                // each barcode update is expected to change one row, checked as a summed total.
                // The other three lists are read through Count without a null check, so null there
                // yields -1.
                if (listInspBarcode != null)
                {
                    if (result == 1)
                    {
                        if (result == 1 && listInspBarcode.Count.Equals(0) == false)
                        {
                            flag = 0;
                            foreach (InspBarcode item in listInspBarcode)
                            {
                                flag += Mapper.Update("InspBarcode.UpdateInspBarcode", item);
                            }
                            if (flag.Equals(listInspBarcode.Count) == false)
                            {
                                session.RollBackTransaction(false);
                                result = -3;
                            };
                        }
                    }
                }
                // Print logs are inserted and recounted by Id. Example: two logs with only one
                // found gives 1 ≠ 2, which returns -4.
                if (result == 1 && listInspPrintLog.Count > 0)
                {
                    flag = 0;
                    foreach (InspPrintLog item in listInspPrintLog)
                    {
                        Mapper.Insert("InspPrintLog.InsertInspPrintLog", item);
                    }
                    IList<long> Ids = listInspPrintLog.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspPrintLog.SearchInspPrintLogCount", Ids);
                    if (flag.Equals(listInspPrintLog.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    };
                }

                // Collect logs follow the same recount rule and return -5 on a mismatch.
                if (result == 1 && listInspCollectLog.Count>0)
                {
                    flag = 0;
                    foreach (InspCollectLog item in listInspCollectLog)
                    {
                        Mapper.Insert("InspCollectLog.InsertInspCollectLog", item);
                    }
                    IList<long> Ids = listInspCollectLog.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspCollectLog.SearchInspCollectLogCount", Ids);
                    if (flag.Equals(listInspCollectLog.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    };
                }

                // Group updates use the same summed-row rule as the barcodes. Example: two groups
                // each changing one row totals 2, which passes and leads to the commit.
                if (result == 1 && listInspApplyGroup.Count > 0)
                {
                    flag = 0;
                    if (result == 1 && listInspApplyGroup.Count.Equals(0) == false)
                    {
                        flag = 0;
                        foreach (InspApplyGroup item in listInspApplyGroup)
                        {
                            flag += Mapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (flag.Equals(listInspApplyGroup.Count) == false)
                        {
                            session.RollBackTransaction(false);
                            result = -6;
                        };
                    }
                }

                if (result == 1)
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)//回滚事务
            {
                session.RollBackTransaction(false);
                result = -1;
            }
            finally//关闭事务
            {
                session.Complete();
            }
            return result;
        }
        #endregion

        #region 申请单打印——条码打印（标签纸）——打印到联机程序的记录s
        /// <summary>
        /// 打印到联机程序的记录
        /// </summary>
        public int ApplyPrintLog(List<InspPrintLog> listInspPrintLog, List<InspBarcode> listInspBarcode = null)
        {
            // A reduced form of ApplyPrintCollect: optional barcode updates (-3), then print-log
            // inserts (-4). listInspPrintLog must not be null. With no barcodes and an empty
            // print-log list, an empty transaction is committed and 1 is returned.
            ISqlMapper Mapper = this.SqlMapper;
            IDalSession session;
            short result = 1;
            int flag = 0;
            if (Mapper.LocalSession == null)
            {
                session = Mapper.BeginTransaction(true);
            }
            else
            {
                session = Mapper.BeginTransaction(false);
            }
            try
            {
                if (listInspBarcode != null)
                {
                    if (result == 1)
                    {
                        if (result == 1 && listInspBarcode.Count.Equals(0) == false)
                        {
                            flag = 0;
                            foreach (InspBarcode item in listInspBarcode)
                            {
                                flag += Mapper.Update("InspBarcode.UpdateInspBarcode", item);
                            }
                            if (flag.Equals(listInspBarcode.Count) == false)
                            {
                                session.RollBackTransaction(false);
                                result = -3;
                            };
                        }
                    }
                }
                if (result == 1 && listInspPrintLog.Count > 0)
                {
                    flag = 0;
                    foreach (InspPrintLog item in listInspPrintLog)
                    {
                        Mapper.Insert("InspPrintLog.InsertInspPrintLog", item);
                    }
                    IList<long> Ids = listInspPrintLog.Select(key => key.Id).ToList();
                    flag = Mapper.QueryForObject<int>("InspPrintLog.SearchInspPrintLogCount", Ids);
                    if (flag.Equals(listInspPrintLog.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    };
                }

                if (result == 1)
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)//回滚事务
            {
                session.RollBackTransaction(false);
                result = -1;
            }
            finally//关闭事务
            {
                session.Complete();
            }
            return result;
        }
        #endregion

        #region 获取病人信息20190703
        /// <summary>
        /// 获取病人信息
        /// </summary>
        public IList<GetPatientInfo> GetPatientInfo(string TimeLimit, string IdCard, int PatientDep = -1, string PatientId = "", string IdHspOut = "")
        {
            // All five values go into the map even at their defaults, which are -1 for PatientDep
            // and empty strings for the two ids. Whether a default disables a filter is decided by
            // the mapped statement.
            IDictionary paramsMap = new Hashtable();
            paramsMap.Add("TimeLimit", TimeLimit);
            paramsMap.Add("IdCard", IdCard);
            paramsMap.Add("PatientDep", PatientDep);
            paramsMap.Add("PatientId", PatientId);
            paramsMap.Add("IdHspOut", IdHspOut);
            return SqlMapper.QueryForList<GetPatientInfo>("InspApply.GetPatientInfo", paramsMap);
        }
        #endregion
        #region 获取病人信息s
        /// <summary>
        /// 获取病人信息
        /// </summary>
        public GetPatientInfo GetSinglePatientInfo(string TimeLimit, string IdCard, int PatientDep = -1, string PatientId = "", string IdHspOut = "")
        {
            // Builds the same map as GetPatientInfo but runs GetSinglePatientInfo through
            // QueryForObject, which expects at most one row.
            IDictionary paramsMap = new Hashtable();
            paramsMap.Add("TimeLimit", TimeLimit);
            paramsMap.Add("IdCard", IdCard);
            paramsMap.Add("PatientDep", PatientDep);
            paramsMap.Add("PatientId", PatientId);
            paramsMap.Add("IdHspOut", IdHspOut);
            return SqlMapper.QueryForObject<GetPatientInfo>("InspApply.GetSinglePatientInfo", paramsMap);
        }
        #endregion
        #region 打印预览
        /// <summary>
        /// 打印预览
        /// </summary>
        public IList<InspApplyPrintPatient> ApplyPrintPatient(List<long> BarcodeId, List<string> Barcode)
        {
            // Each list reaches the statement under its own key, BarcodeId or Barcode.
            IDictionary paramsMap = new Hashtable();
            paramsMap.Add("BarcodeId", BarcodeId);
            paramsMap.Add("Barcode", Barcode);
            var result = SqlMapper.QueryForList<InspApplyPrintPatient>("InspApply.ApplyPrintPatient", paramsMap);
            return result;
        }
        /// <summary>
        /// 打印预览条码部分
        /// </summary>
        public IList<InspApplyPrintBarcode> ApplyPrintBarcode(List<long> BarCodeIdList)
        {
            // The id list itself is the parameter object, unlike ApplyPrintPatient, which wraps
            // its lists in a map.
            var result = SqlMapper.QueryForList<InspApplyPrintBarcode>("InspApply.ApplyPrintBarcode", BarCodeIdList);
            return result;
        }
        #endregion
        #region 获取根据HIS传过来的条件获取申请单s20190821
        /// <summary>
        /// 获取根据HIS传过来的条件获取申请单
        /// </summary>
        public IList<GetApplyInfoHis> GetApplyInfoHis(int HspId, IList<long> NotId)
        {
            // HspId and the NotId list are passed under keys of the same names. The rows come back
            // exactly as the statement returns them.
            IDictionary paramsMap = new Hashtable();
            paramsMap.Add("HspId", HspId);
            paramsMap.Add("NotId", NotId);

            var result1 = SqlMapper.QueryForList<GetApplyInfoHis>("InspApply.GetApplyInfoHis", paramsMap);
            return result1;
        }
        #endregion

        #region 申请组类型20190821
        public short GetPatientType(long ApplyGroupId)
        {
            // The apply group id is the only parameter, and iBATIS converts the scalar result to
            // short.
            return SqlMapper.QueryForObject<short>("InspApply.GetPatientType", ApplyGroupId);
        }
        #endregion
        #region 根据病区id查找病区床位号姓名性别年龄等20190920
        /// <summary>
        /// 根据病区id查找病区床位号姓名性别年龄等
        /// </summary>
        public IList<GetPatientInfoByInterface> GetPatientInfoByInterface(int HspId, int DepId)
        {
            // DepId is passed directly as the parameter object rather than inside a map.
            var result1 = SqlMapper.QueryForList<GetPatientInfoByInterface>("InspApply.GetPatientInfoByInterface", DepId);
            return result1;
        }
        #endregion

        #region 查找病区床位号姓名性别年龄等20190921
        public IList<GetPatientInfoByMachine> GetPatientInfoByMachine(IList<int>DepId,  string PatientName, string BedNo, string PatientId, string IdHspOut, string IdCard, string PatientPhone = "", string BeginTime = "", string EndTime = "", string TimeLimit = "Cache", IList<short> Status = null)
        {
            // A null Status becomes the default set {0, 2, 3, 4, 5, 6}. An explicitly passed empty
            // list is kept as it is and reaches the statement empty.
            if (Status == null)
            {
                Status = new List<short>() { 0, 2, 3, 4, 5, 6 };
            }

            // Every filter goes into the map, empty strings included. TimeLimit defaults to Cache,
            // as in the other lookups.
            IDictionary paramsMap = new Hashtable();
            paramsMap.Add("DepId", DepId);
            paramsMap.Add("PatientName", PatientName);
            paramsMap.Add("BedNo", BedNo);
            paramsMap.Add("PatientId", PatientId);
            paramsMap.Add("IdHspOut", IdHspOut);
            paramsMap.Add("IdCard", IdCard);
            paramsMap.Add("PatientPhone", PatientPhone);
            paramsMap.Add("BeginTime", BeginTime);
            paramsMap.Add("EndTime", EndTime);
            paramsMap.Add("TimeLimit", TimeLimit);
            paramsMap.Add("Status", Status);


            var result1 = SqlMapper.QueryForList<GetPatientInfoByMachine>("InspApply.GetPatientInfoByMachine", paramsMap);
            return result1;
        }
        #endregion

        #region 根据申请单id查询报告20190925
        /// <summary>
        /// 根据申请单id查询报告
        /// </summary>
        public IList<long> GetReportIdByApplyId(string TimeLimit, long ApplyId)
        {
            // Returns the report ids as longs. An application with no matching report gives an
            // empty list.
            IDictionary paramsMap = new Hashtable();
            paramsMap.Add("TimeLimit", TimeLimit);
            paramsMap.Add("ApplyId", ApplyId);

            var result = SqlMapper.QueryForList<long>("InspApply.GetReportIdByApplyId", paramsMap);
            return result;
        }
        #endregion



        #region 替换11    20190913
        /// <summary>
        /// 替换11 
        /// </summary>
        /// <returns>返回1成功 -1异常 -3申请单更新异常 -4报告样本更新异常 -5同步信息删除异常</returns>
        public int UpdateInspApply(InspApply inspApply, IList<ReportSample> listReportSample,  IList<string> listSendLogId,out string Error)
        {
            // Overloads the single-argument UpdateInspApply. This version runs the application
            // update, the report-sample updates and the removal of sync records in one
            // transaction, and reports exception text through Error.
            ISqlMapper Mapper = this.SqlMapper;
            // Assigned first, as an out parameter must be, so it stays empty on every return that
            // is not caused by an exception.
            Error = "";
            IDalSession session;
            short result = 1;
            int flag = 0;
            if (Mapper.LocalSession == null)
            {
                session = Mapper.BeginTransaction(true);
            }
            else
            {
                session = Mapper.BeginTransaction(false);
            }
            try
            {

                if (result == 1)
                {
                    flag = 0;
                    // The application update must change exactly one row. A count of 0, or more
                    // than 1, rolls back and returns -3.
                    flag += Mapper.Update("InspApply.UpdateInspApply", inspApply);
                    if (flag.Equals(1) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    };
                }


                // listReportSample and listSendLogId may be empty to skip their steps but must not
                // be null, since Count is read directly.
                if (result == 1 && listReportSample.Count.Equals(0) == false)
                {
                    flag = 0;
                    foreach (ReportSample item in listReportSample)
                    {
                        // Each sample update is expected to change one row, checked as a sum.
                        // Example: three samples changing 1, 1 and 0 rows total 2 ≠ 3, which
                        // returns -4.
                        flag += Mapper.Update("ReportSample.UpdateReportSample", item);
                    }
                    if (flag.Equals(listReportSample.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    };
                }

                if (result == 1 && listSendLogId.Count.Equals(0) == false)
                {
                    flag = 0;
                    // The send-log ids and Type 1 go into one map. The delete runs through
                    // Mapper.Update, whose affected-row count becomes the check value.
                    IDictionary p = new Hashtable();
                    p.Add("RelationId", listSendLogId);
                    p.Add("Type", 1);
                    flag += Mapper.Update("InfInspSynch.DelSynchInfoByRelationId",p);
                    // The check passes only when the statement reports exactly one affected row.
                    if (flag.Equals(1) == false)
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    };
                }

                if (result == 1)
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception err)//回滚事务
            {
                session.RollBackTransaction(false);
                result = -1;
                // Error carries the message, source and stack trace separated by carriage returns,
                // the same layout InsertInspApplyAllV2 writes to its log.
                Error = err.Message + "\r" + err.Source + "\r" + err.StackTrace;
            }
            finally//关闭事务
            {
                session.Complete();
            }
            return result;
        }
        #endregion
        #region 根据条码id查询申请单是否已经取消20191108
        /// <summary>
        /// 根据条码id查询申请单是否已经取消
        /// </summary>
        public long GetApplyIdByBarcodeId(string TimeLimit, long BarcodeId)
        {
            // TimeLimit and BarcodeId are passed under keys of the same names. The statement
            // yields a single application id, read as a long.
            IDictionary p = new Hashtable();
            p.Add("TimeLimit", TimeLimit);
            p.Add("BarcodeId", BarcodeId);

            var result = SqlMapper.QueryForObject<long>("InspApply.GetApplyIdByBarcodeId", p);
            return result;
        }
        #endregion

    }
}
