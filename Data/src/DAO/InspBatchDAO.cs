/*
 * Reads and writes inspection-batch records through IBatisNet mapped statements. Query methods
 * pack their arguments into a Hashtable, or pass a model or id list as-is, and return whatever the
 * named statement maps. The multi-step writers (SignBack, BatchSignSample, CancelDeliver,
 * RemoveDeliver and the three-argument InsertInspBatch) share one shape. A Result code starts at 1
 * and each step runs only while it is still 1. Each write is checked by a summed affected-row
 * count or a follow-up count query; a mismatch rolls back and sets a negative code. Only a Result
 * left at 1 is committed; any exception rolls back and yields -1, and the session is completed in
 * finally. The class declares no fields; every call goes through SqlMapper.
 */
using Data.Common;
using Data.Model;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO
{
    /// <summary>
    /// 送检批次DAO类
    /// </summary>
    public class InspBatchDAO : BaseIBatisDao
    {

        /// <summary>
        ///无参构造函数
        /// </summary>
        public InspBatchDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据所有三种方式查询对应集合
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Barcode"></param>
        /// <param name="GenerateType"></param>
        /// <param name="BarcodeIds"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public InspBatch SearchSingleInspBatch(long Id, string Barcode, short GenerateType, IList<long> BarcodeIds, string TimeLimit = "Cache")
        {
            // All five arguments go under fixed keys and the mapped statement decides which ones
            // filter; Hashtable.Add throws on a repeated key, so each key can be added only once
            // per map.
            IDictionary insertMap = new Hashtable();
            insertMap.Add("Barcode", Barcode);
            insertMap.Add("Id", Id);
            insertMap.Add("GenerateType", GenerateType);
            insertMap.Add("BarcodeIds", BarcodeIds);
            insertMap.Add("TimeLimit", TimeLimit);

            // Maps at most one row to an InspBatch; TimeLimit is "Cache" unless the caller passes
            // something else.
            InspBatch _InspBatch = SqlMapper.QueryForObject<InspBatch>("InspBatch.SearchSingleInspBatch", insertMap);

            return _InspBatch;
        }


        /// <summary>
        /// 查询送检批次列表
        /// </summary>
        /// <param name="_InspBatch">送检批次</param>
        /// <returns>列表</returns>
        public IList<PageKey> SearchInspBatchByWhere(InspBatch _InspBatch)
        {
            // The InspBatch itself is the parameter object, so its property values feed the
            // statement, while each row maps to PageKey rather than InspBatch.
            IList<PageKey> list_InspBatch = SqlMapper.QueryForList<PageKey>("InspBatch.SearchInspBatchByWhere", _InspBatch);

            return list_InspBatch;
        }


        /// <summary>
        /// 查询送检批次列表
        /// </summary>
        /// <param name="Ids">ID列表</param>
        /// <returns>列表</returns>
        public IList<InspBatch> SearchInspBatchByContent(IList<long> Ids)
        {
            // The id list is handed to the statement directly as the parameter object, with no
            // wrapping map.
            IList<InspBatch> list_InspBatch = SqlMapper.QueryForList<InspBatch>("InspBatch.SearchInspBatchByContent", Ids);

            return list_InspBatch;
        }


        /// <summary>
        /// 修改送检批次
        /// </summary>
        /// <param name="_InspBatch">送检批次</param>
        /// <returns>更新行数</returns>
        public int UpdateInspBatch(InspBatch _InspBatch)
        {
            // Returns the mapper's affected-row count unchecked; the transactional methods below
            // call the same statement and treat any count other than the expected one as failure,
            // while here that check is left to the caller.
            int Result = SqlMapper.Update("InspBatch.UpdateInspBatch", _InspBatch);

            return Result;
        }

        /// <summary>
        /// 插入送检批次
        /// </summary>
        /// <param name="_InspBatch">送检批次</param>
        /// 
        public void InsertInspBatch(InspBatch _InspBatch)
        {
            // The insert result is discarded; SignBack and the three-argument InsertInspBatch run
            // this same statement and then confirm the row with InspBatch.SearchInspBatchCount.
            SqlMapper.Insert("InspBatch.InsertInspBatch", _InspBatch);
        }

        /// <summary>
        /// 单列查询送检批次条数
        /// </summary>
        /// <param name="Ids">ID列表</param>
        /// <returns>结果</returns>
        public int SearchInspBatchCount(IList<long> Ids)
        {
            // The transactional methods reuse this statement with a one-element id list and
            // require the result to equal 1.
            int Result = SqlMapper.QueryForObject<int>("InspBatch.SearchInspBatchCount", Ids);

            return Result;
        }

        /// <summary>
        /// 根据ID查询送检批次
        /// </summary>
        /// <param name="Ids">ID</param>
        /// <returns>列表</returns>
        public IList<InspBatch> SearchInspBatchById(IList<long> Ids)
        {
            // Same parameter shape as SearchInspBatchByContent but a different statement id; the
            // id list is the whole parameter object.
            IList<InspBatch> list_InspBatch = SqlMapper.QueryForList<InspBatch>("InspBatch.SearchInspBatchById", Ids);

            return list_InspBatch;
        }

        /// <summary>
        /// 根据Type、DeliverId或SignOperId验证审核状态
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Type"></param>
        /// <param name="DeliverOperId"></param>
        /// <param name="DeliverDepId"></param>
        /// <param name="SignOperId"></param>
        /// <param name="SignDepId"></param>
        /// <param name="GenerateType"></param>
        /// <param name="CancelId"></param>
        /// <returns></returns>
        public int CheckInspBatchExists(long Id, IList<short> Type, long DeliverOperId, IList<int> DeliverDepId, long SignOperId, IList<int> SignDepId, IList<short> GenerateType, IList<int> CancelId)
        {
            // Scalar ids and list filters share one map; the int is returned as the statement
            // gives it, so the caller interprets the value.
            IDictionary insertMap = new Hashtable();
            insertMap.Add("Id", Id);
            insertMap.Add("Type", Type);
            insertMap.Add("DeliverOperId", DeliverOperId);
            insertMap.Add("DeliverDepId", DeliverDepId);
            insertMap.Add("SignOperId", SignOperId);
            insertMap.Add("SignDepId", SignDepId);
            insertMap.Add("GenerateType", GenerateType);
            insertMap.Add("CancelId", CancelId);

            return SqlMapper.QueryForObject<int>("InspBatch.CheckInspBatchExists", insertMap);
        }


        /// <summary>
        ///签收退回
        ///</summary>
        ///<param name="_listInspBatchBarcode">送检条码列表</param>
        ///<param name="_InspBatch">送检批次</param>
        ///<param name="_listInspSignLog">签收登记日志</param>
        ///<returns>返回码{1:成功,-9:送检条码插入失败,-4:送检批次插入失败,-5:签收登记日志更新失败,-1:未知异常}</returns>
        public int SignBack(IList<InspBatchBarcode> _listInspBatchBarcode, InspBatch _InspBatch, IList<InspSignLog> _listInspSignLog)
        {
            // Inserts batch barcodes, inserts the batch, then updates sign logs, all in one
            // transaction; returns 1 on success, -9, -4 or -5 for the step whose check failed, or
            // -1 if anything throws.
            ISqlMapper Mapper = SqlMapper;
            // 事务初始化
            ISqlMapSession session;
            // BeginTransaction receives true only when LocalSession is null, meaning no session is
            // yet bound to this mapper, and false otherwise; CancelDeliver, RemoveDeliver and the
            // three-argument InsertInspBatch choose the same way.
            if (Mapper.LocalSession == null) session = Mapper.BeginTransaction(true);
            else session = Mapper.BeginTransaction(false);
            // Result gates every step: once set negative, all later blocks are skipped and the
            // commit is never reached. It is a short, widened to int on return.
            short Result = 1;
            int Count = 0;
            try
            {
                // 插入送检条码
                if (Result.Equals((short)1))
                {
                    // Count is reset at the start of each step so a check only sees that step's
                    // own total.
                    Count = 0;
                    // One Insert call receives the whole barcode list; the ids held on those
                    // objects afterwards are counted back in one query. The step runs even for an
                    // empty list, where 0 is expected. Example: 4 barcodes but 3 found gives -9.
                    Mapper.Insert("ASQLBatch.InsertInspBatchBarcode", _listInspBatchBarcode);

                    IList<long> SearchIds = _listInspBatchBarcode.Select(key => key.Id).ToList();
                    Count = Mapper.QueryForObject<int>("InspBatchBarcode.SearchInspBatchBarcodeCount", SearchIds);
                    if (!Count.Equals(_listInspBatchBarcode.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -9;
                    }
                }
                // 插入送检批次--主体
                if (Result.Equals((short)1))
                {
                    Count = 0;
                    // After the single insert, the batch's own Id is counted back; anything other
                    // than exactly 1 row rolls back with -4, undoing the barcode inserts above.
                    Mapper.Insert("InspBatch.InsertInspBatch", _InspBatch);

                    IList<long> SearchIds = new List<long>();
                    SearchIds.Add(_InspBatch.Id);
                    Count = Mapper.QueryForObject<int>("InspBatch.SearchInspBatchCount", SearchIds);
                    if (!Count.Equals(1))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -4;
                    }
                }
                // 更新签收登记日志
                if (Result.Equals((short)1) && !_listInspSignLog.Count.Equals(0))
                {
                    // Skipped for an empty log list. Only the summed total of affected rows is
                    // compared with the list size, so with 3 logs per-item counts of 1, 0 and 2
                    // still sum to 3 and pass.
                    Count = 0;
                    foreach (InspSignLog me in _listInspSignLog)
                    {
                        Count += Mapper.Update("InspSignLog.UpdateInspSignLog", me);
                    }
                    if (!Count.Equals(_listInspSignLog.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -5;
                    }
                }
                // Reached with Result 1 only when every step's check passed or was skipped.
                if (Result.Equals((short)1))
                {
                    session.CommitTransaction(false);// 提交事务
                }
            }
            catch (Exception)
            {
                // Any exception, including one thrown by a mapped statement, rolls back and maps
                // to -1; the exception is neither rethrown nor logged here, so the caller sees
                // only the code.
                session.RollBackTransaction(false);// 回滚事务
                Result = -1;
            }
            finally
            {
                // Complete runs on every path: after a commit, after a step's rollback, or after
                // the catch block.
                session.Complete();
            }
            return Result;
        }


        /// <summary>
        ///医嘱固定簿签收
        ///</summary>
        public IList<SearchInspBatchSimpleInfo> SearchInspBatchSimpleInfo(int HspId, string BeginSignTime, string EndSignTime, string TimeLimit, int DepId, IList<short> BarcodeStatus, short PatientType = -1, IList<int> OpenDepId = null, IList<long> listBatchId = null, long DeliverUserId = -1)
        {
            // The caller supplies the sign-time range, TimeLimit, department, barcode statuses and
            // the optional filters. GenerateType is fixed to 1 and Type to the list {1, 2}.
            // DeliverDepId, DeliverHspId and ApplyHsp get -1, and Barcode, ColdId, RelBarcode and
            // InspBarcode get empty strings.
            Hashtable insertMap = new Hashtable();
            insertMap.Add("BeginSignTime", BeginSignTime);
            insertMap.Add("EndSignTime", EndSignTime);
            insertMap.Add("TimeLimit", TimeLimit);
            // The DepId argument is stored under the key SignDepId, as in the other two overloads.
            insertMap.Add("SignDepId", DepId);
            insertMap.Add("GenerateType", 1);
            IList<short> ShortList = new List<short>();
            ShortList.Add((short)1);
            ShortList.Add((short)2);
            insertMap.Add("Type", ShortList);
            insertMap.Add("Barcode", "");
            insertMap.Add("DeliverDepId", -1);
            insertMap.Add("BarcodeStatus", BarcodeStatus);
            insertMap.Add("DeliverHspId", -1);
            insertMap.Add("ApplyHsp", -1);
            insertMap.Add("ColdId", "");
            insertMap.Add("RelBarcode", "");
            insertMap.Add("InspBarcode", "");
            insertMap.Add("PatientType", PatientType);
            // OpenDepId and listBatchId default to null and are stored as null values, which
            // Hashtable allows for values though not for keys.
            insertMap.Add("OpenDepId", OpenDepId);
            insertMap.Add("HspId", HspId);
            insertMap.Add("BatchId", listBatchId);
            insertMap.Add("DeliverUserId", DeliverUserId);
            IList<SearchInspBatchSimpleInfo> list = SqlMapper.QueryForList<SearchInspBatchSimpleInfo>("InspBatch.SearchInspBatchSimpleInfo", insertMap);

            return list;
        }
        /// <summary>
        /// Builds the same map as the first overload except that GenerateType, Type and Barcode
        /// come from the caller; all three overloads run InspBatch.SearchInspBatchSimpleInfo.
        /// </summary>
        public IList<SearchInspBatchSimpleInfo> SearchInspBatchSimpleInfo(int HspId, string BeginSignTime, string EndSignTime, string TimeLimit, int DepId, short GenerateType, IList<short> Type, string Barcode, IList<short> BarcodeStatus, short PatientType = -1, IList<int> OpenDepId = null, IList<long> listBatchId = null, long DeliverUserId = -1)
        {
            Hashtable insertMap = new Hashtable();
            insertMap.Add("BeginSignTime", BeginSignTime);
            insertMap.Add("EndSignTime", EndSignTime);
            insertMap.Add("TimeLimit", TimeLimit);
            insertMap.Add("SignDepId", DepId);
            insertMap.Add("GenerateType", GenerateType);
            insertMap.Add("Type", Type);
            insertMap.Add("Barcode", Barcode);
            insertMap.Add("DeliverDepId", -1);
            insertMap.Add("BarcodeStatus", BarcodeStatus);
            insertMap.Add("DeliverHspId", -1);
            insertMap.Add("ApplyHsp", -1);
            insertMap.Add("ColdId", "");
            insertMap.Add("RelBarcode", "");
            insertMap.Add("InspBarcode", "");
            insertMap.Add("PatientType", PatientType);
            insertMap.Add("OpenDepId", OpenDepId);
            insertMap.Add("HspId", HspId);
            insertMap.Add("BatchId", listBatchId);
            insertMap.Add("DeliverUserId", DeliverUserId);
            IList<SearchInspBatchSimpleInfo> list = SqlMapper.QueryForList<SearchInspBatchSimpleInfo>("InspBatch.SearchInspBatchSimpleInfo", insertMap);

            return list;
        }
        /// <summary>
        /// Takes DeliverDepId, DeliverHspId, ApplyHsp, ColdId, InspBarcode and RelBarcode from the
        /// caller. Unlike the other two overloads it adds no PatientType or OpenDepId key, so the
        /// shared statement sees those keys absent rather than set.
        /// </summary>
        public IList<SearchInspBatchSimpleInfo> SearchInspBatchSimpleInfo(string BeginSignTime, string EndSignTime, string TimeLimit, int DepId, short GenerateType, IList<short> Type, string Barcode, int DeliverDepId, IList<short> BarcodeStatus, int HspId, int DeliverHspId, int ApplyHsp = -1, string ColdId = "", string InspBarcode = "", string RelBarcode = "", IList<long> listBatchId = null, long DeliverUserId = -1)
        {
            Hashtable insertMap = new Hashtable();
            insertMap.Add("BeginSignTime", BeginSignTime);
            insertMap.Add("EndSignTime", EndSignTime);
            insertMap.Add("TimeLimit", TimeLimit);
            insertMap.Add("SignDepId", DepId);
            insertMap.Add("GenerateType", GenerateType);
            insertMap.Add("Type", Type);
            insertMap.Add("Barcode", Barcode);
            insertMap.Add("DeliverDepId", DeliverDepId);
            insertMap.Add("BarcodeStatus", BarcodeStatus);
            insertMap.Add("HspId", HspId);
            insertMap.Add("DeliverHspId", DeliverHspId);
            insertMap.Add("ApplyHsp", ApplyHsp);
            insertMap.Add("ColdId", ColdId);
            insertMap.Add("RelBarcode", RelBarcode);
            insertMap.Add("InspBarcode", InspBarcode);
            insertMap.Add("BatchId", listBatchId);
            insertMap.Add("DeliverUserId", DeliverUserId);

            IList<SearchInspBatchSimpleInfo> list = SqlMapper.QueryForList<SearchInspBatchSimpleInfo>("InspBatch.SearchInspBatchSimpleInfo", insertMap);

            return list;
        }
        /// <summary>
        ///获取送检批次下的医嘱固定簿列表
        ///</summary>
        public IList<SearchInspApplyGroupByBatch> SearchInspApplyGroupByBatch(string BeginSignTime, string EndSignTime, long BatchId, string TimeLimit, int HspId, long SignBatchId = -1)
        {
            // SignBatchId defaults to -1 when not given; GetCountInspApplyGroupByBatch builds the
            // same map minus SignBatchId for its count.
            Hashtable insertMap = new Hashtable();
            insertMap.Add("TimeLimit", TimeLimit);
            insertMap.Add("BatchId", BatchId);
            insertMap.Add("BeginSignTime", BeginSignTime);
            insertMap.Add("EndSignTime", EndSignTime);
            insertMap.Add("HspId", HspId);
            insertMap.Add("SignBatchId", SignBatchId);
            IList<SearchInspApplyGroupByBatch> list = SqlMapper.QueryForList<SearchInspApplyGroupByBatch>("InspBatch.SearchInspApplyGroupByBatch", insertMap);

            return list;
        }
        /// <summary>
        ///医嘱固定簿签收       
        ///</summary>
        ///<param name="_InspBatch">送检批次</param>
        ///<param name="_listInspSignLog">签收登记日志</param>
        ///<param name="_listInspBarcode">送检条码</param>
        ///<param name="_listInspApplyGroup">医嘱固定簿</param>
        ///<returns>返回码{1:成功,-1:未知异常,-4:医嘱固定簿已被操作,-5:医嘱固定簿更新失败,-6:签收登记插入失败,-7:送检条码更新失败,-8:送检批次更新失败}</returns>       
        public short BatchSignSample(InspBatch _InspBatch, IList<InspSignLog> _listInspSignLog, IList<InspBarcode> _listInspBarcode, IList<InspApplyGroup> _listInspApplyGroup)
        {
            // Checks and updates apply groups, inserts sign logs, updates barcodes and last
            // updates the batch, in one transaction; returns 1 or the negative code of the first
            // failed step, -1 on exception.
            IList<short> Statuss;
            IDictionary insertMap;
            ISqlMapper Mapper = SqlMapper;
            ISqlMapSession session;
            // 事务初始化
            session = Mapper.BeginTransaction();
            short Result = 1;
            int Count = 0;
            try
            {
                // 判断是否已经操作            
                if (Result.Equals((short)1))
                {
                    Count = 0;
                    // Skipped for an empty apply-group list. Counts how many of the group ids
                    // match the status list {5}; every id must match. Example: 3 groups with 2
                    // matching gives -4 before anything has been written.
                    if (Result.Equals((short)1) && !_listInspApplyGroup.Count.Equals(0))
                    {
                        Count = 0;
                        Statuss = new List<short>();
                        Statuss.Add((short)5);
                        insertMap = new Hashtable();
                        insertMap.Add("Ids", _listInspApplyGroup.Select(key => key.Id).ToList());
                        insertMap.Add("Statuss", Statuss);
                        Count += Mapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", insertMap);
                        if (!Count.Equals(_listInspApplyGroup.Count))
                        {
                            session.RollBackTransaction(false);// 回滚事务
                            Result = -4;
                        }
                    }
                }
                // 医嘱固定簿状态更新
                if (Result.Equals((short)1) && !_listInspApplyGroup.Count.Equals(0))
                {
                    // Each apply group is updated separately and the affected counts summed; the
                    // total must equal the list size or the result is -5.
                    Count = 0;
                    foreach (InspApplyGroup me in _listInspApplyGroup)
                    {
                        Count += Mapper.Update("InspApplyGroup.UpdateInspApplyGroup", me);
                    }
                    if (!Count.Equals(_listInspApplyGroup.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -5;
                    }
                }
                // 签收登记日志插入
                if (Result.Equals((short)1))
                {
                    // No empty-list guard here: with no logs the Ids list is empty and the count
                    // is compared with 0. Each log is inserted separately, then all ids are
                    // counted back in one query; a shortfall gives -6.
                    Count = 0;
                    foreach (InspSignLog me in _listInspSignLog)
                    {
                        Mapper.Insert("InspSignLog.InsertInspSignLog", me);
                    }
                    IList<long> Ids = _listInspSignLog.Select(key => key.Id).ToList();
                    Count = Mapper.QueryForObject<int>("InspSignLog.SearchInspSignLogCount", Ids);
                    if (!Count.Equals(_listInspSignLog.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -6;
                    }
                }
                // 送检条码更新
                if (Result.Equals((short)1))
                {
                    // Also unguarded for an empty list, where zero summed updates equal zero and
                    // the step passes; otherwise a shortfall in the summed updates gives -7.
                    Count = 0;
                    foreach (InspBarcode me in _listInspBarcode)
                    {
                        Count += Mapper.Update("InspBarcode.UpdateInspBarcode", me);
                    }
                    if (!Count.Equals(_listInspBarcode.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -7;
                    }
                }
                // 送检批次更新
                if (Result.Equals((short)1))
                {
                    Count = 0;
                    // The batch update must touch exactly one row; 0 rows, or more than one, gives
                    // -8.
                    Count += Mapper.Update("InspBatch.UpdateInspBatch", _InspBatch);
                    if (!Count.Equals(1))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -8;
                    }
                }
                if (Result.Equals((short)1))
                {
                    session.CommitTransaction(false);// 提交事务
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);// 回滚事务
                Result = -1;
            }
            finally
            {
                session.Complete();
            }
            return Result;
        }
        /// <summary>
        ///撤回送检
        ///</summary>
        ///<param name="listInspBarcode">送检条码</param>
        ///<param name="listInspDeliverLog">送检条码日志</param>
        ///<param name="listInspApplyGroup">医嘱固定簿</param>
        ///<param name="listInspBatch">送检批次</param>
        ///<param name="listCenterRegister">记录登记主表</param>
        ///<returns>返回码{1:成功,-1:并发问题或医嘱固定簿已撤回,-2:送检条码更新失败,-3:送检条码更新失败,-4:送检条码日志添加失败,-5:送检批次更新失败,-6:记录登记主表更新失败}</returns>
        public short CancelDeliver(IList<InspBarcode> listInspBarcode, IList<InspDeliverLog> listInspDeliverLog, IList<InspApplyGroup> listInspApplyGroup, IList<InspBatch> listInspBatch, IList<CenterRegister> listCenterRegister)
        {
            // 事务初始化
            ISqlMapper Mapper = SqlMapper;
            ISqlMapSession session;
            if (Mapper.LocalSession == null)
                session = Mapper.BeginTransaction(true);
            else
                session = Mapper.BeginTransaction(false);
            // Applies a delivery withdrawal: verifies apply-group status, then updates apply
            // groups and barcodes, inserts deliver logs, and updates batches and center registers.
            // Each step is skipped when its list is empty.
            short Result = 1;
            int Count = 0;
            try
            {
                if (Result.Equals((short)1) && !listInspApplyGroup.Count.Equals(0))
                {
                    // Same status-5 check as BatchSignSample, but a mismatch here returns -1, the
                    // same code the catch block uses, so the code alone does not tell a failed
                    // check from an exception.
                    Count = 0;
                    IList<short> Statuss = new List<short>();
                    Statuss.Add((short)5);
                    IDictionary insertMap = new Hashtable();
                    insertMap.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                    insertMap.Add("Statuss", Statuss);
                    Count += Mapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", insertMap);
                    if (!Count.Equals(listInspApplyGroup.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -1;
                    }
                }

                // 更新医嘱固定簿
                if (Result.Equals((short)1) && !listInspApplyGroup.Count.Equals(0))
                {
                    // Summed apply-group updates must equal the list size; otherwise -2.
                    Count = 0;
                    foreach (InspApplyGroup me in listInspApplyGroup)
                    {
                        Count += Mapper.Update("InspApplyGroup.UpdateInspApplyGroup", me);
                    }
                    if (!Count.Equals(listInspApplyGroup.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -2;
                    }
                }

                // 送检条码状态更新
                if (Result.Equals((short)1) && !listInspBarcode.Count.Equals(0))
                {
                    // Each barcode is updated separately; a summed total below or above the list
                    // size gives -3.
                    Count = 0;
                    foreach (InspBarcode me in listInspBarcode)
                    {
                        Count += Mapper.Update("InspBarcode.UpdateInspBarcode", me);
                    }
                    if (!Count.Equals(listInspBarcode.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -3;
                    }
                }

                // 插入送检条码日志
                if (Result.Equals((short)1) && !listInspDeliverLog.Count.Equals(0))
                {
                    // Logs are inserted one by one and then counted back by id in one query; the
                    // found count must equal the list size or the result is -4.
                    Count = 0;
                    foreach (InspDeliverLog me in listInspDeliverLog)
                    {
                        Mapper.Insert("InspDeliverLog.InsertInspDeliverLog", me);
                    }
                    IList<long> Ids = listInspDeliverLog.Select(key => key.Id).ToList();
                    Count = Mapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", Ids);
                    if (!Count.Equals(listInspDeliverLog.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -4;
                    }
                }

                // 更新送检批次
                if (Result.Equals((short)1) && !listInspBatch.Count.Equals(0))
                {
                    // Every batch in the list is updated and the affected rows summed; the sum
                    // must match the list size or -5 is returned.
                    Count = 0;
                    foreach (InspBatch me in listInspBatch)
                    {
                        Count += Mapper.Update("InspBatch.UpdateInspBatch", me);
                    }
                    if (!Count.Equals(listInspBatch.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -5;
                    }
                }

                // 更新记录登记主表状态
                if (Result.Equals((short)1) && !listCenterRegister.Count.Equals(0))
                {
                    // Center registers are updated individually; a summed count different from the
                    // list size gives -6.
                    Count = 0;
                    foreach (CenterRegister me in listCenterRegister)
                    {
                        Count += Mapper.Update("CenterRegister.UpdateCenterRegister", me);
                    }
                    if (!Count.Equals(listCenterRegister.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -6;
                    }
                }

                // Empty lists skip their steps without failing, so with all five lists empty
                // nothing is written, this commit still runs and 1 is returned.
                if (Result.Equals((short)1))
                {
                    session.CommitTransaction(false);// 提交事务
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);// 回滚事务
                Result = -1;
            }
            finally
            {
                session.Complete();
            }
            return Result;
        }
        /// <summary>
        ///送检删除       
        ///</summary>
        ///<param name="listInspBarcode">送检条码</param>
        ///<param name="listInspDeliverLog">送检条码日志</param>
        ///<param name="listInspApplyGroup">医嘱固定簿</param>
        ///<param name="listCenterRegister">记录登记主表</param>
        ///<returns>返回码{1:成功,-1:并发问题或医嘱固定簿已撤回,-2:送检条码更新失败,-3:送检条码更新失败,-4:送检条码日志添加失败,-6:记录登记主表更新失败}</returns>
        public short RemoveDeliver(IList<InspBarcode> listInspBarcode, IList<InspDeliverLog> listInspDeliverLog, IList<InspApplyGroup> listInspApplyGroup, IList<CenterRegister> listCenterRegister)
        {
            // Follows CancelDeliver's steps minus the batch update, and adds a bulk
            // InspBatchBarcode status update keyed by the barcode ids; its codes match
            // CancelDeliver's except that it has no -5.
            ISqlMapper Mapper = SqlMapper;
            // 事务初始化
            ISqlMapSession session;
            if (Mapper.LocalSession == null)
                session = Mapper.BeginTransaction(true);
            else
                session = Mapper.BeginTransaction(false);
            short Result = 1;
            int Count = 0;
            try
            {
                // Status-5 check on the apply-group ids; a mismatch gives -1, the same code as an
                // exception.
                if (Result.Equals((short)1) && !listInspApplyGroup.Count.Equals(0))
                {
                    Count = 0;
                    IList<short> Statuss = new List<short>();
                    Statuss.Add((short)5);
                    IDictionary insertMap = new Hashtable();
                    insertMap.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                    insertMap.Add("Statuss", Statuss);
                    Count += Mapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", insertMap);
                    if (!Count.Equals(listInspApplyGroup.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -1;
                    }
                }

                // 更新医嘱固定簿
                if (Result.Equals((short)1) && !listInspApplyGroup.Count.Equals(0))
                {
                    // Summed apply-group updates must equal the list size; otherwise -2.
                    Count = 0;
                    foreach (InspApplyGroup me in listInspApplyGroup)
                    {
                        Count += Mapper.Update("InspApplyGroup.UpdateInspApplyGroup", me);
                    }
                    if (!Count.Equals(listInspApplyGroup.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -2;
                    }
                }

                // 送检条码状态更新
                if (Result.Equals((short)1) && !listInspBarcode.Count.Equals(0))
                {
                    // Summed barcode updates must equal the list size; otherwise -3.
                    Count = 0;
                    foreach (InspBarcode me in listInspBarcode)
                    {
                        Count += Mapper.Update("InspBarcode.UpdateInspBarcode", me);
                    }
                    if (!Count.Equals(listInspBarcode.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -3;
                    }
                }

                // 插入送检条码日志
                if (Result.Equals((short)1) && !listInspDeliverLog.Count.Equals(0))
                {
                    // Each log is inserted, then all ids are counted back; a different count gives
                    // -4.
                    Count = 0;
                    foreach (InspDeliverLog me in listInspDeliverLog)
                    {
                        Mapper.Insert("InspDeliverLog.InsertInspDeliverLog", me);
                    }
                    IList<long> Ids = listInspDeliverLog.Select(key => key.Id).ToList();
                    Count = Mapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", Ids);
                    if (!Count.Equals(listInspDeliverLog.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -4;
                    }
                }

                // 批量更新InspBatchBarcode状态
                if (Result.Equals((short)1) && !listInspBarcode.Count.Equals(0))
                {
                    Count = 0;
                    // Runs whenever the barcode list is not empty and passes all barcode ids as
                    // one list to a single update. The affected count is stored but never
                    // compared, so this step cannot change Result.
                    IList<long> BarcodeIds = listInspBarcode.Select(key => key.Id).ToList();
                    Count = Mapper.Update("InspBatchBarcode.UpdateInspBatchBarcodeStatus", BarcodeIds);
                }

                // 更新记录登记主表状态
                if (Result.Equals((short)1) && !listCenterRegister.Count.Equals(0))
                {
                    // Summed center-register updates must equal the list size; otherwise -6.
                    Count = 0;
                    foreach (CenterRegister me in listCenterRegister)
                    {
                        Count += Mapper.Update("CenterRegister.UpdateCenterRegister", me);
                    }
                    if (!Count.Equals(listCenterRegister.Count))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -6;
                    }
                }

                // Commits only if no checked step moved Result off 1.
                if (Result.Equals((short)1))
                {
                    session.CommitTransaction(false);// 提交事务
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);// 回滚事务
                Result = -1;
            }
            finally
            {
                session.Complete();
            }
            return Result;
        }
        /// <summary>
        ///送检流转单报表查询
        ///</summary>
        ///<param name="BatchId">送检批次ID</param>
        ///<param name="TimeLimit">分表参考时间</param>
        public IList<DeliveryReceitpDataSet> DeliveryReceitpDataSet(List<long> BatchId, string TimeLimit)
        {
            // BatchId is a list, so rows for several batches come back from one query.
            IDictionary insertMap = new Hashtable();
            insertMap.Add("BatchId", BatchId);
            insertMap.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<DeliveryReceitpDataSet>("InspBatch.DeliveryReceitpDataSet", insertMap);
        }
        /// <summary>
        ///送检流转单报表查询
        ///</summary>
        ///<param name="BarcodeIds">条码ID</param>
        ///<param name="TimeLimit">分表参考时间</param>
        public IList<GetDeliveryReceitpt> GetDeliveryReceitpt(List<long> BarcodeIds, string TimeLimit)
        {
            // Same shape as DeliveryReceitpDataSet but filtered by barcode ids and mapped to
            // GetDeliveryReceitpt rows.
            IDictionary insertMap = new Hashtable();
            insertMap.Add("BarcodeIds", BarcodeIds);
            insertMap.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetDeliveryReceitpt>("InspBatch.GetDeliveryReceitpt", insertMap);
        }
        /// <summary>
        /// 根据条码查询送检批次ID方法
        /// </summary>
        /// <param name="Barcode">条码</param>
        /// <param name="Status">条码状态</param>
        /// <param name="TimeLimit">时间限制</param>
        /// <returns>送检批次ID</returns>
        public IList<long> GetIdByBarcode(string Barcode, IList<short> Status, string TimeLimit = "Cache")
        {
            // Returns every batch id the statement finds for the barcode and statuses, so a caller
            // may get none or several; TimeLimit defaults to "Cache".
            IDictionary insertMap = new Hashtable();
            insertMap.Add("Barcode", Barcode);
            insertMap.Add("Status", Status);
            insertMap.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<long>("InspBatch.GetIdByBarcode", insertMap);
        }

        /// <summary>
        ///根据送检批次获取申请医院日期      
        ///</summary>
        /// <param name="BatchId">送检批次的ID</param>
        /// <returns>如果不为空返回</returns>
        public GetSignTimeByBatchId GetSignTimeByBatchId(long BatchId, string TimeLimit)
        {
            // Maps at most one row to GetSignTimeByBatchId for the given batch id and TimeLimit.
            IDictionary insertMap = new Hashtable();
            insertMap.Add("BatchId", BatchId);
            insertMap.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<GetSignTimeByBatchId>("InspBatch.GetSignTimeByBatchId", insertMap);
        }

        /// <summary>
        ///获取送检批次下的医嘱固定簿总数
        ///</summary>
        public int GetCountInspApplyGroupByBatch(string BeginSignTime, string EndSignTime, long BatchId, string TimeLimit, int HspId)
        {
            // Same keys as SearchInspApplyGroupByBatch except SignBatchId, but returns a single
            // int from a count statement.
            Hashtable insertMap = new Hashtable();
            insertMap.Add("TimeLimit", TimeLimit);
            insertMap.Add("BatchId", BatchId);
            insertMap.Add("BeginSignTime", BeginSignTime);
            insertMap.Add("EndSignTime", EndSignTime);
            insertMap.Add("HspId", HspId);

            return SqlMapper.QueryForObject<int>("InspBatch.GetCountInspApplyGroupByBatch", insertMap);
        }

        /// <summary>
        /// 根据BarcodeIds集合查询所有的送检批次条码
        /// </summary>
        /// <param name="BarcodeIds"> 送检条码集合</param>
        /// <returns> 如果不为空返回</returns>
        public IList<string> GetBatchBarcodeByBarcodeId(IList<long> BarcodeIds)
        {
            // The barcode-id list is the whole parameter object; each result row maps to one
            // string.
            IList<string> list = SqlMapper.QueryForList<string>("InspBatch.GetBatchBarcodeByBarcodeId", BarcodeIds);
            return list;
        }

        /// <summary>
        /// 简要微查找送检批次 
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="DeliverUserId">操作员ID</param>
        /// <param name="ApplyHspId">申请医院ID</param>
        /// <param name="ApplyHspName">申请医院的中文全名</param>
        /// <param name="ApplyHspCode">申请医院的编码</param>
        /// <param name="ApplyHspPyName">申请医院的拼音</param>
        /// <returns>简要信息集合</returns>
        public IList<SearchInspBatchEasyInfo> SearchInspBatchEasyInfo(string BeginTime, string EndTime, string TimeLimit, long DeliverUserId, int ApplyHspId, string ApplyHspName, string ApplyHspCode, string ApplyHspPyName)
        {
            // Eight filters go under fixed keys; the three hospital text fields are passed as
            // given.
            Hashtable insertMap = new Hashtable();
            insertMap.Add("BeginTime", BeginTime);
            insertMap.Add("EndTime", EndTime);
            insertMap.Add("TimeLimit", TimeLimit);
            insertMap.Add("DeliverUserId", DeliverUserId);
            insertMap.Add("ApplyHspId", ApplyHspId);
            insertMap.Add("ApplyHspName", ApplyHspName);
            insertMap.Add("ApplyHspCode", ApplyHspCode);
            insertMap.Add("ApplyHspPyName", ApplyHspPyName);

            IList<SearchInspBatchEasyInfo> list = SqlMapper.QueryForList<SearchInspBatchEasyInfo>("InspBatch.SearchInspBatchEasyInfo", insertMap);
            return list;

        }

        /// <summary>
        /// 根据送检批次获取所有的送检批次信息集合
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="RegisterUserId">录入人ID</param>
        /// <param name="BatchId">送检批次ID</param>
        /// <param name="Status">送检批次状态</param>
        /// <param name="BarcodeStatus">条码状态</param>
        /// <param name="ApplyHspId">申请医院ID</param>
        /// <param name="ApplyHspName">申请医院全称</param>
        /// <param name="ApplyPyHspName">申请医院全称拼音</param>
        /// <param name="Barcode">条码</param>
        /// <param name="BarcodeId">批次条码</param>
        /// <returns>送检批次简要集合</returns>
        public IList<GetBarcodeInfoByBatch> GetBarcodeInfoByBatch(string BeginTime, string EndTime, string TimeLimit, long RegisterUserId,
            long BatchId, IList<short> Status, short BarcodeStatus, int ApplyHspId = -1, string ApplyHspName = "", string Barcode = "", IList<long> BarcodeId = null, string ApplyPyHspName = "")
        {
            // ApplyHspId defaults to -1, ApplyHspName, Barcode and ApplyPyHspName to empty
            // strings, and BarcodeId to null; all are stored in the map as they are.
            Hashtable insertMap = new Hashtable();
            insertMap.Add("BeginTime", BeginTime);
            insertMap.Add("EndTime", EndTime);
            insertMap.Add("TimeLimit", TimeLimit);
            insertMap.Add("RegisterUserId", RegisterUserId);
            insertMap.Add("BatchId", BatchId);
            insertMap.Add("Status", Status);
            insertMap.Add("BarcodeStatus", BarcodeStatus);
            insertMap.Add("ApplyHspId", ApplyHspId);
            insertMap.Add("ApplyHspName", ApplyHspName);
            insertMap.Add("ApplyPyHspName", ApplyPyHspName);
            insertMap.Add("Barcode", Barcode);
            insertMap.Add("BarcodeId", BarcodeId);

            IList<GetBarcodeInfoByBatch> list = SqlMapper.QueryForList<GetBarcodeInfoByBatch>("InspBatch.GetBarcodeInfoByBatch", insertMap);

            return list;
        }

        /// <summary>
        /// 根据各种条件获取满足条件的的送检批次ID
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="RegisterUserId">录入人ID</param>
        /// <param name="BarcodeStatus">条码状态</param>
        /// <param name="ApplyHspId">申请医院ID</param>
        /// <param name="ApplyHspName">申请医院全称</param>
        /// <param name="ApplyPyHspName">申请医院全称拼音</param>
        /// <param name="PatientName">患者姓名</param>
        /// <param name="Barcode">条码</param>
        /// <param name="AppyDoc">医生姓名</param>
        /// <param name="AreaId">病区ID</param>
        /// <param name="DictFeeId">费用ID</param>
        /// <param name="RecordName">记录单名称</param>
        /// <param name="AreaName">病区名称</param>
        /// <param name="AppyDocId">医生ID</param>
        /// <param name="ChargeMethod">收费方式</param>
        /// <param name="BarcodeId">批次条码</param>
        /// <returns>送检批次简要集合</returns>
        public IList<long> GetBarcodeInfoByBatchWhere(string BeginTime, string EndTime, string TimeLimit, long RegisterUserId, short BarcodeStatus, int ApplyHspId, string ApplyHspName, string Barcode, IList<long> BarcodeId, string ApplyPyHspName, string PatientName, long AreaId = -1, IList<long> DictFeeId = null, string RecordName = "", string AreaName = "", IList<long> AppyDocId = null, IList<short> ChargeMethod = null, IList<string> AppyDoc = null)
        {
            // Uses the same base filters as GetBarcodeInfoByBatch, without BatchId and Status,
            // plus patient, area, fee, record, doctor and charge-method filters; it returns only
            // ids.
            Hashtable insertMap = new Hashtable();
            insertMap.Add("BeginTime", BeginTime);
            insertMap.Add("EndTime", EndTime);
            insertMap.Add("TimeLimit", TimeLimit);
            insertMap.Add("RegisterUserId", RegisterUserId);
            insertMap.Add("BarcodeStatus", BarcodeStatus);
            insertMap.Add("ApplyHspId", ApplyHspId);
            insertMap.Add("ApplyHspName", ApplyHspName);
            insertMap.Add("ApplyPyHspName", ApplyPyHspName);
            insertMap.Add("Barcode", Barcode);
            insertMap.Add("BarcodeId", BarcodeId);

            // The optional arguments default to -1, empty strings or null and are stored
            // unchanged.
            insertMap.Add("PatientName", PatientName);
            insertMap.Add("AreaId", AreaId);
            insertMap.Add("DictFeeId", DictFeeId);
            insertMap.Add("RecordName", RecordName);
            insertMap.Add("AreaName", AreaName);
            insertMap.Add("AppyDocId", AppyDocId);
            insertMap.Add("ChargeMethod", ChargeMethod);
            insertMap.Add("AppyDoc", AppyDoc);

            IList<long> list = SqlMapper.QueryForList<long>("InspBatch.GetBarcodeInfoByBatchWhere", insertMap);

            return list;
        }

        /// <summary>
        /// 根据时间和申请医院获得批次ID
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="ApplyHspId">申请医院ID</param>
        /// <returns>符合条件的批次ID</returns>
        public long GetBatchIdByTimeApplyHspId(string BeginTime, string EndTime, int ApplyHspId)
        {
            // The map is created and BeginTime added on this one line; the long result is the
            // batch id the statement yields for the time range and hospital.
            Hashtable insertMap = new Hashtable(); insertMap.Add("BeginTime", BeginTime);
            insertMap.Add("EndTime", EndTime);
            insertMap.Add("ApplyHspId", ApplyHspId);

            long result = SqlMapper.QueryForObject<long>("InspBatch.GetBatchIdByTimeApplyHspId", insertMap);

            return result;
        }

        /// <summary>
        ///送检登记
        ///</summary>  
        ///<param name="InsertInspBatch">送检批次</param>
        ///<param name="InsertColdBatchRel">冰箱批次关系</param>
        ///<param name="updateCenterBatch">中心批次关系</param>
        ///<returns>返回码{1:成功,-1:未知异常,-2:送检批次插入失败,-3:冰箱批次关系插入失败,-4:中心批次更新失败}</returns>
        public short InsertInspBatch(InspBatch InsertInspBatch, ColdBatchRel InsertColdBatchRel, CenterBatch updateCenterBatch)
        {
            // Overloads the one-argument InsertInspBatch: inserts a batch and a cold-batch
            // relation, then updates a center batch, in one transaction; returns 1, -2, -3, -4 or
            // -1.
            ISqlMapper Mapper = SqlMapper;
            // 事务初始化
            ISqlMapSession session;
            if (Mapper.LocalSession == null)
                session = Mapper.BeginTransaction(true);
            else
                session = Mapper.BeginTransaction(false);
            short Result = 1;
            int Count = 0;
            try
            {
                // 送检批次
                if (Result.Equals((short)1) && InsertInspBatch != null)
                {
                    // A null batch skips this step without failing; otherwise its Id is counted
                    // back and must be exactly 1, else -2.
                    Count = 0;
                    Mapper.Insert("InspBatch.InsertInspBatch", InsertInspBatch);

                    IList<long> SearchIds = new List<long>();
                    SearchIds.Add(InsertInspBatch.Id);
                    Count = Mapper.QueryForObject<int>("InspBatch.SearchInspBatchCount", SearchIds);
                    if (!Count.Equals(1))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -2;
                    }

                }

                // 冰箱条码批次关系
                if (Result.Equals((short)1) && InsertColdBatchRel != null)
                {
                    // A null relation is likewise skipped; otherwise its Id must be counted back
                    // exactly once, else -3, which also undoes the batch insert.
                    Count = 0;
                    Mapper.Insert("ColdBatchRel.InsertColdBatchRel", InsertColdBatchRel);

                    IList<long> SearchIds = new List<long>();
                    SearchIds.Add(InsertColdBatchRel.Id);
                    Count = Mapper.QueryForObject<int>("ColdBatchRel.SearchColdBatchRelCount", SearchIds);
                    if (!Count.Equals(1))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -3;
                    }
                }


                if (Result.Equals((short)1))
                {
                    // Unlike the two inserts this step has no null check, so it runs on every
                    // call; the update must touch exactly one row, else -4. With both inserts
                    // null, success depends only on this update.
                    Count = 0;
                    Count += Mapper.Update("CenterBatch.UpdateCenterBatch", updateCenterBatch);
                    if (!Count.Equals(1))
                    {
                        session.RollBackTransaction(false);// 回滚事务
                        Result = -4;
                    }
                }
                if (Result.Equals((short)1))
                {
                    // Commits the insert(s) and the center-batch update together only when all
                    // three steps passed.
                    session.CommitTransaction(false);// 提交事务
                }
            }
            catch (Exception)
            {
                // An exception from any step rolls back whatever was written and returns -1.
                session.RollBackTransaction(false);// 回滚事务
                Result = -1;
            }
            finally
            {
                // Complete runs whether the transaction was committed, rolled back by a failed
                // check, or rolled back in the catch.
                session.Complete();
            }
            return Result;
        }


    }
}
