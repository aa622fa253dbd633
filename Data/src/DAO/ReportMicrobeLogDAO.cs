/*
 * Gives iBATIS.NET data access to the bacterial log table and to the microbiology report rows
 * linked to it. It calls mapped statements by name, such as
 * "ReportMicrobeLog.InsertReportMicrobeLog". Simple methods pass their argument directly, or pack
 * several arguments into a Hashtable keyed by parameter name, and return whatever the mapper
 * yields. OpenMicrobe, CloseMicrobe and the two UpdateMicrobe overloads each run a fixed sequence
 * of steps inside one transaction. Each first requires the report barcode to match status 0
 * exactly once, then inserts or updates rows and checks every step by a row count. A failed check
 * rolls back, sets a negative code and skips the remaining steps; only a run that passes every
 * step commits and returns 1, while an exception rolls back and returns -1.
 */
using System;
using Data.Common;
using Data.Model;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using System.Linq;

namespace Data.DAO
{
    /// <summary>
    /// 接驳细菌日志表DAO
    /// </summary>
    public class ReportMicrobeLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the iBATIS configuration file name to BaseIBatisDao. The SqlMapper property that
        /// every method below uses is not declared in this class, so it comes from that base.
        /// </summary>
        public ReportMicrobeLogDAO()
            : base("SqlMap.config")
        {
        }
        /// <summary>
        /// 获取单个细菌日志
        /// </summary>
        /// <param name="Id">ID</param>
        /// <returns></returns>
        public ReportMicrobeLog SearchSingleReportMicrobeLog(long Id)
        {
            // The Id itself is the parameter object, and the mapped statement's result is returned
            // unchanged with no check of its own.
            ReportMicrobeLog _ReportMicrobeLog = SqlMapper.QueryForObject<ReportMicrobeLog>("ReportMicrobeLog.SearchSingleReportMicrobeLog", Id);
            return _ReportMicrobeLog;
        }
        /// <summary>
        /// 通过条件查询细菌日志
        /// </summary>
        /// <param name="_ReportMicrobeLog"></param>
        /// <returns></returns>
        public IList<PageKey> SearchReportMicrobeLogByWhere(ReportMicrobeLog _ReportMicrobeLog)
        {
            // The whole log object is the parameter, so whichever of its fields the statement
            // reads act as the filter; the rows come back as PageKey objects, not ReportMicrobeLog
            // objects.
            IList<PageKey> ListReportMicrobeLog = SqlMapper.QueryForList<PageKey>("ReportMicrobeLog.SearchReportMicrobeLogByWhere", _ReportMicrobeLog);
            return ListReportMicrobeLog;
        }
        /// <summary>
        /// 通过标本条码Id查询细菌日志
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<ReportMicrobeLog> SearchReportMicrobeLogByContent(IList<long> Ids)
        {
            // The whole Ids list is handed to the mapper as one parameter object rather than being
            // queried Id by Id.
            IList<ReportMicrobeLog> ListReportMicrobeLog = SqlMapper.QueryForList<ReportMicrobeLog>("ReportMicrobeLog.SearchReportMicrobeLogByContent", Ids);
            return ListReportMicrobeLog;
        }
        /// <summary>
        /// 修改细菌日志表
        /// </summary>
        /// <param name="_ReportMicrobeLog"></param>
        /// <returns></returns>
        public int UpdateReportMicrobeLog(ReportMicrobeLog _ReportMicrobeLog)
        {
            // Returns the number of affected rows that the mapper reports; the transactional
            // methods below run the same statement name and require this number to be exactly 1.
            return SqlMapper.Update("ReportMicrobeLog.UpdateReportMicrobeLog", _ReportMicrobeLog);
        }
        /// <summary>
        /// 新增细菌日志表
        /// </summary>
        /// <param name="_ReportMicrobeLog"></param>
        public void InsertReportMicrobeLog(ReportMicrobeLog _ReportMicrobeLog)
        {
            // The insert result is discarded here, so nothing confirms the row exists; OpenMicrobe
            // and UpdateMicrobe instead follow the same insert with a count query.
            SqlMapper.Insert("ReportMicrobeLog.InsertReportMicrobeLog", _ReportMicrobeLog);
        }
        /// <summary>
        /// 获取细菌日志数量
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchReportMicrobeLogCount(IList<long> Ids)
        {
            // OpenMicrobe and the first UpdateMicrobe run this same statement name directly after
            // an insert and compare its result with 1.
            return SqlMapper.QueryForObject<int>("ReportMicrobeLog.SearchReportMicrobeLogCount", Ids);
        }
        /// <summary>
        /// 根据ID获取细菌日志
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<ReportMicrobeLog> SearchReportMicrobeLogById(IList<long> Ids)
        {
            // Same parameter shape as SearchReportMicrobeLogByContent, a list of Ids passed as one
            // object, but it runs a different mapped statement.
            IList<ReportMicrobeLog> ListReportMicrobeLog = SqlMapper.QueryForList<ReportMicrobeLog>("ReportMicrobeLog.SearchReportMicrobeLogById", Ids);
            return ListReportMicrobeLog;
        }
        /// <summary>
        /// 检查细菌日志是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ReportBarcodeId">标本条码ID</param>
        /// <param name="Property">菌落属性</param>
        /// <param name="Status"></param>
        /// <returns>未知菌-100-检查失败（报告单id为空），-101-检查失败（状态不为0），- 200-检查成功（没细菌日志），- 201-检查成功（有细菌日志，且未报告），- 202-检查成功（有细菌日志，已报告）</returns>
        public int CheckReportMicrobeLogExists(long Id, long ReportBarcodeId, IList<short> Property, short Status)
        {
            // The Hashtable keys must match the parameter names the mapped statement reads, and
            // the Property list travels as a single value under one key. The int the statement
            // yields is returned as a status code, not a row count.
            IDictionary _IDictionary = new Hashtable();
            _IDictionary.Add("Id", Id);
            _IDictionary.Add("ReportBarcodeId", ReportBarcodeId);
            _IDictionary.Add("Property", Property);
            _IDictionary.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("ReportMicrobeLog.CheckReportMicrobeLogExists", _IDictionary);
        }
        /// <summary>
        /// 查询查询细菌日志消息
        /// </summary>
        /// <returns></returns>
        public SearchReportMicrobeLogInfo SearchReportMicrobeLogInfo(long TemplateId, string TimeLimit, int SampleId, int GroupId)
        {
            // The four arguments are packed under their own names; TimeLimit is passed as a string
            // exactly as the caller gives it.
            IDictionary _IDictionary = new Hashtable();
            _IDictionary.Add("TemplateId", TemplateId);
            _IDictionary.Add("TimeLimit", TimeLimit);
            _IDictionary.Add("SampleId", SampleId);
            _IDictionary.Add("GroupId", GroupId);
            SearchReportMicrobeLogInfo _SearchReportMicrobeLogInfo = SqlMapper.QueryForObject<SearchReportMicrobeLogInfo>("ReportMicrobeLog.SearchReportMicrobeLogInfo", _IDictionary);
            return _SearchReportMicrobeLogInfo;
        }
        /// <summary>
        /// 开启细菌（C#调用）,返回状态，-1-SQL异常，1-成功，-2-已上传，-3-数据错误，-4-更新错误
        /// </summary>
        /// <param name="_ReportBarcode"></param>
        /// <param name="_ReportMicrobeLog"></param>
        /// <param name="updateReportMicrobeLog"></param>
        /// <param name="listReportMicrobe"></param>
        /// <param name="_ReportSample"></param>
        /// <returns></returns>
        public short OpenMicrobe(ReportBarcode _ReportBarcode, ReportMicrobeLog _ReportMicrobeLog, ReportMicrobeLog updateReportMicrobeLog, IList<ReportMicrobe> listReportMicrobe, ReportSample _ReportSample)
        {
            ISqlMapSession _ISqlMapSession;
            // opResult starts at 1 and changes only at the first failing step. Every later step
            // tests it before running, so the code of that first failure is what gets returned,
            // and the commit at the end is reached only if it is still 1.
            short opResult = 1;
            int result = 0;
            // In iBATIS the BeginTransaction argument says whether to open a connection. A new
            // connection is opened only when the thread has no local session yet; otherwise the
            // transaction starts on the session that already exists.
            if (SqlMapper.LocalSession == null)
            {
                _ISqlMapSession = SqlMapper.BeginTransaction(true);
            }
            else
            {
                _ISqlMapSession = SqlMapper.BeginTransaction(false);
            }
            try
            {
                //1、验证报告单（锁定报告单）
                if (opResult.Equals(1))
                {
                    result = 0;
                    // Holds the single status value 0. The count query must return exactly 1 for
                    // this barcode Id with that status. A result of 0, from a missing barcode or
                    // one in another status, or any larger count, ends the run with -2.
                    IList<short> status = new List<short>();
                    status.Add(0);
                    IDictionary _IDictionary = new Hashtable();
                    // _ReportBarcode must not be null because its Id is read here; a null throws,
                    // which the catch turns into a rollback and -1.
                    _IDictionary.Add("Id", _ReportBarcode.Id);
                    _IDictionary.Add("Status", status);
                    result += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", _IDictionary);
                    if (!result.Equals(1))
                    {
                        // Passing false keeps the connection open after the rollback; the session
                        // itself is finished by Complete in the finally block.
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -2;
                    }
                }
                //2、新增细菌日志
                if (opResult.Equals(1) && _ReportMicrobeLog != null)
                {
                    result = 0;
                    // The count below reads _ReportMicrobeLog.Id once the insert returns, so the
                    // Id must already be set at that point, either by the caller or by the mapped
                    // insert. A count other than 1 gives -3.
                    SqlMapper.Insert("ReportMicrobeLog.InsertReportMicrobeLog", _ReportMicrobeLog);
                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMicrobeLog.Id);
                    result += SqlMapper.QueryForObject<int>("ReportMicrobeLog.SearchReportMicrobeLogCount", Ids);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -3;
                    }
                }
                //3、修改报告单
                if (opResult.Equals(1) && _ReportBarcode != null)
                {
                    result = 0;
                    // The barcode update must affect exactly one row, or the run ends with -4.
                    result += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -4;
                    }
                }
                //4、修改细菌日志表
                if (opResult.Equals(1) && updateReportMicrobeLog != null)
                {
                    result = 0;
                    // Runs only when an update log is supplied, and must affect exactly one row,
                    // or the run ends with -5.
                    result += SqlMapper.Update("ReportMicrobeLog.UpdateReportMicrobeLog", updateReportMicrobeLog);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -5;
                    }
                }
                //5、新增细菌表
                if (opResult.Equals(1) && !listReportMicrobe.Count.Equals(0))
                {
                    result = 0;
                    foreach (ReportMicrobe reportMicrobe in listReportMicrobe)
                    {
                        SqlMapper.Insert("ReportMicrobe.InsertReportMicrobe", reportMicrobe);
                    }
                    // All microbes are inserted first, then their Ids are counted in one query.
                    // For example, 3 inserted microbes need a count of 3 to pass, while a count of
                    // 2 rolls back with -6.
                    var Ids = listReportMicrobe.Select(key => key.Id).ToList();
                    result = SqlMapper.QueryForObject<int>("ReportMicrobe.SearchReportMicrobeCount", Ids);
                    if (!result.Equals(listReportMicrobe.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -6;
                    }
                }
                //6、修改样本状态
                if (opResult.Equals(1))
                {
                    result = 0;
                    // This step has no null test, so it always runs, and the sample update must
                    // affect exactly one row, or the run ends with -7.
                    result += SqlMapper.Update("ReportSample.UpdateReportSample", _ReportSample);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -7;
                    }
                }
                //7、报告完成确定保存
                if (opResult.Equals(1))
                {
                    // The commit is reached only when every earlier step has left opResult at 1.
                    _ISqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception e)
            {
                // Any exception from a statement rolls back and maps to -1; the exception itself
                // is dropped and is not passed to the caller.
                _ISqlMapSession.RollBackTransaction(false);
                opResult = -1;
            }
            finally
            {
                // Complete runs on every path, whether the run committed, stopped at a failure
                // code or threw.
                _ISqlMapSession.Complete();
            }
            // Beyond the codes listed in the summary, steps 4, 5 and 6 return -5, -6 and -7.
            return opResult;
        }
        /// <summary>
        /// 关闭细菌（C#调用）,返回状态，-1-SQL异常，其他负数-失败，1-成功
        /// </summary>
        /// <param name="_ReportBarcode">报告单</param>
        /// <param name="_UpdateReportMicrobe">细菌表</param>
        /// <param name="_ReportMicrobe">被替换细菌表</param>
        /// <returns></returns>
        public short CloseMicrobe(ReportBarcode _ReportBarcode, ReportMicrobe _UpdateReportMicrobe, ReportMicrobe _ReportMicrobe)
        {
            ISqlMapSession _ISqlMapSession;
            // This local reference is used only to begin the transaction; every later statement
            // goes through the SqlMapper property.
            ISqlMapper sqlMapper = this.SqlMapper;
            short opResult = 1;
            int result = 0;
            // Uses the parameterless BeginTransaction and, unlike OpenMicrobe, does not first test
            // for an existing local session.
            _ISqlMapSession = sqlMapper.BeginTransaction();
            try
            {
                //1、验证报告单（锁定报告单）
                if (opResult.Equals(1))
                {
                    result = 0;
                    IList<short> status = new List<short>();
                    status.Add(0);
                    IDictionary _IDictionary = new Hashtable();
                    // _ReportBarcode must not be null because its Id is read here. A count other
                    // than exactly 1 for status 0 gives -2.
                    _IDictionary.Add("Id", _ReportBarcode.Id);
                    _IDictionary.Add("Status", status);
                    result += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", _IDictionary);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -2;
                    }
                }
                //2、修改报告单
                if (opResult.Equals(1))
                {
                    result = 0;
                    // This barcode update has no null guard and must affect exactly one row, or
                    // the run ends with -3.
                    result += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -3;
                    }
                }
                //3、修改细菌表
                if (opResult.Equals(1) && _UpdateReportMicrobe != null)
                {
                    result = 0;
                    // Runs only when an update microbe is supplied; it must affect one row, or the
                    // run ends with -4.
                    result += SqlMapper.Update("ReportMicrobe.UpdateReportMicrobe", _UpdateReportMicrobe);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -4;
                    }
                }
                //4、新增被替换细菌表
                if (opResult.Equals(1))
                {
                    result = 0;
                    // The replaced microbe is always inserted, so _ReportMicrobe must not be null.
                    // Its Id must be set when the insert returns for the count to find exactly 1
                    // row; otherwise the run ends with -5.
                    SqlMapper.Insert("ReportMicrobe.InsertReportMicrobe", _ReportMicrobe);
                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMicrobe.Id);
                    result += SqlMapper.QueryForObject<int>("ReportMicrobe.SearchReportMicrobeCount", Ids);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -5;
                    }
                }
                //5、报告完成确定保存
                if (opResult.Equals(1))
                {
                    _ISqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception e)
            {
                _ISqlMapSession.RollBackTransaction(false);
                opResult = -1;
            }
            finally
            {
                _ISqlMapSession.Complete();
            }
            // Returns 1 on commit, -1 on an exception, and -2 through -5 for the steps above in
            // order.
            return opResult;
        }
        /// <summary>
        /// 获取细菌日志,試管條碼唯一
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public ReportMicrobeLog SearchSingleReportMicrobeLogByTemplateId(long ReportBarcodeId, string TimeLimit = "Cache")
        {
            // When the caller leaves TimeLimit out, the string "Cache" is passed to the statement
            // under the "TimeLimit" key.
            IDictionary _IDictionary = new Hashtable();
            _IDictionary.Add("ReportBarcodeId", ReportBarcodeId);
            _IDictionary.Add("TimeLimit", TimeLimit);
            ReportMicrobeLog _ReportMicrobeLog = SqlMapper.QueryForObject<ReportMicrobeLog>("ReportMicrobeLog.SearchSingleReportMicrobeLogByTemplateId", _IDictionary);
            return _ReportMicrobeLog;
        }
        /// <summary>
        /// 修改细菌（C#调用）,返回状态，-1-SQL异常，其他负数-失败，1-成功
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="_ReportMicrobe"></param>
        /// <param name="_ReportMicrobeLog"></param>
        /// <param name="_UpdateReportMicrobe"></param>
        /// <param name="_UpdateReportMicrobeLog"></param>
        /// <param name="listGerm"></param>
        /// <param name="listMedi"></param>
        /// <param name="_ReportDelay"></param>
        /// <returns></returns>
        public short UpdateMicrobe(long TemplateId, ReportMicrobe _ReportMicrobe, ReportMicrobeLog _ReportMicrobeLog, ReportMicrobe _UpdateReportMicrobe, ReportMicrobeLog _UpdateReportMicrobeLog, IList<ReportGerm> listGerm, IList<ReportMedi> listMedi, ReportDelay _ReportDelay)
        {
            ISqlMapSession _ISqlMapSession;
            short opResult = 1;
            int result = 0;
            // Same session choice as OpenMicrobe: a new connection is opened only when no local
            // session exists.
            if (SqlMapper.LocalSession == null)
            {
                _ISqlMapSession = SqlMapper.BeginTransaction(true);
            }
            else
            {
                _ISqlMapSession = SqlMapper.BeginTransaction(false);
            }
            try
            {
                //1、验证报告单（锁定报告单）
                if (opResult.Equals(1))
                {
                    result = 0;
                    IList<short> status = new List<short>();
                    status.Add(0);
                    IDictionary _IDictionary = new Hashtable();
                    // TemplateId is used as the barcode Id in the status-0 check, and a count
                    // other than 1 gives -2.
                    _IDictionary.Add("Id", TemplateId);
                    _IDictionary.Add("Status", status);
                    result += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", _IDictionary);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -2;
                    }
                }
                //2、新增细菌表
                if (opResult.Equals(1) && _ReportMicrobe != null)
                {
                    result = 0;
                    // Runs only when _ReportMicrobe is non-null. Its Id must be set once the
                    // insert returns so the count finds exactly 1 row; otherwise the run ends with
                    // -3.
                    SqlMapper.Insert("ReportMicrobe.InsertReportMicrobe", _ReportMicrobe);
                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMicrobe.Id);
                    result += SqlMapper.QueryForObject<int>("ReportMicrobe.SearchReportMicrobeCount", Ids);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -3;
                    }
                }
                //3、新增细菌日志表
                if (opResult.Equals(1) && _ReportMicrobeLog != null)
                {
                    result = 0;
                    // Same insert-then-count pattern for the log row, failing with -4.
                    SqlMapper.Insert("ReportMicrobeLog.InsertReportMicrobeLog", _ReportMicrobeLog);
                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMicrobeLog.Id);
                    result += SqlMapper.QueryForObject<int>("ReportMicrobeLog.SearchReportMicrobeLogCount", Ids);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -4;
                    }
                }
                //4、修改细菌表
                if (opResult.Equals(1) && _UpdateReportMicrobe != null)
                {
                    result = 0;
                    // The optional updates in this step and the next must each affect one row,
                    // giving -5 or -6 when they do not.
                    result += SqlMapper.Update("ReportMicrobe.UpdateReportMicrobe", _UpdateReportMicrobe);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -5;
                    }
                }
                //5、修改细菌日志表
                if (opResult.Equals(1) && _UpdateReportMicrobeLog != null)
                {
                    result = 0;
                    result += SqlMapper.Update("ReportMicrobeLog.UpdateReportMicrobeLog", _UpdateReportMicrobeLog);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -6;
                    }
                }
                //6、修改药敏抗生素表
                if (opResult.Equals(1) && !listGerm.Count.Equals(0))
                {
                    result = 0;
                    foreach (ReportGerm _ReportGerm in listGerm)
                    {
                        result += SqlMapper.Update("ReportGerm.UpdateReportGerm", _ReportGerm);
                    }
                    if (!result.Equals(listGerm.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -7;
                    }
                }
                //7、修改药敏细菌药物表
                if (opResult.Equals(1) && !listMedi.Count.Equals(0))
                {
                    result = 0;
                    // Same summed check for the drug rows, failing with -8; listMedi must not be
                    // null.
                    foreach (ReportMedi _ReportMedi in listMedi)
                    {
                        result += SqlMapper.Update("ReportMedi.UpdateReportMedi", _ReportMedi);
                    }
                    if (!result.Equals(listMedi.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -8;
                    }
                }
                //9、新增延迟原因表
                if (opResult.Equals(1) && !_ReportDelay.Id.Equals(-1))
                {
                    result = 0;
                    SqlMapper.Insert("ReportDelay.InsertReportDelay", _ReportDelay);
                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportDelay.Id);
                    result = SqlMapper.QueryForObject<int>("ReportDelay.SearchReportDelayCount", Ids);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -10;
                    }
                }
                //10、更改细菌完成状态
                if (opResult.Equals(1))
                {
                    // The commit is reached only when every step above left opResult at 1.
                    _ISqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception esx)
            {
                // The exception is discarded here, so callers see only -1.
                _ISqlMapSession.RollBackTransaction(false);
                opResult = -1;
            }
            finally
            {
                _ISqlMapSession.Complete();
            }
            // Possible codes are 1, -1, -2 through -8 and -10; no step here sets -9.
            return opResult;
        }
        /// <summary>
        /// 修改细菌（C#调用）,返回状态，-1-SQL异常，其他负数-失败，1-成功
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="_ReportMicrobe"></param>
        /// <param name="_UpdateReportMicrobe"></param>
        /// <param name="_UpdateReportMicrobeLog"></param>
        /// <param name="listReportGermLog"></param>
        /// <param name="listReportGerm"></param>
        /// <param name="listUpdateReportGerm"></param>
        /// <param name="listReportMediLog"></param>
        /// <param name="listReportMedi"></param>
        /// <param name="listUpdateReportMedi"></param>
        /// <param name="Error"></param>
        /// <returns></returns>
        public short UpdateMicrobe(long TemplateId, ReportMicrobe _ReportMicrobe, ReportMicrobe _UpdateReportMicrobe, ReportMicrobeLog _UpdateReportMicrobeLog, IList<ReportGermLog> listReportGermLog, IList<ReportGerm> listReportGerm, IList<ReportGerm> listUpdateReportGerm, IList<ReportMediLog> listReportMediLog, IList<ReportMedi> listReportMedi, IList<ReportMedi> listUpdateReportMedi, out string Error)
        {
            // Error stays empty unless an exception is caught, so callers should read it only when
            // -1 comes back.
            Error = "";
            ISqlMapSession _ISqlMapSession;
            ISqlMapper sqlMapper = this.SqlMapper;
            short opResult = 1;
            int result = 0;
            // Same session choice as the other transactional methods: a new connection is opened
            // only when no local session exists.
            if (SqlMapper.LocalSession == null)
            {
                _ISqlMapSession = SqlMapper.BeginTransaction(true);
            }
            else
            {
                _ISqlMapSession = SqlMapper.BeginTransaction(false);
            }
            try
            {
                //1、验证报告单（锁定报告单）
                if (opResult.Equals(1))
                {
                    result = 0;
                    IList<short> status = new List<short>();
                    status.Add(0);
                    IDictionary _IDictionary = new Hashtable();
                    _IDictionary.Add("Id", TemplateId);
                    _IDictionary.Add("Status", status);
                    // In this overload a failed barcode check returns -3 rather than -2, and the
                    // later steps run from -4 to -12.
                    result += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", _IDictionary);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -3;
                    }
                }
                //2、新增细菌表
                if (opResult.Equals(1) && _ReportMicrobe != null)
                {
                    result = 0;
                    // Runs only when _ReportMicrobe is non-null; the count by its Id must be 1, or
                    // the run ends with -4.
                    SqlMapper.Insert("ReportMicrobe.InsertReportMicrobe", _ReportMicrobe);
                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMicrobe.Id);
                    result += SqlMapper.QueryForObject<int>("ReportMicrobe.SearchReportMicrobeCount", Ids);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -4;
                    }
                }
                //3、修改细菌表
                if (opResult.Equals(1) && _UpdateReportMicrobe != null)
                {
                    result = 0;
                    // The optional microbe and log updates must each affect one row, giving -5 or
                    // -6 when they do not.
                    result += SqlMapper.Update("ReportMicrobe.UpdateReportMicrobe", _UpdateReportMicrobe);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -5;
                    }
                }
                //4、修改细菌日志表
                if (opResult.Equals(1) && _UpdateReportMicrobeLog != null)
                {
                    result = 0;
                    result += SqlMapper.Update("ReportMicrobeLog.UpdateReportMicrobeLog", _UpdateReportMicrobeLog);
                    if (!result.Equals(1))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -6;
                    }
                }
                //5、新增药敏抗生素表日志表
                if (opResult.Equals(1) && !listReportGermLog.Count.Equals(0))
                {
                    // listReportGermLog must not be null. Every log row is inserted, then one
                    // count query over all their Ids must equal the list length. For example, 4
                    // logs need a count of 4, or the run ends with -7.
                    result = 0;
                    foreach (ReportGermLog listGermLog in listReportGermLog)
                    {
                        SqlMapper.Insert("ReportGermLog.InsertReportGermLog", listGermLog);
                    }
                    var Ids = listReportGermLog.Select(key => key.Id).ToList();
                    result = SqlMapper.QueryForObject<int>("ReportGermLog.SearchReportGermLogCount", Ids);
                    if (!result.Equals(listReportGermLog.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -7;
                    }
                }
                //6、新增药敏抗生素表
                if (opResult.Equals(1) && !listReportGerm.Count.Equals(0))
                {
                    // Same insert-all-then-count check for new germ rows, failing with -8.
                    result = 0;
                    foreach (ReportGerm _ReportGerm in listReportGerm)
                    {
                        SqlMapper.Insert("ReportGerm.InsertReportGerm", _ReportGerm);
                    }
                    var Ids = listReportGerm.Select(key => key.Id).ToList();
                    result = SqlMapper.QueryForObject<int>("ReportGerm.SearchReportGermCount", Ids);
                    if (!result.Equals(listReportGerm.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -8;
                    }
                }
                //7、修改药敏抗生素表
                if (opResult.Equals(1) && !listUpdateReportGerm.Count.Equals(0))
                {
                    // The updated germ rows are summed, and the total must equal the list length,
                    // or the run ends with -9.
                    result = 0;
                    foreach (ReportGerm _ReportGerm in listUpdateReportGerm)
                    {
                        result += SqlMapper.Update("ReportGerm.UpdateReportGerm", _ReportGerm);
                    }
                    if (!result.Equals(listUpdateReportGerm.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -9;
                    }
                }
                //8、新增药敏细菌药物表日志表
                if (opResult.Equals(1) && !listReportMediLog.Count.Equals(0))
                {
                    // Same insert-then-count check for drug log rows, failing with -10.
                    result = 0;
                    foreach (ReportMediLog listMediLog in listReportMediLog)
                    {
                        SqlMapper.Insert("ReportMediLog.InsertReportMediLog", listMediLog);
                    }
                    var Ids = listReportMediLog.Select(key => key.Id).ToList();
                    result = SqlMapper.QueryForObject<int>("ReportMediLog.SearchReportMediLogCount", Ids);
                    if (!result.Equals(listReportMediLog.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -10;
                    }
                }
                //8、新增药敏细菌药物表
                if (opResult.Equals(1) && !listReportMedi.Count.Equals(0))
                {
                    // Same insert-then-count check for new drug rows, failing with -11.
                    result = 0;
                    foreach (ReportMedi _ReportMedi in listReportMedi)
                    {
                        SqlMapper.Insert("ReportMedi.InsertReportMedi", _ReportMedi);
                    }
                    var Ids = listReportMedi.Select(key => key.Id).ToList();
                    result = SqlMapper.QueryForObject<int>("ReportMedi.SearchReportMediCount", Ids);
                    if (!result.Equals(listReportMedi.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -11;
                    }
                }
                //9、修改药敏细菌药物表
                if (opResult.Equals(1) && !listUpdateReportMedi.Count.Equals(0))
                {
                    // The updated drug rows are summed against the list length, and a mismatch
                    // gives -12.
                    result = 0;
                    foreach (ReportMedi _ReportMedi in listUpdateReportMedi)
                    {
                        result += SqlMapper.Update("ReportMedi.UpdateReportMedi", _ReportMedi);
                    }
                    if (!result.Equals(listUpdateReportMedi.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        opResult = -12;
                    }
                }
                //13、更改细菌完成状态
                if (opResult.Equals(1))
                {
                    // The commit is reached only when all nine steps pass; each list that is empty
                    // simply skips its step.
                    _ISqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception esx)
            {
                // Joins the message, source and stack trace with carriage returns so the caller
                // gets the full detail through the out parameter.
                Error = esx.Message + "\r" + esx.Source + "\r" + esx.StackTrace;
                _ISqlMapSession.RollBackTransaction(false);
                opResult = -1;
            }
            finally
            {
                _ISqlMapSession.Complete();
            }
            // Possible codes are 1, -1, and -3 through -12 in step order.
            return opResult;
        }


        /// <summary>
        /// 获取目的菌
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public string GetReportMicrobePurpose(long Id, string TimeLimit)
        {
            // The two arguments are keyed by name, and the statement's single string result is
            // returned as is.
            IDictionary _IDictionary = new Hashtable();
            _IDictionary.Add("Id", Id);
            _IDictionary.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<string>("ReportMicrobeLog.GetReportMicrobePurpose", _IDictionary);
        }

        /// <summary>
        /// 根据Id得到细菌属性
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int GetReportMicrobeLogProperty(long Id)
        {
            // The Id alone is the parameter, and the statement's result is returned as an int.
            return SqlMapper.QueryForObject<int>("ReportMicrobeLog.GetReportMicrobeLogProperty", Id);
        }

        /// <summary>
        /// 检查药敏项目
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Property"></param>
        /// <returns></returns>
        public int CheckPropertyGerm(long Id, short Property)
        {
            IDictionary _IDictionary = new Hashtable();
            // The Id argument is sent under the key "ReportBarcodeId", so the statement treats it
            // as a barcode Id.
            _IDictionary.Add("ReportBarcodeId", Id);
            _IDictionary.Add("Property", Property);
            return SqlMapper.QueryForObject<int>("ReportMicrobeLog.CheckPropertyGerm", _IDictionary);
        }

        /// <summary>
        /// 根据Id获取细菌进度
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <returns></returns>
        public string GetMicrobeProcessByTemplateId(long ReportBarcodeId)
        {
            // The barcode Id alone is the parameter, and the result is returned as a string.
            return SqlMapper.QueryForObject<string>("ReportMicrobeLog.GetMicrobeProcessByTemplateId", ReportBarcodeId);
        }

        /// <summary>
        /// 根据机器条码获取detect id 和 item id
        /// </summary>
        /// <param name="MachineBarcode"></param>
        /// <returns></returns>
        public GetTemplateInfoByMachineBarcode GetTemplateInfoByMachineBarcode(string MachineBarcode)
        {
            // The machine barcode string alone is the parameter object.
            return SqlMapper.QueryForObject<GetTemplateInfoByMachineBarcode>("ReportMicrobeLog.GetTemplateInfoByMachineBarcode", MachineBarcode);
        }

        /// <summary>
        /// 查询报告微生物影像
        /// </summary>
        /// <param name="TimeLimit"></param>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="ReportMicrobeLogId"></param>
        /// <returns></returns>
        public IList<ReportMicrobeImg> GetReportMicrobeImg(string TimeLimit, long ReportBarcodeId, long ReportMicrobeLogId)
        {
            // The collection initializer calls Add for each pair, so this builds the same keyed
            // Hashtable as the explicit Add calls used elsewhere.
            IDictionary _IDictionary = new Hashtable
            {
                {"TimeLimit", TimeLimit },
                {"ReportBarcodeId", ReportBarcodeId},
                {"ReportMicrobeLogId", ReportMicrobeLogId}
            };
            return SqlMapper.QueryForList<ReportMicrobeImg>("ReportMicrobeImg.GetReportMicrobeImg", _IDictionary);
        }

        /// <summary>
        /// 新增报告微生物影像
        /// </summary>
        /// <param name="reportMicrobeImgs"></param>
        public void InsertReportMicrobeImg(IList<ReportMicrobeImg> reportMicrobeImgs)
        {
            // Inserts one image at a time with no transaction of its own, so earlier inserts stay
            // in place if a later one throws. A null list throws, and an empty list does nothing.
            foreach (ReportMicrobeImg _reportMicrobeImg in reportMicrobeImgs)
            {
                SqlMapper.Insert("ReportMicrobeImg.InsertReportMicrobeImg", _reportMicrobeImg);
            }
        }

        /// <summary>
        /// 删除报告微生物影像（根据microbeImgId删除记录）       
        /// </summary>
        /// <param name="microbeImgId"></param>
        /// <returns></returns>
        public int DeleteReportMicrobeImg(long microbeImgId)
        {
            //这个是id
            return SqlMapper.Delete("ReportMicrobeImg.DeleteReportMicrobeImg", microbeImgId);
        }

        /// <summary>
        /// 修改报告微生物影像
        /// </summary>
        /// <param name="reportMicrobeImg"></param>
        /// <returns></returns>
        public int UpdateReportMicrobeImg(ReportMicrobeImg reportMicrobeImg)
        {
            // Returns the number of rows the mapper reports as updated.
            return SqlMapper.Update("ReportMicrobeImg.UpdateReportMicrobeImg", reportMicrobeImg);
        }

        /// <summary>
        /// 根据microbeImgId查询报告微生物影像
        /// </summary>
        /// <returns></returns>
        public ReportMicrobeImg GetReportMicrobeImgById(long microbeImgId)
        {
            //这个是id
            return SqlMapper.QueryForObject<ReportMicrobeImg>("ReportMicrobeImg.GetReportMicrobeImgById", microbeImgId);
        }
    }
}
