/*
 * Reads and writes ReportFeeLog rows through iBatis statements named "ReportFeeLog.*". Most
 * methods hand either one value or a Hashtable of named parameters to the SqlMapper inherited from
 * BaseIBatisDao, and return its result unchanged. The filtered search returns PageKey entries, and
 * those ids can be passed as a list to the content, count or by-id queries. Insert is the one
 * multi-step operation: inside a single transaction it confirms the report barcode, adds the new
 * fee logs, counts them back, and runs UpdateStatus0 over a list of existing log ids. It reports
 * the first failing step as a negative code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    public class ReportFeeLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// The "SqlMap.config" name goes to the base constructor, and nothing else is set up here,
        /// so every method depends on the SqlMapper the base class provides.
        /// </summary>
        public ReportFeeLogDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询指定的对象
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public ReportFeeLog SearchSingleReportFeeLog(long Id)
        {
            // QueryForObject maps at most one row, so callers should expect null when no row has
            // this id.
            ReportFeeLog _Data = SqlMapper.QueryForObject<ReportFeeLog>("ReportFeeLog.SearchSingleReportFeeLog", Id);
            return _Data;
        }

        /// <summary>
        /// 查询 ReportFeeLog Id
        /// </summary>
        /// <param name="_ReportFeeLog"></param>
        /// <returns></returns>
        public IList<PageKey> SearchReportFeeLogByWhere(ReportFeeLog _ReportFeeLog)
        {
            // Only PageKey rows come back, not full objects; the whole _ReportFeeLog instance is
            // the parameter object, so its properties are the values the statement can filter on.
            IList<PageKey> _Datas = SqlMapper.QueryForList<PageKey>("ReportFeeLog.SearchReportFeeLogByWhere", _ReportFeeLog);
            return _Datas;
        }

        /// <summary>
        /// 查询详细
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<ReportFeeLog> SearchReportFeeLogByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object; it is passed through without an empty or
            // null check, so the result for an empty list depends on the mapped SQL.
            IList<ReportFeeLog> _Datas = SqlMapper.QueryForList<ReportFeeLog>("ReportFeeLog.SearchReportFeeLogByContent", Ids);
            return _Datas;
        }

        /// <summary>
        /// 修改对象ReportFeeLog
        /// </summary>
        /// <param name="_ReportFeeLog"></param>
        /// <returns></returns>
        public int UpdateReportFeeLog(ReportFeeLog _ReportFeeLog)
        {
            // Returns the affected-row count reported by the mapper, so 0 means no row matched.
            return SqlMapper.Update("ReportFeeLog.UpdateReportFeeLog", _ReportFeeLog);
        }

        /// <summary>
        /// 插入新对象ReportFeeLog
        /// </summary>
        /// <param name="_ReportFeeLog"></param>
        public void InsertReportFeeLog(ReportFeeLog _ReportFeeLog)
        {
            // Any value returned by Insert is discarded; to confirm the row exists, use the count
            // or by-id queries afterwards, as the transactional Insert below does.
            SqlMapper.Insert("ReportFeeLog.InsertReportFeeLog", _ReportFeeLog);
        }

        public int SearchReportFeeLogCount(IList<long> Ids)
        {
            // Insert relies on this count to verify that every inserted log can be found by its
            // Id.
            return SqlMapper.QueryForObject<int>("ReportFeeLog.SearchReportFeeLogCount", Ids);
        }

        public IList<ReportFeeLog> SearchReportFeeLogById(IList<long> Ids)
        {
            IList<ReportFeeLog> _Datas = SqlMapper.QueryForList<ReportFeeLog>("ReportFeeLog.SearchReportFeeLogById", Ids);
            return _Datas;
        }

        public int CheckReportFeeLogExists(long Id, long InspFeeId, IList<Int16> Type, long ReportBarcodeId, long ConfirmLogId, IList<Int16> Status)
        {
            // Six values go into a Hashtable keyed by the names the statement reads; Type and
            // Status are lists, the rest are scalars, and the int result is whatever the statement
            // counts.
            IDictionary _Param = new System.Collections.Hashtable();
            _Param.Add("Id", Id);
            _Param.Add("InspFeeId", InspFeeId);
            _Param.Add("Type", Type);
            _Param.Add("ReportBarcodeId", ReportBarcodeId);
            _Param.Add("ConfirmLogId", ConfirmLogId);
            _Param.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("ReportFeeLog.CheckReportFeeLogExists", _Param);
        }

        public IList<ReportFeeLog> GetReportFeeLogInfo(long Id, long InspFeeId, IList<Int16> Type, long ReportBarcodeId, long ConfirmLogId, IList<Int16> Status, string TimeLimit = "Cache")
        {
            // Takes the same parameter set as CheckReportFeeLogExists plus TimeLimit, which
            // defaults to "Cache" when omitted and is forwarded unchanged.
            IDictionary _Param = new System.Collections.Hashtable();
            _Param.Add("Id", Id);
            _Param.Add("InspFeeId", InspFeeId);
            _Param.Add("Type", Type);
            _Param.Add("ReportBarcodeId", ReportBarcodeId);
            _Param.Add("ConfirmLogId", ConfirmLogId);
            _Param.Add("Status", Status);
            _Param.Add("TimeLimit", TimeLimit);
            IList<ReportFeeLog> _Datas = SqlMapper.QueryForList<ReportFeeLog>("ReportFeeLog.GetReportFeeLogInfo", _Param);
            return _Datas;

        }

        /// <summary>
        /// Returns 1 after a commit. It returns -3 when the report barcode check fails and -4 when
        /// the inserted logs found do not match the number given. It returns -5 when UpdateStatus0
        /// changes a different number of rows than listFeeLogId holds, and -1 on any exception,
        /// including a null list reaching its step.
        /// </summary>
        public Int16 Insert(IList<ReportFeeLog> listReportFeeLog, long ReportBarcodeId, IList<long> listFeeLogId)
        {
            Int16 result = 1;
            int count = 0;

            // All three steps run before the single commit at the end, so a rollback at any step
            // also undoes fee logs already inserted in this call.
            ISqlMapSession session = SqlMapper.BeginTransaction();
            try
            {
                if (result.Equals(1))
                {
                    // check ReportBarcodes
                    count = 0;
                    IList<Int16> ListStatus = new List<Int16>();
                    ListStatus.Add(0);
                    ListStatus.Add(1);

                    IDictionary _Param1 = new System.Collections.Hashtable();

                    // The barcode id is wrapped in a one-element list because the statement takes
                    // a list. With Status 0 and 1 the check passes only when the count is exactly
                    // 1; for example, a barcode in another status yields 0, and the result becomes
                    // -3.
                    IList<long> Id = new List<long>(); Id.Add(ReportBarcodeId);
                    _Param1.Add("Id", Id);
                    _Param1.Add("Status", ListStatus);

                    count += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", _Param1);
                    if (!count.Equals(Id.Count))
                    {
                        // Each failure rolls back at once and sets a negative result; every later
                        // step tests result == 1, so no more statements run and no commit happens.
                        session.RollBackTransaction(false);
                        result = -3;
                    }
                }

                // This step is skipped for an empty list, so a call can also just check the
                // barcode and update statuses.
                if (result.Equals(1) && !listReportFeeLog.Count.Equals(0))
                {
                    // Insert ReportFeeLog
                    count = 0;
                    foreach (ReportFeeLog _Item in listReportFeeLog)
                    {
                        SqlMapper.Insert("ReportFeeLog.InsertReportFeeLog", _Item);
                    }
                    // The ids are read from the items after the inserts and then counted back; for
                    // example, three items whose three ids are all found give 3, and the step
                    // passes.
                    IList<long> ListReportFeeLogId = listReportFeeLog.Select(key => key.Id).ToList();
                    count = SqlMapper.QueryForObject<int>("ReportFeeLog.SearchReportFeeLogCount", ListReportFeeLogId);
                    if (!count.Equals(listReportFeeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    }
                }

                if (result.Equals(1) && !listFeeLogId.Count.Equals(0))
                {
                    count = 0;
                    // Update returns the number of affected rows: with two ids where only one row
                    // changes, 1 does not equal 2, and the result is -5.
                    count += SqlMapper.Update("ReportFeeLog.UpdateStatus0", listFeeLogId);
                    if (!count.Equals(listFeeLogId.Count))
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    }
                }

                if (result.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // An exception from any step lands here, so the specific step codes are replaced
                // by -1.
                session.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                // Runs on every path, after a commit, a rollback or an exception, to end the
                // session opened above.
                session.Complete();
            }
            return result;
        }


        public IList<GetReportAddFeeInfo> GetReportAddFeeInfo(int HspId, IList<long> NotId)
        {
            // HspId and the NotId list are passed by name; the list is forwarded as given, with no
            // null or empty check.
            IDictionary _Param = new System.Collections.Hashtable();
            _Param.Add("HspId", HspId);
            _Param.Add("NotId", NotId);
            IList<GetReportAddFeeInfo> _Datas = SqlMapper.QueryForList<GetReportAddFeeInfo>("ReportFeeLog.GetReportAddFeeInfo", _Param);
            return _Datas;

        }

        public Int16 ReportFeePatientType(long Id)
        {
            // Returns the single Int16 value the statement yields for this log id.
            Int16 count = SqlMapper.QueryForObject<Int16>("ReportFeeLog.ReportFeePatientType", Id);
            return count;
        }

        public IList<GetReportDelFeeInfo> GetReportDelFeeInfo(int HspId, IList<long> NotId)
        {
            // Builds the same two named parameters as GetReportAddFeeInfo but reads a different
            // statement into GetReportDelFeeInfo objects.
            IDictionary _Param = new System.Collections.Hashtable();
            _Param.Add("HspId", HspId);
            _Param.Add("NotId", NotId);
            IList<GetReportDelFeeInfo> _Datas = SqlMapper.QueryForList<GetReportDelFeeInfo>("ReportFeeLog.GetReportDelFeeInfo", _Param);
            return _Datas;
        }

    }
}
