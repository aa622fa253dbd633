/*
 * Wraps the ReportTemplateLog statements of the iBATIS SQL map loaded from SqlMap.config, with one
 * public method per mapped statement. Most methods pack their arguments into a Hashtable whose
 * keys must match the parameter names the statement uses. They run it through the SqlMapper
 * inherited from BaseIBatisDao and return the mapped row, list or affected-row count unchanged.
 * InsertReportTemplateLog is the only method that manages a transaction: it checks the template
 * number with CheckUseByNum, inserts, confirms the new row by counting it, and reports the outcome
 * as a short status code. GetTemplateIdByNumBarcode is the only method that rewrites its own
 * inputs, replacing the time range with a single day when IdType is 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common;

namespace Data.DAO
{
    /// <summary>
    /// The class holds no fields of its own, so anything shared between calls lives in the mapper
    /// and its session that the base class provides.
    /// </summary>
    public class ReportTemplateLogDAO : BaseIBatisDao
    {
        #region Method
        /// <summary>
        /// Passes the map configuration name to the base constructor, which supplies the SqlMapper
        /// used by every method below.
        /// </summary>
        public ReportTemplateLogDAO()
            : base("SqlMap.config")
        { 
        }

        /// <summary>
        /// Passes the primary key directly as the parameter object and returns the single mapped
        /// record.
        /// </summary>
        public ReportTemplateLog SearchSingleReportTemplateLog(long Id)
        {
            ReportTemplateLog _ReportTemplateLog = SqlMapper.QueryForObject<ReportTemplateLog>("ReportTemplateLog.SearchSingleReportTemplateLog", Id);
            return _ReportTemplateLog;
        }
        /// <summary>
        /// Takes the same key as SearchSingleReportTemplateLog but runs the separate ALL statement.
        /// </summary>
        public ReportTemplateLog SearchSingleReportTemplateLogALL(long Id)
        {
            ReportTemplateLog _ReportTemplateLog = SqlMapper.QueryForObject<ReportTemplateLog>("ReportTemplateLog.SearchSingleReportTemplateLogALL", Id);
            return _ReportTemplateLog;
        }

        /// <summary>
        /// The whole entity is the parameter object, so the statement can read any of its
        /// properties by name; the result is a list of PageKey rows rather than full records.
        /// </summary>
        public IList<PageKey> SearchReportTemplateLogByWhere(ReportTemplateLog _ReportTemplateLog)
        {
            IList<PageKey> _ReportTemplateLogList = SqlMapper.QueryForList<PageKey>("ReportTemplateLog.SearchReportTemplateLogByWhere", _ReportTemplateLog);

            return _ReportTemplateLogList;
        }

        /// <summary>
        /// Passes the id list itself as the parameter object and returns the full records the
        /// statement maps.
        /// </summary>
        public IList<ReportTemplateLog> SearchReportTemplateLogByContent(IList<long> Ids)
        {
            IList<ReportTemplateLog> _ReportTemplateLogList = SqlMapper.QueryForList<ReportTemplateLog>("ReportTemplateLog.SearchReportTemplateLogByContent", Ids);

            return _ReportTemplateLogList;
        }

        /// <summary>
        /// Returns the affected-row count reported by the mapper.
        /// </summary>
        public int UpdateReportTemplateLog(ReportTemplateLog _ReportTemplateLog)
        {
            return SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLog", _ReportTemplateLog);
        }
        /// <summary>
        /// Runs a separate update statement with the same entity parameter and also returns the
        /// affected-row count.
        /// </summary>
        public int UpdateReportTemplateLogLocaionShelf(ReportTemplateLog _ReportTemplateLog)
        {
            return SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLogLocaionShelf", _ReportTemplateLog);
        }
        /// <summary>
        /// Inserts one log row inside a transaction and reports the outcome as a code. The code is
        /// 1 when committed, -2 when CheckUseByNum returned a non-zero count so nothing was
        /// inserted, -3 when the count for the new Id after inserting was not exactly 1, and -1 on
        /// any exception. BeginTime and EndTime reach only the CheckUseByNum map; the insert itself
        /// uses the entity.
        /// </summary>
        public short InsertReportTemplateLog(ReportTemplateLog _ReportTemplateLog,string BeginTime,string EndTime)
        {
            // This map is filled from the entity before any session starts, so a null entity
            // throws here, outside the try block below.
            IDictionary param = new Hashtable();
            param.Add("MachineId", _ReportTemplateLog.MachineId);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("TemplateNumber", _ReportTemplateLog.TemplateNumber);
            ISqlMapSession Session;
            // ReturnFlag starts at 1, and each stage runs only while it is still 1, so the first
            // failing stage decides the result. Example: CheckUseByNum returns 2, which triggers a
            // rollback and sets the flag to -2; the insert block and the commit are skipped,
            // Complete runs, and -2 is returned.
            short ReturnFlag = 1;
            int UseCount = 0;
            // With no local session on the mapper, BeginTransaction(true) also opens a connection;
            // with an existing session, false reuses that session's connection.
            if (SqlMapper.LocalSession == null)
            {
                Session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                Session = SqlMapper.BeginTransaction(false);
            }
            try
            {
                #region 模板号替换
                if (ReturnFlag.Equals((short)1))
                {
                    UseCount = 0;
                    // Any non-zero count stops the method before the insert.
                    UseCount = SqlMapper.QueryForObject<int>("ReportTemplateLog.CheckUseByNum", param);
                    if (!UseCount.Equals(0))
                    {
                        // Passing false leaves the connection open; Session.Complete in the
                        // finally block ends the session on every path.
                        Session.RollBackTransaction(false);
                        ReturnFlag = -2;
                    }
                }
                #endregion
                if (ReturnFlag.Equals((short)1) && _ReportTemplateLog != null)
                {
                    UseCount = 0;
                    // After the insert, the entity's Id is wrapped in a one-element list and
                    // counted with the same statement SearchReportTemplateLogCount uses. The row
                    // is kept only if that count is exactly 1.
                    SqlMapper.Insert("ReportTemplateLog.InsertReportTemplateLog", _ReportTemplateLog);
                    IList<long> Id = new List<long>();
                    Id.Add(_ReportTemplateLog.Id);
                    UseCount = SqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", Id);
                    if (!UseCount.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        ReturnFlag = -3;
                    }
                }
                if(ReturnFlag.Equals((short)1))
                {
                    // The commit happens only when both checks passed; on -2 or -3 the rollback
                    // has already been issued.
                    Session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from the queries or the insert becomes -1 after a rollback, and
                // its details are dropped, so callers must check the returned code instead of
                // catching.
                Session.RollBackTransaction(false);
                ReturnFlag = -1;
            }
            finally
            {
                // Runs after a commit, a rollback or an exception alike, ending the session begun
                // above.
                Session.Complete();
            }
            return ReturnFlag;
        }


        /// <summary>
        /// 查询模板ID的精确数据量
        /// </summary>
        /// <param name="Ids">模板ID</param>
        /// <returns></returns>
        public int SearchReportTemplateLogCount(IList<long> Ids)
        {
            // InsertReportTemplateLog calls the same mapped statement with a one-element list to
            // confirm a freshly inserted row.
            int DataCount = SqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", Ids);
            return DataCount;
        }

        /// <summary>
        /// 2016-08-06 按Id查询列表
        /// </summary>
        /// <param name="Ids">模板ID</param>
        /// <returns></returns>
        public IList<ReportTemplateLog> SearchReportTemplateLogById(IList<long> Ids)
        {
            // The id list is the parameter object as-is, and the result is the list of mapped
            // records.
            IList<ReportTemplateLog> Reportlog = SqlMapper.QueryForList<ReportTemplateLog>("ReportTemplateLog.SearchReportTemplateLogById", Ids);
            return Reportlog;
        }

        /// <summary>
        /// 筛选是否已有报告
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="MachineId"></param>
        /// <param name="BarcodeId"></param>
        /// <param name="TemplateNumber"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public int CheckReportTemplateLogExists(long Id,IList<int> MachineId, long BarcodeId, IList<int> TemplateNumber, IList<short> Status)
        {
            // MachineId, TemplateNumber and Status go into the map as lists, while Id and
            // BarcodeId go in as single values; the statement returns one int.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("MachineId", MachineId);
            param.Add("BarcodeId", BarcodeId);
            param.Add("TemplateNumber", TemplateNumber);
            param.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("ReportTemplateLog.CheckReportTemplateLogExists", param);
        }

        /// <summary>
        /// 查询质控品
        /// </summary>
        /// <param name="TemplateNumber"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="MachineId"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public IList<SearchReportTemplateLogByQc> SearchReportTemplateLogByQc(int TemplateNumber, string BeginTime, string EndTime,int MachineId, string TimeLimit)
        {
            // All five arguments are always added to the map; TimeLimit and both times travel as
            // strings.
            IDictionary param = new Hashtable();
            param.Add("TemplateNumber", TemplateNumber);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("MachineId", MachineId);
            param.Add("TimeLimit", TimeLimit);
            IList<SearchReportTemplateLogByQc> _SearchReportTemplateLogByQc = SqlMapper.QueryForList<SearchReportTemplateLogByQc>("ReportTemplateLog.SearchReportTemplateLogByQc", param);
            return _SearchReportTemplateLogByQc;
        }

        /// <summary>
        /// 2016-08-09 在规定的时间范围内的报告信息
        /// </summary>
        /// <param name="TemplateNumber"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="MachineId"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public IList<SearchReportTemplateLogByTemplateNum> SearchReportTemplateLogByTemplateNum(int TemplateNumber, string BeginTime, string EndTime,int MachineId, string TimeLimit)
        {
            // This list overload fixes FlagTop1 at 0 and Qc at 1, while the overload below passes
            // the caller's FlagTop1 with Qc 0 and expects a single row. Both run the same mapped
            // statement, so these two keys are what tell the calls apart.
            IDictionary param = new Hashtable();
            param.Add("TemplateNumber", TemplateNumber);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("MachineId", MachineId);
            param.Add("TimeLimit", TimeLimit);
            param.Add("FlagTop1", 0);
            param.Add("Qc", 1);
            IList<SearchReportTemplateLogByTemplateNum> _SearchReportTemplateLogByTemplateNum = SqlMapper.QueryForList<SearchReportTemplateLogByTemplateNum>("ReportTemplateLog.SearchReportTemplateLogByTemplateNum", param);
            return _SearchReportTemplateLogByTemplateNum;
        }

        /// <summary>
        /// 2016-08-09 在规定的时间范围内的最后报告信息
        /// </summary>
        /// <param name="TemplateNumber"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="MachineId"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public SearchReportTemplateLogByTemplateNum SearchReportTemplateLogByTemplateNum(int TemplateNumber, string BeginTime, string EndTime, int MachineId, string TimeLimit, short FlagTop1)
        {
            // Returns a single mapped object instead of a list, with Qc set to 0 and FlagTop1
            // taken from the caller.
            IDictionary param = new Hashtable();
            param.Add("TemplateNumber", TemplateNumber);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("MachineId", MachineId);
            param.Add("TimeLimit", TimeLimit);
            param.Add("FlagTop1", FlagTop1);
            param.Add("Qc", 0);
            SearchReportTemplateLogByTemplateNum _SearchReportTemplateLogByTemplateNum = SqlMapper.QueryForObject<SearchReportTemplateLogByTemplateNum>("ReportTemplateLog.SearchReportTemplateLogByTemplateNum", param);
            return _SearchReportTemplateLogByTemplateNum;
        }

        /// <summary>
        /// 2016-08-10 查询已使用的模板号
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public IList<int> SearchReportTemplateLogUse(int MachineId, string BeginTime, string EndTime, int TemplateNumber,
            short checkPatientName=0, string NoBeginTime="", string NoEndTime="")
        {
            // All seven keys are always added, so omitted optional arguments reach the statement
            // as checkPatientName 0 and empty NoBeginTime and NoEndTime strings.
            Hashtable param = new Hashtable();
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("NoBeginTime", NoBeginTime);
            param.Add("NoEndTime", NoEndTime);
            param.Add("MachineId", MachineId);
            param.Add("checkPatientName", checkPatientName);
            param.Add("TemplateNumber", TemplateNumber);
            IList<int> _SearchReportTemplateLogUse = SqlMapper.QueryForList<int>("ReportTemplateLog.SearchReportTemplateLogUse", param);
            return _SearchReportTemplateLogUse;
        }

        /// <summary>
        /// 2016-08-10 查询未使用的模板号
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public ReportTemplateLog SearchReportTemplateLogNoUse(int MachineId,int TemplateNo, string BeginTime, string EndTime)
        {
            // Uses the key TemplateNo rather than TemplateNumber, because the map keys must match
            // the names the mapped statement reads.
            Hashtable param = new Hashtable();
            param.Add("MachineId", MachineId);
            param.Add("TemplateNo", TemplateNo);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            ReportTemplateLog _SearchReportTemplateLogUse = SqlMapper.QueryForObject<ReportTemplateLog>("ReportTemplateLog.SearchReportTemplateLogNoUse", param);
            return _SearchReportTemplateLogUse;
        }


        /// <summary>
        /// 更据仪器Id,模板号，时间范围查询最后一条时间最早的模板
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public ReportTemplateLog SearchReportTemplateLogByStatus(int MachineId, int TemplateNo, string BeginTime, string EndTime,int Status)
        {
            // Same keys as SearchReportTemplateLogNoUse, plus Status, and it returns at most one
            // mapped record.
            Hashtable param = new Hashtable();
            param.Add("MachineId", MachineId);
            param.Add("TemplateNo", TemplateNo);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("Status", Status);
            ReportTemplateLog _SearchReportTemplateLogUse = SqlMapper.QueryForObject<ReportTemplateLog>("ReportTemplateLog.SearchReportTemplateLogByStatus", param);
            return _SearchReportTemplateLogUse;
        }

        /// <summary>
        /// 2016-08-10 查询最后一个常规标本报告时间
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public IList<SearchReportTemplateLogByTemplateTime> SearchReportTemplateLogByTemplateTime(string BeginTime, string EndTime, int MachineId, string TimeLimit)
        {
            // The returned list is whatever the query produces for the machine, time range and
            // TimeLimit strings.
            IList<SearchReportTemplateLogByTemplateTime> _SearchReportTemplateLogUse = new List<SearchReportTemplateLogByTemplateTime>();
            IDictionary param = new Hashtable();
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("MachineId", MachineId);
            param.Add("TimeLimit", TimeLimit);
            _SearchReportTemplateLogUse = SqlMapper.QueryForList<SearchReportTemplateLogByTemplateTime>("ReportTemplateLog.SearchReportTemplateLogByTemplateTime", param);
            return _SearchReportTemplateLogUse;
        }

        /// <summary>
        /// 根据条码或者样本号查询
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="IdType"></param>
        /// <param name="Status"></param>
        /// <returns></returns> 
        public IList<long> GetTemplateIdByNumBarcode(string Id, int MachineId, Int16 IdType,string BeginTime="",string EndTime="",IList<short> Status=null,string InspTime="")
        {
            // When IdType is 0, any BeginTime and EndTime the caller passed are discarded. They
            // are replaced by one calendar day from 00:00 to 23:59: today when InspTime is empty,
            // otherwise the day parsed from InspTime. Other IdType values pass the caller's range
            // through, which is empty strings by default.
            if (IdType.Equals((short)0))
            {
                // Equals is called on InspTime, so it must not be null here; a non-empty value
                // that DateTime.Parse cannot read throws FormatException.
                if (InspTime.Equals(""))//如果没有接收时间
                {
                    // The 00:00 sits inside the format string and is copied as text, while the
                    // 23:59 on the next line is appended after formatting; both build a date
                    // followed by a time of day.
                    BeginTime = DateTime.Now.ToString("yyyy-MM-dd" + " " + "00:00");
                    EndTime = DateTime.Now.ToString("yyyy-MM-dd") + " " + "23:59";
                }
                else
                {
                    BeginTime = DateTime.Parse(InspTime).ToString("yyyy-MM-dd" + " " + "00:00");
                    EndTime = DateTime.Parse(InspTime).ToString("yyyy-MM-dd") + " " + "23:59";
                }

            }
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("MachineId", MachineId);
            param.Add("IdType", IdType);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            // Status is added even at its default of null.
            param.Add("Status", Status);
            IList<long> _SearchReportTemplateLogUse = SqlMapper.QueryForList<long>("ReportTemplateLog.GetTemplateIdByNumBarcode", param);
            return _SearchReportTemplateLogUse;
        }

        /// <summary>
        /// 根据条码查询判读科室和仪器
        /// </summary>
        /// <param name="Barcode"></param>
        /// <param name="SignDep"></param>
        /// <returns></returns>
        public IList<int> GetTemplateNumByBarcode(string Barcode, int SignDep, int MachineId)
        {
            // Looks up by barcode text, SignDep and MachineId, and returns plain int values.
            IDictionary param = new Hashtable();
            param.Add("Barcode", Barcode);
            param.Add("SignDep", SignDep);
            param.Add("MachineId", MachineId);
            IList<int> _SearchReportTemplateLogUse = SqlMapper.QueryForList<int>("ReportTemplateLog.GetTemplateNumByBarcode", param);
            return _SearchReportTemplateLogUse;
        }

        /// <summary>
        /// 根据条码和仪器Id查询模板号
        /// </summary>
        /// <param name="Barcode"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="MachineId"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public IList<long> GetTemplateIdByMachineIdBarcode(string Barcode,string TimeLimit, int MachineId,IList<short> Status)
        {
            // Status is a list and TimeLimit a string; the statement returns long ids.
            IDictionary param = new Hashtable();
            param.Add("Barcode", Barcode);
            param.Add("TimeLimit", TimeLimit);
            param.Add("MachineId", MachineId);
            param.Add("Status", Status);
            IList<long> _SearchReportTemplateLogUse = SqlMapper.QueryForList<long>("ReportTemplateLog.GetTemplateIdByMachineIdBarcode", param);
            return _SearchReportTemplateLogUse;
        }

        public IList<SearchReportTemplateLogByMStatusTemplateTime> SearchReportTemplateLogByMStatusTemplateTime(string BeginTime, string EndTime, int MachineId, int TemplateNo)
        {
            // Uses TemplateNo as the key name, like the NoUse and ByStatus lookups above.
            IDictionary param = new Hashtable();
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("MachineId", MachineId);
            param.Add("TemplateNo", TemplateNo);
            IList<SearchReportTemplateLogByMStatusTemplateTime> _SearchReportTemplateLogUse = SqlMapper.QueryForList<SearchReportTemplateLogByMStatusTemplateTime>("ReportTemplateLog.SearchReportTemplateLogByMStatusTemplateTime", param);
            return _SearchReportTemplateLogUse;
        }

        /// <summary>
        /// 根据条码查询条打印信息
        /// </summary>
        /// <param name="TimeLimit"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<GetReportMachineInfoById> GetReportMachineInfoById(string TimeLimit,string BeginTime, string EndTime, IList<long> Ids,
                            string PatientIdCard="", IList<short> Status = null, string PatientId = "",IList<long> BarcodeId =null)
        {
            // Every optional filter is added even when left at its default of an empty string or
            // null, so the statement receives all eight keys on each call.
            IDictionary param = new Hashtable();
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("TimeLimit", TimeLimit);
            param.Add("Ids", Ids);
            param.Add("PatientIdCard", PatientIdCard);
            param.Add("Status", Status);
            param.Add("PatientId", PatientId);
            param.Add("BarcodeId", BarcodeId);
            IList<GetReportMachineInfoById> _GetReportMachineInfoById = SqlMapper.QueryForList<GetReportMachineInfoById>("ReportTemplateLog.GetReportMachineInfoById",param);
            return _GetReportMachineInfoById;
        }

        /// <summary>
        /// 根据时间和Id获取科室分组
        /// </summary>
        /// <param name="TimeLimit"></param>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<int> GetProfIdById(string TimeLimit, IList<long> Ids)
        {
            // Both the TimeLimit string and the id list go into one map, and the result is a list
            // of int values.
            Hashtable param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("Ids", Ids);
            IList<int> _GetProfIdById = SqlMapper.QueryForList<int>("ReportTemplateLog.GetProfIdById", param);
            return _GetProfIdById;
        }

        /// <summary>
        /// 2019-02-18 更改审核时间，拆分计算时间
        /// </summary>
        /// <param name="TemplateUpdateTime"></param>
        /// <param name="TemplateTime"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int UpdateReportTemplateLogTime(DateTime TemplateUpdateTime, DateTime TemplateTime, long Id)
        {
            // Both times are passed as DateTime values, unlike the string time ranges the query
            // methods use, and the updated-row count is returned.
            IDictionary Ht = new Hashtable();
            Ht.Add("TemplateUpdateTime", TemplateUpdateTime);
            Ht.Add("TemplateTime", TemplateTime);
            Ht.Add("Id", Id);
            return SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLogTime", Ht);
        }


        public IList<GetMachineInfoById> GetMachineInfoById(IList<long> Ids)
        {
            // The id list is the parameter object directly, with no map around it.
            return SqlMapper.QueryForList<GetMachineInfoById>("ReportTemplateLog.GetMachineInfoById",Ids);
        }

        /// <summary>
        /// 2019-04-30 修改流水线页面状态
        /// </summary>
        /// <param name="PipeliningStatus"></param>
        /// <param name="CheckPipeliningStatus"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int UpdateReportTemplateLogPipeliningStatus(Int16 PipeliningStatus, Int16 CheckPipeliningStatus, IList<long> Id)
        {
            // The id list is stored under the key Ids even though the argument is named Id;
            // CheckPipeliningStatus goes to the statement alongside the new PipeliningStatus.
            IDictionary Ht = new Hashtable();
            Ht.Add("PipeliningStatus", PipeliningStatus);
            Ht.Add("CheckPipeliningStatus", CheckPipeliningStatus);
            Ht.Add("Ids", Id);
            return SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLogPipeliningStatus", Ht);
        }

        /// <summary>
        /// 同一个频道同一个条码在流水线上数量
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="Barcode"></param>
        /// <param name="TemplateNumber"></param>
        /// <returns></returns>
        public IList<GetTemplatePipeliningInfo> GetTemplatePipeliningInfo(IList<int> MachineId, string Barcode, int TemplateNumber)
        {
            // MachineId is a list here while Barcode and TemplateNumber are single values.
            IDictionary Ht = new Hashtable();
            Ht.Add("MachineId", MachineId);
            Ht.Add("Barcode", Barcode);
            Ht.Add("TemplateNumber", TemplateNumber);
            return SqlMapper.QueryForList<GetTemplatePipeliningInfo>("ReportTemplateLog.GetTemplatePipeliningInfo", Ht);
        }

        /// <summary>
        /// 2019-05-20 获取最大模板号
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public int GetMaxTemplateNo(int MachineId, string BeginTime, string EndTime)
        {
            // Returns the single int the statement yields for this machine and time range.
            IDictionary Ht = new Hashtable();
            Ht.Add("MachineId", MachineId);
            Ht.Add("BeginTime", BeginTime);
            Ht.Add("EndTime", EndTime);
            return SqlMapper.QueryForObject<int>("ReportTemplateLog.GetMaxTemplateNo", Ht);
        }

        /// <summary>
        /// 2019-05-30 
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public int GetTemplateNoByTime(int MachineId, string BeginTime, string EndTime)
        {
            // Takes the same three keys as GetMaxTemplateNo but runs a different statement.
            IDictionary Ht = new Hashtable();
            Ht.Add("MachineId", MachineId);
            Ht.Add("BeginTime", BeginTime);
            Ht.Add("EndTime", EndTime);
            return SqlMapper.QueryForObject<int>("ReportTemplateLog.GetTemplateNoByTime", Ht);
        }
        #endregion
    }
}
