/*
 * Maps data-access calls for germ detection logs, germs, microbe results, report marks, delays,
 * medication records and germ images onto named IBatisNet statements, each of which the mapper
 * resolves from the SqlMap.config given to the base constructor. Most methods are one call that
 * passes an id, an id list, an entity or a Hashtable of named parameters, and return the mapper's
 * result. The multi-step save methods share one shape. They open a transaction and first require
 * exactly one ReportBarcode row with Id equal to TemplateId and status 0. Each insert or update
 * step then runs only while the result code is still 1, and is verified by a row count. The first
 * failing step rolls back and returns its own negative code, an exception returns -1, commit
 * happens only when the code stays 1, and Complete always closes the session.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using IBatisNet.DataMapper;
using Data.Common;

using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// The mapper used by every method is the SqlMapper member reached through BaseIBatisDao, so
    /// the SQL, the parameter names and the shape of each result are set by the mapped statements
    /// and not by this class.
    /// </summary>
    public class ReportGermLogDAO : BaseIBatisDao
        {
            #region 构造方法
            /// <summary>
            /// 初始化构造方法
            /// </summary>
            public ReportGermLogDAO()
                : base("SqlMap.config")
            {
            }
            #endregion

        #region 查询ReportGermLog
        /// <summary>
        /// 查询ReportGermLog
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public ReportGermLog SearchSingleReportGermLog(long Id)
        {
            // QueryForObject yields one mapped row; for a reference type such as ReportGermLog,
            // iBATIS gives null when no row matches, so callers need to check before using the
            // result.
            ReportGermLog _ReportGermLog = SqlMapper.QueryForObject<ReportGermLog>("ReportGermLog.SearchSingleReportGermLog", Id);
            return _ReportGermLog;
        }
        #endregion

        #region 查询ReportGermLogIds
        /// <summary>
        /// 查询ReportGermLogIds
        /// </summary>
        /// <param name="_ReportGermLog"></param>
        /// <returns></returns>
        public IList<PageKey> SearchReportGermLogByWhere(ReportGermLog _ReportGermLog)
        {
            // The whole ReportGermLog is passed as the parameter object, so any of its properties
            // can feed the statement's filters; the result holds PageKey values, not full rows.
            IList<PageKey> _listReportGermLog = SqlMapper.QueryForList<PageKey>("ReportGermLog.SearchReportGermLogByWhere", _ReportGermLog);
            return _listReportGermLog;
        }
        #endregion

        #region 根据Ids查询n行数据
        /// <summary>
        /// 根据Ids查询n行数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<ReportGermLog> SearchReportGermLogByContent(IList<long> Ids)
        {
            // The bare id list is the parameter object; what the statement returns for an empty
            // list depends on its mapping, not on this method.
            IList<ReportGermLog> _listReportGermLog = SqlMapper.QueryForList<ReportGermLog>("ReportGermLog.SearchReportGermLogByContent", Ids);
            return _listReportGermLog;
        }
        #endregion

        #region 更新ReportGermLog
        /// <summary>
        /// 更新ReportGermLog
        /// </summary>
        /// <param name="_ReportGermLog"></param>
        public int UpdateReportGermLog(ReportGermLog _ReportGermLog)
        {
            // Returns the database's affected-row count; 0 means no row matched the object's key,
            // and the transactional methods below treat that as failure.
            int intRowAffected = SqlMapper.Update("ReportGermLog.UpdateReportGermLog", _ReportGermLog);
            return intRowAffected;
        }
        #endregion

        #region 插入InsertReportGermLog
        /// <summary>
        /// 插入InsertReportGermLog
        /// </summary>
        /// <param name="_ReportGermLog"></param>
        public void InsertReportGermLog(ReportGermLog _ReportGermLog)
        {
            // The value returned by Insert is dropped, so this method gives no confirmation; the
            // transactional methods instead confirm inserts by counting the new ids afterwards.
            SqlMapper.Insert("ReportGermLog.InsertReportGermLog", _ReportGermLog);
        }
        #endregion

        #region 查询数据行数
        /// <summary>
        /// 查询数据行数
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchReportGermLogCount(IList<long> Ids)
        {
            // The save methods below call this same statement right after inserting, to prove that
            // every new row exists; for example, three inserted logs must give a count of 3.
            int _int = SqlMapper.QueryForObject<int>("ReportGermLog.SearchReportGermLogCount", Ids);
            return _int;
        }
        #endregion

        #region 根据Id查询n行数据
        /// <summary>
        /// 根据Id查询n行数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<ReportGermLog> SearchReportGermLogById(IList<long> Ids)
        {
            // Takes the same kind of parameter as SearchReportGermLogByContent, a bare id list,
            // but is bound to a different mapped statement, so the two can select or map rows
            // differently.
            IList<ReportGermLog> _listReportGermLog = SqlMapper.QueryForList<ReportGermLog>("ReportGermLog.SearchReportGermLogById", Ids);
            return _listReportGermLog;
        }
        #endregion

        #region 检查ReportGermLog是否重复
        /// <summary>
        /// 检查ReportGermLog是否重复
        /// </summary>
        /// <returns></returns>
        public int CheckReportGermLogExists(long Id, long ReportBarcodeId, long GermId, IList<short> DangerFlag, IList<short> MediResult, IList<short> NotMediResult =null, IList<short> DangerSure = null, IList<short> NotMediResult1 = null)
        {
            // The Hashtable keys must match the parameter names in the mapped statement exactly.
            // The three optional lists are added even when null, so the statement receives every
            // key and can test each one.
            IDictionary dict = new Hashtable();
            dict.Add("Id", Id);
            dict.Add("ReportBarcodeId", ReportBarcodeId);
            dict.Add("GermId", GermId);
            dict.Add("DangerFlag", DangerFlag);
            dict.Add("MediResult", MediResult);
            dict.Add("NotMediResult", NotMediResult);
            dict.Add("DangerSure", DangerSure);
            dict.Add("NotMediResult1", NotMediResult1);
            // The result is a row count, not a bool; a non-zero value means at least one row
            // matched the given id, barcode, germ and flag lists.
            int _int = SqlMapper.QueryForObject<int>("ReportGermLog.CheckReportGermLogExists", dict);
            return _int;
        }
        #endregion

        #region 查询ReportGermLog
        /// <summary>
        /// 查询ReportGermLog
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public IList<SearchReportGermLog> SearchReportGermLog(long ReportBarcodeId, string TimeLimit)
        {
            // TimeLimit travels as a plain string and its accepted values are settled inside the
            // statement; rows come back as the SearchReportGermLog view type, not the
            // ReportGermLog entity.
            IDictionary dict = new Hashtable();
            dict.Add("TimeLimit", TimeLimit);
            dict.Add("ReportBarcodeId", ReportBarcodeId);
            IList<SearchReportGermLog> list = SqlMapper.QueryForList<SearchReportGermLog>("ReportGermLog.SearchReportGermLog", dict);
            return list;

        }
        #endregion

        #region 查询病菌检测报告信息
        /// <summary>
        /// 查询病菌检测报告信息
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="GermId"></param>
        /// <returns></returns>
        public ReportGermLog SearchSingleReportGermLogByGermId(long ReportBarcodeId,int GermId,string TimeLimit="Cache")
        {
            // TimeLimit falls back to "Cache" when the caller omits it. GermId is an int here but
            // a long in CheckReportGermLogExists, so the boxed value placed in the Hashtable
            // differs in type between the two calls.
            IDictionary dict = new Hashtable();
            dict.Add("ReportBarcodeId", ReportBarcodeId);
            dict.Add("TimeLimit", TimeLimit);
            dict.Add("GermId", GermId);
            ReportGermLog reportGermLog = SqlMapper.QueryForObject<ReportGermLog>("ReportGermLog.SearchSingleReportGermLogByGermId", dict);
            return reportGermLog;

        }
        #endregion

        #region 保存补录检测记录
        /// <summary>
        /// 保存补录检测记录
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="_listReportGermLog"></param>
        /// <param name="_listUpdateReportGermLog"></param>
        /// <param name="_listReportGerm"></param>
        /// <param name="_listUpdateReportGerm"></param>
        /// <returns></returns>
        public short UpdateReportGerm(long TemplateId, IList<ReportGermLog> _listReportGermLog, IList<ReportGermLog> _listUpdateReportGermLog, IList<ReportGerm> _listReportGerm, IList<ReportGerm> _listUpdateReportGerm)
        {
            // Saves new and changed germ logs and germs in one transaction and returns 1 on
            // success. It returns -2 if the report check fails, -3 for log inserts, -4 for log
            // updates, -5 for germ inserts, -6 for germ updates and -1 on exception. All four
            // lists must be non-null: a null list throws inside the try and returns -1, while an
            // empty list simply skips its step.
            ISqlMapper mapper1 = SqlMapper;
            short shortResult = 1;
            int intRowAffected = 0;
            // The session opened here must end in CommitTransaction or RollBackTransaction and
            // then Complete; the finally block makes sure Complete runs on every path.
            ISqlMapSession session = mapper1.BeginTransaction();

            // The report check runs first because shortResult starts at 1, so no write happens
            // unless the report exists in status 0.
            try
            {
                //根据主板号检查报告状态
                if (shortResult.Equals(1))
                {
                    intRowAffected = 0;
                    // The status filter is a list so the shared statement can accept several
                    // statuses; here it holds only 0, so a report in any other status is rejected.
                    IList<short> List_Status = new List<short>();
                    List_Status.Add(0);

                    IDictionary dict2 = new Hashtable();
                    dict2.Add("Id", TemplateId);
                    dict2.Add("Status", List_Status);

                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", dict2);
                    // Exactly one row must match. A count of 0 means there is no barcode with this
                    // Id in status 0, and a count above 1 fails the same way.
                    if (!intRowAffected.Equals(1))
                    {
                        // Rolling back here ends the transaction early; setting -2 then makes
                        // every later step and the commit skip, leaving only Complete in the
                        // finally block.
                        session.RollBackTransaction(false);
                        shortResult = -2;
                    }
                }

                //新增检测菌
                if (shortResult.Equals(1) && !_listReportGermLog.Count.Equals(0))
                {
                    intRowAffected = 0;
                    // Insert results are not checked one by one inside the loop; success is judged
                    // afterwards by a single count over all the inserted ids.
                    foreach (ReportGermLog ReportGermLoginsert in _listReportGermLog)
                    {
                        mapper1.Insert("ReportGermLog.InsertReportGermLog", ReportGermLoginsert);
                    }

                    // The count relies on each object's Id matching the row just inserted. For
                    // example, with 4 logs the statement must count 4 rows for these 4 ids; any
                    // other number rolls back with -3.
                    IList<long> list = _listReportGermLog.Select(key => key.Id).ToList();
                    intRowAffected = mapper1.QueryForObject<int>("ReportGermLog.SearchReportGermLogCount", list);
                    if (!intRowAffected.Equals(_listReportGermLog.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -3;
                    }
                }

                //更新检测菌
                if (shortResult.Equals(1) && !_listUpdateReportGermLog.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportGermLog ReportGermLogupdate in _listUpdateReportGermLog)
                    {
                        // Affected rows are summed over all updates. Three objects that each
                        // update one row give 3 and pass; if one of them matches no row the sum is
                        // 2 and the step fails with -4.
                        intRowAffected = intRowAffected + mapper1.Update("ReportGermLog.UpdateReportGermLog", ReportGermLogupdate);
                    }

                    if (!intRowAffected.Equals(_listUpdateReportGermLog.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -4;
                    }
                }

                //新增耐药菌
                if (shortResult.Equals(1) && !_listReportGerm.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportGerm ReportGerminsert in _listReportGerm)
                    {
                        mapper1.Insert("ReportGerm.InsertReportGerm", ReportGerminsert);
                    }

                    // Verifies the germ inserts the same way as the log inserts above, but against
                    // the ReportGerm count statement; a mismatch gives -5.
                    IList<long> list = _listReportGerm.Select(key => key.Id).ToList();
                    intRowAffected = mapper1.QueryForObject<int>("ReportGerm.SearchReportGermCount", list);
                    if (!intRowAffected.Equals(_listReportGerm.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -5;
                    }
                }

                //更新耐药菌
                if (shortResult.Equals(1) && !_listUpdateReportGerm.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportGerm ReportGermupdate in _listUpdateReportGerm)
                    {
                        // Each germ update must hit exactly one row in total across the loop; a
                        // sum that differs from the list size gives -6.
                        intRowAffected = intRowAffected + mapper1.Update("ReportGerm.UpdateReportGerm", ReportGermupdate);
                    }

                    if (!intRowAffected.Equals(_listUpdateReportGerm.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -6;
                    }
                }
                // Commit happens only when every step passed, because each failure branch has
                // already rolled back and changed shortResult.
                if (shortResult.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by a mapper call, including a null list, lands here; the
                // transaction is rolled back and the result becomes -1, replacing whatever step
                // code was set.
                session.RollBackTransaction(false);
                shortResult = -1;
            }
            finally
            {
                // Complete runs after success, after a step failure and after an exception alike,
                // closing the session that BeginTransaction opened.
                session.Complete();
            }
            return shortResult;
        }
        #endregion

        #region 保存补录检测记录-新增
        /// <summary>
        /// 保存补录检测记录-新增
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="_listReportGermLog"></param>
        /// <param name="_listReportGerm"></param>
        /// <returns></returns>
        public short AddReportGerm(long TemplateId, IList<ReportGermLog> _listReportGermLog, IList<ReportGerm> _listReportGerm)
        {
            // Follows the same transactional pattern as UpdateReportGerm but only inserts. It
            // returns -2 for the report check, -3 for germ logs, -4 for germs and -1 on exception.
            // Note that -4 here means a germ insert failed, while in UpdateReportGerm -4 means a
            // log update failed.
            ISqlMapper mapper1 = SqlMapper;
            short shortResult = 1;
            int intRowAffected = 0;
            ISqlMapSession session = mapper1.BeginTransaction();

            try
            {
                //根据主板号检查报告状态
                if (shortResult.Equals(1))
                {
                    intRowAffected = 0;
                    IList<short> List_Status = new List<short>();
                    List_Status.Add(0);

                    IDictionary dict2 = new Hashtable();
                    dict2.Add("Id", TemplateId);
                    dict2.Add("Status", List_Status);

                    // Same gate as the other save methods: exactly one ReportBarcode row with Id
                    // TemplateId and status 0, or the method returns -2 without writing.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", dict2);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -2;
                    }
                }

                //新增检测菌
                if (shortResult.Equals(1) && !_listReportGermLog.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportGermLog ReportGermLoginsert in _listReportGermLog)
                    {
                        mapper1.Insert("ReportGermLog.InsertReportGermLog", ReportGermLoginsert);
                    }

                    // Collects the ids of the inserted logs for the verifying count; for example,
                    // 2 inserted logs need a count of exactly 2, or the step rolls back with -3.
                    IList<long> list = _listReportGermLog.Select(key => key.Id).ToList();
                    intRowAffected = mapper1.QueryForObject<int>("ReportGermLog.SearchReportGermLogCount", list);
                    if (!intRowAffected.Equals(_listReportGermLog.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -3;
                    }
                }

                //新增耐药菌
                if (shortResult.Equals(1) && !_listReportGerm.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportGerm ReportGerminsert in _listReportGerm)
                    {
                        mapper1.Insert("ReportGerm.InsertReportGerm", ReportGerminsert);
                    }

                    IList<long> list = _listReportGerm.Select(key => key.Id).ToList();
                    // A germ count that differs from the number of germs passed in rolls back with
                    // -4.
                    intRowAffected = mapper1.QueryForObject<int>("ReportGerm.SearchReportGermCount", list);
                    if (!intRowAffected.Equals(_listReportGerm.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -4;
                    }
                }
                if (shortResult.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                shortResult = -1;
            }
            finally
            {
                session.Complete();
            }
            return shortResult;
        }
        #endregion

        #region 保存补录检测记录-删除
        /// <summary>
        /// 保存补录检测记录-删除
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="_listReportGerm"></param>
        /// <param name="_listUpdateReportGerm"></param>
        /// <returns></returns>
        public short DelReportGerm(long TemplateId, IList<ReportGerm> _listReportGerm, IList<ReportGerm> _listUpdateReportGerm)
        {
            // Writes only ReportGerm rows: it inserts the first list and updates the second, both
            // inside one transaction. It returns -2 for the report check, -3 for inserts, -4 for
            // updates and -1 on exception. Both lists must be non-null.
            ISqlMapper mapper1 = SqlMapper;
            short shortResult = 1;
            int intRowAffected = 0;
            ISqlMapSession session = mapper1.BeginTransaction();

            try
            {
                //根据主板号检查报告状态
                if (shortResult.Equals(1))
                {
                    intRowAffected = 0;
                    IList<short> List_Status = new List<short>();
                    List_Status.Add(0);

                    IDictionary dict2 = new Hashtable();
                    dict2.Add("Id", TemplateId);
                    dict2.Add("Status", List_Status);

                    // The report gate again; without exactly one matching barcode in status 0,
                    // nothing below runs.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", dict2);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -2;
                    }
                }
                //新增耐药菌
                if (shortResult.Equals(1) && !_listReportGerm.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportGerm ReportGerminsert in _listReportGerm)
                    {
                        mapper1.Insert("ReportGerm.InsertReportGerm", ReportGerminsert);
                    }

                    IList<long> list = _listReportGerm.Select(key => key.Id).ToList();
                    // The inserted germs are verified by counting their ids; any shortfall gives
                    // -3.
                    intRowAffected = mapper1.QueryForObject<int>("ReportGerm.SearchReportGermCount", list);
                    if (!intRowAffected.Equals(_listReportGerm.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -3;
                    }
                }

                //更新耐药菌
                if (shortResult.Equals(1) && !_listUpdateReportGerm.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportGerm ReportGermupdate in _listUpdateReportGerm)
                    {
                        // The summed affected rows must equal the update list's length, or the
                        // step fails with -4.
                        intRowAffected = intRowAffected + mapper1.Update("ReportGerm.UpdateReportGerm", ReportGermupdate);
                    }

                    if (!intRowAffected.Equals(_listUpdateReportGerm.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -4;
                    }
                }
                if (shortResult.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                shortResult = -1;
            }
            finally
            {
                session.Complete();
            }
            return shortResult;
        }
        #endregion 

        #region 查询检测记录的菌ID
        /// <summary>
        /// 查询检测记录的菌ID
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public IList<int> SearchReportGermLogGermId(long TemplateId)
        {
            return SqlMapper.QueryForList<int>("ReportGermLog.SearchReportGermLogGermId", TemplateId);
        }
        #endregion

        #region 更新菌疗理想值和补录理想值UpdateReportGerm
        /// <summary>
        /// 更新菌疗理想值和补录理想值UpdateReportGerm
        /// </summary>
        /// <param name="reportGermLog"></param>
        public int UpdateReportGerm(ReportGermLog reportGermLog)
        {
                int intRowAffected = SqlMapper.Update("ReportGermLog.UpdateReportGermLog", reportGermLog);
                return intRowAffected;
        }
        #endregion

        #region 保存其他菌疗理想值和补录理想值
        /// <summary>
        /// 保存其他菌疗理想值和补录理想值
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="_ReportGermLog"></param>
        /// <param name="_UpdateReportGermLog"></param>
        /// <param name="_ReportGerm"></param>
        /// <param name="_UpdateReportGerm"></param>
        /// <returns></returns>
        public short UpdateGermMediSum(long TemplateId, ReportGermLog _ReportGermLog, ReportGermLog _UpdateReportGermLog, ReportGerm _ReportGerm, ReportGerm _UpdateReportGerm)
        {
            // The single-object form of UpdateReportGerm. Each of the four entity arguments may be
            // null, which skips its step, and each step that runs must touch exactly one row.
            // Codes are -2 for the report check, -3 to -6 for the log insert, log update, germ
            // insert and germ update, and -1 on exception.
            ISqlMapper mapper1 = SqlMapper;
            short shortResult = 1;
            int intRowAffected = 0;
            ISqlMapSession session = mapper1.BeginTransaction();

            try
            {
                //根据主板号检查报告状态
                if (shortResult.Equals(1))
                {
                    intRowAffected = 0;
                    IList<short> List_Status = new List<short>();
                    List_Status.Add(0);

                    IDictionary dict2 = new Hashtable();
                    dict2.Add("Id", TemplateId);
                    dict2.Add("Status", List_Status);

                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", dict2);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -2;
                    }
                }

                //新增检测菌
                if (shortResult.Equals(1) && _ReportGermLog != null)
                {
                    intRowAffected = 0;
                    mapper1.Insert("ReportGermLog.InsertReportGermLog", _ReportGermLog);
                    IList<long> list = new List<long>();
                    list.Add(_ReportGermLog.Id);
                    // Since only one id is in the list, the count must be exactly 1; 0 means the
                    // inserted log cannot be found by its Id and the step fails with -3.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportGermLog.SearchReportGermLogCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -3;
                    }
                }

                //更新检测菌
                if (shortResult.Equals(1) && _UpdateReportGermLog != null)
                {
                    intRowAffected = 0;                    

                    // An update matching no row returns 0 and fails with -4; an update matching
                    // several rows also fails, because exactly 1 is required.
                    intRowAffected = intRowAffected + mapper1.Update("ReportGermLog.UpdateReportGermLog", _UpdateReportGermLog);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -4;
                    }
                }

                //新增耐药菌
                if (shortResult.Equals(1) && _ReportGerm != null)
                {
                    intRowAffected = 0;
                    mapper1.Insert("ReportGerm.InsertReportGerm", _ReportGerm);
                    IList<long> list = new List<long>();
                    list.Add(_ReportGerm.Id);
                    // The inserted germ must be found by its Id exactly once, or the step returns
                    // -5.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportGerm.SearchReportGermCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -5;
                    }
                }

                //更新耐药菌
                if (shortResult.Equals(1) && _UpdateReportGerm != null)
                {
                    intRowAffected = 0;
                    // The germ update must affect exactly one row, or the step returns -6.
                    intRowAffected = intRowAffected + mapper1.Update("ReportGerm.UpdateReportGerm", _UpdateReportGerm);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -6;
                    }
                }
                if (shortResult.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                shortResult = -1;
            }
            finally
            {
                session.Complete();
            }
            return shortResult;
        }
        #endregion

        #region 保存单菌疗理想值和补录理想值
        /// <summary>
        /// 保存单菌疗理想值和补录理想值
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="_ReportMicrobeLog"></param>
        /// <param name="_ReportMicrobe"></param>
        /// <param name="_UpdateReportMicrobe"></param>
        /// <param name="_ReportGermLog"></param>
        /// <param name="_ReportGerm"></param>
        /// <param name="_UpdateReportGerm"></param>
        /// <returns></returns>
        public short UpdateSingleReportGerm(long TemplateId, ReportMicrobeLog _ReportMicrobeLog, ReportMicrobe _ReportMicrobe, ReportMicrobe _UpdateReportMicrobe, ReportGermLog _ReportGermLog, ReportGerm _ReportGerm, ReportGerm _UpdateReportGerm,ReportMark _ReportMark,ReportDelay _ReportDelay)
        {
            // Saves microbe results, germ records, a report mark and a report delay in one
            // transaction, in this order. The order is microbe log, microbe insert, microbe
            // update, germ log, germ insert, germ update, mark status reset, mark insert, delay
            // insert. Codes run from -2 to -10 in that order, with -1 on exception. The seven
            // entity arguments may be null to skip their step. _ReportMark and _ReportDelay are
            // instead skipped by an Id of -1, so passing either as null throws and returns -1.
            ISqlMapper mapper1 = SqlMapper;
            short shortResult = 1;
            int intRowAffected = 0;
            ISqlMapSession session = mapper1.BeginTransaction();

            try
            {
                //根据主板号检查报告状态
                if (shortResult.Equals(1))
                {
                    intRowAffected = 0;
                    IList<short> List_Status = new List<short>();
                    List_Status.Add(0);

                    IDictionary dict2 = new Hashtable();
                    dict2.Add("Id", TemplateId);
                    dict2.Add("Status", List_Status);

                    // TemplateId is used here as the ReportBarcode Id and is used again below as
                    // the ReportBarcodeId for the mark status reset.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", dict2);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -2;
                    }
                }

                //保存单菌疗理想值明细
                if (shortResult.Equals(1) && _ReportMicrobeLog != null)
                {
                    intRowAffected = 0;
                    mapper1.Insert("ReportMicrobeLog.InsertReportMicrobeLog", _ReportMicrobeLog);
                    IList<long> list = new List<long>();
                    list.Add(_ReportMicrobeLog.Id);
                    // The inserted microbe log must be found once by its Id, or the step rolls
                    // back with -3.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportMicrobeLog.SearchReportMicrobeLogCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -3;
                    }
                }

                //保存单菌疗理想值
                if (shortResult.Equals(1) && _ReportMicrobe != null)
                {
                    intRowAffected = 0;
                    mapper1.Insert("ReportMicrobe.InsertReportMicrobe", _ReportMicrobe);
                    IList<long> list = new List<long>();
                    list.Add(_ReportMicrobe.Id);

                    // A microbe insert that cannot be counted back exactly once gives -4.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportMicrobe.SearchReportMicrobeCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -4;
                    }
                }

                //保存被更新的单菌疗理想值
                if (shortResult.Equals(1) && _UpdateReportMicrobe != null)
                {
                    intRowAffected = 0;
                    // The microbe update must affect exactly one row, or the step returns -5.
                    intRowAffected = intRowAffected + mapper1.Update("ReportMicrobe.UpdateReportMicrobe", _UpdateReportMicrobe);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -5;
                    }
                }

                //新增检测菌
                if (shortResult.Equals(1) && _ReportGermLog != null)
                {
                    intRowAffected = 0;
                    mapper1.Insert("ReportGermLog.InsertReportGermLog", _ReportGermLog);
                    IList<long> list = new List<long>();
                    list.Add(_ReportGermLog.Id);
                    // The germ log insert is verified by an exact count of 1, giving -6 on
                    // mismatch.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportGermLog.SearchReportGermLogCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -6;
                    }
                }

                //新增耐药菌
                if (shortResult.Equals(1) && _ReportGerm != null)
                {
                    intRowAffected = 0;
                    mapper1.Insert("ReportGerm.InsertReportGerm", _ReportGerm);
                    IList<long> list = new List<long>();
                    list.Add(_ReportGerm.Id);
                    // The germ insert is verified by an exact count of 1, giving -7 on mismatch.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportGerm.SearchReportGermCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -7;
                    }
                }

                //更新耐药菌
                if (shortResult.Equals(1) && _UpdateReportGerm != null)
                {
                    intRowAffected = 0;
                    // The germ update must hit exactly one row, giving -8 otherwise.
                    intRowAffected = intRowAffected + mapper1.Update("ReportGerm.UpdateReportGerm", _UpdateReportGerm);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -8;
                    }
                }

                //如果标记ID不为-1，则更新报告标记表，将状态变 0
                if (shortResult.Equals(1) && !_ReportMark.Id.Equals(-1))
                {
                    //更新报告的状态
                    IDictionary Dict = new Hashtable();
                    // The status reset is matched on the report and the type list, and it runs
                    // before the mark insert below. If the order were reversed, a newly inserted
                    // mark of type 2 or 3 for this report would also match the reset.
                    Dict.Add("ReportBarcodeId", TemplateId);
                    IList<short> iList_Barcode = new List<short>();
                    iList_Barcode.Add((short)2);        //追加报告
                    iList_Barcode.Add((short)3);        //补录报告
                    Dict.Add("Type", iList_Barcode);
                    intRowAffected = 0;
                    // Unlike the other steps, this update is not compared with an expected count,
                    // so it passes even when no existing mark matches and shortResult stays 1.
                    intRowAffected += mapper1.Update("ReportMark.UpdateStatus0ByReportBarcodeType", Dict);
                }

                //如果标记ID不为-1，则保存报告标记
                if (shortResult.Equals(1) && !_ReportMark.Id.Equals(-1))
                {
                    //保存报告标记
                    intRowAffected = 0;
                    mapper1.Insert("ReportMark.InsertReportMark", _ReportMark);
                    IList<long> list = new List<long>();
                    list.Add(_ReportMark.Id);

                    // The new mark must be counted back exactly once by its Id, or the whole
                    // transaction rolls back with -9.
                    intRowAffected = mapper1.QueryForObject<int>("ReportMark.SearchReportMarkCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -9;
                    }
                }

                //如果延时ID不为-1，则保存报告延时
                if (shortResult.Equals(1) && !_ReportDelay.Id.Equals(-1))
                {
                    //保存报告延时旧记录
                    intRowAffected = 0;
                    mapper1.Insert("ReportDelay.InsertReportDelay", _ReportDelay);
                    IList<long> list = new List<long>();
                    list.Add(_ReportDelay.Id);
                    // The delay insert is the last step; a count other than 1 rolls back
                    // everything done above and returns -10.
                    intRowAffected = mapper1.QueryForObject<int>("ReportDelay.SearchReportDelayCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -10;
                    }
                }

                
                if (shortResult.Equals(1))
                {
                    // Reached with shortResult 1 only when every applicable step passed, so all
                    // nine kinds of write are committed together.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                shortResult = -1;
            }
            finally
            {
                session.Complete();
            }
            return shortResult;
        }
        #endregion

        #region 获取mbiotype为2或5的可疑病菌
        /// <summary>
        /// 获取mbiotype为2或5的可疑病菌
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="MediResult"></param>
        /// <returns></returns>
        public int CheckGermMedi(long ReportBarcodeId,short MediResult)
        {
            // MediResult is passed as a single short here, unlike the list parameters of
            // CheckReportGermLogExists; the result is a row count for the report.
            IDictionary dict2 = new Hashtable();
            dict2.Add("ReportBarcodeId", ReportBarcodeId);
            dict2.Add("MediResult", MediResult);
            return SqlMapper.QueryForObject<int>("ReportGermLog.CheckGermMedi", dict2);
        }
        #endregion

        #region 查询病菌信息Danger：1按照危险程度排序
        /// <summary>
        /// 查询病菌信息Danger：1按照危险程度排序
        /// </summary>
        /// <param name="GermLogId"></param>
        /// <param name="ReportBarcodeId"></param>
        /// <returns></returns>
        public IList<GermInfoByDanger> GermInfoByDanger(IList<long> GermLogId, long ReportBarcodeId)
        {
            // The GermLogId list and the report id go into one Hashtable, so the statement can
            // narrow the report's germ logs to the given ids.
            IDictionary dict2 = new Hashtable();
            dict2.Add("ReportBarcodeId", ReportBarcodeId);
            dict2.Add("GermLogId", GermLogId);
            return SqlMapper.QueryForList<GermInfoByDanger>("ReportGermLog.GermInfoByDanger", dict2);
        }
        #endregion

        #region 更换菌报告
        /// <summary>
        /// 更换菌报告
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="insertReportGermLog"></param>
        /// <param name="insertReportGerm"></param>
        /// <param name="updateReportGerm"></param>
        /// <param name="listInsertReportMediLog"></param>
        /// <param name="_listUpdateReportMedi"></param>
        /// <param name="_listInsertReportMedi"></param>
        /// <returns></returns>
        public short ChangeReportGerm(long TemplateId, ReportGermLog insertReportGermLog, ReportGerm insertReportGerm, ReportGerm updateReportGerm, IList<ReportMediLog> listInsertReportMediLog, IList<ReportMedi> _listUpdateReportMedi, IList<ReportMedi> _listInsertReportMedi)
        {
            // Replaces a report's germ within one transaction. Its order is medication logs,
            // medication updates, medication inserts, germ log insert, germ insert, germ update.
            // It returns -2 for the report check, -3 to -8 for each step in that order and -1 on
            // exception. The three medication lists must be non-null, though empty lists skip
            // their steps, while the three single objects may be null.
            ISqlMapper mapper1 = SqlMapper;
            short shortResult = 1;
            int intRowAffected = 0;
            ISqlMapSession session = mapper1.BeginTransaction();

            try
            {
                //根据主板号检查报告状态
                if (shortResult.Equals(1))
                {
                    intRowAffected = 0;
                    IList<short> List_Status = new List<short>();
                    List_Status.Add(0);

                    IDictionary dict2 = new Hashtable();
                    dict2.Add("Id", TemplateId);
                    dict2.Add("Status", List_Status);

                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", dict2);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -2;
                    }
                }

                //保存医嘱明细数据
                if (shortResult.Equals(1) && !listInsertReportMediLog.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportMediLog InsertReportMediLog in listInsertReportMediLog)
                    {
                        mapper1.Insert("ReportMediLog.InsertReportMediLog", InsertReportMediLog);
                    }

                    IList<long> list = listInsertReportMediLog.Select(key => key.Id).ToList();
                    // The medication log inserts are verified as one batch; for example, five logs
                    // need a count of 5, or the step gives -3.
                    intRowAffected = mapper1.QueryForObject<int>("ReportMediLog.SearchReportMediLogCount", list);
                    if (!intRowAffected.Equals(listInsertReportMediLog.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -3;
                    }
                }

                //保存被更新菌医嘱数据
                if (shortResult.Equals(1) && !_listUpdateReportMedi.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportMedi UpdateReportMedi in _listUpdateReportMedi)
                    {
                        // Each medication update must add exactly one to the sum, so the total
                        // must equal the list length, or the step gives -4.
                        intRowAffected = intRowAffected + mapper1.Update("ReportMedi.UpdateReportMedi", UpdateReportMedi);
                    }

                    if (!intRowAffected.Equals(_listUpdateReportMedi.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -4;
                    }
                }

                //保存更换菌的医嘱
                if (shortResult.Equals(1) && !_listInsertReportMedi.Count.Equals(0))
                {
                    intRowAffected = 0;
                    foreach (ReportMedi ReportMedinsert in _listInsertReportMedi)
                    {
                        mapper1.Insert("ReportMedi.InsertReportMedi", ReportMedinsert);
                    }

                    IList<long> list = _listInsertReportMedi.Select(key => key.Id).ToList();
                    // The new medication rows are counted back by their ids, and any mismatch
                    // gives -5.
                    intRowAffected = mapper1.QueryForObject<int>("ReportMedi.SearchReportMediCount", list);
                    if (!intRowAffected.Equals(_listInsertReportMedi.Count))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -5;
                    }
                }

                //保存新增菌记录检测记录
                if (shortResult.Equals(1) && insertReportGermLog != null)
                {
                    intRowAffected = 0;
                    mapper1.Insert("ReportGermLog.InsertReportGermLog", insertReportGermLog);
                    IList<long> list = new List<long>();
                    list.Add(insertReportGermLog.Id);
                    // The replacement germ log must be counted exactly once, giving -6 otherwise.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportGermLog.SearchReportGermLogCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -6;
                    }
                }

                //保存耐药菌
                if (shortResult.Equals(1) && insertReportGerm != null)
                {
                    intRowAffected = 0;
                    mapper1.Insert("ReportGerm.InsertReportGerm", insertReportGerm);
                    IList<long> list = new List<long>();
                    list.Add(insertReportGerm.Id);
                    // The replacement germ must be counted exactly once, giving -7 otherwise.
                    intRowAffected = intRowAffected + mapper1.QueryForObject<int>("ReportGerm.SearchReportGermCount", list);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -7;
                    }
                }

                //更新耐药菌
                if (shortResult.Equals(1) && updateReportGerm != null)
                {
                    intRowAffected = 0;
                    // The update to the existing germ record must affect exactly one row, giving
                    // -8 otherwise.
                    intRowAffected = intRowAffected + mapper1.Update("ReportGerm.UpdateReportGerm", updateReportGerm);
                    if (!intRowAffected.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shortResult = -8;
                    }
                }

                if (shortResult.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                shortResult = -1;
            }
            finally
            {
                session.Complete();
            }
            return shortResult;
        }
        #endregion

        #region 获取推荐菌ID
        /// <summary>
        /// 获取推荐菌ID
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="GermId"></param>
        /// <returns></returns>
        public long SearchSingleReportGermLogGermId(long TemplateId, long GermId)
        {
            // The TemplateId argument is stored under the ReportBarcodeId key, so the statement
            // treats it as the report barcode id.
            IDictionary dict2 = new Hashtable();
            dict2.Add("ReportBarcodeId", TemplateId);
            dict2.Add("GermId", GermId);
            return SqlMapper.QueryForObject<long>("ReportGermLog.SearchSingleReportGermLogGermId", dict2);
        }
        #endregion

        #region 查询病菌检测图片信息
        /// <summary>
        /// Takes TimeLimit as its first argument, unlike SearchReportGermLog where the barcode
        /// comes first, and passes all three values to the statement by key.
        /// </summary>
        public IList<ReportGermImg> GetReportGermImg(string TimeLimit, long ReportBarcodeId, long GermId)
        {

            IDictionary dict = new Hashtable();
            dict.Add("TimeLimit", TimeLimit);
            dict.Add("ReportBarcodeId", ReportBarcodeId);
            dict.Add("GermId", GermId);
            return SqlMapper.QueryForList<ReportGermImg>("ReportGermImg.GetReportGermImg", dict);
        }
        #endregion

        #region 添加病菌检测图片信息
        public void InsertReportGermImg(IList<ReportGermImg> reportGermImgs)
        {
            // No transaction is opened here and no exception is caught, so an error in one insert
            // stops the loop and reaches the caller.
            foreach (ReportGermImg reportGermImg in reportGermImgs)
            {
                SqlMapper.Insert("ReportGermImg.InsertReportGermImg", reportGermImg);
            }
            
        }
        #endregion

        #region 删除病菌检测图片信息
        public int DeleteReportGermImg(long germImgId)
        {
            // Returns the number of image rows deleted; 0 means no image had that id.
            return SqlMapper.Delete("ReportGermImg.DeleteReportGermImg", germImgId);
        }
        #endregion

        #region 修改病菌检测图片信息
        public int UpdateReportGermImg(ReportGermImg reportGermImg)
        {
            // Returns the affected-row count, with 0 meaning no image matched the object's key.
            return SqlMapper.Update("ReportGermImg.UpdateReportGermImg", reportGermImg);
        }
        public ReportGermImg GetReportGermImgById(long germImgId)
        {
            // Returns one image mapped by its id; for this reference type iBATIS gives null when
            // no row matches.
            return SqlMapper.QueryForObject<ReportGermImg>("ReportGermImg.GetReportGermImgById", germImgId);
        }
        #endregion

        #region 根据菌id查询病菌检测图片信息
        public IList<ReportGermImg> SearchReportGermImgByGermIds(IList<int> germIds)
        {
            // The germ ids here are ints, while most id lists in this class are longs, so callers
            // must pass an IList<int>.
            IList<ReportGermImg> _listReportGerm = SqlMapper.QueryForList<ReportGermImg>("ReportGermImg.SearchReportGermImgByGermIds", germIds);
            return _listReportGerm;
        }
        #endregion

    }
}
