/*
 * Maps CenterBarcodeGroup reads and writes onto named IBatisNet statements, passing either a
 * single value, a list of Ids or a Hashtable of named parameters. UpdateCenterGroupInfo and
 * DeleteCenterGroupInfo run several statements over the barcode, fee, image, batch and group
 * tables in one transaction. Every step is guarded by a status code that starts at 1. The first
 * failed row-count check rolls back and sets a negative code, which makes every later step skip.
 * An exception rolls back with -1, and the finally block completes the session on every path.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using System.Data;
using Data.Model;
using Data.Common;
using System.Linq;
using System.Linq.Expressions;

namespace Data.DAO
{
    /// <summary>
    /// CenterBarcodeGroup 
    /// 01GMT_Table
    /// 2016-11-16 16:53:11
    /// </summary>
    public class CenterBarcodeGroupDAO : BaseIBatisDao
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CenterBarcodeGroupDAO()
            : base("SqlMap.config")
        {

        }
        #endregion

        #region 单表查询
        /// <summary>
        /// 查询 CenterBarcodeGroup (单表)
        /// </summary>
        /// <returns></returns>
        public CenterBarcodeGroup SearchSingleCenterBarcodeGroup(long Id)
        {
            // Passes the Id alone as the parameter object to the mapped statement and returns
            // whatever that statement maps to a single CenterBarcodeGroup.
            CenterBarcodeGroup _MObject = SqlMapper.QueryForObject<CenterBarcodeGroup>("CenterBarcodeGroup.SearchSingleCenterBarcodeGroup", Id);
            return _MObject;
        }

        #endregion

        /// <summary>
        ///  查询 CenterBarcodeGroup (List For 分页)
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchCenterBarcodeGroupByWhere(CenterBarcodeGroup _CenterBarcodeGroup)
        {
            // The whole filter object is the parameter, and rows come back as PageKey, not as full
            // groups.
            IList<PageKey> _MObject = SqlMapper.QueryForList<PageKey>("CenterBarcodeGroup.SearchCenterBarcodeGroupByWhere", _CenterBarcodeGroup);
            return _MObject;
        }

        /// <summary>
        ///  查询 CenterBarcodeGroup (List For 根据ID集合取数据)
        /// </summary>
        /// <returns></returns>
        public IList<CenterBarcodeGroup> SearchCenterBarcodeGroupByContent(IList<long> Ids)
        {
            // The Id list itself is the parameter object, so the mapped statement has to iterate
            // it.
            IList<CenterBarcodeGroup> _MObject = SqlMapper.QueryForList<CenterBarcodeGroup>("CenterBarcodeGroup.SearchCenterBarcodeGroupByContent", Ids);
            return _MObject;
        }

        #region 修改信息
        /// <summary>
        ///  更新信息 CenterBarcodeGroup 
        /// </summary>
        /// <voaram name="_CenterBarcodeGroup"></voaram>
        /// <returns></returns>
        public int UpdateCenterBarcodeGroup(CenterBarcodeGroup _CenterBarcodeGroup)
        {
            // Returns the affected-row count that the mapper reports for the update.
            return SqlMapper.Update("CenterBarcodeGroup.UpdateCenterBarcodeGroup", _CenterBarcodeGroup);
        }

        #endregion
        #region 增加信息

        /// <summary>
        ///  增加信息 CenterBarcodeGroup 
        /// </summary>
        /// <voaram name="_CenterBarcodeGroup"></voaram>
        public void InsertCenterBarcodeGroup(CenterBarcodeGroup _CenterBarcodeGroup)
        {
            // The insert result is discarded, so a caller can only confirm the insert by querying
            // afterwards, as UpdateCenterGroupInfo does with the count statement.
            SqlMapper.Insert("CenterBarcodeGroup.InsertCenterBarcodeGroup", _CenterBarcodeGroup);
        }
        #endregion

        #region  查询数据Count
        /// <summary>
        /// 查询 CenterBarcodeGroup (Count 后台比对)
        /// </summary>
        /// <returns></returns>
        public int SearchCenterBarcodeGroupCount(IList<long> Ids)
        {

            // Returns the number of rows that the mapped statement counts for the given Ids;
            // UpdateCenterGroupInfo compares such counts with the number of Ids.
            int num = SqlMapper.QueryForObject<int>("CenterBarcodeGroup.SearchCenterBarcodeGroupCount", Ids);
            return num;

        }
        #endregion
        #region  查询数据集合
        /// <summary>
        /// 查询 CenterBarcodeGroup (根据Id查询集合)
        /// </summary>
        /// <returns></returns>
        public IList<CenterBarcodeGroup> SearchCenterBarcodeGroupById(IList<long> Ids)
        {
            // The Id list is passed as is to a different mapped statement than
            // SearchCenterBarcodeGroupByContent.
            IList<CenterBarcodeGroup> _MObject = SqlMapper.QueryForList<CenterBarcodeGroup>("CenterBarcodeGroup.SearchCenterBarcodeGroupById", Ids);
            return _MObject;
        }
        #endregion


        #region 自定义方法
        /// <summary>
        /// 查询检验码组是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="CenterBatchId"></param>
        /// <param name="Status"></param>
        /// <param name="ChargeMethod"></param>
        /// <param name="NeedApproval"></param>
        /// <returns></returns>
        public int CheckCenterBarcodeGroupExists(long Id, long CenterBatchId, IList<short> Status, IList<short> ChargeMethod, IList<short> NeedApproval)
        {


            // The named statement reads its parameters by these Hashtable keys, so each key string
            // must match the name used in the mapping; the three short lists are passed whole.
            IDictionary Table = new Hashtable();
            Table.Add("Id", Id);
            Table.Add("CenterBatchId", CenterBatchId);
            Table.Add("Status", Status);
            Table.Add("ChargeMethod", ChargeMethod);
            Table.Add("NeedApproval", NeedApproval);
            // Returns the integer the statement yields, which callers can read as a match count.
            return SqlMapper.QueryForObject<int>("CenterBarcodeGroup.CheckCenterBarcodeGroupExists", Table);

        }

        /// <summary>
        /// 查询检验码组信息
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="CenterBatchId"></param>
        /// <param name="Status"></param>
        /// <param name="ChargeMethod"></param>
        /// <param name="NeedApproval"></param>
        /// <returns></returns>
        public IList<CenterBarcodeGroup> GetCenterBarcodeGroupInfo(long Id, long CenterBatchId, IList<short> Status, IList<short> ChargeMethod, IList<short> NeedApproval, string TimeLimit)
        {

            // Uses the same keys as CheckCenterBarcodeGroupExists plus TimeLimit, passed as a
            // string for the statement to interpret.
            IDictionary Table = new Hashtable();
            Table.Add("Id", Id);
            Table.Add("CenterBatchId", CenterBatchId);
            Table.Add("Status", Status);
            Table.Add("ChargeMethod", ChargeMethod);
            Table.Add("NeedApproval", NeedApproval);
            Table.Add("TimeLimit", TimeLimit);
            IList<CenterBarcodeGroup> _MObject = SqlMapper.QueryForList<CenterBarcodeGroup>("CenterBarcodeGroup.GetCenterBarcodeGroupInfo", Table);
            return _MObject;

        }



        /// <summary>
        /// 提交检验码组信息
        /// </summary>
        /// <param name="CenterBatchId"></param>
        /// <param name="AddFlag"></param>
        /// <param name="CenterBarcodeGroupId"></param>
        /// <param name="listCenterBarcode"></param>
        /// <param name="listCenterBarcodeFee"></param>
        /// <param name="listCenterRegisterImge"></param>
        /// <param name="centerBarcodeGroup"></param>
        /// <param name="listUpdateCenterRegisterImge"></param>
        /// <param name="Error"></param>
        /// <returns></returns>
        public int UpdateCenterGroupInfo(long CenterBatchId, bool AddFlag, long CenterBarcodeGroupId, IList<CenterBarcode> listCenterBarcode, IList<CenterBarcodeFee> listCenterBarcodeFee, IList<CenterRegisterImge> listCenterRegisterImge, CenterBarcodeGroup centerBarcodeGroup, IList<CenterRegisterImge> listUpdateCenterRegisterImge, out string Error)
        {

            // Both the statements and the transaction calls go through this one mapper, so every
            // write below shares the session opened here.
            ISqlMapper sqlMapper = this.SqlMapper;
            Error = "";
            ISqlMapSession sqlMapSession;
            // Result code: 1 means success so far; -1 is an exception; -2 to -6 and -51 each name
            // the step whose check failed.
            short code = 1;
            int Num = 0;

            // The argument to BeginTransaction depends on whether a session is already bound to
            // the mapper.
            if (sqlMapper.LocalSession == null)
            {
                sqlMapSession = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                sqlMapSession = this.SqlMapper.BeginTransaction(false);
            }
            try
            {
                if (code.Equals((short)1))
                {
                    // When editing an existing group (AddFlag false), its barcode and fee rows are
                    // updated by group Id before the new ones are inserted further down.
                    if (AddFlag == false)
                    {
                        Num = sqlMapper.Update("CenterBarcode.UpdateCenterBarcodeStatus0", new List<long>() { CenterBarcodeGroupId });
                        Num = sqlMapper.Update("CenterBarcodeFee.UpdateCenterBarcodeFeeStatus0", new List<long>() { CenterBarcodeGroupId });


                    }
                }
                // Old images of the group are deleted only when new images will be inserted below
                // and the group already exists.
                if (code.Equals((short)1) && listCenterRegisterImge.Count > 0 && AddFlag == false)
                {
                    sqlMapper.Delete("CenterRegisterImge.DelCenterRegisterByBarcodeGroupId", new List<long>() { CenterBarcodeGroupId });

                }
                if (code.Equals((short)1) && listUpdateCenterRegisterImge.Count > 0 && AddFlag == false)
                {
                    // The whole parameter is just the group Id; the per-image updates happen
                    // later, in the step that yields -51.
                    sqlMapper.Update("CenterRegisterImge.UpdateBarcodeGroupIdInfo", CenterBarcodeGroupId);

                }
                if (code.Equals((short)1))
                {
                    // The parent batch's update-time statement runs on every successful path, both
                    // add and edit.
                    sqlMapper.Update("CenterBatch.UpdateCenterBatchUpdateTime", CenterBatchId);

                }

                if (code.Equals((short)1) && AddFlag == false)
                {
                    Num = 0;
                    // Exactly one group row must change; 0 or 2 rows rolls back and returns -2.
                    Num += sqlMapper.Update("CenterBarcodeGroup.UpdateCenterBarcodeGroup", centerBarcodeGroup);
                    if (!Num.Equals((int)1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        code = -2;
                    }
                }
                // Runs only when adding; because the edit branch above requires AddFlag false, at
                // most one of the two group branches runs.
                if (code.Equals((short)1) & AddFlag)
                {
                    Num = 0;
                    sqlMapper.Insert("CenterBarcodeGroup.InsertCenterBarcodeGroup", centerBarcodeGroup);
                    IList<long> Ids = new List<long>();
                    // Reads Id from the object after the insert and counts that Id; a count other
                    // than 1 rolls back with -3.
                    Ids.Add(centerBarcodeGroup.Id);
                    Num = sqlMapper.QueryForObject<int>("CenterBarcodeGroup.SearchCenterBarcodeGroupCount", Ids);
                    if (!Num.Equals((int)1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        code = -3;
                    }
                }
                // Inserts fees one by one and then counts their Ids together; for example, three
                // fees inserted but a count of 2 rolls back and returns -4.
                if (code.Equals((short)1) && listCenterBarcodeFee.Count > 0)
                {
                    Num = 0;
                    foreach (CenterBarcodeFee CenterBarcodeFee in listCenterBarcodeFee)
                    {
                        sqlMapper.Insert("CenterBarcodeFee.InsertCenterBarcodeFee", CenterBarcodeFee);
                    }
                    // Ids are taken after the inserts, so they are the values the objects hold
                    // once inserted.
                    IList<long> Ids = listCenterBarcodeFee.Select(key => key.Id).ToList();
                    Num = sqlMapper.QueryForObject<int>("CenterBarcodeFee.SearchCenterBarcodeFeeCount", Ids);
                    if (!Num.Equals(listCenterBarcodeFee.Count))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        code = -4;
                    }


                }
                // The same insert-then-count check is used for new images, and a mismatch returns
                // -5.
                if (code.Equals((short)1) && listCenterRegisterImge.Count > 0)
                {
                    Num = 0;
                    foreach (CenterRegisterImge CenterRegisterImge in listCenterRegisterImge)
                    {
                        sqlMapper.Insert("CenterRegisterImge.InsertCenterRegisterImge", CenterRegisterImge);
                    }
                    IList<long> IdsRegister = listCenterRegisterImge.Select(key => key.Id).ToList();
                    Num = sqlMapper.QueryForObject<int>("CenterRegisterImge.SearchCenterRegisterImgeCount", IdsRegister);
                    if (!Num.Equals(listCenterRegisterImge.Count))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        code = -5;
                    }


                }
                // Sums the affected rows of each image update; every image must change exactly one
                // row on average, or the total will not equal the list size and -51 is returned.
                if (code.Equals((short)1) && listUpdateCenterRegisterImge.Count > 0)
                {
                    Num = 0;
                    foreach (CenterRegisterImge CenterRegisterImge in listUpdateCenterRegisterImge)
                    {
                        Num = Num + sqlMapper.Update("CenterRegisterImge.UpdateCenterRegisterImge", CenterRegisterImge);
                    }
                    if (!Num.Equals(listUpdateCenterRegisterImge.Count))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        code = -51;
                    }


                }
                // Barcodes are inserted last, and their count mismatch returns -6.
                if (code.Equals((short)1) && listCenterBarcode.Count > 0)
                {
                    Num = 0;
                    foreach (CenterBarcode CenterBarcode in listCenterBarcode)
                    {
                        sqlMapper.Insert("CenterBarcode.InsertCenterBarcode", CenterBarcode);
                    }
                    IList<long> IdsCenterBarcode = listCenterBarcode.Select(key => key.Id).ToList();
                    Num = sqlMapper.QueryForObject<int>("CenterBarcode.SearchCenterBarcodeCount", IdsCenterBarcode);
                    if (!Num.Equals(listCenterBarcode.Count))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        code = -6;
                    }


                }


                // Commits only when every earlier check passed; a failed check has already rolled
                // back and skipped all later steps.
                if (code.Equals((short)1))
                {
                    sqlMapSession.CommitTransaction(false);
                }

            }
            catch (Exception ex)
            {
                // Any exception from a statement or check rolls back, returns -1 and puts the
                // details into Error.
                sqlMapSession.RollBackTransaction(false);
                code = -1;
                // Joins the exception message, source and stack trace with carriage returns.
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                // Runs after commit, rollback or exception alike.
                sqlMapSession.Complete();
            }

            // The short code widens to int; callers test for 1 or match a negative step code.
            return code;
        }

        /// <summary>
        /// 单个Center申请单删除
        /// </summary>
        /// <param name="CenterBarcodeGroupId"></param>
        /// <param name="Error"></param>
        /// <returns></returns>
        public int DeleteCenterGroupInfo(IList<long> CenterBarcodeGroupId, out string Error)
        {
            ISqlMapper sqlMapper = this.SqlMapper;
            Error = "";
            ISqlMapSession sqlMapSession;
            short code = 1;
            int Num = 0;

            // Same session handling as UpdateCenterGroupInfo: one transaction covers every
            // statement below.
            if (sqlMapper.LocalSession == null)
            {
                sqlMapSession = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                sqlMapSession = this.SqlMapper.BeginTransaction(false);
            }
            try
            {
                if (code.Equals((short)1))
                {

                    // The whole Id list goes to each statement, so barcodes, fees and images of
                    // all listed groups are affected together.
                    Num = sqlMapper.Update("CenterBarcode.UpdateCenterBarcodeStatus0", CenterBarcodeGroupId);
                    Num = sqlMapper.Update("CenterBarcodeFee.UpdateCenterBarcodeFeeStatus0", CenterBarcodeGroupId);
                    sqlMapper.Delete("CenterRegisterImge.DelCenterRegisterByBarcodeGroupId", CenterBarcodeGroupId);




                }
                if (code.Equals((short)1))
                {
                    Num = 0;
                    // Requires exactly one group row updated, so a list of two matching Ids yields
                    // 2 and returns -2 after rollback.
                    Num += sqlMapper.Update("CenterBarcodeGroup.UpdateCenterBarcodeGroupStatus0", CenterBarcodeGroupId);
                    if (!Num.Equals((int)1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        code = -2;
                    }
                }

                if (code.Equals((short)1))
                {
                    // Commits only if the group status update changed exactly one row.
                    sqlMapSession.CommitTransaction(false);
                }

            }
            catch (Exception ex)
            {
                // Exceptions roll back, set -1 and fill Error the same way as in
                // UpdateCenterGroupInfo.
                sqlMapSession.RollBackTransaction(false);
                code = -1;
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                // Runs on every path, after commit, rollback or exception.
                sqlMapSession.Complete();
            }

            // Returns 1 on success, -2 on a row-count mismatch and -1 on an exception.
            return code;
        }
        #endregion
    }
}
