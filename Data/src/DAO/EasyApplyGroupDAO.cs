/*
 * Reads and writes apply-group records and their related tables through iBATIS.NET mapped
 * statements, addressed by ids such as "EasyApplyGroup.UpdateEasyApplyGroup". Plain queries hand
 * the mapper one object, an id list, or a Hashtable of named values, and return its result
 * unchanged. The multi-step methods share one pattern. Each starts a transaction and runs a step
 * only while the status is still 1, checking that step's row count. A mismatch rolls back and
 * records a step-specific negative code, and any exception becomes -1. The transaction commits
 * only on 1, and the session is completed in finally, so callers read success or the failing step
 * from the returned int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using IBatisNet.DataMapper.Configuration;
using System.Collections;
using System.Collections.Concurrent;
namespace Data.DAO
{
    /// <summary>
    /// Every method reaches the database through the SqlMapper inherited from BaseIBatisDao; the
    /// SQL itself sits in the mapped statements named by each call.
    /// </summary>
    public class EasyApplyGroupDAO : BaseIBatisDao
    {
        /// <summary>
        /// Hands the configuration name "SqlMap.config" to the base class, the same name the other
        /// DAOs in this project pass.
        /// </summary>
        public EasyApplyGroupDAO()
            : base("SqlMap.config")
        {
        }

        #region public

        public EasyApplyGroup SearchSingleEasyApplyGroup(long Id)
        {
            // The bare id is the whole parameter object for the mapped statement.
            EasyApplyGroup houseEasyApplyGroupModel = SqlMapper.QueryForObject<EasyApplyGroup>("EasyApplyGroup.SearchSingleEasyApplyGroup", Id);
            return houseEasyApplyGroupModel;
        }
        
        public IList<PageKey> SearchEasyApplyGroupByWhere(EasyApplyGroup _EasyApplyGroup)
        {
            // The model instance is the parameter object, so the mapped statement reads whichever
            // of its properties it names; only PageKey rows come back, not full records.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("EasyApplyGroup.SearchEasyApplyGroupByWhere", _EasyApplyGroup);
            return List;
        }
        
        public IList<EasyApplyGroup> SearchEasyApplyGroupByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object and is passed through as is, empty or
            // not.
            IList<EasyApplyGroup> List = SqlMapper.QueryForList<EasyApplyGroup>("EasyApplyGroup.SearchEasyApplyGroupByContent", Ids);
            return List;
        }
        
        public int UpdateEasyApplyGroup(EasyApplyGroup _EasyApplyGroup)
        {
            // Returns the mapper's affected-row count; the list overload below sums these counts
            // to confirm every row was hit.
            return SqlMapper.Update("EasyApplyGroup.UpdateEasyApplyGroup", _EasyApplyGroup);
        }
        
        public void InsertEasyApplyGroup(EasyApplyGroup _EasyApplyGroup)
        {
            // No result is checked here; the transactional insert overloads instead confirm their
            // inserts by counting rows by Id afterwards.
            SqlMapper.Insert("EasyApplyGroup.InsertEasyApplyGroup", _EasyApplyGroup);
        }
        
        public int SearchEasyApplyGroupCount(IList<long> Ids)
        {
            // Returns a row count for the given ids; the batch inserts run this statement with the
            // ids they just inserted and require the count to equal the list length.
            return SqlMapper.QueryForObject<int>("EasyApplyGroup.SearchEasyApplyGroupCount", Ids);
        }

        public IList<EasyApplyGroup> SearchEasyApplyGroupById(IList<long> Ids)
        {
            // Takes the same bare id list as SearchEasyApplyGroupByContent but runs a different
            // mapped statement.
            IList<EasyApplyGroup> List = SqlMapper.QueryForList<EasyApplyGroup>("EasyApplyGroup.SearchEasyApplyGroupById", Ids);
            return List;
        }
        
        /// <summary>
        /// Packs each argument into a Hashtable under its own parameter name, so the keys must
        /// match the names the mapped statement uses; zeros and empty lists go in unchanged. Uses
        /// the same keys as GetEasyApplyGroupInfo plus FeeStatus, and returns the single int the
        /// statement yields.
        /// </summary>
        public int CheckEasyApplyGroupExists(long Id, long EasyApplyId, long FeeId, IList<short> SupportFree, IList<short> FastFlag, IList<short> ScienceFlag, IList<int> SampleId, IList<int> SampleFomartId, IList<int> ExcuteDepId, long ApplyGroupId, IList<short> Status, IList<short> FeeStatus)
        {
            IDictionary Param = new Hashtable();
            Param.Add("Id", Id);
            Param.Add("EasyApplyId", EasyApplyId);
            Param.Add("FeeId", FeeId);
            Param.Add("SupportFree", SupportFree);
            Param.Add("FastFlag", FastFlag);
            Param.Add("ScienceFlag", ScienceFlag);
            Param.Add("SampleId", SampleId);
            Param.Add("SampleFomartId", SampleFomartId);
            Param.Add("ExcuteDepId", ExcuteDepId);
            Param.Add("ApplyGroupId", ApplyGroupId);
            Param.Add("Status", Status);
            Param.Add("FeeStatus", FeeStatus);
            return SqlMapper.QueryForObject<int>("EasyApplyGroup.CheckEasyApplyGroupExists", Param);
        }
        
        /// <summary>
        /// Same key set as CheckEasyApplyGroupExists without FeeStatus, but returns the matching
        /// records instead of an int.
        /// </summary>
        public IList<EasyApplyGroup> GetEasyApplyGroupInfo(long Id, long EasyApplyId, long FeeId, IList<short> SupportFree, IList<short> FastFlag, IList<short> ScienceFlag, IList<int> SampleId, IList<int> SampleFomartId, IList<int> ExcuteDepId, long ApplyGroupId, IList<short> Status)
        {
            IDictionary Param = new Hashtable();
            Param.Add("Id", Id);
            Param.Add("EasyApplyId", EasyApplyId);
            Param.Add("FeeId", FeeId);
            Param.Add("SupportFree", SupportFree);
            Param.Add("FastFlag", FastFlag);
            Param.Add("ScienceFlag", ScienceFlag);
            Param.Add("SampleId", SampleId);
            Param.Add("SampleFomartId", SampleFomartId);
            Param.Add("ExcuteDepId", ExcuteDepId);
            Param.Add("ApplyGroupId", ApplyGroupId);
            Param.Add("Status", Status);
            return SqlMapper.QueryForList<EasyApplyGroup>("EasyApplyGroup.GetEasyApplyGroupInfo", Param);
        }
        
        /// <summary>
        /// Updates every group in one transaction and returns 1 when the summed affected rows equal
        /// the list length, -3 when they differ, or -1 on an exception. An empty list commits
        /// without touching the database and returns 1.
        /// </summary>
        public int UpdateEasyApplyGroup(IList<EasyApplyGroup> listEasyApplyGroup)
        {
            ISqlMapper mapperSession = this.SqlMapper;
            ISqlMapSession session;
            // Status shared by all steps: it stays 1 until a step fails, and once it changes every
            // later step and the commit are skipped.
            short iResult = 1;
            int iRow = 0;
            // BeginTransaction's flag says whether to open a connection: true when this thread has
            // no local session yet, false to join the one already open.
            if (mapperSession.LocalSession == null)
            {
                session = mapperSession.BeginTransaction(true);
            }
            else
            {
                session = mapperSession.BeginTransaction(false);
            }

            try
            {
                if (iResult.Equals((short)1))
                {
                    if (!listEasyApplyGroup.Count.Equals(0))
                    {
                        iRow = 0;
                        foreach (EasyApplyGroup _EasyApplyGroup in listEasyApplyGroup)
                        {
                            // Sums affected rows. Three groups each matching one row give 3 and
                            // the transaction commits; if one matches none the sum is 2, which
                            // differs from 3, so it rolls back with -3.
                            iRow += mapperSession.Update("EasyApplyGroup.UpdateEasyApplyGroup", _EasyApplyGroup);
                        }
                        if (!iRow.Equals(listEasyApplyGroup.Count))
                        {
                            // The false argument leaves the connection open; session.Complete in
                            // finally ends the session on every path.
                            session.RollBackTransaction(false);
                            iResult = -3;
                        }
                    }
                }

                //执行事务成功，将事务提交到数据库
                if (iResult.Equals((short)1))
                {
                    // The commit happens only if no step changed the status.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception thrown by a statement rolls back everything done so far and
                // reports -1.
                session.RollBackTransaction(false);
                iResult = -1;
            }
            finally
            {
                session.Complete();
            }
            // The short status widens to the int return value.
            return iResult;
        }
        
        #region 批量录入

        /// <summary>
        /// 批量录入
        /// </summary>
        public int InsertEasyApplyGroup(IList<EasyApplyGroup> listEasyApplyGroup = null, IList<InspGroupMain> listInspGroupMain = null, IList<InspApplyGroup> listInspApplyGroup = null, IList<CenterApplyPrice> listCenterApplyPrice = null, IList<InspOpenLog> listInspOpenLog = null, IList<InspBarcodeGroup> listInspBarcodeGroup = null)
        {
            // Null lists become empty ones so the Count checks below cannot throw; an absent or
            // empty list simply skips its step.
            if (listEasyApplyGroup == null)
                listEasyApplyGroup = new List<EasyApplyGroup> { };
            if (listInspGroupMain == null)
                listInspGroupMain = new List<InspGroupMain> { };
            if (listInspApplyGroup == null)
                listInspApplyGroup = new List<InspApplyGroup> { };
            if (listCenterApplyPrice == null)
                listCenterApplyPrice = new List<CenterApplyPrice> { };
            if (listInspOpenLog == null)
                listInspOpenLog = new List<InspOpenLog> { };
            if (listInspBarcodeGroup == null)
                listInspBarcodeGroup = new List<InspBarcodeGroup> { };

            ISqlMapper mapperSession = this.SqlMapper;
            ISqlMapSession session;
            short iResult = 1;
            int iRow = 0;
            // Same transaction setup as the list update: a connection is opened only when the
            // thread has no local session.
            if (mapperSession.LocalSession == null)
            {
                session = mapperSession.BeginTransaction(true);
            }
            else
            {
                session = mapperSession.BeginTransaction(false);
            }

            try
            {
                //插入申请组合组表
                if (iResult.Equals((short)1) && !listEasyApplyGroup.Count.Equals(0))
                {
                    //批量新增--------------------Begin
                    iRow = 0;
                    // Steps run in a fixed order: groups, group mains, apply groups, prices, open
                    // logs, then barcode groups. A failure at one skips all later steps.
                    foreach (EasyApplyGroup _EasyApplyGroup in listEasyApplyGroup)
                    {
                        // Each insert's own result is ignored; success is judged only by the count
                        // query that follows.
                        mapperSession.Insert("EasyApplyGroup.InsertEasyApplyGroup", _EasyApplyGroup);
                    }
                    //判断新增操作是否成功
                    List<long> Ids = listEasyApplyGroup.Select(key => key.Id).ToList();
                    // Collects each item's Id after the inserts and counts stored rows for those
                    // ids. For 4 groups the count must be exactly 4, otherwise the transaction
                    // rolls back with -3.
                    iRow = mapperSession.QueryForObject<int>("EasyApplyGroup.SearchEasyApplyGroupCount", Ids);
                    if (!iRow.Equals(listEasyApplyGroup.Count))
                    {
                        session.RollBackTransaction(false);
                        iResult = -3;
                    }
                    //批量新增--------------------End
                }

                //插入申请分组主表
                if (iResult.Equals((short)1) && !listInspGroupMain.Count.Equals(0))
                {
                    //批量新增--------------------Begin
                    iRow = 0;
                    foreach (InspGroupMain _InspGroupMain in listInspGroupMain)
                    {
                        // Group mains fail with -4, apply groups with -5, prices with -6, open
                        // logs with -7 and barcode groups with -8, each by the same
                        // insert-then-count check.
                        mapperSession.Insert("InspGroupMain.InsertInspGroupMain", _InspGroupMain);
                    }
                    //判断新增操作是否成功
                    List<long> Ids = listInspGroupMain.Select(key => key.Id).ToList();
                    iRow = mapperSession.QueryForObject<int>("InspGroupMain.SearchInspGroupMainCount", Ids);
                    if (!iRow.Equals(listInspGroupMain.Count))
                    {
                        session.RollBackTransaction(false);
                        iResult = -4;
                    }
                    //批量新增--------------------End
                }

                //插入申请分组表
                if (iResult.Equals((short)1) && !listInspApplyGroup.Count.Equals(0))
                {
                    //批量新增--------------------Begin
                    iRow = 0;
                    foreach (InspApplyGroup _InspApplyGroup in listInspApplyGroup)
                    {
                        mapperSession.Insert("InspApplyGroup.InsertInspApplyGroup", _InspApplyGroup);
                    }
                    //判断新增操作是否成功
                    List<long> Ids = listInspApplyGroup.Select(key => key.Id).ToList();
                    iRow = mapperSession.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCount", Ids);
                    if (!iRow.Equals(listInspApplyGroup.Count))
                    {
                        session.RollBackTransaction(false);
                        iResult = -5;
                    }
                    //批量新增--------------------End
                }

                //插入检验申请表分项价格表
                if (iResult.Equals((short)1) && !listCenterApplyPrice.Count.Equals(0))
                {
                    //批量新增--------------------Begin
                    iRow = 0;
                    foreach (CenterApplyPrice _CenterApplyPrice in listCenterApplyPrice)
                    {
                        mapperSession.Insert("CenterApplyPrice.InsertCenterApplyPrice", _CenterApplyPrice);
                    }
                    //判断新增操作是否成功
                    List<long> Ids = listCenterApplyPrice.Select(key => key.Id).ToList();
                    iRow = mapperSession.QueryForObject<int>("CenterApplyPrice.SearchCenterApplyPriceCount", Ids);
                    if (!iRow.Equals(listCenterApplyPrice.Count))
                    {
                        session.RollBackTransaction(false);
                        iResult = -6;
                    }
                    //批量新增--------------------End
                }

                //插入组合开立操作表
                if (iResult.Equals((short)1) && !listInspOpenLog.Count.Equals(0))
                {
                    //批量新增--------------------Begin
                    iRow = 0;
                    foreach (InspOpenLog _InspOpenLog in listInspOpenLog)
                    {
                        mapperSession.Insert("InspOpenLog.InsertInspOpenLog", _InspOpenLog);
                    }
                    //判断新增操作是否成功
                    List<long> Ids = listInspOpenLog.Select(key => key.Id).ToList();
                    iRow = mapperSession.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", Ids);
                    if (!iRow.Equals(listInspOpenLog.Count))
                    {
                        session.RollBackTransaction(false);
                        iResult = -7;
                    }
                    //批量新增--------------------End
                }

                //插入组合条码表
                if (iResult.Equals((short)1) && !listInspBarcodeGroup.Count.Equals(0))
                {
                    //批量新增--------------------Begin
                    iRow = 0;
                    foreach (InspBarcodeGroup _InspBarcodeGroup in listInspBarcodeGroup)
                    {
                        mapperSession.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", _InspBarcodeGroup);
                    }
                    //判断新增操作是否成功
                    List<long> Ids = listInspBarcodeGroup.Select(key => key.Id).ToList();
                    iRow = mapperSession.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", Ids);
                    if (!iRow.Equals(listInspBarcodeGroup.Count))
                    {
                        session.RollBackTransaction(false);
                        iResult = -8;
                    }
                    //批量新增--------------------End
                }

                //执行事务成功，将事务提交到数据库
                if (iResult.Equals((short)1))
                {
                    // Reached with status 1 only when every non-empty list passed its count check;
                    // with all lists empty the transaction commits having written nothing.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                iResult = -1;
            }
            finally
            {
                // Runs after commit, rollback or exception alike, so the session never stays open.
                session.Complete();
            }
            return iResult;
        }

        /// <summary>
        /// 批量录入
        /// </summary>
        public int InsertEasyApplyGroup(IList<EasyApplyGroup> listEasyApplyGroup, EasyApply _EasyApply, EasyAnimalApply _EasyAnimalApply = null)
        {
            // Inserts the apply header, then the optional animal record, then the groups, all in
            // one transaction. The codes here differ from the other overload: -2 for the header,
            // -4 for the animal record, -3 for the groups and -1 for exceptions. A null group list
            // throws at its Count check, which the catch turns into -1 after rolling back the
            // header insert.
            ISqlMapper mapperSession = this.SqlMapper;
            ISqlMapSession session;
            short iResult = 1;
            int iRow = 0;
            if (mapperSession.LocalSession == null)
            {
                session = mapperSession.BeginTransaction(true);
            }
            else
            {
                session = mapperSession.BeginTransaction(false);
            }

            try
            {
                //插入申请主表
                if (iResult.Equals((short)1))
                {
                    iRow = 0;
                    mapperSession.Insert("EasyApply.InsertEasyApply", _EasyApply);
                    List<long> Ids = new List<long> { };
                    Ids.Add(_EasyApply.Id);
                    // The header check requires exactly one stored row for the new Id.
                    iRow = mapperSession.QueryForObject<int>("EasyApply.SearchEasyApplyCount", Ids);
                    if (!iRow.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        iResult = -2;
                    }
                }

                // 插入动物样本分型
                if ((iResult.Equals((short)1)) && _EasyAnimalApply != null)
                {
                    iRow = 0;
                    // Skipped entirely when no animal record is passed.
                    mapperSession.Insert("EasyAnimalApply.InsertEasyAnimalApply", _EasyAnimalApply);
                    List<long> Ids = new List<long> { };
                    Ids.Add(_EasyAnimalApply.Id);
                    iRow = mapperSession.QueryForObject<int>("EasyAnimalApply.SearchEasyAnimalApplyCount", Ids);
                    if (!iRow.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        iResult = -4;
                    }
                }

                //插入申请组合组表
                if (iResult.Equals((short)1) && !listEasyApplyGroup.Count.Equals(0))
                {
                    //批量新增--------------------Begin
                    iRow = 0;
                    foreach (EasyApplyGroup _EasyApplyGroup in listEasyApplyGroup)
                    {
                        mapperSession.Insert("EasyApplyGroup.InsertEasyApplyGroup", _EasyApplyGroup);
                    }
                    //判断新增操作是否成功
                    List<long> Ids = listEasyApplyGroup.Select(key => key.Id).ToList();
                    // Same count check as the other overload: the stored rows for the group ids
                    // must equal the list length.
                    iRow = mapperSession.QueryForObject<int>("EasyApplyGroup.SearchEasyApplyGroupCount", Ids);
                    if (!iRow.Equals(listEasyApplyGroup.Count))
                    {
                        session.RollBackTransaction(false);
                        iResult = -3;
                    }
                    //批量新增--------------------End
                }

                //执行事务成功，将事务提交到数据库
                if (iResult.Equals((short)1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                iResult = -1;
            }
            finally
            {
                session.Complete();
            }
            return iResult;
        }

        #endregion

        /// <summary>
        /// TimeLimit is passed through as a string next to RegisterId under its own key, and the
        /// mapped statement decides how it is used.
        /// </summary>
        public IList<GetEasyApplyGroupAllInfo> GetEasyApplyGroupAllInfo(long RegisterId, string TimeLimit)
        {
            IDictionary Param = new Hashtable();
            Param.Add("RegisterId", RegisterId);
            Param.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetEasyApplyGroupAllInfo>("EasyApplyGroup.GetEasyApplyGroupAllInfo", Param);
        }
        
        /// <summary>
        /// Takes the same filters as GetEasyApplyGroupInfo but returns only the matching ids.
        /// </summary>
        public IList<long> GetEasyApplyGroupId(long Id, long EasyApplyId, long FeeId, IList<short> SupportFree, IList<short> FastFlag, IList<short> ScienceFlag, IList<int> SampleId, IList<int> SampleFomartId, IList<int> ExcuteDepId, long ApplyGroupId, IList<short> Status)
        {
            IDictionary Param = new Hashtable();
            Param.Add("Id", Id);
            Param.Add("EasyApplyId", EasyApplyId);
            Param.Add("FeeId", FeeId);
            Param.Add("SupportFree", SupportFree);
            Param.Add("FastFlag", FastFlag);
            Param.Add("ScienceFlag", ScienceFlag);
            Param.Add("SampleId", SampleId);
            Param.Add("SampleFomartId", SampleFomartId);
            Param.Add("ExcuteDepId", ExcuteDepId);
            Param.Add("ApplyGroupId", ApplyGroupId);
            Param.Add("Status", Status);
            return SqlMapper.QueryForList<long>("EasyApplyGroup.GetEasyApplyGroupId", Param);
        }
        
        /// <summary>
        /// The id list is wrapped under the key "Id" instead of being passed bare, and the
        /// affected-row count is returned; the transactional overload below uses the same statement
        /// and parameter shape.
        /// </summary>
        public int UpdateEasyApplyGroupId(IList<long> Id)
        {
            IDictionary Param = new Hashtable();
            Param.Add("Id", Id);
            return SqlMapper.Update("EasyApplyGroup.UpdateEasyApplyGroupId", Param);
        }
        
        /// <summary>
        /// Runs three updates in one transaction. First come the listed group ids via
        /// UpdateEasyApplyGroupId, giving -3 unless the count equals Id.Count. Next are the
        /// InspApplyGroup rows in ApplyGroupId, set to Status 1 with CheckStatus null, giving -4
        /// unless the count equals ApplyGroupId.Count. Last is the EasyApply header, giving -5
        /// unless exactly one row changes. For example, two group ids must update exactly two rows,
        /// and an empty list expects zero.
        /// </summary>
        public int UpdateEasyApplyGroup(EasyApply _EasyApply, IList<long> Id, IList<long> ApplyGroupId)
        {
            ISqlMapper mapperSession = this.SqlMapper;
            ISqlMapSession session;
            short iResult = 1;
            int iRow = 0;
            if (mapperSession.LocalSession == null)
            {
                session = mapperSession.BeginTransaction(true);
            }
            else
            {
                session = mapperSession.BeginTransaction(false);
            }

            try
            {
                if (iResult.Equals((short)1))
                {
                    iRow = 0;
                    IDictionary P1 = new Hashtable();
                    P1.Add("Id", Id);
                    iRow = mapperSession.Update("EasyApplyGroup.UpdateEasyApplyGroupId", P1);
                    // A null Id list throws at Id.Count, which the catch reports as -1.
                    if (!iRow.Equals(Id.Count))
                    {
                        session.RollBackTransaction(false);
                        iResult = -3;
                    }
                }
                if (iResult.Equals((short)1))
                {
                    iRow = 0;
                    IDictionary P2 = new Hashtable();
                    P2.Add("Id", ApplyGroupId);
                    P2.Add("Status", 1);
                    // Hashtable accepts a null value, so CheckStatus is sent as an explicit null.
                    P2.Add("CheckStatus", null);
                    iRow = mapperSession.Update("InspApplyGroup.UpdateInspApplyGroupStatus", P2);
                    if (!iRow.Equals(ApplyGroupId.Count))
                    {
                        session.RollBackTransaction(false);
                        iResult = -4;
                    }
                }
                if (iResult.Equals((short)1))
                {
                    iRow = 0;
                    iRow = mapperSession.Update("EasyApply.UpdateEasyApply", _EasyApply);
                    if (!iRow.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        iResult = -5;
                    }
                }

                //执行事务成功，将事务提交到数据库
                if (iResult.Equals((short)1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                iResult = -1;
            }
            finally
            {
                session.Complete();
            }
            return iResult;
        }

        public string GetBarcodeByEasyApplyId(long EasyApplyId, string TimeLimit)
        {
            IDictionary Param = new Hashtable();
            Param.Add("EasyApplyId", EasyApplyId);
            Param.Add("TimeLimit", TimeLimit);
            // The result is read back as a single string.
            return SqlMapper.QueryForObject<string>("EasyApplyGroup.GetBarcodeByEasyApplyId", Param);
        }
        
        /// <summary>
        /// Issues up to three single-row updates, not deletes. Each non-null argument is updated
        /// and must hit exactly one row, else the method returns -3, -4 or -5 in that order. Null
        /// arguments are skipped, so passing all three as null commits nothing and returns 1.
        /// </summary>
        public int DelEasyApplyGroup(EasyApplyGroup easyApplyGroup, InspApplyGroup inspApplyGroup, InspBarcodeGroup inspBarcodeGroup)
        {
            ISqlMapper mapperSession = this.SqlMapper;
            ISqlMapSession session;
            short iResult = 1;
            int iRow = 0;
            if (mapperSession.LocalSession == null)
            {
                session = mapperSession.BeginTransaction(true);
            }
            else
            {
                session = mapperSession.BeginTransaction(false);
            }

            try
            {
                if (iResult.Equals((short)1) && easyApplyGroup != null)
                {
                    iRow = 0;
                    iRow = mapperSession.Update("EasyApplyGroup.UpdateEasyApplyGroup", easyApplyGroup);
                    if (!iRow.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        iResult = -3;
                    }
                }
                if (iResult.Equals((short)1) && inspApplyGroup != null)
                {
                    iRow = 0;
                    iRow = mapperSession.Update("InspApplyGroup.UpdateInspApplyGroup", inspApplyGroup);
                    if (!iRow.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        iResult = -4;
                    }
                }
                if (iResult.Equals((short)1) && inspBarcodeGroup != null)
                {
                    iRow = 0;
                    iRow = mapperSession.Update("InspBarcodeGroup.UpdateInspBarcodeGroup", inspBarcodeGroup);
                    if (!iRow.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        iResult = -5;
                    }
                }

                //执行事务成功，将事务提交到数据库
                if (iResult.Equals((short)1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                iResult = -1;
            }
            finally
            {
                session.Complete();
            }
            return iResult;
        }

        #endregion
    }
}
