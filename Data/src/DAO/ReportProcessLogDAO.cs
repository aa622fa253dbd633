/*
 * Reads and writes report process log rows through named iBATIS mapped statements in the
 * "ReportProcessLog" namespace, and most methods hand their arguments straight to SqlMapper and
 * return its result unchanged. Lookups come in two steps: SearchReportProcessLogByWhere returns
 * only PageKey keys, and SearchReportProcessLogByContent or SearchReportProcessLogById then fetch
 * full rows for a list of ids. The filtered checks and queries pack their arguments into a
 * Hashtable whose keys are the parameter names the mapped statements read. InsertProcess writes a
 * log row and a ProcessResult row in one transaction, counting each row back by its id before it
 * commits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.DAO;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;

namespace Data.DAO
{
    public class ReportProcessLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the "SqlMap.config" mapping file name to the base class, whose SqlMapper runs
        /// every statement id used below.
        /// </summary>
        public ReportProcessLogDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据主键查找数据
        /// 日志：报告处理记录表
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>返回对象</returns>
        public ReportProcessLog SearchSingleReportProcessLog(long Id)
        {
            var model = SqlMapper.QueryForObject<ReportProcessLog>("ReportProcessLog.SearchSingleReportProcessLog", Id);
            return model;
        }

        /// <summary>
        /// 按条件查找数据
        /// 日志：报告处理记录表
        /// </summary>
        /// <param name="_ReportProcessLog">查询条件对象</param>
        /// <returns>返回对象集合(主键集合)</returns>
        public IList<PageKey> SearchReportProcessLogByWhere(ReportProcessLog _ReportProcessLog)
        {
            var modelList = SqlMapper.QueryForList<PageKey>("ReportProcessLog.SearchReportProcessLogByWhere", _ReportProcessLog);
            return modelList;
        }

        /// <summary>
        /// 查询详细数据
        /// 日志：报告处理记录表
        /// </summary>
        /// <param name="Ids">查询条件对象集合</param>
        /// <returns>返回对象集合</returns>
        public IList<ReportProcessLog> SearchReportProcessLogByContent(IList<long> Ids)
        {
            var modelList = SqlMapper.QueryForList<ReportProcessLog>("ReportProcessLog.SearchReportProcessLogByContent", Ids);
            return modelList;
        }

        /// <summary>
        /// 根据主键更新对象
        /// 日志：报告处理记录表
        /// </summary>
        /// <param name="_ReportProcessLog">更新对象</param>
        /// <returns>影响行数</returns>
        public int UpdateReportProcessLog(ReportProcessLog _ReportProcessLog)
        {
            var affectedRows = SqlMapper.Update("ReportProcessLog.UpdateReportProcessLog", _ReportProcessLog);
            return affectedRows;
        }

        /// <summary>
        /// 插入到数据库
        /// 日志：报告处理记录表
        /// </summary>
        /// <param name="_ReportProcessLog">插入对象</param>
        public void InsertReportProcessLog(ReportProcessLog _ReportProcessLog)
        {
            SqlMapper.Insert("ReportProcessLog.InsertReportProcessLog", _ReportProcessLog);
        }


        /// <summary>
        /// 查询插入条数
        /// 日志：报告处理记录表
        /// </summary>
        /// <param name="Ids">主键集合</param>
        /// <returns>条数</returns>
        public int SearchReportProcessLogCount(IList<long> Ids)
        {
            // Returns how many rows match the given ids. InsertProcess runs the same statement
            // with a one-element list, where exactly 1 confirms the row was written.
            int count = SqlMapper.QueryForObject<int>("ReportProcessLog.SearchReportProcessLogCount", Ids);
            return count;
        }

        #region 使用主键查询多条数据
        /// <summary>
        /// 使用主键查询多条数据
        /// 日志：报告处理记录表
        /// </summary>
        /// <param name="Ids">主键集合</param>
        /// <returns>返回对象集合</returns>
        public IList<ReportProcessLog> SearchReportProcessLogById(IList<long> Ids)
        {
            var modelList = SqlMapper.QueryForList<ReportProcessLog>("ReportProcessLog.SearchReportProcessLogById", Ids);
            return modelList;
        }
        #endregion

        /// <summary>
        /// 检查条数(录入检验报告，资料数据)
        /// 日志：报告处理记录表
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="ProcessId">ProcessId</param>
        /// <param name="ProcessType">ProcessType</param>
        /// <param name="ReportBarcodeId">ReportBarcodeId</param>
        /// <param name="OperaId">OperaId</param>
        /// <param name="OperaDepId">OperaDepId</param>
        /// <param name="Status">Status</param>
        /// <returns>条数</returns>
        public int CheckReportProcessLogExists(long Id, long ProcessId, IList<short> ProcessType, long ReportBarcodeId, long OperaId, IList<int> OperaDepId, IList<short> Status)
        {
            // Each key must match the parameter name that
            // "ReportProcessLog.CheckReportProcessLogExists" refers to. ProcessType, OperaDepId
            // and Status are handed over as lists, while the others are single values.
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("ProcessId", ProcessId);
            parameters.Add("ProcessType", ProcessType);
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("OperaId", OperaId);
            parameters.Add("OperaDepId", OperaDepId);
            parameters.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("ReportProcessLog.CheckReportProcessLogExists", parameters);
        }

        /// <summary>
        /// Callers that omit ProcessType pass -1. TimeLimit goes to the statement as a string and
        /// is not parsed here.
        /// </summary>
        public IList<GetProcessLogByLogId> GetProcessLogByLogId(long ReportBarcodeId, string TimeLimit, long ProcessId, short ProcessType = -1)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("ProcessId", ProcessId);
            parameters.Add("ProcessType", ProcessType);
            var modelList = SqlMapper.QueryForList<GetProcessLogByLogId>("ReportProcessLog.GetProcessLogByLogId", parameters);
            return modelList;
        }

        /// <summary>
        /// Inserts the process log and its process result as one unit and returns 1 when both rows
        /// are written and committed, -2 when either row cannot be counted back by its id, and -1
        /// when any statement throws. For example, if the log insert works but
        /// "ProcessResult.SearchProcessResultCount" returns 0 for _ProcessResult.Id, the
        /// transaction is rolled back and -2 is returned, so the log row is not kept either.
        /// </summary>
        public int InsertProcess(ReportProcessLog _ReportProcessLog, ProcessResult _ProcessResult)
        {
            ISqlMapSession sqlMap;
            ISqlMapper mapper = this.SqlMapper;
            // ResultCode gates each later block: once it leaves 1, every following step, including
            // the commit, is skipped.
            short ResultCode = 1;//1:成功，-1:失败，-2：插入失败
            int InsertResult = 0;
            // The argument given to BeginTransaction depends on whether the mapper already has a
            // local session open.
            if (mapper.LocalSession == null)
            {
                sqlMap = mapper.BeginTransaction(true);  //true of false to decide whether the transaction will be committed or rolled back on Dispose  
            }
            else
            {
                sqlMap = mapper.BeginTransaction(false);
            }
            try
            {
                if (ResultCode.Equals(1))
                {
                    InsertResult = 0;
                    // Runs through mapper while the session begun above is open.
                    mapper.Insert("ReportProcessLog.InsertReportProcessLog", _ReportProcessLog);
                    IList<long> temjson = new List<long>();
                    temjson.Add(_ReportProcessLog.Id);
                    // The row is counted back by the Id held on _ReportProcessLog after the
                    // insert. Any count other than exactly 1 counts as a failed insert.
                    InsertResult = mapper.QueryForObject<int>("ReportProcessLog.SearchReportProcessLogCount", temjson);
                    if (!InsertResult.Equals(1))
                    {
                        sqlMap.RollBackTransaction(false);
                        ResultCode = -2;
                    }
                }


                if (ResultCode.Equals(1))
                {
                    InsertResult = 0;
                    // Runs only when the log insert was confirmed, so a failed log insert never
                    // leaves a ProcessResult row written in this call.
                    mapper.Insert("ProcessResult.InsertProcessResult", _ProcessResult);
                    IList<long> temjson = new List<long>();
                    temjson.Add(_ProcessResult.Id);
                    InsertResult = mapper.QueryForObject<int>("ProcessResult.SearchProcessResultCount", temjson);
                    if (!InsertResult.Equals(1))
                    {
                        sqlMap.RollBackTransaction(false);
                        ResultCode = -2;
                    }
                }

                if (ResultCode.Equals(1))
                {
                    // Commits only when both inserts were confirmed. On failure, the rollbacks
                    // above have already ended the transaction.
                    sqlMap.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // An exception from either insert, either count or the commit is rolled back and
                // reported as -1 instead of reaching the caller.
                sqlMap.RollBackTransaction(false);
                ResultCode = -1;
            }
            finally
            {
                // Complete runs on every path (commit, rollback or exception) to finish the
                // session begun above.
                sqlMap.Complete();
            }
            return ResultCode;
        }

        /// <summary>
        /// Returns the process type the mapped statement gives for a report barcode id. It comes
        /// back as an int, while other methods here pass process types as short.
        /// </summary>
        public int GetProcessTypeByReportBarcodeId(long ReportBarcodeId)
        {
            int ProcessType = this.SqlMapper.QueryForObject<int>("ReportProcessLog.GetProcessTypeByReportBarcodeId", ReportBarcodeId);
            return ProcessType;
        }

        #region 统计用查找处理日志数据
        /// <summary>
        /// 统计用查找处理日志数据
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="ProcessId">操作人Id</param>
        /// <param name="ProcessType">操作类型</param>
        /// <param name="ReportBarcodeId">标本编号</param>
        /// <param name="CreateTime">操作时间(日期)</param>
        /// <param name="Status">状态</param>
        /// <returns>返回对象集合</returns>
        public IList<ReportProcessLog> GetReportProcessLogInfo(long Id, long ProcessId, IList<short> ProcessType, long ReportBarcodeId, DateTime CreateTime, Int16 Status)
        {
            // Unlike CheckReportProcessLogExists, Status here is a single Int16 rather than a
            // list, and CreateTime is passed as a DateTime.
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("ProcessId", ProcessId);
            parameters.Add("ProcessType", ProcessType);
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("CreateTime", CreateTime);
            parameters.Add("Status", Status);
            var modelList = SqlMapper.QueryForList<ReportProcessLog>("ReportProcessLog.GetReportProcessLogInfo", parameters);
            return modelList;
        }
        #endregion
    }
}
