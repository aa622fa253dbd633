/*
 * Reads and writes batch records through the iBATIS SqlMapper inherited from BaseIBatisDao, which
 * is built from SqlMap.config. Most methods hand an id, a list or a Hashtable of named values to a
 * statement in the CenterBatch map and return its result unchanged. DelCenterBatch is the
 * exception: inside one transaction it resets the status of barcode, fee and group rows, deletes
 * the matching register records, and then resets the batch itself. It reports the outcome as a
 * code plus an error string instead of throwing. The keys placed in each Hashtable must match the
 * names the mapped statements read.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;
using System.Linq.Expressions;

namespace Data.DAO
{
    /// <summary>
    /// CenterBatch 
    /// 01GMT_Table
    /// 2016-11-16 16:53:10
    /// </summary>
    public class CenterBatchDAO : BaseIBatisDao
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CenterBatchDAO()
            : base("SqlMap.config")
        {

        }
        #endregion

        #region 单表查询
        /// <summary>
        /// 查询 CenterBatch (单表)
        /// </summary>
        /// <returns></returns>
        public CenterBatch SearchSingleCenterBatch(long Id, string TimeLimit)
        {
            // Id and TimeLimit go through named keys, so the statement can filter on both; the
            // TimeLimit string is passed as it is.
            IDictionary mTable = new Hashtable();
            mTable.Add("Id", Id);
            mTable.Add("TimeLimit", TimeLimit);
            CenterBatch _MObject = SqlMapper.QueryForObject<CenterBatch>("CenterBatch.SearchSingleCenterBatch", mTable);
            return _MObject;
        }

        #endregion

        /// <summary>
        ///  查询 CenterBatch (List For 分页)
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchCenterBatchByWhere(CenterBatch _CenterBatch)
        {
            // Returns PageKey entries, with the CenterBatch entity's set properties serving as the
            // filter.
            IList<PageKey> _MObject = SqlMapper.QueryForList<PageKey>("CenterBatch.SearchCenterBatchByWhere", _CenterBatch);
            return _MObject;
        }

        /// <summary>
        ///  查询 CenterBatch (List For 根据ID集合取数据)
        /// </summary>
        /// <returns></returns>
        public IList<CenterBatch> SearchCenterBatchByContent(IList<long> Ids)
        {
            // The id list is the parameter itself, so the statement iterates over it to load full
            // records.
            IList<CenterBatch> _MObject = SqlMapper.QueryForList<CenterBatch>("CenterBatch.SearchCenterBatchByContent", Ids);
            return _MObject;
        }

        #region 修改信息
        /// <summary>
        ///  更新信息 CenterBatch 
        /// </summary>
        /// <voaram name="_CenterBatch"></voaram>
        /// <returns></returns>
        public int UpdateCenterBatch(CenterBatch _CenterBatch)
        {
            // Returns the affected row count, so 0 means no batch matched.
            return SqlMapper.Update("CenterBatch.UpdateCenterBatch", _CenterBatch);
        }

        #endregion
        #region 增加信息

        /// <summary>
        ///  增加信息 CenterBatch 
        /// </summary>
        /// <voaram name="_CenterBatch"></voaram>
        public void InsertCenterBatch(CenterBatch _CenterBatch)
        {
            SqlMapper.Insert("CenterBatch.InsertCenterBatch", _CenterBatch);
        }
        #endregion

        #region  查询数据Count
        /// <summary>
        /// 查询 CenterBatch (Count 后台比对)
        /// </summary>
        /// <returns></returns>
        public int SearchCenterBatchCount(IList<long> Ids)
        {

            // Returns a single scalar read as int from the id list.
            int num = SqlMapper.QueryForObject<int>("CenterBatch.SearchCenterBatchCount", Ids);
            return num;

        }
        #endregion
        #region  查找数据集合
        /// <summary>
        /// 查询 CenterBatch (根据ID查询集合)
        /// </summary>
        /// <returns></returns>
        public IList<CenterBatch> SearchCenterBatchById(IList<long> Ids)
        {
            IList<CenterBatch> _MObject = SqlMapper.QueryForList<CenterBatch>("CenterBatch.SearchCenterBatchById", Ids);
            return _MObject;
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 查询检验码批次是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ApplyHspId"></param>
        /// <param name="Status"></param>
        /// <param name="CreateId"></param>
        /// <returns></returns>
        public int CheckCenterBatchExists(long Id, IList<int> ApplyHspId, IList<short> Status, long CreateId)
        {

            // ApplyHspId and Status are lists while Id and CreateId are scalars, so the statement
            // presumably tests membership for the first two.
            IDictionary mTable = new Hashtable();
            mTable.Add("Id", Id);
            mTable.Add("ApplyHspId", ApplyHspId);
            mTable.Add("Status", Status);
            mTable.Add("CreateId", CreateId);
            return SqlMapper.QueryForObject<int>("CenterBatch.CheckCenterBatchExists", mTable);

        }
        /// <summary>
        /// 查询检验码批次信息
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ApplyHspId"></param>
        /// <param name="Status"></param>
        /// <param name="CreateId"></param>
        /// <returns></returns>
        public IList<CenterBatch> GetCenterBatchInfo(long Id, IList<int> ApplyHspId, IList<short> Status, long CreateId)
        {

            // Same four keys as CheckCenterBatchExists, but this returns the rows instead of a
            // scalar.
            IDictionary mTable = new Hashtable();
            mTable.Add("Id", Id);
            mTable.Add("ApplyHspId", ApplyHspId);
            mTable.Add("Status", Status);
            mTable.Add("CreateId", CreateId);
            IList<CenterBatch> _MObject = SqlMapper.QueryForList<CenterBatch>("CenterBatch.GetCenterBatchInfo", mTable);
            return _MObject;

        }

        /// <summary>
        /// 查找检验码批次信息列表
        /// </summary>
        /// <param name="CreateId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public IList<CenterBatchInfo> SeachCenterBatchInfo(long CreateId, string BeginTime, string EndTime, long Id, string TimeLimit, int ApplyHspId, string Barcode = "")
        {
            // BeginTime and EndTime are passed as strings, with no parsing here, and ApplyHspId is
            // a single int here rather than a list.
            IDictionary mTable = new Hashtable();
            mTable.Add("BeginTime", BeginTime);
            mTable.Add("EndTime", EndTime);
            mTable.Add("CreateId", CreateId);
            mTable.Add("Id", Id);
            mTable.Add("TimeLimit", TimeLimit);
            mTable.Add("ApplyHspId", ApplyHspId);
            mTable.Add("Barcode", Barcode);

            // Rows map to CenterBatchInfo, a type separate from the CenterBatch entity.
            IList<CenterBatchInfo> _MObject = SqlMapper.QueryForList<CenterBatchInfo>
                ("CenterBatch.SeachCenterBatchInfo", mTable);
            return _MObject;
        }
        /// <summary>
        /// 根据ID删除数据
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int DelCenterBatchById(long Id)
        {
            // Returns the deleted row count as reported by the mapper.
            return SqlMapper.Delete("CenterBatch.DelCenterBatchById", Id);
        }

        /// <summary>
        /// 消费者端删除样本单位
        /// </summary>
        /// <param name="CenterBarcodeGroupId"></param>
        /// <param name="Error"></param>
        /// <returns></returns>
        public int DelCenterBatch(IList<long> CenterBarcodeGroupId, long BatchId, out string Error)
        {
            // Returns a short code: 1 when committed, -2 when the batch update did not hit exactly
            // one row, and -1 when an exception was caught. Error carries details only in the -1
            // case.
            ISqlMapper sqlMapper = this.SqlMapper;
            Error = "";
            ISqlMapSession sqlMapSession;
            short code = 1;
            int Num = 0;

            // With no local session, BeginTransaction(true) opens a new connection; otherwise the
            // existing session is reused and its connection is left open.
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
                // Dependent rows are touched only when group ids are given, so an empty list goes
                // straight to the batch update. A null list throws at Count, and the catch turns
                // that into code -1.
                if (code.Equals((short)1) && CenterBarcodeGroupId.Count > 0)
                {
                    // Num is overwritten by each call and never checked, so these three updates
                    // may affect any number of rows.
                    Num = sqlMapper.Update("CenterBarcode.UpdateCenterBarcodeStatus0", CenterBarcodeGroupId);
                    Num = sqlMapper.Update("CenterBarcodeFee.UpdateCenterBarcodeFeeStatus0", CenterBarcodeGroupId);
                    Num = sqlMapper.Update("CenterBarcodeGroup.UpdateCenterBarcodeGroupStatus0", CenterBarcodeGroupId);
                    // Register records for the same groups are deleted inside the same
                    // transaction.
                    sqlMapper.Delete("CenterRegisterImge.DelCenterRegisterByBarcodeGroupId", CenterBarcodeGroupId);
                }

                if (code.Equals((short)1))
                {
                    // Num is reset so that it counts only the batch update, which must hit exactly
                    // one row.
                    Num = 0;
                    Num += sqlMapper.Update("CenterBatch.UpdateCenterBatchStatus0", BatchId);
                    // Example: if BatchId matches no row, Num is 0, everything including the group
                    // updates above is rolled back, and -2 is returned.
                    if (!Num.Equals((int)1))
                    {
                        sqlMapSession.RollBackTransaction(false);
                        code = -2;
                    }
                }

                if (code.Equals((short)1))
                {
                    // The transaction commits only if no step set a failure code.
                    sqlMapSession.CommitTransaction(false);
                }

            }
            catch (Exception ex)
            {
                // Any exception from the statements rolls back all the work in this transaction.
                sqlMapSession.RollBackTransaction(false);
                code = -1;
                // The message, source and stack trace are joined with carriage returns.
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }
            finally
            {
                // Complete runs on every path, after a commit or a rollback, to end the session.
                sqlMapSession.Complete();
            }

            // The short code is widened to the int return type.
            return code;
        }

        /// <summary>
        /// 查询状态为1的审批记录和检验记录
        /// </summary>
        /// <returns></returns>
        public IList<long> GetNoRegisterId()
        {
            // The statement takes no parameter, so null is passed.
            return SqlMapper.QueryForList<long>("CenterBatch.GetNoRegisterId", null);
        }

        public DateTime GetBusinessByBarcode(string Barcode, string TimeLimit)
        {
            // The barcode and TimeLimit are passed as named keys, and the single result is read as
            // a DateTime.
            IDictionary mTable = new Hashtable();
            mTable.Add("Barcode", Barcode);
            mTable.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<DateTime>
                ("CenterBatch.GetBusinessByBarcode", mTable);
        }
        #endregion
    }
}
