/*
 * Reads and writes ReportMediLog rows through the iBatis SqlMapper from BaseIBatisDao. Most
 * methods forward one Id, one entity, an Id list or a Hashtable of named values to a mapped
 * statement and return the result unchanged. The four multi-step methods each open a transaction
 * on SqlMapper and first require exactly one ReportBarcode row with Id equal to TemplateId and
 * Status 0. They then insert or update ReportMediLog and ReportMedi rows in a fixed order and
 * check each step by a row count. They commit only if every step passed, otherwise roll back and
 * return a negative code naming the failed step.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO
{
    public class ReportMediLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every statement name used below, such as "ReportMediLog.InsertReportMediLog", is
        /// resolved through the SqlMapper that the base class sets up from "SqlMap.config".
        /// </summary>
        public ReportMediLogDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据返回Id查询ReportMediLog
        /// </summary> 
        public ReportMediLog SearchSingleReportMediLog(long Id)
        {
            // The Id is passed as the whole parameter object, so the mapped statement must take a
            // single scalar.
            ReportMediLog _ReportMediLog = SqlMapper.QueryForObject<ReportMediLog>("ReportMediLog.SearchSingleReportMediLog", Id);

            return _ReportMediLog;
        }

        /// <summary>
        /// 根据返回条件查询ReportMediLog
        /// </summary>
        public IList<PageKey> SearchReportMediLogByWhere(ReportMediLog _ReportMediLog)
        {
            // Returns PageKey rows, not ReportMediLog entities. The passed entity serves only as
            // the filter object whose properties the statement reads.
            IList<PageKey> pageKey = SqlMapper.QueryForList<PageKey>("ReportMediLog.SearchReportMediLogByWhere", _ReportMediLog);
            return pageKey;
        }

        /// <summary>
        /// 根据返回Ids查询ReportMediLog
        /// </summary>
        public IList<ReportMediLog> SearchReportMediLogByContent(IList<long> Ids)
        {
            // The whole Id list is the parameter object, so the statement has to iterate the list
            // itself.
            IList<ReportMediLog> iListReportMediLog = SqlMapper.QueryForList<ReportMediLog>("ReportMediLog.SearchReportMediLogByContent", Ids);
            return iListReportMediLog;
        }

        /// <summary>
        /// 更新ReportMediLog
        /// </summary>
        public int UpdateReportMediLog(ReportMediLog _ReportMediLog)
        {
            // Returns the affected row count. UpdateMedi treats any result other than 1 from this
            // same statement as a failure.
            return SqlMapper.Update("ReportMediLog.UpdateReportMediLog", _ReportMediLog);
        }

        /// <summary>
        /// 添加ReportMediLog
        /// </summary>
        public void InsertReportMediLog(ReportMediLog _ReportMediLog)
        {
            // The transactional methods read the entity's Id right after this same insert
            // statement, so the mapping has to fill Id back into the object.
            SqlMapper.Insert("ReportMediLog.InsertReportMediLog", _ReportMediLog);
        }

        /// <summary>
        /// 根据返回Ids查询数量
        /// </summary>
        public int SearchReportMediLogCount(IList<long> Ids)
        {
            // Counts the stored rows whose Id is in the list. The transactional methods use it
            // after inserting to confirm that every new Id now exists.
            return SqlMapper.QueryForObject<int>("ReportMediLog.SearchReportMediLogCount", Ids);
        }

        /// <summary>
        /// 根据返回Ids查询ReportMediLog
        /// </summary>
        public IList<ReportMediLog> SearchReportMediLogById(IList<long> Ids)
        {
            IList<ReportMediLog> iListReportMediLog = SqlMapper.QueryForList<ReportMediLog>("ReportMediLog.SearchReportMediLogById", Ids);
            return iListReportMediLog;
        }
       
        /// <summary>
        /// 检查ReportMediLog是否存在
        /// </summary>
        public int CheckReportMediLogExists(long Id, long ReportBarcodeId, long GermId, long MediId, IList<short> MediResult, IList<short> Direction, IList<short> Grouping)
        {
            // The keys must match the parameter names in the mapped statement. MediResult,
            // Direction and Grouping go in as lists. The result is a count, not a flag: 0 means no
            // match, and a caller decides how to treat values above 1.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("GermId", GermId);
            ht.Add("MediId", MediId);
            ht.Add("MediResult", MediResult);
            ht.Add("Direction", Direction);
            ht.Add("Grouping", Grouping);
            return SqlMapper.QueryForObject<int>("ReportMediLog.CheckReportMediLogExists", ht);
        }

        /// <summary>
        /// 预警
        /// </summary>
        public IList<GetReportMediLogInfoByRBId> GetReportMediLogInfoByRBId(long ReportBarcodeId, string TimeLimit, int GermId, short Mycoplasma = 0)
        {
            // TimeLimit is handed to the statement as a plain string. Mycoplasma is 0 unless the
            // caller supplies it.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit" , TimeLimit);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("GermId", GermId);
            ht.Add("Mycoplasma", Mycoplasma);
            IList<GetReportMediLogInfoByRBId> iglist = SqlMapper.QueryForList<GetReportMediLogInfoByRBId>("ReportMediLog.GetReportMediLogInfoByRBId", ht);
            return iglist;
        }

        /// <summary>
        /// 更新药敏
        /// </summary>
        public short UpdateMedi(long TemplateId, ReportMediLog _ReportMediLog, ReportMediLog _UpdateReportMediLog, ReportMedi _ReportMedi, ReportMedi _UpdateReportMedi)
        {
            // exeR stays 1 while every step succeeds. Each later block runs only if exeR is still
            // 1, so the first failure skips all remaining steps. Return codes are 1 committed, -1
            // exception, -2 barcode check, -3 log insert, -4 log update, -5 ReportMedi insert and
            // -6 ReportMedi update.
            short exeR = 1;
            int Count = 0;
            ISqlMapSession s;
            // The argument to BeginTransaction is true when no local session exists and false when
            // one is already open.
            if (this.SqlMapper.LocalSession == null)
            {
                s = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                s = this.SqlMapper.BeginTransaction(false);
            }

            try
            {
                //检查操作权限
                if (exeR.Equals((short)1))
                {
                    // The permission check counts ReportBarcode rows with Id = TemplateId and
                    // Status in {0}. It needs exactly 1. For example, a barcode whose status is
                    // not 0 gives a count of 0, the transaction is rolled back, and the method
                    // returns -2 before anything is written.
                    Count = 0;
                    IList<short> lsShort = new List<short>();
                    lsShort.Add(0);
                    IDictionary ht = new Hashtable();
                    ht.Add("Id", TemplateId);
                    ht.Add("Status", lsShort);
                    Count += this.SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", ht);
                    if (!Count.Equals(1))
                    {
                        // Rollback happens here on failure, and the final commit block is then
                        // skipped because exeR is no longer 1.
                        s.RollBackTransaction(false);
                        exeR = -2;
                    }
                }

                // A null _ReportMediLog skips this step without failing. The same holds for each
                // of the other three entity arguments.
                if (exeR.Equals((short)1) && _ReportMediLog != null)
                {
                    Count = 0;
                    // Insert then recount: after the insert, the new Id must give a count of
                    // exactly 1, or the whole transaction is undone with -3.
                    this.SqlMapper.Insert("ReportMediLog.InsertReportMediLog", _ReportMediLog);
                    IList<long> lsId = new List<long>();
                    lsId.Add(_ReportMediLog.Id);
                    Count += this.SqlMapper.QueryForObject<int>("ReportMediLog.SearchReportMediLogCount", lsId);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -3;
                    }
                }

                if (exeR.Equals((short)1) && _UpdateReportMediLog != null)
                {
                    Count = 0;
                    // The update must touch exactly one row. Both 0 rows (no match) and 2 or more
                    // rows return -4.
                    Count += this.SqlMapper.Update("ReportMediLog.UpdateReportMediLog", _UpdateReportMediLog);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -4;
                    }
                }

                if (exeR.Equals((short)1) && _ReportMedi != null)
                {
                    Count = 0;
                    // The ReportMedi insert is checked the same way as the log insert, but fails
                    // with -5.
                    this.SqlMapper.Insert("ReportMedi.InsertReportMedi", _ReportMedi);
                    IList<long> lsId = new List<long>();
                    lsId.Add(_ReportMedi.Id);
                    Count += this.SqlMapper.QueryForObject<int>("ReportMedi.SearchReportMediCount", lsId);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -5;
                    }
                }

                if (exeR.Equals((short)1) && _UpdateReportMedi != null)
                {
                    Count = 0;
                    // The ReportMedi update must affect exactly one row, otherwise the method
                    // returns -6.
                    Count += this.SqlMapper.Update("ReportMedi.UpdateReportMedi", _UpdateReportMedi);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -6;
                    }
                }

                if (exeR.Equals((short)1))
                {
                    // The commit is reached only when every executed step matched its expected
                    // count.
                    s.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception thrown by a query, insert or update, including one after earlier
                // steps have run, rolls back all work and returns -1.
                s.RollBackTransaction(false);
                exeR = -1;

            }
            finally
            {
                // Runs on success, on failure and on exception, so the session is always closed
                // after commit or rollback.
                s.Complete();
            }
            return exeR;
        }

        /// <summary>
        /// 多步添加ReportMedi
        /// </summary>
        public short AddReportMedi(long TemplateId, IList<ReportMediLog> _listReportMediLog, IList<ReportMedi> _listReportMedi)
        {
            // Codes here are 1 committed, -1 exception, -2 barcode check, -3 log inserts and -4
            // ReportMedi inserts. Both lists must be non-null: a null list throws when Count is
            // read, which the catch turns into -1. An empty list simply skips its step.
            short exeR = 1;
            int Count = 0;
            ISqlMapSession s;
            if (this.SqlMapper.LocalSession == null)
            {
                s = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                s = this.SqlMapper.BeginTransaction(false);
            }

            try
            {
                //检查操作权限
                if (exeR.Equals((short)1))
                {
                    Count = 0;
                    IList<short> lsShort = new List<short>();
                    lsShort.Add(0);
                    IDictionary ht = new Hashtable();
                    ht.Add("Id", TemplateId);
                    ht.Add("Status", lsShort);
                    Count += this.SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", ht);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -2;
                    }
                }

                // 添加ReportMediLog
                if (exeR.Equals((short)1) && !_listReportMediLog.Count.Equals(0))
                {
                    Count = 0;
                    foreach (ReportMediLog _ReportMediLog in _listReportMediLog)
                    {
                        // All logs are inserted first, and a single count query then checks them
                        // together.
                        this.SqlMapper.Insert("ReportMediLog.InsertReportMediLog", _ReportMediLog);
                    }
                    // The Ids are gathered after the inserts so that ones filled in by the insert
                    // are included. For example, three logs inserted give a list of three Ids, and
                    // the count must be 3. Any other count rolls back all three inserts and
                    // returns -4.
                    IList<long> lsId = _listReportMediLog.Select(key => key.Id).ToList();
                    Count = this.SqlMapper.QueryForObject<int>("ReportMediLog.SearchReportMediLogCount", lsId);
                    if (!Count.Equals(_listReportMediLog.Count))
                    {
                        s.RollBackTransaction(false);
                        exeR = -3;
                    }
                }

                // 添加ReportMedi
                if (exeR.Equals((short)1) && !_listReportMedi.Count.Equals(0))
                {
                    Count = 0;
                    foreach (ReportMedi _ReportMedi in _listReportMedi)
                    {
                        // The ReportMedi rows are inserted only after the log rows passed their
                        // check, and each one joins the same transaction.
                        this.SqlMapper.Insert("ReportMedi.InsertReportMedi", _ReportMedi);
                    }
                    IList<long> lsId = _listReportMedi.Select(key => key.Id).ToList();
                    // The count must equal the list length, otherwise the method returns -4 and
                    // rolls back both the log and ReportMedi inserts.
                    Count = this.SqlMapper.QueryForObject<int>("ReportMedi.SearchReportMediCount", lsId);
                    if (!Count.Equals(_listReportMedi.Count))
                    {
                        s.RollBackTransaction(false);
                        exeR = -4;
                    }
                }

                // 统一提交
                if (exeR.Equals((short)1))
                {
                    s.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                s.RollBackTransaction(false);
                exeR = -1;
            }
            finally
            {
                s.Complete();
            }
            return exeR;
        }

        /// <summary>
        /// 多步添加或更新ReportMedi
        /// </summary>
        public short DelReportMedi(long TemplateId, IList<ReportMedi> _listReportMedi, IList<ReportMedi> _listUpdateReportMedi)
        {
            // Despite the method name, the code deletes nothing. It inserts _listReportMedi and
            // then updates _listUpdateReportMedi in one transaction. Codes are -2 barcode check,
            // -3 inserts, -4 updates and -1 exception. Null lists end in -1, and empty lists skip
            // their step.
            short exeR = 1;
            int Count = 0;
            ISqlMapSession s;
            if (this.SqlMapper.LocalSession == null)
            {
                s = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                s = this.SqlMapper.BeginTransaction(false);
            }

            try
            {
                //检查操作权限
                if (exeR.Equals((short)1))
                {
                    Count = 0;
                    IList<short> lsShort = new List<short>();
                    lsShort.Add(0);
                    IDictionary ht = new Hashtable();
                    ht.Add("Id", TemplateId);
                    ht.Add("Status", lsShort);
                    Count += this.SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", ht);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -2;
                    }
                }

                // 添加ReportMedi
                if (exeR.Equals((short)1) && !_listReportMedi.Count.Equals(0))
                {
                    Count = 0;
                    foreach (ReportMedi _ReportMedi in _listReportMedi)
                    {
                        this.SqlMapper.Insert("ReportMedi.InsertReportMedi", _ReportMedi);
                    }
                    // The check is the same insert-then-count as in AddReportMedi: the number of
                    // stored rows for the collected Ids must equal the list length.
                    IList<long> lsId = _listReportMedi.Select(key => key.Id).ToList();
                    Count = this.SqlMapper.QueryForObject<int>("ReportMedi.SearchReportMediCount", lsId);
                    if (!Count.Equals(_listReportMedi.Count))
                    {
                        s.RollBackTransaction(false);
                        exeR = -3;
                    }
                }

                // 更新ReportMedi
                if (exeR.Equals((short)1) && !_listUpdateReportMedi.Count.Equals(0))
                {
                    Count = 0;
                    foreach (ReportMedi _UpdateReportMedi in _listUpdateReportMedi)
                    {
                        // Affected rows are summed over all updates, and the total must equal the
                        // list length. For example, three updates returning 1, 1 and 1 give 3 and
                        // pass, while 1, 0 and 1 give 2 and return -4.
                        Count += this.SqlMapper.Update("ReportMedi.UpdateReportMedi", _UpdateReportMedi);
                    }
                    if (!Count.Equals(_listUpdateReportMedi.Count))
                    {
                        s.RollBackTransaction(false);
                        exeR = -4;
                    }
                }

                // 统一提交
                if (exeR.Equals((short)1))
                {
                    s.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                s.RollBackTransaction(false);
                exeR = -1;
            }
            finally
            {
                s.Complete();
            }
            return exeR;
        }

        /// <summary>
        /// 根据报告码Id和细菌Id分组查询群组化信息
        /// </summary>
        public IList<int> GetReportMediLogInfoByGermId(long ReportBarcodeId, int GermId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("GermId", GermId);
            IList<int> iglist = SqlMapper.QueryForList<int>("ReportMediLog.GetReportMediLogInfoByGermId", ht);
            return iglist;
        }

        /// <summary>
        /// 更新药敏
        /// </summary>
        public short UpdateSingleReportMedi(long TemplateId, ReportMediLog _ReportMediLog, ReportMedi _ReportMedi, ReportMedi _UpdateReportMedi)
        {
            short exeR = 1;
            int Count = 0;
            // Unlike the other multi-step methods, this one calls BeginTransaction with no
            // argument, whether or not a local session already exists. Codes are -2 barcode check,
            // -3 log insert, -4 ReportMedi insert, -5 ReportMedi update and -1 exception.
            ISqlMapSession s = this.SqlMapper.BeginTransaction();

            try
            {
                //检查操作权限
                if (exeR.Equals((short)1))
                {
                    Count = 0;
                    IList<short> lsShort = new List<short>();
                    lsShort.Add(0);
                    IDictionary ht = new Hashtable();
                    ht.Add("Id", TemplateId);
                    ht.Add("Status", lsShort);
                    Count += this.SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", ht);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -2;
                    }
                }

                //添加菌检测信息
                if (exeR.Equals((short)1) && _ReportMediLog != null)
                {
                    Count = 0;
                    // This is the same insert-and-recount check as in UpdateMedi, but this method
                    // has no log update step, so the codes that follow shift down by one.
                    this.SqlMapper.Insert("ReportMediLog.InsertReportMediLog", _ReportMediLog);
                    IList<long> lsId = new List<long>();
                    lsId.Add(_ReportMediLog.Id);
                    Count += this.SqlMapper.QueryForObject<int>("ReportMediLog.SearchReportMediLogCount", lsId);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -3;
                    }
                }

                //添加药敏信息
                if (exeR.Equals((short)1) && _ReportMedi != null)
                {
                    Count = 0;
                    this.SqlMapper.Insert("ReportMedi.InsertReportMedi", _ReportMedi);
                    IList<long> lsId = new List<long>();
                    lsId.Add(_ReportMedi.Id);
                    Count += this.SqlMapper.QueryForObject<int>("ReportMedi.SearchReportMediCount", lsId);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -4;
                    }
                }

                //更新菌下药敏信息
                if (exeR.Equals((short)1) && _UpdateReportMedi != null)
                {
                    Count = 0;
                    // The update has to affect exactly one row, or the method returns -5.
                    Count += this.SqlMapper.Update("ReportMedi.UpdateReportMedi", _UpdateReportMedi);
                    if (!Count.Equals(1))
                    {
                        s.RollBackTransaction(false);
                        exeR = -5;
                    }
                }

                if (exeR.Equals((short)1))
                {
                    s.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                s.RollBackTransaction(false);
                exeR = -1;

            }
            finally
            {
                s.Complete();
            }
            return exeR;
        }

        /// <summary>
        /// 根据条件查询ReportMediLog(危急值站内信)
        /// </summary>
        public IList<GetGermMediInfoByDanger> GetGermMediInfoByDanger(long ReportBarcodeId, IList<long> GermLogId, IList<long> MediLogId, string TimeLimit)
        {
            // GermLogId and MediLogId are passed as lists under those key names, next to the
            // single ReportBarcodeId and the TimeLimit string.
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("GermLogId", GermLogId);
            ht.Add("MediLogId", MediLogId);
            ht.Add("TimeLimit", TimeLimit);
            IList<GetGermMediInfoByDanger> iglist = SqlMapper.QueryForList<GetGermMediInfoByDanger>("ReportMediLog.GetGermMediInfoByDanger", ht);
            return iglist;
        }

        /// <summary>
        /// 根据ReportBarcodeId查询GetGermMediIdByReportBarcodeId
        /// </summary>
        public IList<GetGermMediIdByReportBarcodeId> GetGermMediIdByReportBarcodeId(long ReportBarcodeId)
        {
            // ReportBarcodeId alone is the parameter object.
            IList<GetGermMediIdByReportBarcodeId> iglist = SqlMapper.QueryForList<GetGermMediIdByReportBarcodeId>("ReportMediLog.GetGermMediIdByReportBarcodeId", ReportBarcodeId);
            return iglist;
        }

        /// <summary>
        /// 根据ReportBarcodeId查询药敏结果(手术切口)
        /// </summary>
        public IList<GetGermMediInfoByReportBarcodeId> GetGermMediInfoByReportBarcodeId(long ReportBarcodeId, string TimeLimit)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("TimeLimit", TimeLimit);
            IList<GetGermMediInfoByReportBarcodeId> iglist = SqlMapper.QueryForList<GetGermMediInfoByReportBarcodeId>("ReportMediLog.GetGermMediInfoByReportBarcodeId", ht);
            return iglist;
        }

        /// <summary>
        /// TimeLimit defaults to the literal "Cache" and goes to the statement unchanged, like the
        /// other named values.
        /// </summary>
        public IList<ReportMediLog> GetReportMediLogByGermId(long ReportBarcodeId, int GermId, string TimeLimit = "Cache")
        {
            IDictionary ht = new Hashtable();
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            ht.Add("GermId", GermId);
            ht.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<ReportMediLog>("ReportMediLog.GetReportMediLogByGermId", ht);
        }
    }
}
