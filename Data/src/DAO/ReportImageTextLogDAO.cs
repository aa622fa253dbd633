/*
 * Data access for ReportImageTextLog records, sending each call to a named statement in iBATIS.NET
 * SQL maps set up from SqlMap.config. Most methods pass in a single entity, an id list or a
 * Hashtable of named values, and return what the mapper gives back. The six-argument
 * UpdateReportImageTextLog overload runs a multi-table write in one transaction. It checks the
 * template barcode, resets old text and image-log statuses, inserts the new text, text-log,
 * image-log and image rows, and recounts each insert by id before committing. It returns 1 on
 * success or a negative code naming the failed step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using IBatisNet.DataMapper;
using IBatisNet.Common.Utilities;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 图像文字日志
    /// </summary>
    public class ReportImageTextLogDAO : BaseIBatisDao
    {
        public ReportImageTextLogDAO()
            : base("SqlMap.config")
        {
        }
        /// <summary>
        /// 直接查找
        /// </summary>
        public ReportImageTextLog SearchSingleReportImageTextLog(long Id, long ReportBarcodeId = -1, string TimeLimit = "Cache")
        {
            // The default ReportBarcodeId of -1 and TimeLimit of "Cache" are passed through
            // unchanged, so the mapped statement decides what they filter; the result is null when
            // no row matches.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            param.Add("TimeLimit", TimeLimit);
            ReportImageTextLog _ReportImageTextLog = SqlMapper.QueryForObject<ReportImageTextLog>("ReportImageTextLog.SearchSingleReportImageTextLog", param);
            return _ReportImageTextLog;
        }
        /// <summary>
        /// 通过条件查找
        /// </summary>
        public IList<PageKey> SearchReportImageTextLogByWhere(ReportImageTextLog _ReportImageTextLog)
        {
            // The entity itself is the parameter object, so its properties act as the filter
            // values; only PageKey rows come back, and the id-list lookups below load full
            // records.
            IList<PageKey> _ReportImageTextLogList = SqlMapper.QueryForList<PageKey>("ReportImageTextLog.SearchReportImageTextLogByWhere", _ReportImageTextLog);
            return _ReportImageTextLogList;
        }
        /// <summary>
        /// 通过ID列表查找详细信息
        /// </summary>
        public IList<ReportImageTextLog> SearchReportImageTextLogByContent(IList<long> Ids)
        {
            IList<ReportImageTextLog> _ReportImageTextLogList = SqlMapper.QueryForList<ReportImageTextLog>("ReportImageTextLog.SearchReportImageTextLogByContent", Ids);
            return _ReportImageTextLogList;
        }
        /// <summary>
        /// 更新
        /// </summary>
        public int UpdateReportImageTextLog(ReportImageTextLog _ReportImageTextLog)
        {
            return SqlMapper.Update("ReportImageTextLog.UpdateReportImageTextLog", _ReportImageTextLog);
        }
        /// <summary>
        /// 插入
        /// </summary>
        public void InsertReportImageTextLog(ReportImageTextLog _ReportImageTextLog)
        {
            SqlMapper.Insert("ReportImageTextLog.InsertReportImageTextLog", _ReportImageTextLog);
        }
        /// <summary>
        /// 通过ID查找数量
        /// </summary>
        public int SearchReportImageTextLogCount(IList<long> Ids)
        {
            // Returns how many rows exist for the given ids; the transactional overload uses this
            // same statement to confirm that a just-inserted log row is present.
            return SqlMapper.QueryForObject<int>("ReportImageTextLog.SearchReportImageTextLogCount", Ids);
        }
        /// <summary>
        /// 通过Key找信息
        /// </summary>
        public IList<ReportImageTextLog> SearchReportImageTextLogById(IList<long> Ids)
        {
            IList<ReportImageTextLog> _ReportImageTextLogList = SqlMapper.QueryForList<ReportImageTextLog>("ReportImageTextLog.SearchReportImageTextLogById", Ids);
            return _ReportImageTextLogList;
        }
        /// <summary>
        /// 查重
        /// </summary>
        public int CheckReportImageTextLogExists(long Id, IList<int> MachineId, long ReportBarcodeId)
        {
            // The MachineId list is stored in the Hashtable as one value, so the mapped statement
            // has to iterate over it itself; the result is a count, not a boolean.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("MachineId", MachineId);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForObject<int>("ReportImageTextLog.CheckReportImageTextLogExists", param);
        }
        /// <summary>
        /// 通过条件获得信息
        /// </summary>
        public IList<ReportImageTextLog> GetReportImageTextLogInfo(long Id, IList<int> MachineId, long ReportBarcodeId)
        {
            // Takes the same parameter shape as CheckReportImageTextLogExists but returns the
            // matching rows instead of their count.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("MachineId", MachineId);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            IList<ReportImageTextLog> ReportImageTextLogInfoList = SqlMapper.QueryForList<ReportImageTextLog>("ReportImageTextLog.GetReportImageTextLogInfo", param);
            return ReportImageTextLogInfoList;
        }
        /// <summary>
        /// 1.返回1成功，返回其他负数失败
        /// </summary>
        public short UpdateReportImageTextLog(long TemplateId, ReportImageText insertReportImageText, ReportImageTextLog insertReportImageTextLog, IList<ReportImgeResultLog> listImgeResultLog, IList<ReportImgeResult> listImgeResult, short OnlyImage)
        {
            IBatisNet.DataMapper.ISqlMapper sqlMap = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlsession;
            // rs starts at success (1), and every later step runs only while rs is still 1. The
            // first failure rolls back and sets a code for that step, which skips every step after
            // it: -5 barcode check, -7 text insert, -8 text-log insert, -10 image logs, -11
            // images, -1 exception.
            short rs = 1;
            int norecord = 0;
            //当SqlMap 在Session之外执行时，用来做本地事务处理（底层ADO.NET来实现），这就是通常业务处理层用的 
            if (sqlMap.LocalSession == null)
            {
                sqlsession = this.SqlMapper.BeginTransaction(true); //打开连接并开启事务
            }
            //在Session之内执行时，使用已有的连接开启事务
            else
            {
                sqlsession = this.SqlMapper.BeginTransaction(false);
            }
            try
            {
                // When OnlyImage is 1, the barcode check and the text and text-log steps are
                // skipped, and only the image-log and image steps run.
                if (!OnlyImage.Equals((short)1))
                {
                    //需要判断一下，是否是被删除的模板数据插入了。
                    if (rs.Equals((short)1))
                    {
                        norecord = 0;
                        IList<short> Status = new List<short>();
                        Status.Add(0);
                        IDictionary param = new Hashtable();
                        param.Add("Id", TemplateId);
                        param.Add("Status", Status);
                        // Counts ReportBarcode rows with Id equal to TemplateId and a Status in
                        // {0}. Exactly one row must match: zero rows (a missing template or one
                        // with another status) gives -5.
                        norecord += sqlMap.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", param);
                        if (!norecord.Equals(1))
                        {
                            // The false argument leaves the connection open; Complete in the
                            // finally block releases it.
                            sqlsession.RollBackTransaction(false);
                            rs = -5;
                        }
                    }
                    if (rs.Equals((short)1))
                    {
                        norecord = 0;
                        // The affected-row count is stored but never checked, so resetting zero
                        // rows is accepted.
                        norecord += sqlMap.Update("ReportImageText.UpdateStatus0ByReportBarcodeId", TemplateId);
                    }
                    //插入新图文结果为1
                    if (rs.Equals((short)1))
                    {
                        norecord = 0;
                        // The insert has to fill in insertReportImageText.Id, because the count
                        // query below looks the row up by that id; a count other than 1 gives -7.
                        sqlMap.Insert("ReportImageText.InsertReportImageText", insertReportImageText);
                        IList<long> Ids = new List<long>();
                        Ids.Add(insertReportImageText.Id);
                        norecord = sqlMap.QueryForObject<int>("ReportImageText.SearchReportImageTextCount", Ids);
                        if (!norecord.Equals(1))
                        {
                            sqlsession.RollBackTransaction(false);
                            rs = -7;
                        }
                    }
                    //插入新图文结果日志为1
                    if (rs.Equals((short)1))
                    {
                        norecord = 0;
                        // Same insert-then-recount check as the text row, applied to the log row;
                        // a mismatch gives -8.
                        sqlMap.Insert("ReportImageTextLog.InsertReportImageTextLog", insertReportImageTextLog);
                        IList<long> Ids = new List<long>();
                        Ids.Add(insertReportImageTextLog.Id);
                        norecord = sqlMap.QueryForObject<int>("ReportImageTextLog.SearchReportImageTextLogCount", Ids);
                        if (!norecord.Equals(1))
                        {
                            sqlsession.RollBackTransaction(false);
                            rs = -8;
                        }
                    }
                }
                //图像日志状态为1改为0
                if (rs.Equals((short)1))
                {
                    norecord = 0;
                    // As with the text status reset, the number of image-log rows set to status 0
                    // is not checked.
                    norecord = sqlMap.Update("ReportImgeResultLog.UpdateStatus0ByReportId", TemplateId);
                }
                //批量插入图像日志
                if (rs.Equals((short)1) && !listImgeResultLog.Count.Equals(0))
                {
                    norecord = 0;
                    // Each log is inserted separately inside the same transaction; a null
                    // listImgeResultLog throws at the Count check above and ends in the -1 path.
                    foreach (ReportImgeResultLog d in listImgeResultLog)
                    {
                        sqlMap.Insert("ReportImgeResultLog.InsertReportImgeResultLog", d);
                    }
                    // The inserted ids are recounted as a batch. For example, three logs with ids
                    // 11, 12 and 13 must yield a count of 3; 2 gives -10.
                    IList<long> Ids = listImgeResultLog.Select(key => key.Id).ToList();
                    norecord = sqlMap.QueryForObject<int>("ReportImgeResultLog.SearchReportImgeResultLogCount", Ids);
                    if (!norecord.Equals(listImgeResultLog.Count))
                    {
                        sqlsession.RollBackTransaction(false);
                        rs = -10;
                    }
                }
                //批量插入图像
                if (rs.Equals((short)1) && !listImgeResult.Count.Equals(0))
                {
                    norecord = 0;
                    foreach (ReportImgeResult d in listImgeResult)
                    {
                        sqlMap.Insert("ReportImgeResult.InsertReportImgeResult", d);
                    }
                    // Same batch check for image rows: the count must equal listImgeResult.Count,
                    // or -11.
                    IList<long> Ids = listImgeResult.Select(key => key.Id).ToList();
                    norecord = sqlMap.QueryForObject<int>("ReportImgeResult.SearchReportImgeResultCount", Ids);
                    if (!norecord.Equals(listImgeResult.Count))
                    {
                        sqlsession.RollBackTransaction(false);
                        rs = -11;
                    }
                }
                //前面通过，提交事务
                if (rs.Equals((short)1))
                {
                    // Commit happens only when every step passed; on failure the rollback has
                    // already run at the failing step.
                    sqlsession.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                //捕获所有之外的异常，一般为throw抛出
                sqlsession.RollBackTransaction(false);
                // Any exception, including a null list or a failed insert, is swallowed after the
                // rollback, so callers see only -1 and not the cause.
                rs = -1;
            }
            finally
            {
                //事务结束，释放连接
                sqlsession.Complete();
            }
            // A return of 1 means the transaction committed; any negative value means nothing from
            // this call was kept.
            return rs;
        }
    }
}
