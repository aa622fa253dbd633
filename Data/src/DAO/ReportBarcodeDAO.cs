/*
 * Stores and reads lab request records (the ReportBarcode statements), along with the samples,
 * logs, results, marks and apply groups tied to them, through the iBatis SqlMapper inherited from
 * BaseIBatisDao. Read methods put their arguments into a Hashtable, or pass one object or list
 * straight through, and return what the named mapped statement yields. Each multi-table write
 * method opens one session and runs numbered steps in a fixed order, most of which check their own
 * row counts. The first step that fails rolls back and sets a negative code, and that code turns
 * off every later step. A run commits only if the code still equals
 * InfConfirmTypeBll.Value_ConfirmType_Def, and every path ends in session.Complete().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// Writes reach several mapped namespaces through this one mapper: ReportSample,
    /// ReportBarcodeLog, ReportItemResult, InspApplyGroup, ReportMark and others. Because of that,
    /// all the statements in a write method share the session that method opened.
    /// </summary>
    public class ReportBarcodeDAO : BaseIBatisDao
    {
        /// <summary>
        /// The base class builds the mapper from the configuration named SqlMap.config. Every query
        /// below runs on that mapper, except in the CheckReportBarcodeExists overload whose caller
        /// supplies a mapper.
        /// </summary>
        public ReportBarcodeDAO()
            : base("SqlMap.config")
        {

        }

        /// <summary>
        /// 查询单笔标本
        /// </summary>
        /// <param name="Id">根据Id查询</param>
        /// <param name="TimeLimit">时间限制：Cache,Week,Month,3Month,Year,All</param>
        /// <returns></returns>
        public ReportBarcode SearchSingleReportBarcode(long Id, string TimeLimit = "Cache")
        {
            // The mapped statement takes a single parameter object, so both values travel in a
            // Hashtable. The key names are what the statement refers to, so renaming a key here
            // changes what the statement receives.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);

            // Returns the single object the statement maps. Nothing here checks the result, so the
            // caller has to handle the case where no request matches.
            ReportBarcode _ReportBarcode = SqlMapper.QueryForObject<ReportBarcode>("ReportBarcode.SearchSingleReportBarcode", map);
            return _ReportBarcode;
        }

        /// <summary>
        /// 根据条件查询可返回条数：上传，审核
        /// </summary>
        public IList<PageKey> SearchReportBarcodeByWhere(ReportBarcode _ReportBarcode)
        {
            // The whole ReportBarcode object is the parameter, so its properties act as the filter
            // values. The matching rows are mapped to PageKey instead of ReportBarcode.
            IList<PageKey> _ReportBarcodeList = SqlMapper.QueryForList<PageKey>("ReportBarcode.SearchReportBarcodeByWhere", _ReportBarcode);
            return _ReportBarcodeList;
        }

        /// <summary>
        /// 根据检验申请识别ID列表查询：上传，审核
        /// </summary>
        /// <param name="Ids">ID列表</param>
        public IList<ReportBarcode> SearchReportBarcodeByContent(IList<long> Ids)
        {
            // The Id list itself is the parameter object. An empty list is passed on unchanged,
            // and what it matches is decided by the mapped statement.
            IList<ReportBarcode> _ReportBarcode = SqlMapper.QueryForList<ReportBarcode>("ReportBarcode.SearchReportBarcodeByContent", Ids);
            return _ReportBarcode;
        }

        /// <summary>
        /// 更新检验申请表上传或审核
        /// </summary>
        /// <param name="_ReportBarcode">检验申请表</param>
        /// <returns>1表示成功，0或其他表示失败</returns>
        public int UpdateReportBarcode(ReportBarcode _ReportBarcode)
        {
            // Returns the number of rows the update touched. The transactional methods below
            // require exactly one touched row per record, so an update that affects zero rows or
            // several rows counts as a failure there.
            int iResult = SqlMapper.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);
            return iResult;
        }

        /// <summary>
        /// 插入检验申请表
        /// </summary>
        /// <param name="_ReportBarcode">检验申请表对象</param>
        public void InsertReportBarcode(ReportBarcode _ReportBarcode)
        {
            // The value Insert returns is discarded. The write methods below confirm an insert
            // another way: after inserting, they count rows by the object's Id through
            // SearchReportBarcodeCount.
            SqlMapper.Insert("ReportBarcode.InsertReportBarcode", _ReportBarcode);
        }

        /// <summary>
        /// 查看记录条数：插入，更新后查看
        /// </summary>
        /// <param name="Ids">ID列表</param>
        /// <returns>记录条数</returns>
        public int SearchReportBarcodeCount(IList<long> Ids)
        {
            // Counts stored requests whose Id is in the list. Callers compare the count with the
            // number of Ids they expect; for example, 3 Ids with one row missing gives 2 and fails
            // the check.
            return SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCount", Ids);
        }

        /// <summary>
        /// 根据检验申请记录编号ID列表查询检验申请表：上传审核
        /// 查询Commit状态的
        /// </summary>
        /// <param name="Ids">检验申请记录编号ID列表</param>
        public IList<ReportBarcode> SearchReportBarcodeById(IList<long> Ids)
        {
            // Uses the same list-parameter pattern as SearchReportBarcodeByContent but a different
            // statement. The Commit-status filter named in the summary lives inside that
            // statement, not in this method.
            IList<ReportBarcode> _ReportBarcode = SqlMapper.QueryForList<ReportBarcode>("ReportBarcode.SearchReportBarcodeById", Ids);
            return _ReportBarcode;
        }

        /// <summary>
        /// 检验结果查询：
        /// 有关：CA发送医院（查询，对比，CA认证的各个结果）
        /// 查找报告单申请ID。
        /// 如果是审核后的检验结果，则 PrintFlag==0 
        /// 如果是审核前的检验结果，则 PrintFlag==-1
        /// </summary>
        /// <param name="_SearchReportInfoCondition">查询条件</param>
        /// <returns>结果表</returns>
        public IList<SearchReportInfo> SearchReportInfo(SearchReportInfoCondition _SearchReportInfoCondition)
        {
            IList<SearchReportInfo> _SearchReportInfo = new List<SearchReportInfo>();

            // barcode记录旧值
            string aBarcode = _SearchReportInfoCondition.Barcode;

            // 自动判断微生物的
            bool aFlagMicrobe = false;
            // When MachineId equals InfMachineBll.Value_MachineId_Def, the machine lookup is
            // skipped and the flag stays false, so the search keys on Barcode. Only a specific
            // machine id leads to the dictionary-type lookup.
            if (!_SearchReportInfoCondition.MachineId.Equals(InfMachineBll.Value_MachineId_Def))
            {
                InfoMachineDAO i = new InfoMachineDAO();
                // Machine dictionary types 1 and 4 turn the flag on. Any other type returned for
                // the machine leaves the flag false and keeps the plain Barcode search.
                short aMachineType = i.GetMachineDictType(_SearchReportInfoCondition.MachineId);
                if (aMachineType.Equals((short)1) || aMachineType.Equals((short)4))
                {
                    aFlagMicrobe = true;
                }
            }

            // The caller's condition object is changed in place, and the caller still sees the
            // change after the call returns. The entered code ends up in exactly one of Barcode or
            // MachineBarcode, and the other field is set to empty. Example: Barcode "A1" with a
            // type-4 machine leaves Barcode empty and MachineBarcode "A1".
            if (!aFlagMicrobe)
            {
                _SearchReportInfoCondition.Barcode = aBarcode;
                _SearchReportInfoCondition.MachineBarcode = "";
            }
            else
            {
                // On the microbe branch the code moves over to MachineBarcode, so the statement
                // receives an empty Barcode.
                _SearchReportInfoCondition.Barcode = "";
                _SearchReportInfoCondition.MachineBarcode = aBarcode;
            }

            // The rewritten condition object goes to the statement as its only parameter. The list
            // from QueryForList replaces the empty list created at the start of the method.
            _SearchReportInfo = SqlMapper.QueryForList<SearchReportInfo>("ReportBarcode.SearchReportInfo", _SearchReportInfoCondition);

            return _SearchReportInfo;
        }

        /// <summary>
        /// 检查是否存在检验申请记录
        /// </summary>
        public int CheckReportBarcodeExists1(long Id, IList<int> MachineId, long BarcodeId, IList<short> Status, IList<int> PrintFlag, long OperId, IList<int> DepId, long SampleLogId, long ConfirmLogId
         , long SendLogId, string GroupId = "", string TimeLimit = "Cache", string OldGroupId = "")
        {
            // Every argument goes into the map, defaults included, so the statement always
            // receives all thirteen keys. When omitted, GroupId and OldGroupId carry empty strings
            // and TimeLimit carries Cache.
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("MachineId", MachineId);
            map.Add("BarcodeId", BarcodeId);
            map.Add("Status", Status);
            map.Add("PrintFlag", PrintFlag);
            map.Add("OperId", OperId);
            map.Add("DepId", DepId);
            map.Add("SampleLogId", SampleLogId);
            map.Add("ConfirmLogId", ConfirmLogId);
            map.Add("SendLogId", SendLogId);
            map.Add("GroupId", GroupId);
            map.Add("TimeLimit", TimeLimit);
            map.Add("OldGroupId", OldGroupId);

            // Returns the integer the statement yields. The overload below uses the same
            // ReportBarcode.CheckReportBarcodeExists statement; the only difference is which
            // mapper runs it.
            int iResult = SqlMapper.QueryForObject<int>("ReportBarcode.CheckReportBarcodeExists", map);
            return iResult;
        }

        /// <summary>
        /// 检查是否存在检验申请记录(new  IBatis version)
        /// </summary>
        public int CheckReportBarcodeExists(IBatisNet.DataMapper.ISqlMapper SqlMapper, long Id, IList<int> MachineId, long BarcodeId, IList<short> Status, IList<int> PrintFlag, long OperId, IList<int> DepId, long SampleLogId, long ConfirmLogId
         , long SendLogId, string GroupId = "", string TimeLimit = "Cache", string OldGroupId = "")
        {
            // The SqlMapper parameter hides the inherited property of the same name. This query
            // therefore runs on the mapper the caller hands in (for example, one with a session
            // already open) and not on this instance's own mapper.
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("MachineId", MachineId);
            map.Add("BarcodeId", BarcodeId);
            map.Add("Status", Status);
            map.Add("PrintFlag", PrintFlag);
            map.Add("OperId", OperId);
            map.Add("DepId", DepId);
            map.Add("SampleLogId", SampleLogId);
            map.Add("ConfirmLogId", ConfirmLogId);
            map.Add("SendLogId", SendLogId);
            map.Add("GroupId", GroupId);
            map.Add("TimeLimit", TimeLimit);
            map.Add("OldGroupId", OldGroupId);

            int iResult = SqlMapper.QueryForObject<int>("ReportBarcode.CheckReportBarcodeExists", map);
            return iResult;
        }

        /// <summary>
        /// 获取申请ID列表
        /// </summary>
        /// <param name="BarcodeId">条码号</param>
        public IList<long> GetReportBarcodeIdExists(long BarcodeId, IList<short> Status, string GroupId, string TimeLimit)
        {
            // Collects the request Ids tied to one barcode that match the given statuses, GroupId
            // and time window. All four keys are always added, even when GroupId is null or empty.
            IDictionary map = new Hashtable();

            map.Add("BarcodeId", BarcodeId);
            map.Add("Status", Status);
            map.Add("GroupId", GroupId);
            map.Add("TimeLimit", TimeLimit);

            IList<long> _IList = SqlMapper.QueryForList<long>("ReportBarcode.GetReportBarcodeIdExists", map);

            return _IList;
        }

        /// <summary>
        /// 生成檢體(科學樣本仪器界面)
        /// </summary>
        /// <param name="_ReportSample">标本表：增加</param>
        /// <param name="_ReportBarcode">申请表：插入修改</param>
        /// <param name="_ReportBarcodeLog">申请记录表</param>
        /// <param name="_AddReportTemplateLog">模块表插入，不为空就插入</param>
        /// <param name="_UpdateReportTemplateLog">模块表修改，不为空就插入</param>
        /// <param name="CheckMap">
        /// Int: TemplateNum
        /// IList&lt;int&gt;:MachineIdList
        /// Short:Direct 0内部条码枪输入，1外部条码枪wanding输入
        /// Short:PrintFlag 0打印内部，1打印外部
        /// IList&lt;string&gt;: TicketKey
        /// string: Date</param>
        public short GenerateScienceSample(ReportSample _ReportSample, ReportBarcode _ReportBarcode, ReportBarcodeLog _ReportBarcodeLog, ReportTemplateLog _AddReportTemplateLog, ReportTemplateLog _UpdateReportTemplateLog, IDictionary CheckMap)
        {
            // Writes in one session: one sample, its request, one request log, and optionally a
            // template log insert and/or a template log update. Return codes: -1 for a
            // duplicate-check hit or any exception, -2 if the sample row is missing, -3 if the
            // request count is not 1, -4 if the log is missing, -5 if the template log insert is
            // missing, -6 if the template log update did not touch exactly one row. The local
            // SqlMapper copy keeps every step on the same mapper the session was started from.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            // aReturn starts at the default confirm type and serves as the success flag for every
            // guard below. A step that sets it to a negative value turns off all later steps and
            // the commit.
            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            // The flag passed to BeginTransaction depends on whether the mapper already has a
            // LocalSession. The inline note on the else branch explains why.
            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //==1判断是否有重复生成样本条码号
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && CheckMap != null)
                {
                    iResult = 0;
                    // Any non-zero count from ReportTemplateLog.ScienceCheckUseByNum stops the
                    // whole run with -1, before anything is written.
                    iResult = SqlMapper.QueryForObject<int>("ReportTemplateLog.ScienceCheckUseByNum", CheckMap);
                    if (!iResult.Equals(0))
                    {
                        // The rollback and the non-default code always go together. The rollback
                        // undoes whatever the session has written, and the code makes every later
                        // guarded step and the final commit skip.
                        session.RollBackTransaction(false);
                        aReturn = -1;
                    }
                }

                //==2生成检体表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;
                    // After the insert, the sample's Id is read back into a one-element list and
                    // counted. A count other than 1 means no row can be found by that Id, and the
                    // run ends with -2.
                    SqlMapper.Insert("ReportSample.InsertReportSample", _ReportSample);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(_ReportSample.Id);
                    // The count runs on the same mapper as the insert, so it sees the row written
                    // earlier in this session.
                    iResult = SqlMapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", aIdList);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -2;
                    }
                }

                //==2检验申请表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    IList<long> _ReportBarcodeIdList = new List<long>();
                    _ReportBarcodeIdList.Add(_ReportBarcode.Id);

                    // This step looks the request up by Id first. A count of 0 leads to an insert;
                    // any other count leads to an update of the existing row.
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCount", _ReportBarcodeIdList);
                    //科学样本打印条码存在多次
                    if (iResult.Equals(0))
                    {
                        // After the insert, iResult is replaced with a recount by the same Id, so
                        // the check below reads the row count, not the insert's return value.
                        SqlMapper.Insert("ReportBarcode.InsertReportBarcode", _ReportBarcode);
                        iResult = SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCount", _ReportBarcodeIdList);
                    }
                    else
                    {
                        // On this branch iResult holds the update's affected-row count. For
                        // example, an update that touches 0 rows leaves 0, which fails with -3.
                        iResult = SqlMapper.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);
                    }

                    // Both branches are judged by this single test: exactly one request row must
                    // exist or be updated.
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //==4生成申请记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    // One log row is inserted and confirmed by counting its Id. Any result other
                    // than exactly one row returns -4.
                    SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", _ReportBarcodeLog);
                    IList<long> _ReportBarcodeLogId = new List<long>();
                    _ReportBarcodeLogId.Add(_ReportBarcodeLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", _ReportBarcodeLogId);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==3更新模块记录表5
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && _AddReportTemplateLog != null)
                {
                    // Runs only when an insert template log is supplied. The update variant below
                    // has its own guard, so a caller may pass either object, both, or neither.
                    iResult = 0;

                    SqlMapper.Insert("ReportTemplateLog.InsertReportTemplateLog", _AddReportTemplateLog);
                    IList<long> _ReportTemplateLogId = new List<long>();
                    _ReportTemplateLogId.Add(_AddReportTemplateLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", _ReportTemplateLogId);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //==3更新模块记录表5
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && _UpdateReportTemplateLog != null)
                {
                    iResult = 0;

                    // iResult is reset to 0 and then gets the update count added, so the test is
                    // simply whether exactly one template log row changed. Both 0 and 2 return -6.
                    iResult = iResult + SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLog", _UpdateReportTemplateLog);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                // Reaching this point with the default code means every step passed. Only then is
                // the session committed; a run that rolled back never reaches a commit.
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }

            }
            catch (Exception e)
            {
                // Any exception leads to a rollback and -1. The message, source and stack trace,
                // joined with carriage returns, go to the error log under the GenerateSample tag.
                session.RollBackTransaction(false);
                LogUtil.WriteErrorLog(e.Message + "\r" + e.Source + "\r" + e.StackTrace, "GenerateSample");
                aReturn = -1;
            }
            finally
            {
                // Complete runs after a success, after a step failure and after an exception, so
                // the session is finished before the code is returned.
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 生成檢體(用户界面)
        /// </summary>
        /// <param name="_ReportSample">标本表：增加</param>
        /// <param name="_ReportBarcode">申请表：插入修改</param>
        /// <param name="_ReportBarcodeLog">申请记录表</param>
        /// <param name="_AddReportTemplateLog">模块表插入，不为空就插入</param>
        /// <param name="_UpdateReportTemplateLog">模块表修改，不为空就插入</param>
        /// <param name="CheckMap">
        /// Int: TemplateNum
        /// IList&lt;int&gt;:MachineIdList
        /// Short:Direct 0内部条码枪输入，1外部条码枪wanding输入
        /// Short:PrintFlag 0打印内部，1打印外部
        /// IList&lt;string&gt;: TicketKey
        /// string: Date</param>
        public short GenerateSample(ReportSample _ReportSample, ReportBarcode _ReportBarcode, ReportBarcodeLog _ReportBarcodeLog, ReportTemplateLog _AddReportTemplateLog, ReportTemplateLog _UpdateReportTemplateLog, IDictionary CheckMap)
        {
            // Same step layout and return codes as GenerateScienceSample, with two differences.
            // The duplicate check uses ReportTemplateLog.CheckUseByNum, and the request is always
            // inserted, never updated. An insert that leaves no countable row gives -3; an insert
            // that throws gives -1.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //==1判断是否有重复生成样本条码号
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && CheckMap != null)
                {
                    iResult = 0;
                    // A non-zero count from CheckUseByNum gives -1, the same code the catch block
                    // returns. The caller cannot tell a duplicate from an exception by the code
                    // alone.
                    iResult = SqlMapper.QueryForObject<int>("ReportTemplateLog.CheckUseByNum", CheckMap);
                    if (!iResult.Equals(0))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -1;
                    }
                }

                //==2生成检体表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;
                    SqlMapper.Insert("ReportSample.InsertReportSample", _ReportSample);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(_ReportSample.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", aIdList);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -2;
                    }
                }

                //==2检验申请表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    // The request is inserted unconditionally. The recount by its Id must come
                    // back as exactly 1.
                    SqlMapper.Insert("ReportBarcode.InsertReportBarcode", _ReportBarcode);
                    IList<long> _ReportBarcodeIdList = new List<long>();
                    _ReportBarcodeIdList.Add(_ReportBarcode.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCount", _ReportBarcodeIdList);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //==4生成申请记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", _ReportBarcodeLog);
                    IList<long> _ReportBarcodeLogId = new List<long>();
                    _ReportBarcodeLogId.Add(_ReportBarcodeLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", _ReportBarcodeLogId);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==3更新模块记录表5
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && _AddReportTemplateLog != null)
                {
                    iResult = 0;

                    SqlMapper.Insert("ReportTemplateLog.InsertReportTemplateLog", _AddReportTemplateLog);
                    IList<long> _ReportTemplateLogId = new List<long>();
                    _ReportTemplateLogId.Add(_AddReportTemplateLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", _ReportTemplateLogId);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //==3更新模块记录表5
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && _UpdateReportTemplateLog != null)
                {
                    iResult = 0;

                    iResult = iResult + SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLog", _UpdateReportTemplateLog);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }

            }
            catch (Exception e)
            {
                session.RollBackTransaction(false);
                // Logged under the same GenerateSample tag as the science variant, so error
                // entries from the two methods share that label.
                LogUtil.WriteErrorLog(e.Message + "\r" + e.Source + "\r" + e.StackTrace, "GenerateSample");
                aReturn = -1;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 获得检验状态
        /// </summary>
        public IList<GetReportBarcodeStatus> GetReportBarcodeStatus(IList<long> Id, int MachineId)
        {
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("MachineId", MachineId);

            return SqlMapper.QueryForList<GetReportBarcodeStatus>("ReportBarcode.GetReportBarcodeStatus", map);
        }

        /// <summary>
        /// 确认条码
        /// </summary>
        /// <param name="listReportBarcode">检验申请表</param>
        /// <param name="listReportSendLog">标本分发日志记录表</param>
        /// <param name="listReportConfirmLog">检验申请确认日志</param>
        /// <param name="listReportBarcodeLog">标本条码日志</param>
        /// <param name="listTatSample">标本时效表</param>
        /// <param name="listReportItemResultLog">项目结果日志</param>
        /// <param name="listReportItemResult">项目结果</param>
        /// <param name="listItemResultLogId">删除项目结果的结果日志</param>
        /// <param name="listReportItemRetestLog">项目复查结果日志</param>
        /// <param name="listReportItemRetest">项目复查结果</param>
        /// <param name="listItemRetestLogId">删除项目复查的结果日志</param>
        public short ConfirmSample(IList<ReportBarcode> listReportBarcode, IList<ReportSendLog> listReportSendLog, IList<ReportConfirmLog> listReportConfirmLog
            , IList<ReportBarcodeLog> listReportBarcodeLog, IList<TatSample> listTatSample, IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult, IList<long> listItemResultLogId
            , IList<ReportItemRetestLog> listReportItemRetestLog, IList<ReportItemRetest> listReportItemRetest, IList<long> listItemRetestLogId, IList<ReportDelay> listReportDelay, int MachineId)
        {
            // Confirms a batch of requests in one session. The order is: status precheck, request
            // updates, then inserts into send log, barcode log, confirm log, TatSample, result and
            // retest tables; status updates for listed result and retest Ids; a patient id sync;
            // delay reports; and finally the apply-group status changes. Each step has its own
            // failure code between -3 and -19. An exception is not logged and gives -1.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            // All steps share this one code; none of them sets it back to the default once it has
            // been changed.
            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //0==1修改申请表状态>>状态必须为0,1,5
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // Every request Id is counted against the allowed statuses Commit, Confirming
                    // and Reset. If even one request is in another state, the count falls short
                    // and the batch stops with -3 before anything is written. Example: 4 requests,
                    // one of them already Send, counts 3 against 4. An empty list counts 0 against
                    // 0 and passes.
                    iResult = 0;
                    IList<short> aStatus = new List<short>();
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Commit);
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Confirming);
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Reset);
                    IDictionary aMap = new Hashtable();
                    aMap.Add("Id", listReportBarcode.Select(key => key.Id).ToList());
                    aMap.Add("Status", aStatus);
                    iResult += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", aMap);

                    // The count is compared with the size of the list, not with 1, because all
                    // requests in the batch are checked by one query.
                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //0==1修改申请表状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Each record is updated on its own and the affected rows are summed. The sum
                    // must equal the list size, so a single record that matches no row (or several
                    // rows) gives -4.
                    iResult = 0;
                    foreach (var item in listReportBarcode)
                    {
                        iResult += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", item);
                    }

                    // Example: three records, with one update touching 0 rows, sum to 2 instead of
                    // 3; the batch is rolled back with -4.
                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==2插入检体记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportSendLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Items are inserted one at a time, and their Ids are collected only
                    // afterwards. The count query therefore sees the Ids each object carries after
                    // its insert. Fewer rows than items gives -5.
                    iResult = 0;
                    foreach (var item in listReportSendLog)
                    {
                        SqlMapper.Insert("ReportSendLog.InsertReportSendLog", item);
                    }

                    // The Id list is built after the loop on purpose: reading Ids before the
                    // inserts would capture whatever Ids the objects held beforehand.
                    IList<long> aIdList = listReportSendLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportSendLog.SearchReportSendLogCount", aIdList);
                    if (!iResult.Equals(listReportSendLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //==3插入确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Barcode logs follow the same insert-then-count pattern; a missing row gives
                    // -6.
                    iResult = 0;
                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList);
                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                //==4插入标本确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportConfirmLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Confirm logs are inserted and counted by their Ids; a mismatch gives -7.
                    iResult = 0;
                    foreach (var item in listReportConfirmLog)
                    {
                        SqlMapper.Insert("ReportConfirmLog.InsertReportConfirmLog", item);
                    }

                    IList<long> aIdList = listReportConfirmLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportConfirmLog.SearchReportConfirmLogCount", aIdList);
                    if (!iResult.Equals(listReportConfirmLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -7;
                    }
                }

                //==5插入时效
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listTatSample.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // TatSample rows are inserted one per item, like the other logs.
                    iResult = 0;
                    foreach (var item in listTatSample)
                    {
                        SqlMapper.Insert("TatSample.InsertTatSample", item);
                    }

                    // TatSample rows are counted over BarcodeId values rather than over an Id, and
                    // the count must equal the number of items, otherwise -9.
                    IList<long> aIdList = listTatSample.Select(key => key.BarcodeId).ToList();
                    iResult = SqlMapper.QueryForObject<int>("TatSample.SearchTatSampleCount", aIdList);
                    if (!iResult.Equals(listTatSample.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -9;
                    }
                }

                //==6插入模块结果日志表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemResultLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Item result logs are inserted before the item results themselves. Each list
                    // is counted separately: -10 here, -11 for the results.
                    iResult = 0;

                    foreach (var item in listReportItemResultLog)
                    {
                        SqlMapper.Insert("ReportItemResultLog.InsertReportItemResultLog", item);
                    }

                    IList<long> aIdList = listReportItemResultLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", aIdList);

                    if (!iResult.Equals(listReportItemResultLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -10;
                    }
                }

                //==7插入模块结果表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemResult.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Item results are inserted one at a time and then counted by their Ids; a
                    // mismatch gives -11.
                    iResult = 0;

                    foreach (var item in listReportItemResult)
                    {
                        SqlMapper.Insert("ReportItemResult.InsertReportItemResult", item);
                    }

                    IList<long> aIdList = listReportItemResult.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", aIdList);

                    if (!iResult.Equals(listReportItemResult.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -11;
                    }
                }

                //==8删除模块结果
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listItemResultLogId.Count.Equals(Data.Common.StringUtil.DefaultInt)))   //不为0
                {
                    // The whole Id list goes to one status update, which must touch exactly one
                    // row per Id. For example, 5 Ids where one matches no row returns 4 and fails
                    // with -12.
                    iResult = SqlMapper.Update("ReportItemResult.UpdateReportItemResultStatus", listItemResultLogId);

                    if (!iResult.Equals(listItemResultLogId.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -12;
                    }
                }

                //==9插入模块复查结果日志表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemRetestLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Retest logs are inserted and counted by their Ids; a mismatch gives -13.
                    iResult = 0;

                    foreach (var item in listReportItemRetestLog)
                    {
                        SqlMapper.Insert("ReportItemRetestLog.InsertReportItemRetestLog", item);
                    }

                    IList<long> aIdList = listReportItemRetestLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportItemRetestLog.SearchReportItemRetestLogCount", aIdList);

                    if (!iResult.Equals(listReportItemRetestLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -13;
                    }
                }

                //==10插入模块复查结果表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemRetest.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Retest results follow the same insert-then-count check; a mismatch gives
                    // -14.
                    iResult = 0;

                    foreach (var item in listReportItemRetest)
                    {
                        SqlMapper.Insert("ReportItemRetest.InsertReportItemRetest", item);
                    }

                    IList<long> aIdList = listReportItemRetest.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportItemRetest.SearchReportItemRetestCount", aIdList);

                    if (!iResult.Equals(listReportItemRetest.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -14;
                    }
                }

                //==11删除模块复查结果
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listItemRetestLogId.Count.Equals(Data.Common.StringUtil.DefaultInt)))   //不为0
                {
                    // Mirrors the result status step: the count must match
                    // listItemRetestLogId.Count, else -15.
                    iResult = SqlMapper.Update("ReportItemRetest.UpdateReportItemRetestStatus", listItemRetestLogId);

                    if (!iResult.Equals(listItemRetestLogId.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -15;
                    }
                }

                //==12模块结果日志表中的PatientId
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))                   //不为0
                {
                    // Patient ids in the result log are synced for every request in the batch.
                    // This update's row count is not examined, so on its own it cannot fail the
                    // run.
                    var aReportBarcodeId = listReportBarcode.Select(key => key.Id).ToList();
                    SqlMapper.Update("ReportItemResultLog.UpdatePatientIdByReportBarcodeId", aReportBarcodeId);
                }


                //==14延时报告
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportDelay.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Delay reports are inserted and counted by their Ids; a mismatch gives -17.
                    iResult = 0;

                    foreach (var item in listReportDelay)
                    {
                        SqlMapper.Insert("ReportDelay.InsertReportDelay", item);
                    }

                    IList<long> aIdList = listReportDelay.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportDelay.SearchReportDelayCount", aIdList);

                    if (!iResult.Equals(listReportDelay.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -17;
                    }
                }

                //==15发送医院申请组  
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    // Only requests whose new Status is Send take part here. An empty selection
                    // skips the step without changing the code.
                    IList<long> aIdList = listReportBarcode.Where(key => key.Status.Equals(ReportBarcodeInterfaceBll.Status_Value_Send)).Select(key => key.Id).ToList();
                    if (aIdList.Count > 0)
                    {
                        // ReportTools.ApplyGroupSend receives the same mapper, the selected
                        // request Ids and MachineId, and returns the apply-group Ids to move to
                        // the Machine status. If it returns none, no update runs.
                        IList<long> aUpdateApplyGroupId = ReportTools.ApplyGroupSend(SqlMapper, aIdList, MachineId);
                        if (aUpdateApplyGroupId.Count > 0)
                        {
                            IDictionary aMap = new Hashtable();
                            aMap.Add("Id", aUpdateApplyGroupId);
                            aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Machine);
                            aMap.Add("CheckStatus", null);
                            // CheckStatus is passed with a null value. The update must touch
                            // exactly as many rows as group Ids were returned, otherwise -18.
                            iResult = SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                            if (!iResult.Equals(aUpdateApplyGroupId.Count))
                            {
                                session.RollBackTransaction(false);
                                aReturn = -18;
                            }
                        }
                    }
                }
                //==16发送医生申请组  
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    // Requests whose new Status is Confirming go through
                    // ReportTools.ApplyGroupConfirm, and the returned groups move to Inspect.
                    IList<long> aIdList = listReportBarcode.Where(key => key.Status.Equals(ReportBarcodeInterfaceBll.Status_Value_Confirming)).Select(key => key.Id).ToList();
                    if (aIdList.Count > 0)
                    {
                        IList<long> aUpdateApplyGroupId = ReportTools.ApplyGroupConfirm(SqlMapper, aIdList, MachineId);
                        if (aUpdateApplyGroupId.Count > 0)
                        {
                            IDictionary aMap = new Hashtable();
                            aMap.Add("Id", aUpdateApplyGroupId);
                            aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Inspect);
                            // This map carries only Id and Status, with no CheckStatus key, unlike
                            // the Send branch above. A count mismatch gives -19.
                            iResult = SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                            if (!iResult.Equals(aUpdateApplyGroupId.Count))
                            {
                                session.RollBackTransaction(false);
                                aReturn = -19;
                            }
                        }
                    }

                }
                //==13提交
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // Commit happens only after both apply-group steps, so group status changes
                    // and request changes are committed together.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // The exception is not logged here; the caller only gets -1.
                session.RollBackTransaction(false);
                aReturn = -1;
            }
            finally
            {
                // Complete runs whether the batch committed, rolled back on a step, or threw.
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 预确认条码
        /// </summary>
        /// <param name="listReportBarcode">检验申请表</param>
        /// <param name="listReportBarcodeLog">标本条码日志</param>
        public short PreConfirmSample(IList<ReportBarcode> listReportBarcode, IList<ReportBarcodeLog> listReportBarcodeLog, int MachineId)
        {
            // A lighter confirmation. Only requests still in Commit status pass the precheck (-3);
            // then their rows are updated (-4) and barcode logs are inserted (-6). No send, result
            // or apply-group work happens here.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //0==1修改申请表状态>>状态必须为0
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // Only Commit is allowed. Example: 2 requests where one is already Confirming
                    // counts 1 against 2, so nothing is written and the result is -3.
                    iResult = 0;
                    IList<short> aStatus = new List<short>();
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Commit);
                    IDictionary aMap = new Hashtable();
                    aMap.Add("Id", listReportBarcode.Select(key => key.Id).ToList());
                    aMap.Add("Status", aStatus);
                    iResult += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", aMap);

                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //0==1修改申请表状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Each request row must be updated exactly once; the summed count is compared
                    // with the list size.
                    iResult = 0;
                    foreach (var item in listReportBarcode)
                    {
                        iResult += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", item);
                    }

                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==3插入确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList);
                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                //==13提交
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                aReturn = -1;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 上传标本
        /// </summary>
        /// <param name="listReportBarcode">检验申请表</param>
        /// <param name="listReportSendLog">上传标本分发日志记录表</param>
        /// <param name="listReportBarcodeLog">申请确认日志</param>
        /// <param name="listTatSample">标本时效</param>
        public short SendSample(IList<ReportBarcode> listReportBarcode, IList<ReportSendLog> listReportSendLog
            , IList<ReportBarcodeLog> listReportBarcodeLog, IList<TatSample> listTatSample, int MachineId)
        {
            // Moves confirmed requests on. All requests must be Confirming (-2); then come the
            // updates (-3), send logs (-4), barcode logs (-7), TatSample rows (-8), and the
            // apply-group update for requests whose new Status is Send.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            // The session is opened with the parameterless BeginTransaction. Unlike the other
            // write methods here, this one does not look at LocalSession first.
            IBatisNet.DataMapper.ISqlMapSession session = SqlMapper.BeginTransaction();

            try
            {
                //0==1修改申请表状态>>状态必须为1
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // Only Confirming requests may be sent. Any request in another status makes
                    // the count fall short of the list size.
                    iResult = 0;
                    IList<short> aStatus = new List<short>();
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Confirming);
                    IDictionary aMap = new Hashtable();
                    aMap.Add("Id", listReportBarcode.Select(key => key.Id).ToList());
                    aMap.Add("Status", aStatus);
                    iResult += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", aMap);

                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -2;
                    }
                }

                //0==1修改申请表状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcode)
                    {
                        iResult += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", item);
                    }

                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //==2插入检体记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportSendLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportSendLog)
                    {
                        SqlMapper.Insert("ReportSendLog.InsertReportSendLog", item);
                    }

                    IList<long> aIdList = listReportSendLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportSendLog.SearchReportSendLogCount", aIdList);
                    if (!iResult.Equals(listReportSendLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==3插入确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList);
                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -7;
                    }
                }

                //==5插入时效
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listTatSample.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listTatSample)
                    {
                        SqlMapper.Insert("TatSample.InsertTatSample", item);
                    }

                    IList<long> aIdList = listTatSample.Select(key => key.BarcodeId).ToList();
                    iResult = SqlMapper.QueryForObject<int>("TatSample.SearchTatSampleCount", aIdList);
                    if (!iResult.Equals(listTatSample.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -8;
                    }
                }

                //==8发送医院申请组
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    // Same Send-status filter and ApplyGroupSend call as in ConfirmSample.
                    IList<long> aIdList = listReportBarcode.Where(key => key.Status.Equals(ReportBarcodeInterfaceBll.Status_Value_Send)).Select(key => key.Id).ToList();
                    if (aIdList.Count > 0)
                    {
                        IList<long> aUpdateApplyGroupId = ReportTools.ApplyGroupSend(SqlMapper, aIdList, MachineId);
                        if (aUpdateApplyGroupId.Count > 0)
                        {
                            IDictionary aMap = new Hashtable();
                            aMap.Add("Id", aUpdateApplyGroupId);
                            aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Machine);
                            aMap.Add("CheckStatus", null);
                            // The group update's row count is stored in iResult but not compared,
                            // so a partial group update still lets the run commit.
                            iResult = SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                        }
                    }
                }

                //==13提交
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                aReturn = -1;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 获得检验状态（微生物）
        /// </summary>
        public GetReportBarcodeMicrobeStatus GetReportBarcodeMicrobeStatus(long Id, string TimeLimit, int SampleId)
        {
            // Id, TimeLimit and SampleId all go into the map, and the statement returns one
            // microbe status object.
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);
            map.Add("SampleId", SampleId);

            GetReportBarcodeMicrobeStatus _GetReportBarcodeMicrobeStatus = SqlMapper.QueryForObject<GetReportBarcodeMicrobeStatus>("ReportBarcode.GetReportBarcodeMicrobeStatus", map);

            return _GetReportBarcodeMicrobeStatus;
        }

        /// <summary>
        /// 获得申请组号
        /// </summary>
        public string GetReportBarcodeGroupId(long Id, string TimeLimit)
        {
            // Returns the single string the statement yields for this Id within the TimeLimit
            // window.
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);

            string GroupId = SqlMapper.QueryForObject<string>("ReportBarcode.GetReportBarcodeGroupId", map);

            return GroupId;
        }

        /// <summary>
        /// 获得申请目的
        /// </summary>
        public string GetReportBarcodePurpose(long Id, string TimeLimit)
        {
            // Same Id and TimeLimit map as GetReportBarcodeGroupId; only the statement and the
            // returned field differ.
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);

            string Purpose = SqlMapper.QueryForObject<string>("ReportBarcode.GetReportBarcodePurpose", map);

            return Purpose;
        }

        /// <summary>
        /// 获取普通样本条码二次确认超时提醒
        /// </summary>
        public IList<ConfirmTimeOutRemid> GetConfirmTimeOutRemid()
        {
            // Takes no filter, so null is passed as the statement's parameter object.
            return SqlMapper.QueryForList<ConfirmTimeOutRemid>("ReportBarcode.GetConfirmTimeOutRemid", null);
        }

        /// <summary>
        /// 获取申请ID列表
        /// </summary>
        public IList<long> GetTempldateIdByBarcodeId(IList<long> BarcodeId, IList<short> Status = null, string TimeLimit = "Cache", int MachineId = InfMachineBll.Value_MachineId_Def, short PrintFlag = InfHospitalMachineRelBll.Value_PrintFlag_Def, short HelpPrintFlag = InfHospitalMachineRelBll.Value_HelpPrintFlag_Def)
        {
            // A null Status becomes a list holding only 0, so callers that omit it filter on
            // status 0. MachineId, PrintFlag and HelpPrintFlag fall back to the Bll default
            // constants when omitted.
            if (Status == null)
            {
                Status = new List<short>() { 0 };
            }

            IDictionary map = new Hashtable();

            map.Add("BarcodeId", BarcodeId);
            map.Add("Status", Status);
            map.Add("TimeLimit", TimeLimit);
            map.Add("MachineId", MachineId);
            map.Add("PrintFlag", PrintFlag);
            map.Add("HelpPrintFlag", HelpPrintFlag);

            // All six keys are present on every call; the statement decides which default values
            // mean "no filter".
            IList<long> _IList = SqlMapper.QueryForList<long>("ReportBarcode.GetTempldateIdByBarcodeId", map);

            return _IList;
        }

        /// <summary>
        /// 取消确认条码
        /// </summary>
        /// <param name="listReportBarcode">检验申请表</param>
        /// <param name="listReportBarcodeLog">标本条码日志</param>
        /// <param name="listReportConfirmLog">检验申请确认日志</param>
        /// <param name="DangerReportId">危急值所属报告ID</param>
        public short CancelConfirm(IList<ReportBarcode> listReportBarcode, IList<ReportBarcodeLog> listReportBarcodeLog, IList<ReportConfirmLog> listReportConfirmLog, long DangerReportId = -1)
        {
            // Reverts a confirmation for a batch. All requests must be Confirming (-2); then come
            // the updates (-3), barcode logs (-4), confirm logs (-5), optional masking of danger
            // marks, and a reset of the apply groups found by ApplyGroupMachine (-6).
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            // The Id list is built before the session starts and outside the try block, so a null
            // listReportBarcode throws to the caller instead of returning -1. The same list feeds
            // both the status check and the apply-group reset.
            List<long> aIdList = listReportBarcode.Select(key => key.Id).ToList();

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //0==1修改申请表状态>>状态必须为1
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // Only Confirming requests can have their confirmation cancelled. The count of
                    // matching rows must equal the number of Ids.
                    iResult = 0;
                    IList<short> aStatus = new List<short>();
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Confirming);
                    IDictionary aMap = new Hashtable();
                    aMap.Add("Id", aIdList);
                    aMap.Add("Status", aStatus);
                    iResult += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", aMap);

                    if (!iResult.Equals(aIdList.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -2;
                    }
                }

                //0==1修改申请表状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcode)
                    {
                        iResult += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", item);
                    }

                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //==2插入确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList2 = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList2);
                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==3插入标本确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportConfirmLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportConfirmLog)
                    {
                        SqlMapper.Insert("ReportConfirmLog.InsertReportConfirmLog", item);
                    }

                    IList<long> aIdList2 = listReportConfirmLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportConfirmLog.SearchReportConfirmLogCount", aIdList2);
                    if (!iResult.Equals(listReportConfirmLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //==危机值确认后，取消确认，屏蔽掉危急值
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // DangerReportId defaults to -1, which skips this step. Any other value runs
                    // ReportMark.UpdateStatus0ByReportBarcodeType for the Warn and Danger types of
                    // that report, and the update's count is not checked.
                    if (!DangerReportId.Equals(-1))
                    {
                        IDictionary map0 = new Hashtable();
                        map0.Add("ReportBarcodeId", DangerReportId);
                        IList<short> aType = new List<short>();
                        aType.Add((short)ReportBarcodeInterfaceBll.Type_TemplateDanger.Warn);
                        aType.Add((short)ReportBarcodeInterfaceBll.Type_TemplateDanger.Danger);
                        map0.Add("Type", aType);
                        iResult = 0;
                        iResult = iResult + SqlMapper.Update("ReportMark.UpdateStatus0ByReportBarcodeType", map0);
                    }
                }

                //==取消发送申请组
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    // ApplyGroupMachine receives the batch Ids and returns the group Ids to reset.
                    // If it returns none, the step is skipped; otherwise every returned group must
                    // change to Reset, or the run ends with -6.
                    IList<long> aUpdateApplyGroupId = ReportTools.ApplyGroupMachine(SqlMapper, aIdList);
                    if (aUpdateApplyGroupId.Count > 0)
                    {
                        IDictionary aMap = new Hashtable();
                        aMap.Add("Id", aUpdateApplyGroupId);
                        aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Reset);
                        aMap.Add("CheckStatus", null);
                        iResult = SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                        if (!iResult.Equals(aUpdateApplyGroupId.Count))
                        {
                            session.RollBackTransaction(false);
                            aReturn = -6;
                        }
                    }
                }

                //==13提交
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                aReturn = -1;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 取消上传标本
        /// </summary>
        /// <param name="listReportBarcode">检验申请表</param>
        /// <param name="listReportBarcodeLog">标本条码日志</param>
        /// <param name="listReportSendLog">上传标本分发日志记录表</param>
        /// <param name="listReportConfirmLog">检验申请确认日志</param>
        /// <param name="listReportDelay">延时报告</param>
        /// <param name="TemplateId">模块记录ID</param>
        /// <param name="_ReportMark">追加危急值</param>
        public short CancelSend(IList<ReportBarcode> listReportBarcode, IList<ReportBarcodeLog> listReportBarcodeLog, IList<ReportSendLog> listReportSendLog
            , IList<ReportConfirmLog> listReportConfirmLog, IList<ReportDelay> listReportDelay, long TemplateId, ReportMark _ReportMark)
        {
            // Reverts a send. The precheck accepts Send, Confirming or Reset (-2); then come
            // updates (-3), barcode logs (-4), send logs (-5), confirm logs (-6), delay reports
            // (-9), removal of the TatSample rows for TemplateId, and an apply-group reset. When
            // _ReportMark is given, the danger marks of TemplateId are also replaced, with -11 if
            // the new mark cannot be found.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            List<long> aIdList = listReportBarcode.Select(key => key.Id).ToList();

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //0==1修改申请表状态>>状态必须为1,2,5
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // Example: three requests, where one is still Commit, count 2 against 3, so
                    // the run returns -2 and nothing is changed.
                    iResult = 0;
                    IList<short> aStatus = new List<short>();
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Send);
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Confirming);
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Reset);
                    IDictionary aMap = new Hashtable();
                    aMap.Add("Id", aIdList);
                    aMap.Add("Status", aStatus);
                    iResult += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", aMap);

                    if (!iResult.Equals(aIdList.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -2;
                    }
                }

                //0==1修改申请表状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcode)
                    {
                        iResult += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", item);
                    }

                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //==2插入确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList2 = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList2);
                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==3插入检体记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportSendLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportSendLog)
                    {
                        SqlMapper.Insert("ReportSendLog.InsertReportSendLog", item);
                    }

                    IList<long> aIdList2 = listReportSendLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportSendLog.SearchReportSendLogCount", aIdList2);
                    if (!iResult.Equals(listReportSendLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //==4插入检验申请确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportConfirmLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportConfirmLog)
                    {
                        SqlMapper.Insert("ReportConfirmLog.InsertReportConfirmLog", item);
                    }

                    IList<long> aIdList2 = listReportConfirmLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportConfirmLog.SearchReportConfirmLogCount", aIdList2);
                    if (!iResult.Equals(listReportConfirmLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                //==5插入延时报告
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportDelay.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportDelay)
                    {
                        SqlMapper.Insert("ReportDelay.InsertReportDelay", item);
                    }

                    IList<long> aIdList2 = listReportDelay.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportDelay.SearchReportDelayCount", aIdList2);
                    if (!iResult.Equals(listReportDelay.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -9;
                    }
                }

                //==9删除模块时效
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // TemplateId is wrapped in a one-item list for DelInfoByReportId. The delete
                    // count is kept but not tested, so having no TatSample rows to delete is fine.
                    iResult = 0;
                    IList<long> __TemplateId=new List<long>();
                    __TemplateId.Add(TemplateId);
                    iResult = SqlMapper.Delete("TatSample.DelInfoByReportId", __TemplateId);
                }
                //==10发送申请组是否发出
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    // aIdList2 holds the same Ids as aIdList. The reset's row count is not
                    // compared here, unlike in CancelConfirm, so no return code is tied to this
                    // step.
                    IList<long> aIdList2 = listReportBarcode.Select(key => key.Id).ToList();
                    IList<long> aUpdateApplyGroupId = ReportTools.ApplyGroupMachine(SqlMapper, aIdList2);
                    if (aUpdateApplyGroupId.Count > 0)
                    {
                        IDictionary aMap = new Hashtable();
                        aMap.Add("Id", aUpdateApplyGroupId);
                        aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Reset);
                        aMap.Add("CheckStatus", null);
                        iResult = SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                    }
                }
                //==11屏蔽取消标记
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (_ReportMark != null))
                {
                    // The three _ReportMark steps share one guard and run in order. First,
                    // existing Warn and Danger marks for TemplateId get the status-0 update. Next,
                    // the new mark is inserted and counted. Finally, ReportDanger rows of type Num
                    // get UpdateStatus2ByReportBarcode. TemplateId is passed as the
                    // ReportBarcodeId key in both maps.
                    IDictionary map0 = new Hashtable();
                    map0.Add("ReportBarcodeId", TemplateId);
                    IList<short> aType = new List<short>();
                    aType.Add((short)ReportBarcodeInterfaceBll.Type_TemplateDanger.Warn);
                    aType.Add((short)ReportBarcodeInterfaceBll.Type_TemplateDanger.Danger);
                    map0.Add("Type", aType);
                    iResult = 0;
                    iResult = iResult + SqlMapper.Update("ReportMark.UpdateStatus0ByReportBarcodeType", map0);
                }
                //==12插入危急值
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (_ReportMark != null))
                {
                    iResult = 0;
                    // The new mark is counted by its Id after the insert; anything other than one
                    // row gives -11 and skips the ReportDanger update.
                    SqlMapper.Insert("ReportMark.InsertReportMark", _ReportMark);
                    IList<long> aIdList2 = new List<long>();
                    aIdList2.Add(_ReportMark.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportMark.SearchReportMarkCount", aIdList2);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -11;
                    }
                }
                //==13屏蔽危急值
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (_ReportMark != null))
                {
                    IDictionary map0 = new Hashtable();
                    map0.Add("ReportBarcodeId", TemplateId);
                    IList<short> aType = new List<short>();
                    aType.Add((short)ReportBarcodeInterfaceBll.Type_TemplateDanger.Num);
                    map0.Add("Type", aType);
                    iResult = 0;
                    // This update's count is not checked, so the run still commits when no
                    // ReportDanger rows match.
                    iResult = iResult + SqlMapper.Update("ReportDanger.UpdateStatus2ByReportBarcode", map0);
                }

                //==14提交
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                aReturn = -1;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 删除模块
        /// </summary>
        /// <param name="listReportBarcode">检验申请表</param>
        /// <param name="listReportBarcodeLog">标本条码日志</param>
        /// <param name="_ReportTemplateLog">模块记录表插入</param>
        /// <param name="_UpdateReportTemplateLog">模块记录表更新</param>
        public short DeleteReport(IList<ReportBarcode> listReportBarcode, IList<ReportBarcodeLog> listReportBarcodeLog, ReportTemplateLog _ReportTemplateLog, ReportTemplateLog _UpdateReportTemplateLog)
        {
            // Marks requests as deleted. The precheck needs at least one Commit request (-2). Then
            // every request is updated (-3), retest relations are updated per request, barcode
            // logs are inserted (-4), the optional template log is inserted (-5) and updated (-6),
            // groups returned by ApplyGroupSign are set to Abandon, and the pipelining status is
            // reset for all Ids.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            List<long> aIdList = listReportBarcode.Select(key => key.Id).ToList();

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //0==1检查申请表状态>>至少一条状态为0
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // The precheck counts the requests that are still Commit, using the same V2
                    // count statement as the confirm methods.
                    iResult = 0;
                    IList<short> aStatus = new List<short>();
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Commit);
                    IDictionary aMap = new Hashtable();
                    aMap.Add("Id", aIdList);
                    aMap.Add("Status", aStatus);
                    iResult += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", aMap);

                    // The count is compared only with StringUtil.DefaultInt, not with the list
                    // size. A batch where some but not all requests are Commit therefore
                    // continues, and all of them are updated.
                    if (iResult.Equals(Data.Common.StringUtil.DefaultInt))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -2;
                    }
                }

                //0==1修改申请表状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcode)
                    {
                        iResult += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", item);
                    }

                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }
                // Retest relations are updated once per request Id, passing the bare Id. These
                // calls' counts are ignored, so a request without relations does not fail the run.
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    foreach (var item in listReportBarcode)
                    {
                        SqlMapper.Update("ReportRetestRelation.UpdateStatus0ByTemplateId", item.Id);
                    }
                }
                //==2插入确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList2 = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList2);
                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==3插入模块记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && _ReportTemplateLog != null)
                {
                    iResult = 0;

                    SqlMapper.Insert("ReportTemplateLog.InsertReportTemplateLog", _ReportTemplateLog);
                    IList<long> _ReportTemplateLogId = new List<long>();
                    _ReportTemplateLogId.Add(_ReportTemplateLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", _ReportTemplateLogId);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //==4更新模块记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && _UpdateReportTemplateLog != null)
                {
                    iResult = 0;

                    iResult = iResult + SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLog", _UpdateReportTemplateLog);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                //取消发送申请组
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    // Groups returned by ApplyGroupSign move to Abandon. The update count is not
                    // compared, so this step never sets a failure code.
                    IList<long> aUpdateApplyGroupId = ReportTools.ApplyGroupSign(SqlMapper, aIdList);
                    if (aUpdateApplyGroupId.Count > 0)
                    {
                        IDictionary aMap = new Hashtable();
                        aMap.Add("Id", aUpdateApplyGroupId);
                        aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Abandon);
                        aMap.Add("CheckStatus", null);
                        iResult = SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                    }
                }

                //重置流水线状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // For every request Id, the pipelining status goes back to the Def value and
                    // the check status to Finish. This runs once the earlier steps have passed,
                    // and its count is not examined.
                    IDictionary aMap = new Hashtable();
                    aMap.Add("PipeliningStatus", InfAppSetupBll.Value_PipeliningStatus_Def);
                    aMap.Add("CheckPipeliningStatus", InfAppSetupBll.Value_CheckPipeliningStatus_Finish);
                    aMap.Add("Ids", aIdList);
                    SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLogPipeliningStatus", aMap);
                    
                }


                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                aReturn = -1;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 删除模块
        /// </summary>
        /// <param name="listReportBarcode">检验申请表</param>
        /// <param name="listReportBarcodeLog">标本条码日志</param>
        /// <param name="_ReportTemplateLog">模块记录表插入</param>
        /// <param name="_UpdateReportTemplateLog">模块记录表更新</param>
        /// <param name="listReportStatus">允许删除的申请表状态</param>
        public short DeleteReport(IList<ReportBarcode> listReportBarcode, IList<ReportBarcodeLog> listReportBarcodeLog, ReportTemplateLog _ReportTemplateLog, ReportTemplateLog _UpdateReportTemplateLog, IList<short> listReportStatus)
        {
            // Same as the other DeleteReport, except that the allowed statuses come from
            // listReportStatus instead of Commit only, and retest relations are not touched.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            List<long> aIdList = listReportBarcode.Select(key => key.Id).ToList();

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //0==1检查申请表状态>>至少一条状态在允许列表中
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;
                    // The caller's list is used directly as the Status filter. A null or empty
                    // list is handed to the statement as is, and the statement decides what it
                    // matches.
                    IList<short> aStatus = listReportStatus;
                    IDictionary aMap = new Hashtable();
                    aMap.Add("Id", aIdList);
                    aMap.Add("Status", aStatus);
                    iResult += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", aMap);

                    if (iResult.Equals(Data.Common.StringUtil.DefaultInt))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -2;
                    }
                }

                //0==1修改申请表状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcode)
                    {
                        iResult += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", item);
                    }

                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //==2插入确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList2 = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList2);
                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==3插入模块记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && _ReportTemplateLog != null)
                {
                    iResult = 0;

                    SqlMapper.Insert("ReportTemplateLog.InsertReportTemplateLog", _ReportTemplateLog);
                    IList<long> _ReportTemplateLogId = new List<long>();
                    _ReportTemplateLogId.Add(_ReportTemplateLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", _ReportTemplateLogId);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //==4更新模块记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && _UpdateReportTemplateLog != null)
                {
                    iResult = 0;

                    iResult = iResult + SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLog", _UpdateReportTemplateLog);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                //取消发送申请组
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    IList<long> aUpdateApplyGroupId = ReportTools.ApplyGroupSign(SqlMapper, aIdList);
                    if (aUpdateApplyGroupId.Count > 0)
                    {
                        IDictionary aMap = new Hashtable();
                        aMap.Add("Id", aUpdateApplyGroupId);
                        aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Abandon);
                        aMap.Add("CheckStatus", null);
                        iResult = SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                    }
                }

                //重置流水线状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    IDictionary aMap = new Hashtable();
                    aMap.Add("PipeliningStatus", InfAppSetupBll.Value_PipeliningStatus_Def);
                    aMap.Add("CheckPipeliningStatus", InfAppSetupBll.Value_CheckPipeliningStatus_Finish);
                    aMap.Add("Ids", aIdList);
                    SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLogPipeliningStatus", aMap);
                }

                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                aReturn = -1;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 复制计费
        /// </summary>
        /// <param name="listReportBarcode">检验申请表</param>
        /// <param name="listReportBarcodeLog">标本条码日志</param>
        /// <param name="listReportTemplateLog">模块记录表</param>
        /// <param name="listReportSample">标本条码号更新</param>
        /// <param name="listReportItemResultLog">结果日志</param>
        /// <param name="listReportItemResult">结果</param>
        public short CopyCutReport(IList<ReportBarcode> listReportBarcode, IList<ReportBarcodeLog> listReportBarcodeLog, IList<ReportTemplateLog> listReportTemplateLog
            , IList<ReportSample> listReportSample, IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult
            , IList<long> ResultId, IList<AnimalSample> insertAnimalSample,IList<AnimalSample> updateAnimalSample)
        {
            // Rewrites copied or cut requests in one session. In order: request updates (-3),
            // barcode logs (-4), template log updates (-5), sample updates (-6), animal sample
            // updates (-26) and then inserts (-24), result logs and results inserted in batches of
            // 50 (-7, -8), and a status update for ResultId (-9). No status precheck runs, and an
            // exception returns -2 rather than -1.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            List<long> aIdList = listReportBarcode.Select(key => key.Id).ToList();

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //==2标本条码号
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcode.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Each request update must touch exactly one row; the sum is compared with the
                    // list size.
                    iResult = 0;
                    foreach (var item in listReportBarcode)
                    {
                        iResult += SqlMapper.Update("ReportBarcode.UpdateReportBarcode", item);
                    }

                    if (!iResult.Equals(listReportBarcode.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //==3插入确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList2 = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList2);
                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //==4更新模块记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportTemplateLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    foreach (var item in listReportTemplateLog)
                    {
                        iResult += SqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLog", item);
                    }

                    if (!iResult.Equals(listReportTemplateLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //5更新标本条码号表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportSample.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    foreach (var item in listReportSample)
                    {
                        iResult += SqlMapper.Update("ReportSample.UpdateReportSample", item);
                    }

                    if (!iResult.Equals(listReportSample.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                //更新动物标本
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!updateAnimalSample.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Animal samples are updated before new ones are inserted, and the two steps
                    // use separate codes (-26, -24).
                    iResult = 0;

                    foreach (var item in updateAnimalSample)
                    {
                        iResult = iResult + SqlMapper.Update("AnimalSample.UpdateAnimalSample", item);
                    }

                    if (!iResult.Equals(updateAnimalSample.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -26;
                    }
                }

                //插入动物标本
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!insertAnimalSample.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Inserted animal samples are counted by their Ids; the count must equal the
                    // number of items inserted.
                    iResult = 0;

                    foreach (var item in insertAnimalSample)
                    {
                        SqlMapper.Insert("AnimalSample.InsertAnimalSample", item);
                    }

                    IList<long> aIdList2 = insertAnimalSample.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("AnimalSample.SearchAnimalSampleCount", aIdList2);

                    if (!iResult.Equals(insertAnimalSample.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -24;
                    }
                }

                //6.1插入模块结果日志表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemResultLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    // Batches of 50 go to ASQLBatch.InsertReportItemResultLog, and each batch is
                    // passed as a List. count = (n - 1) / 50 + 1 is the ceiling of n/50: n = 120
                    // gives 119/50 + 1 = 3 batches of 50, 50 and 20, while n = 50 gives exactly 1.
                    int perCount = 50;
                    int count = (listReportItemResultLog.Count - 1) / perCount + 1;

                    for (int i = 1; i <= count; i++)
                    {
                        // Take(50·i).Skip(50·(i−1)) selects batch i. For i = 3 and n = 120,
                        // Take(150) yields all 120 items and Skip(100) leaves items 101 to 120.
                        // Each Take walks the list again from its start.
                        List<ReportItemResultLog> DataList = listReportItemResultLog.Take(perCount * i).Skip(perCount * (i - 1)).ToList();
                        SqlMapper.Insert("ASQLBatch.InsertReportItemResultLog", DataList);

                        IList<long> aIdList2 = DataList.Select(key => key.Id).ToList();
                        iResult = SqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", aIdList2);

                        // Each batch is counted by its own Ids right after its insert. The first
                        // short batch rolls back, sets -7 and breaks, so later batches are never
                        // inserted.
                        if (!iResult.Equals(DataList.Count))
                        {
                            session.RollBackTransaction(false);
                            aReturn = -7;
                            break;
                        }
                    }
                }

                //7插入模块结果表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemResult.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    // Same 50-item batching for item results through
                    // ASQLBatch.InsertReportItemResult; a short batch gives -8.
                    int perCount = 50;
                    int count = (listReportItemResult.Count - 1) / perCount + 1;

                    for (int i = 1; i <= count; i++)
                    {
                        List<ReportItemResult> DataList = listReportItemResult.Take(perCount * i).Skip(perCount * (i - 1)).ToList();
                        SqlMapper.Insert("ASQLBatch.InsertReportItemResult", DataList);

                        IList<long> aIdList2 = DataList.Select(key => key.Id).ToList();
                        iResult = SqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", aIdList2);

                        if (!iResult.Equals(DataList.Count))
                        {
                            session.RollBackTransaction(false);
                            aReturn = -8;
                            break;
                        }
                    }
                }

                //8删除模块结果
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!ResultId.Count.Equals(Data.Common.StringUtil.DefaultInt)))   //不为0
                {
                    // Only a count equal to StringUtil.DefaultInt fails here, not a mismatch with
                    // ResultId.Count. For example, touching 2 of 5 Ids still passes.
                    iResult = SqlMapper.Update("ReportItemResult.UpdateReportItemResultStatus", ResultId);

                    if (iResult.Equals(Data.Common.StringUtil.DefaultInt))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -9;
                    }
                }
                
                //==13提交
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                // Exceptions return -2 in this method, which keeps them apart from all of its step
                // codes.
                aReturn = -2;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 通过检验申请ID查询结果ID
        /// </summary>
        /// <param name="Id">检验申请ID</param>
        public long GetBarcodeIdByTempldateId(long Id)
        {
            // The Id itself, not a map, is the parameter, and the statement's value is read as a
            // long.
            long _Id = SqlMapper.QueryForObject<long>("ReportBarcode.GetBarcodeIdByTempldateId", Id);
            return _Id;
        }

        /// <summary>
        /// 获取二次确认超时危急值提醒
        /// </summary>
        public IList<ItemDangerTimeOutRemid> GetItemDangerTimeOutRemid()
        {
            // Takes no filter; null is the parameter object.
            return SqlMapper.QueryForList<ItemDangerTimeOutRemid>("ReportBarcode.GetItemDangerTimeOutRemid", null);
        }

        /// <summary>
        /// 根据条件查询条码
        /// </summary>
        /// <param name="_SearchReportInfoByWhereCondition">查询条件</param>
        public IList<long> SearchReportInfoByWhere(SearchReportInfoByWhereCondition _SearchReportInfoByWhereCondition) 
        {
            return SqlMapper.QueryForList<long>("ReportBarcode.SearchReportInfoByWhere", _SearchReportInfoByWhereCondition);
        }

        /// <summary>
        /// 根据条码ID查询检验状态信息
        /// </summary>
        /// <param name="Ids">ID</param>
        /// <param name="TimeLimit">时间限制：Cache,Week,Month,3Month,Year,All</param>
        public IList<SearchReportInfoByContent> SearchReportInfoByContent(IList<long> Ids, string TimeLimit,int HspId,string SortKey = "") 
        {
            // SortKey defaults to an empty string and is always present in the map, along with
            // Ids, TimeLimit and HspId.
            IDictionary map = new Hashtable();

            map.Add("Ids", Ids);
            map.Add("TimeLimit", TimeLimit);
            map.Add("HspId", HspId);
            map.Add("SortKey", SortKey);
            return SqlMapper.QueryForList<SearchReportInfoByContent>("ReportBarcode.SearchReportInfoByContent", map);
        }

        /// <summary>
        /// 通过检验申请ID查询结果ID
        /// </summary>
        /// <param name="ReportBarcodeId">检验申请ID</param>
        /// <param name="TimeLimit">查询时间</param>
        public long GetBarcodeIdByTempldateIdTime(long ReportBarcodeId, string TimeLimit)
        {
            // Keyed by ReportBarcodeId, unlike GetBarcodeIdByTempldateId, which passes the bare
            // Id.
            IDictionary map = new Hashtable();
            map.Add("ReportBarcodeId", ReportBarcodeId);
            map.Add("TimeLimit", TimeLimit);
            long _Id = SqlMapper.QueryForObject<long>("ReportBarcode.GetBarcodeIdByTempldateIdTime", map);
            return _Id;
        }

        /// <summary>
        /// 查询Print用的PatientInfo部分
        /// </summary>
        /// <param name="ReportBarcodeId">检验申请ID</param>
        /// <param name="TimeLimit">查询时间</param>
        public List<PatientInfoPrint> PatientInfoPrint(long ReportBarcodeId, string TimeLimit)
        {
            IDictionary map = new Hashtable();
            map.Add("ReportBarcodeId", ReportBarcodeId);
            map.Add("TimeLimit", TimeLimit);
            // The IList from QueryForList is copied into a List<T> by ToList, so callers get the
            // concrete List type.
            List<PatientInfoPrint> _List = SqlMapper.QueryForList<PatientInfoPrint>("ReportBarcode.PatientInfoPrints", map).ToList();
            return _List;
        }

        /// <summary>
        /// 查询Print用的信息Left部分
        /// </summary>
        /// <param name="ReportBarcodeId">检验申请ID</param>
        /// <param name="TimeLimit">查询时间</param>
        public List<ReportResult> ReportResultLeft(long ReportBarcodeId, string TimeLimit)
        {
            IDictionary map = new Hashtable();
            map.Add("ReportBarcodeId", ReportBarcodeId);
            map.Add("TimeLimit", TimeLimit);
            List<ReportResult> _List = SqlMapper.QueryForList<ReportResult>("ReportBarcode.ReportResultLeft", map).ToList();
            return _List;
        }

        /// <summary>
        /// 查询Print用的信息Right部分
        /// </summary>
        /// <param name="ReportBarcodeId">检验申请ID</param>
        /// <param name="TimeLimit">查询时间</param>
        public List<ReportResult> ReportResultRight(long ReportBarcodeId, string TimeLimit)
        {
            IDictionary map = new Hashtable();
            map.Add("ReportBarcodeId", ReportBarcodeId);
            map.Add("TimeLimit", TimeLimit);
            List<ReportResult> _List = SqlMapper.QueryForList<ReportResult>("ReportBarcode.ReportResultRight", map).ToList();
            return _List;
        }

        /// <summary>
        /// 查询Print用的图像结果
        /// </summary>
        /// <param name="ReportBarcodeId">检验申请ID</param>
        /// <param name="TimeLimit">查询时间</param>
        public List<ReportImageResult> ReportImageResult(long ReportBarcodeId, string TimeLimit, short FlagDisplay)
        {
            IDictionary map = new Hashtable();
            map.Add("ReportBarcodeId", ReportBarcodeId);
            map.Add("TimeLimit", TimeLimit);
            // FlagDisplay is passed alongside the request Id and TimeLimit for the image
            // statement.
            map.Add("FlagDisplay", FlagDisplay);
            List<ReportImageResult> _List = SqlMapper.QueryForList<ReportImageResult>("ReportBarcode.ReportImageResult", map).ToList();
            return _List;
        }

        /// <summary>
        /// 更新打印状态内外还是帮打、
        /// </summary>
        /// <param name="Id">申请表记录号</param>
        /// <param name="PrintFlag">申请表打印标志。打印后设置为1、0</param>
        /// <param name="HelpPrintFlag">帮打打印指示</param>
        public int UpdatePrintState(long Id, short PrintFlag = InfHospitalMachineRelBll.Value_PrintFlag_External, short HelpPrintFlag = InfHospitalMachineRelBll.Value_HelpPrintFlag_Def)
        {
            // PrintFlag defaults to the External constant and HelpPrintFlag to its default, so a
            // call with only an Id writes those two values. Returns the number of affected rows.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("PrintFlag", PrintFlag);
            map.Add("HelpPrintFlag", HelpPrintFlag);

            return SqlMapper.Update("ReportBarcode.UpdatePrintState", map);
        }

        /// <summary>
        /// 报告率计算
        /// </summary>
        /// <param name="BarcodeId">根据编号集合</param>
        /// <param name="TimeLimit">根据时间条件查询：Cache,Week,Month,3Month,Year，'''</param>
        public int ReportRateCount(IList<long> BarcodeId, string TimeLimit)
        {
            IDictionary map = new Hashtable();
            map.Add("BarcodeId", BarcodeId);
            map.Add("TimeLimit", TimeLimit);

            // The statement's integer is stored in the local HspId and returned unchanged.
            int HspId = SqlMapper.QueryForObject<int>("ReportBarcode.ReportRateCount", map);

            return HspId;
        }

        /// <summary>
        /// 工作量统计查询(常规)
        /// </summary>
        public IList<PageKey> GetWorkLoadByWhere(string TimeLimit, string BeginTime, string EndTime, IList<int> InspDep, IList<int> PatientType, string ApplyDep, IList<int> ProfId, string InspStatus, long InspId, int HspId)
        {
            // All ten filters are always put in the map, so the statement decides which empty or
            // default values mean "no filter". The chart and print-list methods below repeat this
            // key layout exactly.
            IDictionary map = new Hashtable();

            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("InspDep", InspDep);
            map.Add("PatientType", PatientType);
            map.Add("ApplyDep", ApplyDep);
            map.Add("ProfId", ProfId);
            map.Add("InspStatus", InspStatus);
            map.Add("InspId", InspId);
            map.Add("HspId", HspId);

            IList<PageKey> _PageKeyList = SqlMapper.QueryForList<PageKey>("ReportBarcode.GetWorkLoadByWhere", map);

            return _PageKeyList;
        }

        /// <summary>
        /// 工作量统计查询(根据Ids查询)
        /// </summary>
        public IList<GetWorkLoadByContent> GetWorkLoadByContent(IList<long> Ids, string TimeLimit)
        {
            // Reads the workload rows for Ids found by GetWorkLoadByWhere within the same
            // TimeLimit window.
            IDictionary map = new Hashtable();

            map.Add("Ids", Ids);
            map.Add("TimeLimit", TimeLimit);

            IList<GetWorkLoadByContent> _GetWorkLoadByContent = SqlMapper.QueryForList<GetWorkLoadByContent>("ReportBarcode.GetWorkLoadByContent", map);

            return _GetWorkLoadByContent;
        }

        /// <summary>
        /// 工作量统计之送检科室图标
        /// </summary>
        public IList<GetWorkLoadChartByApplyDep> GetWorkLoadChartByApplyDep(string TimeLimit, string BeginTime, string EndTime, IList<int> InspDep, IList<int> PatientType, string ApplyDep, IList<int> ProfId, string InspStatus, long InspId, int HspId)
        {
            IDictionary map = new Hashtable();

            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("InspDep", InspDep);
            map.Add("PatientType", PatientType);
            map.Add("ApplyDep", ApplyDep);
            map.Add("ProfId", ProfId);
            map.Add("InspStatus", InspStatus);
            map.Add("InspId", InspId);
            map.Add("HspId", HspId);

            // The same ten keys feed the chart statements; only the statement name and row type
            // change between these methods.
            IList<GetWorkLoadChartByApplyDep> _GetWorkLoadChartByApplyDep = SqlMapper.QueryForList<GetWorkLoadChartByApplyDep>("ReportBarcode.GetWorkLoadChartByApplyDep", map);

            return _GetWorkLoadChartByApplyDep;
        }

        /// <summary>
        /// 工作量统计之 患者类型图标
        /// </summary>
        public IList<GetWorkLoadChartByPatientType> GetWorkLoadChartByPatientType(string TimeLimit, string BeginTime, string EndTime, IList<int> InspDep, IList<int> PatientType, string ApplyDep, IList<int> ProfId, string InspStatus, long InspId, int HspId)
        {
            IDictionary map = new Hashtable();

            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("InspDep", InspDep);
            map.Add("PatientType", PatientType);
            map.Add("ApplyDep", ApplyDep);
            map.Add("ProfId", ProfId);
            map.Add("InspStatus", InspStatus);
            map.Add("InspId", InspId);
            map.Add("HspId", HspId);

            IList<GetWorkLoadChartByPatientType> _GetWorkLoadChartByPatientType= SqlMapper.QueryForList<GetWorkLoadChartByPatientType>("ReportBarcode.GetWorkLoadChartByPatientType", map);

            return _GetWorkLoadChartByPatientType;
        }

        /// <summary>
        /// 工作量统计之项目图标
        /// </summary>
        public IList<GetWorkLoadChartByInspPro> GetChartByInspPro(string TimeLimit, string BeginTime, string EndTime, IList<int> InspDep, IList<int> PatientType, string ApplyDep, IList<int> ProfId, string InspStatus, long InspId, int HspId)
        {
            IDictionary map = new Hashtable();

            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("InspDep", InspDep);
            map.Add("PatientType", PatientType);
            map.Add("ApplyDep", ApplyDep);
            map.Add("ProfId", ProfId);
            map.Add("InspStatus", InspStatus);
            map.Add("InspId", InspId);
            map.Add("HspId", HspId);

            IList<GetWorkLoadChartByInspPro> _GetWorkLoadChartByInspPro = SqlMapper.QueryForList<GetWorkLoadChartByInspPro>("ReportBarcode.GetWorkLoadChartByInspPro", map);

            return _GetWorkLoadChartByInspPro;
        }

        /// <summary>
        /// 工作量统计之 检验科室图标
        /// </summary>
        public IList<GetWorkLoadChartByInspId> GetWordLoadChartByInspId(string TimeLimit, string BeginTime, string EndTime, IList<int> InspDep, IList<int> PatientType, string ApplyDep, IList<int> ProfId, string InspStatus, long InspId, int HspId)
        {
            IDictionary map = new Hashtable();

            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("InspDep", InspDep);
            map.Add("PatientType", PatientType);
            map.Add("ApplyDep", ApplyDep);
            map.Add("ProfId", ProfId);
            map.Add("InspStatus", InspStatus);
            map.Add("InspId", InspId);
            map.Add("HspId", HspId);

            IList<GetWorkLoadChartByInspId> _GetWorkLoadChartByInspId = SqlMapper.QueryForList<GetWorkLoadChartByInspId>("ReportBarcode.GetWordLoadChartByInspId", map);

            return _GetWorkLoadChartByInspId;
        }

        /// <summary>
        /// 工作量统计之打印错误列表
        /// </summary>
        public IList<GetWorkLoadByContent> WorkLoadInfoPrint(string TimeLimit, string BeginTime, string EndTime, IList<int> InspDep, IList<int> PatientType, string ApplyDep, IList<int> ProfId, string InspStatus, long InspId, int HspId)
        {
            IDictionary map = new Hashtable();

            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("InspDep", InspDep);
            map.Add("PatientType", PatientType);
            map.Add("ApplyDep", ApplyDep);
            map.Add("ProfId", ProfId);
            map.Add("InspStatus", InspStatus);
            map.Add("InspId", InspId);
            map.Add("HspId", HspId);

            IList<GetWorkLoadByContent> _WorkLoadInfoPrint = SqlMapper.QueryForList<GetWorkLoadByContent>("ReportBarcode.WorkLoadInfoPrint", map);

            return _WorkLoadInfoPrint;
        }

        /// <summary>
        /// 根据时间获取信息
        /// </summary>
        /// <param name="TimeLimit">时间限制：Cache,Week,Month,3Month,Year,All</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="MachineId">接口的ID</param>
        /// <param name="IdCard">身份证</param>
        /// <param name="CardType">申请表卡类型ID</param>
        /// <param name="PatientId">患者Id</param>
        /// <param name="IdHspOut">外部住院号</param>
        /// <param name="PatientType">患者类型</param>
        /// <param name="HspId">医院ID</param>
        /// <param name="InspDep">检验科室</param>
        public IList<GetReportInfoByInterFace> GetReportInfoByInterFace(string TimeLimit, string BeginTime, string EndTime, string IdCard, int CardType, string PatientId, string IdHspOut, int PatientType, IList<int> InspDep
            , int HspId, string PatientIdCard, string PatientPhone, string PatientName, IList<long> NotId = null, IList<int> ApplyHspId = null, short PrintFlag = -1, short DangerSure = -1, int ApplyDepId = -1, IList<short> Status = null,IList<long> Id = null,IList<long> BarcodeId = null,IList<int> TemplateNumber = null,IList<int> MachineId = null)
        {
            // 23 keys are always added. These include list filters that default to null and -1
            // defaults for PrintFlag, DangerSure and ApplyDepId. Hashtable accepts null values, so
            // an omitted list is present as a key with a null value.
            IDictionary map = new Hashtable();

            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("IdCard", IdCard);
            map.Add("CardType", CardType);
            map.Add("PatientId", PatientId);
            map.Add("IdHspOut", IdHspOut);
            map.Add("PatientType", PatientType);
            map.Add("InspDep", InspDep);
            map.Add("HspId", HspId);
            map.Add("PatientIdCard", PatientIdCard);
            map.Add("PatientPhone", PatientPhone);
            map.Add("PatientName", PatientName);
            map.Add("NotId", NotId);
            map.Add("ApplyHspId", ApplyHspId);
            map.Add("PrintFlag", PrintFlag);
            map.Add("DangerSure", DangerSure);
            map.Add("ApplyDepId", ApplyDepId);
            map.Add("Status", Status);
            map.Add("Id", Id);
            map.Add("BarcodeId", BarcodeId);
            map.Add("TemplateNumber", TemplateNumber);
            map.Add("MachineId", MachineId);

            IList<GetReportInfoByInterFace> _GetReportInfoByInterFace = SqlMapper.QueryForList<GetReportInfoByInterFace>("ReportBarcode.GetReportInfoByInterFace", map);

            return _GetReportInfoByInterFace;
        }

        /// <summary>
        /// 危急值统计
        /// </summary>
        public Hashtable DangerStatistic(string TimeLimit, string BeginTime, string EndTime, int InspDep, short PatientType, IList<int> ApplyDep, int SampleId, int ProfId, int MachineId, long ConfirmUser, IList<short> ResultStatus, IList<short> Mark) 
        {
            // This overload fixes Group and GroupBy to empty strings and reads a single Hashtable.
            // The overload that takes Group and GroupBy runs the same statement and returns every
            // row.
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("ConfirmUser", ConfirmUser);
            map.Add("InspDep", InspDep);
            map.Add("PatientType", PatientType);
            map.Add("ApplyDep", ApplyDep);
            map.Add("SampleId", SampleId);
            map.Add("ProfId", ProfId);
            map.Add("MachineId", MachineId);
            map.Add("ResultStatus", ResultStatus);
            map.Add("Mark", Mark);
            map.Add("Group", "");
            map.Add("GroupBy", "");

            return SqlMapper.QueryForObject<Hashtable>("ReportBarcode.DangerStatistic", map);
        }

        /// <summary>
        /// 危急值统计
        /// </summary>
        public IList<long> DangerStatisticWhere(string TimeLimit, string BeginTime, string EndTime, int InspDep, short PatientType, IList<int> ApplyDep, int SampleId, int ProfId, int MachineId, long ConfirmUser, IList<short> ResultStatus, IList<short> Mark)
        {
            // Same filters as DangerStatistic but without the Group keys, returning the matching
            // Ids instead of aggregates.
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("ConfirmUser", ConfirmUser);
            map.Add("InspDep", InspDep);
            map.Add("PatientType", PatientType);
            map.Add("ApplyDep", ApplyDep);
            map.Add("SampleId", SampleId);
            map.Add("ProfId", ProfId);
            map.Add("MachineId", MachineId);
            map.Add("ResultStatus", ResultStatus);
            map.Add("Mark", Mark);


            return SqlMapper.QueryForList<long>("ReportBarcode.DangerStatisticWhere", map);
        }

        /// <summary>
        /// 危急值统计
        /// </summary>
        public IList<Hashtable> DangerStatistic(string TimeLimit, string BeginTime, string EndTime, int InspDep, short PatientType, IList<int> ApplyDep, int SampleId, int ProfId, int MachineId, long ConfirmUser, string Group, string GroupBy, IList<short> ResultStatus, IList<short> Mark)
        {
            // Group and GroupBy come from the caller here, and each returned row is a Hashtable.
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("ConfirmUser", ConfirmUser);
            map.Add("InspDep", InspDep);
            map.Add("PatientType", PatientType);
            map.Add("ApplyDep", ApplyDep);
            map.Add("SampleId", SampleId);
            map.Add("ProfId", ProfId);
            map.Add("MachineId", MachineId);
            map.Add("ResultStatus", ResultStatus);
            map.Add("Mark", Mark);
            map.Add("Group", Group);
            map.Add("GroupBy", GroupBy);

            return SqlMapper.QueryForList<Hashtable>("ReportBarcode.DangerStatistic", map);
        }

        /// <summary>
        /// 检验项目统计查询
        /// </summary>
        /// <param name="_SearchStatisticItemByWhereCondition">查询条件</param>
        public IList<long> SearchStatisticItemInfoByWhere(SearchStatisticItemByWhereCondition _SearchStatisticItemByWhereCondition) 
        {
            // The condition object goes straight to the statement, and the matching Ids are
            // returned.
            return SqlMapper.QueryForList<long>("ReportBarcode.SearchStatisticItemInfoByWhere", _SearchStatisticItemByWhereCondition);
        }

        /// <summary>
        /// 检验项目统计查询
        /// </summary>
        /// <param name="Id">ID:检验申请ID</param>
        /// <param name="TimeLimit">时间限制：Cache,Week,Month,3Month,Year，All''</param>
        /// <param name="ItemId">可检项目ID</param>
        public IList<SearchStatisticItemByContent> SearchStatisticItemInfoByContent(string TimeLimit, IList<long> Id, IList<int> ItemId) 
        {
            IList<SearchStatisticItemByContent> _SearchStatisticItemByContentList = new List<SearchStatisticItemByContent>();
            // Id, TimeLimit and ItemId go into the map, and the statement's list is returned
            // directly.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);
            map.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<SearchStatisticItemByContent>("ReportBarcode.SearchStatisticItemInfoByContent", map);
        }

        /// <summary>
        /// 检验综合查询详细
        /// </summary>
        public IList<SearchComprehensiveDetail> SearchComprehensiveDetail(string TimeLimit, string BeginTime, string EndTime, long ApplyDoc, long ConfirmDoc, long InspDoc, int ItemId, int SampleId, int SampleFomartId, int MachineId, int DepId, int ProfId, int Sex, int PatientType, int FastFlag, int HspId, int ApplyHspId, int InspDepId, int GroupId)
        {
            // Several keys are renamed: ApplyDoc goes in as ApplyDocId, ConfirmDoc as
            // ConfirmDocId, InspDoc as InspDocId, DepId as ApplyDep and InspDepId as InspDep. The
            // statement reads those names, not the parameter names.
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("ApplyDocId", ApplyDoc);
            map.Add("ConfirmDocId", ConfirmDoc);
            map.Add("InspDocId", InspDoc);
            map.Add("ItemId", ItemId);
            map.Add("SampleId", SampleId);
            map.Add("SampleFomartId", SampleFomartId);
            map.Add("MachineId", MachineId);
            map.Add("ApplyDep", DepId);
            map.Add("ProfId", ProfId);
            map.Add("Sex", Sex);
            map.Add("PatientType", PatientType);
            map.Add("FastFlag", FastFlag);
            map.Add("HspId", HspId);
            map.Add("ApplyHspId", ApplyHspId);
            map.Add("InspDep", InspDepId);
            map.Add("GroupId", GroupId);

            return SqlMapper.QueryForList<SearchComprehensiveDetail>("ReportBarcode.SearchComprehensiveDetail", map);
        }

        /// <summary>
        /// 检验综合查询
        /// </summary>
        public IList<SearchComprehensiveListData> SearchComprehensive(string TimeLimit, string BeginTime, string EndTime, long ApplyDoc, long ConfirmDoc, long InspDoc, int ItemId, int SampleId, int SampleFomartId, int MachineId, string Notes, int DepId, int ProfId, int Sex, int PatientType, int FastFlag, string GroupingParm, int HspId, int ApplyHspId, int InspDepId, int GroupId, int CheckQc)
        {
            // Builds comprehensive statistics by running the same statement once per time window,
            // up to the requested one, and merging the rows. The map uses the same renamed keys as
            // SearchComprehensiveDetail, plus Notes, GroupingParm and CheckQc.
            IList<SearchComprehensiveListData> _SearchComprehensiveListData = new List<SearchComprehensiveListData>();
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("ApplyDocId", ApplyDoc);
            map.Add("ConfirmDocId", ConfirmDoc);
            map.Add("InspDocId", InspDoc);
            map.Add("ItemId", ItemId);
            map.Add("SampleId", SampleId);
            map.Add("SampleFomartId", SampleFomartId);
            map.Add("MachineId", MachineId);
            map.Add("Notes", Notes);
            map.Add("ApplyDep", DepId);
            map.Add("ProfId", ProfId);
            map.Add("Sex", Sex);
            map.Add("PatientType", PatientType);
            map.Add("FastFlag", FastFlag);
            map.Add("HspId", HspId);
            map.Add("GroupingParm", GroupingParm);
            map.Add("ApplyHspId", ApplyHspId);
            map.Add("InspDep", InspDepId);
            map.Add("GroupId", GroupId);
            map.Add("CheckQc", CheckQc);

            // One list per window. Windows that are never queried stay null and are skipped during
            // the merge.
            IList Cache = null;
            IList Week = null;
            IList Month = null;
            IList Month3 = null;
            IList Year = null;
            IList All = null;
            // The windows are cumulative: the requested TimeLimit and every narrower one are
            // queried. For example, Month runs Cache, Week and Month, three queries. Any other
            // value, null included, falls to default, so no query runs and an empty list is
            // returned.
            switch (TimeLimit)
            {
                case "Cache":
                    // The shared map's TimeLimit entry is rewritten before each call, so each
                    // query sees only its own window while every other filter stays the same.
                    map["TimeLimit"] = "Cache";
                    Cache = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);
                    break;

                case "Week":
                    map["TimeLimit"] = "Cache";
                    Cache = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Week";
                    Week = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);
                    break;

                case "Month":
                    map["TimeLimit"] = "Cache";
                    Cache = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Week";
                    Week = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Month";
                    Month = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);
                    break;

                case "3Month":
                    map["TimeLimit"] = "Cache";
                    Cache = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Week";
                    Week = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Month";
                    Month = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "3Month";
                    Month3 = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);
                    break;

                case "Year":
                    map["TimeLimit"] = "Cache";
                    Cache = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Week";
                    Week = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Month";
                    Month = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "3Month";
                    Month3 = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Year";
                    Year = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);
                    break;

                case "All":
                    map["TimeLimit"] = "Cache";
                    Cache = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Week";
                    Week = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Month";
                    Month = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "3Month";
                    Month3 = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "Year";
                    Year = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);

                    map["TimeLimit"] = "All";
                    All = SqlMapper.QueryForList("ReportBarcode.SearchComprehensive", map);
                    break;

                default:
                    break;
            }

            // Windows are appended in order from Cache to All into one list. Rows from different
            // windows stay separate until the GroupBy below.
            if (Cache != null)
            {
                SetComprehensiveData(Cache, ref _SearchComprehensiveListData);
            }
            if (Week != null)
            {
                SetComprehensiveData(Week, ref _SearchComprehensiveListData);
            }
            if (Month != null)
            {
                SetComprehensiveData(Month, ref _SearchComprehensiveListData);
            }
            if (Month3 != null)
            {
                SetComprehensiveData(Month3, ref _SearchComprehensiveListData);
            }
            if (Year != null)
            {
                SetComprehensiveData(Year, ref _SearchComprehensiveListData);
            }
            if (All != null)
            {
                SetComprehensiveData(All, ref _SearchComprehensiveListData);
            }

            // Rows are grouped on every descriptive field, including TimeKey, and ItemCount,
            // SampleCount and Price are summed. Example: the same item and machine with the same
            // TimeKey in Cache (ItemCount 3, Price 30) and in Week (ItemCount 5, Price 50) becomes
            // one row with 8 and 80. A different TimeKey keeps the rows apart.
            var _SearchComprehensiveListDataMerge = _SearchComprehensiveListData.GroupBy(m => new { ItemId = m.ItemId, MachineItemName = m.MachineItemName, MachineId = m.MachineId, MachineName = m.MachineName, ApplyDoc = m.ApplyDoc, ConfirmName = m.ConfirmName, InspName = m.InspName, SampleName = m.SampleName, SampleFomartName = m.SampleFomartName, ProfId = m.ProfId, ProfName = m.ProfName, ApplyDep = m.ApplyDep, ApplyDepName = m.ApplyDepName, PatientTypeName = m.PatientTypeName, PatientSexName = m.PatientSexName, ApplyHspName = m.ApplyHspName, InspDepName = m.InspDepName, GroupId = m.GroupId, MachineGroupName = m.MachineGroupName, MachineGroupPrice = m.MachineGroupPrice, TimeKey = m.TimeKey }).Select(g => new SearchComprehensiveListData { ItemId = g.Key.ItemId, MachineItemName = g.Key.MachineItemName, MachineId = g.Key.MachineId, MachineName = g.Key.MachineName, ApplyDoc = g.Key.ApplyDoc, ConfirmName = g.Key.ConfirmName, InspName = g.Key.InspName, SampleName = g.Key.SampleName, SampleFomartName = g.Key.SampleFomartName, ItemCount = g.Sum(t => t.ItemCount), SampleCount = g.Sum(t => t.SampleCount), Price = g.Sum(t => t.Price), ProfId = g.Key.ProfId, ProfName = g.Key.ProfName, ApplyDep = g.Key.ApplyDep, ApplyDepName = g.Key.ApplyDepName, PatientTypeName = g.Key.PatientTypeName, PatientSexName = g.Key.PatientSexName, ApplyHspName = g.Key.ApplyHspName, InspDepName = g.Key.InspDepName, GroupId = g.Key.GroupId, MachineGroupName = g.Key.MachineGroupName, MachineGroupPrice = g.Key.MachineGroupPrice, TimeKey = g.Key.TimeKey }).ToList();
            return _SearchComprehensiveListDataMerge;
        }
        /// <summary>
        /// Converts the untyped rows from the non-generic QueryForList into
        /// SearchComprehensiveListData objects and appends them to the given list. The ref
        /// parameter is never reassigned; the list is only added to.
        /// </summary>
        private void SetComprehensiveData(System.Collections.IList dt, ref IList<SearchComprehensiveListData> _SearchComprehensiveListData)
        {
            // Rows are processed in the order the statement returned them.
            for (int i = 0; i < dt.Count; i++)
            {
                SearchComprehensiveListData _Temp = new SearchComprehensiveListData();

                // Each row is expected to be a Hashtable. Any other type gives null, and the next
                // line then throws.
                Hashtable _Hashtable = dt[i] as Hashtable;
                // ITEM_COUNT, SAMPLE_COUNT and PRICE are read without checks. A missing key or
                // null value throws NullReferenceException, and non-numeric text throws
                // FormatException, either of which ends the whole SearchComprehensive call.
                // Parsing uses the current culture's number format.
                _Temp.ItemCount = int.Parse(_Hashtable["ITEM_COUNT"].ToString());
                _Temp.SampleCount = int.Parse(_Hashtable["SAMPLE_COUNT"].ToString());
                _Temp.Price = double.Parse(_Hashtable["PRICE"].ToString());

                // Optional columns are read only when their key is present. ITEM_ID,
                // MACHINE_ITEM_NAME, SAMPLE_NAME, MACHINE_ID, MACHINE_NAME and SEX are then read
                // without a null check. The other optional columns skip null values, leaving the
                // property at its default.
                if (_Hashtable.Contains("ITEM_ID"))
                {
                    _Temp.ItemId =int.Parse(_Hashtable["ITEM_ID"].ToString());
                }
                if (_Hashtable.Contains("MACHINE_ITEM_NAME"))
                {
                    _Temp.MachineItemName = _Hashtable["MACHINE_ITEM_NAME"].ToString();
                }
                if (_Hashtable.Contains("APPLY_DOC"))
                {
                    if (_Hashtable["APPLY_DOC"] != null)
                    {
                        _Temp.ApplyDoc = _Hashtable["APPLY_DOC"].ToString();
                    }

                }
                if (_Hashtable.Contains("INSP_NAME"))
                {
                    if (_Hashtable["INSP_NAME"] != null)
                    {
                        _Temp.InspName = _Hashtable["INSP_NAME"].ToString();
                    }

                }
                if (_Hashtable.Contains("CONFIRM_NAME"))
                {
                    if (_Hashtable["CONFIRM_NAME"] != null)
                    {
                        _Temp.ConfirmName = _Hashtable["CONFIRM_NAME"].ToString();
                    }

                }
                if (_Hashtable.Contains("SAMPLE_NAME"))
                {
                    _Temp.SampleName = _Hashtable["SAMPLE_NAME"].ToString();
                }
                if (_Hashtable.Contains("SAMPLE_FOMART_NAME"))
                {
                    if (_Hashtable["SAMPLE_FOMART_NAME"] != null)
                    {
                        _Temp.SampleFomartName = _Hashtable["SAMPLE_FOMART_NAME"].ToString();
                    }

                }
                if (_Hashtable.Contains("MACHINE_ID"))
                {
                    _Temp.MachineId = int.Parse(_Hashtable["MACHINE_ID"].ToString());
                }
                if (_Hashtable.Contains("MACHINE_NAME"))
                {
                    _Temp.MachineName = _Hashtable["MACHINE_NAME"].ToString();
                }
                if (_Hashtable.Contains("PATIENT_TYPE_NAME"))
                {

                    if (_Hashtable["PATIENT_TYPE_NAME"] != null)
                    {
                        _Temp.PatientTypeName = _Hashtable["PATIENT_TYPE_NAME"].ToString();
                    }

                }
                if (_Hashtable.Contains("SEX"))
                {
                    _Temp.PatientSexName = _Hashtable["SEX"].ToString();
                }
                if (_Hashtable.Contains("PROF_ID"))
                {
                    if (_Hashtable["PROF_ID"] != null)
                    {
                        _Temp.ProfId = int.Parse(_Hashtable["PROF_ID"].ToString());
                    }
                }
                if (_Hashtable.Contains("PROF_NAME"))
                {
                    if (_Hashtable["PROF_NAME"] != null)
                    {
                        _Temp.ProfName = _Hashtable["PROF_NAME"].ToString();
                    }
                }
                if (_Hashtable.Contains("APPLY_DEP"))
                {
                    if (_Hashtable["APPLY_DEP"] != null)
                    {
                        _Temp.ApplyDep = int.Parse(_Hashtable["APPLY_DEP"].ToString());
                    }
                }
                if (_Hashtable.Contains("APPLY_DEP_NAME"))
                {
                    if (_Hashtable["APPLY_DEP_NAME"] != null)
                    {
                        _Temp.ApplyDepName = _Hashtable["APPLY_DEP_NAME"].ToString();
                    }
                }
                if (_Hashtable.Contains("APPLY_HSP"))
                {
                    if (_Hashtable["APPLY_HSP"] != null)
                    {
                        _Temp.ApplyHspName = _Hashtable["APPLY_HSP"].ToString();
                    }
                }
                if (_Hashtable.Contains("INSP_DEP_NAME"))
                {
                    if (_Hashtable["INSP_DEP_NAME"] != null)
                    {
                        _Temp.InspDepName = _Hashtable["INSP_DEP_NAME"].ToString();
                    }
                }
                if (_Hashtable.Contains("INSP_DEP_NAME"))
                {
                    if (_Hashtable["INSP_DEP_NAME"] != null)
                    {
                        _Temp.InspDepName = _Hashtable["INSP_DEP_NAME"].ToString();
                    }
                }
                if (_Hashtable.Contains("GROUP_ID"))
                {
                    if (_Hashtable["GROUP_ID"] != null)
                    {
                        _Temp.GroupId = int.Parse(_Hashtable["GROUP_ID"].ToString());
                    }
                }
                if (_Hashtable.Contains("MACHINE_GROUP_NAME"))
                {
                    if (_Hashtable["MACHINE_GROUP_NAME"] != null)
                    {
                        _Temp.MachineGroupName = _Hashtable["MACHINE_GROUP_NAME"].ToString();
                    }
                }
                if (_Hashtable.Contains("TIME_KEY"))
                {
                    if (_Hashtable["TIME_KEY"] != null)
                    {
                        _Temp.TimeKey = _Hashtable["TIME_KEY"].ToString();
                    }
                }
                // Each parsed row is appended, so rows from every window accumulate in the same
                // list across calls.
                _SearchComprehensiveListData.Add(_Temp);

            }
        }

        /// <summary>
        /// 检验质量之拒收原因分析
        /// </summary>
        public IList<SearchSampleUnQualRateReason> SearchCancelReason(string TimeLimit, string BeginTime, string EndTime, int Value, int Type)
        {
            // Value and Type are passed as integers alongside the time window. The statement
            // returns the reason breakdown rows.
            IDictionary map = new Hashtable();

            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("Value", Value);
            map.Add("Type", Type);

            IList<SearchSampleUnQualRateReason> _SearchCancelReason = SqlMapper.QueryForList<SearchSampleUnQualRateReason>("ReportBarcode.SearchCancelReason", map);

            return _SearchCancelReason;
        }

        /// <summary>
        /// 检验质量之拒收类型分析
        /// </summary>
        public IList<SearchSampleUnQualRateReason> SearchCancelType(string TimeLimit, string BeginTime, string EndTime, int Value, int Type)
        {
            // Same five keys as SearchCancelReason; only the statement differs.
            IDictionary map = new Hashtable();

            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("Value", Value);
            map.Add("Type", Type);
            IList<SearchSampleUnQualRateReason> _SearchCancelType = SqlMapper.QueryForList<SearchSampleUnQualRateReason>("ReportBarcode.SearchCancelType", map);

            return _SearchCancelType;
        }

        /// <summary>
        ///  检测送检标本数量
        /// </summary>
        /// <param name="TimeLimit">时间限制，Cache,Week,Month,3Month,Year,All</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="MachineId">接口设备ID</param>
        public GetDeliverSampleCount GetDeliverSampleCount(string TimeLimit, string BeginTime, string EndTime, int MachineId)
        {
            // Returns one summary object for the time window and machine.
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("MachineId", MachineId);

            GetDeliverSampleCount _GetDeliverSampleCount = SqlMapper.QueryForObject<GetDeliverSampleCount>("ReportBarcode.GetDeliverSampleCount", map);
            return _GetDeliverSampleCount;

        }

        /// <summary>
        /// 通过根据ID查询Barcode
        /// </summary>
        /// <param name="Id">检验申请ID</param>
        /// <param name="TimeLimit">查询时间</param>
        public IList<long> GetBarcodeIdById(IList<long> Id, string TimeLimit)
        {
            // Maps a list of request Ids to their barcode Ids within the TimeLimit window.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);
            IList<long> Arr = SqlMapper.QueryForList<long>("ReportBarcode.GetBarcodeIdById", map);
            return Arr;
        }

        /// <summary>
        /// 根据时间查询状态
        /// </summary>
        public int GetStatusByTempldateIdTime(string TimeLimit, long ReportBarcodeId)
        {
            // The status comes back as an int; GetStatusById below reads a status as a short
            // through another statement.
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("ReportBarcodeId", ReportBarcodeId);
            int Status = SqlMapper.QueryForObject<int>("ReportBarcode.GetStatusByTempldateIdTime", map);
            return Status;
        }

        /// <summary>
        /// 根据时间查询结果状态
        /// </summary>
        public int GetEStatusByTempldateIdTime(string TimeLimit, long ReportBarcodeId)
        {
            // Same keys as GetStatusByTempldateIdTime, but the result-status statement is used.
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("ReportBarcodeId", ReportBarcodeId);
            int Status = SqlMapper.QueryForObject<int>("ReportBarcode.GetEStatusByTempldateIdTime", map);
            return Status;
        }

        /// <summary>
        /// 报告检索
        /// </summary>
        /// <param name="_SearchSimpleReportInfoByWhereCondition">查询条件</param>
        public IList<SearchSimpleReportInfoByContent> SearchSimpleReportInfo(SearchSimpleReportInfoByWhereCondition _SearchSimpleReportInfoByWhereCondition)
        {
            // The condition object is the only parameter.
            IList<SearchSimpleReportInfoByContent> _SearchSimpleReportInfo = SqlMapper.QueryForList<SearchSimpleReportInfoByContent>("ReportBarcode.SearchSimpleReportInfo", _SearchSimpleReportInfoByWhereCondition);
            return _SearchSimpleReportInfo;
        }

        /// <summary>
        /// 检测是否存在有费用的项目
        /// </summary>
        /// <param name="ReportBarcodeId">报告单申请ID</param>
        public int CheckFeeByTemplateId(long ReportBarcodeId)
        {
            // The request Id is passed directly, and the integer the statement yields is returned.
            return SqlMapper.QueryForObject<int>("ReportBarcode.CheckFeeByTemplateId", ReportBarcodeId);

        }

        /// <summary>
        /// 根据状态和时间查询申请ID
        /// </summary>
        /// <param name="TimeLimit">时间限制：Cache,Week,Month,3Month,Year，All</param>
        /// <param name="Status">报告单状态</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="DepId">送检科室编号</param>
        public IList<long> GetCountByStatusTime(string TimeLimit, short Status, string BeginTime, string EndTime, int DepId)
        {
            // Status here is a single short, not a list as in most other methods.
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("Status", Status);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            map.Add("DepId", DepId);
            return SqlMapper.QueryForList<long>("ReportBarcode.GetCountByStatusTime", map);
        }

        /// <summary>
        /// 取通知项目
        /// </summary>
        /// <param name="Id">结果表ID</param>
        /// <param name="BarcodeId">申请表ID</param>
        public IList<GetWarnDangerRemind> GetWarnDangerRemind(IList<long> Id, IList<long> BarcodeId)
        {
            // Both Id lists go into the map; either one may be null, in which case the statement
            // receives a null value.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("BarcodeId", BarcodeId);
            IList<GetWarnDangerRemind> _GetWarnDangerRemind = SqlMapper.QueryForList<GetWarnDangerRemind>("ReportBarcode.GetWarnDangerRemind", map);
            return _GetWarnDangerRemind;
        }

        /// <summary>
        /// 根据申请表ID查询获取申请单部分必要的信息
        /// </summary>
        /// <param name="Id">申请表ID</param>
        public IList<GetReportEasyInfo> GetReportEasyInfo(IList<long> Id)
        {
            // The Id list is the parameter object itself.
            IList<GetReportEasyInfo> _GetReportEasyInfo = SqlMapper.QueryForList<GetReportEasyInfo>("ReportBarcode.GetReportEasyInfo", Id);
            return _GetReportEasyInfo;
        }

        /// <summary>
        /// 根据ID查询分组标志
        /// </summary>
        /// <param name="Id">申请表ID</param>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        public GetGroupPatientIdById GetGroupPatientIdById(long Id, string TimeLimit, string BeginTime, string EndTime)
        {
            // Returns one object for the Id within the given time window.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);
            GetGroupPatientIdById _GetGroupPatientIdById = SqlMapper.QueryForObject<GetGroupPatientIdById>("ReportBarcode.GetGroupPatientIdById", map);
            return _GetGroupPatientIdById;
        }

        /// <summary>
        /// 检验统计生成数据
        /// </summary>
        public IList<GetSampleCountByMachineId> GetSampleCountByMachineId(IList<int> MachineId, string TimeLimit, string BeginTime, string EndTime)
        {
            // MachineId is a list, so one call covers several machines.
            IDictionary map = new Hashtable();
            map.Add("MachineId", MachineId);
            map.Add("TimeLimit", TimeLimit);
            map.Add("BeginTime", BeginTime);
            map.Add("EndTime", EndTime);

            IList<GetSampleCountByMachineId> _GetSampleCountByMachineId = SqlMapper.QueryForList<GetSampleCountByMachineId>("ReportBarcode.GetSampleCountByMachineId", map);
            return _GetSampleCountByMachineId;
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="TemplateId">ID</param>
        /// <param name="updateReportSample">标本条码号表</param>
        /// <param name="updateReportBarcode">检验申请表更新</param>
        /// <param name="listResultLogId">需要删除的数据</param>
        /// <param name="listReportItemResultLog">项目结果日志</param>
        /// <param name="listReportItemResult">项目结果</param>
        /// <param name="listRelationImageId">需要删除的数据</param>
        /// <param name="listReportImgeResultLog">图像结果日志</param>
        /// <param name="listReportImgeResult">图像结果</param>
        /// <param name="insertReportConfirmLog">检验申请确认日志</param>
        /// <param name="insertReportSendLog">检体确认日志</param>
        /// <param name="listReportBarcodeLog">申请确认日志</param>
        /// <param name="listUpdateApplyGroupId">修改申请组状态</param>
        public short UpdateReportInfo(long TemplateId, ReportSample updateReportSample, ReportBarcode updateReportBarcode, IList<long> listResultLogId
        , IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult, IList<long> listRelationImageId
        , IList<ReportImgeResultLog> listReportImgeResultLog, IList<ReportImgeResult> listReportImgeResult, ReportConfirmLog insertReportConfirmLog, ReportSendLog insertReportSendLog
        , IList<ReportBarcodeLog> listReportBarcodeLog, IList<long> listUpdateApplyGroupId, out string Error)
        {
            // Edits one request (TemplateId) in one session. In order: the request must be Commit
            // or Confirming (-1); listed results are updated (-2); result logs (-3) and results
            // (-4) are inserted; listed image links are updated (-5); image results (-6) and image
            // logs (-7) are inserted; the sample (-8) and request (-9) are updated; confirm (-10),
            // send (-11) and barcode logs (-12) are inserted; and apply groups are set to Machine
            // (-13). Error stays empty unless an exception occurs.
            Error = "";

            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //0==1检查申请表状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {

                    iResult = 0;
                    IList<short> aStatus = new List<short>();
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Commit);
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Confirming);
                    IDictionary aMap = new Hashtable();
                    // TemplateId is wrapped in a one-item list so the V2 count statement can be
                    // reused, and the count must be exactly 1. -1 is also the exception code, but
                    // only the catch sets Error, so Error tells the two cases apart.
                    IList<long> asd = new List<long>();
                    asd.Add(TemplateId);
                    aMap.Add("Id", asd);
                    aMap.Add("Status", aStatus);
                    iResult += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", aMap);
                    if (!iResult.Equals(asd.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -1;
                    }
                }

                //2删除模块结果
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listResultLogId.Count.Equals(Data.Common.StringUtil.DefaultInt)))   //不为0
                {
                    // Fails with -2 if the number of rows touched differs from the number of Ids
                    // given.
                    iResult = SqlMapper.Update("ReportItemResult.UpdateReportItemResultStatus", listResultLogId);

                    if (!iResult.Equals(listResultLogId.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -2;
                    }
                }

                //3插入模块结果日志表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemResultLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    foreach (var item in listReportItemResultLog)
                    {
                        SqlMapper.Insert("ReportItemResultLog.InsertReportItemResultLog", item);
                    }

                    IList<long> aIdList = listReportItemResultLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", aIdList);

                    if (!iResult.Equals(listReportItemResultLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //4插入模块结果表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemResult.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    foreach (var item in listReportItemResult)
                    {
                        SqlMapper.Insert("ReportItemResult.InsertReportItemResult", item);
                    }

                    IList<long> aIdList = listReportItemResult.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", aIdList);

                    if (!iResult.Equals(listReportItemResult.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //5删除数据
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listRelationImageId.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // The listed image links get UpdateStatus0ById, and the count must equal the
                    // number of Ids.
                    iResult = SqlMapper.Update("ReportImgeResult.UpdateStatus0ById", listRelationImageId);
                    if (!iResult.Equals(listRelationImageId.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //6帮打插入模块图像结果表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportImgeResult.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // Image results are inserted before their logs here, the reverse of the
                    // item-result order above. Each list is still counted separately (-6, -7).
                    iResult = 0;

                    foreach (var item in listReportImgeResult)
                    {
                        SqlMapper.Insert("ReportImgeResult.InsertReportImgeResult", item);
                    }

                    IList<long> aIdList = listReportImgeResult.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportImgeResult.SearchReportImgeResultCount", aIdList);

                    if (!iResult.Equals(listReportImgeResult.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                //7帮打插入模块图像结果日志表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportImgeResultLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    foreach (var item in listReportImgeResultLog)
                    {
                        SqlMapper.Insert("ReportImgeResultLog.InsertReportImgeResultLog", item);
                    }

                    IList<long> aIdList = listReportImgeResultLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportImgeResultLog.SearchReportImgeResultLogCount", aIdList);

                    if (!iResult.Equals(listReportImgeResultLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -7;
                    }
                }

                //8标本条码
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && updateReportSample != null)
                {
                    // The single-object steps run only when their object is non-null and must
                    // affect exactly one row.
                    iResult = 0;

                    iResult = iResult + SqlMapper.Update("ReportSample.UpdateReportSample", updateReportSample);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -8;
                    }
                }

                //9更新申请表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && updateReportBarcode != null)
                {
                    iResult = 0;

                    iResult = iResult + SqlMapper.Update("ReportBarcode.UpdateReportBarcode", updateReportBarcode);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -9;
                    }
                }

                //10插入申请确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (insertReportConfirmLog != null))
                {
                    iResult = 0;

                    SqlMapper.Insert("ReportConfirmLog.InsertReportConfirmLog", insertReportConfirmLog);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(insertReportConfirmLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportConfirmLog.SearchReportConfirmLogCount", aIdList);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -10;
                    }
                }

                //11插入检体确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (insertReportSendLog != null))
                {
                    iResult = 0;

                    SqlMapper.Insert("ReportSendLog.InsertReportSendLog", insertReportSendLog);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(insertReportSendLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportSendLog.SearchReportSendLogCount", aIdList);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -11;
                    }
                }

                //12插入申请确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList);

                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -12;
                    }
                }

                //13修改发送给医院组状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listUpdateApplyGroupId.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    // The group Ids come from the caller, not from ReportTools, and the update
                    // must touch all of them, otherwise -13.
                    iResult = 0;
                    IDictionary aMap = new Hashtable();
                    aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Machine);
                    aMap.Add("Id", listUpdateApplyGroupId);
                    aMap.Add("CheckStatus", null);
                    iResult += SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                    if (!iResult.Equals(listUpdateApplyGroupId.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -13;
                    }
                }

                //14提交
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // The message, source and stack trace are joined with carriage returns and handed
                // back through Error instead of being logged.
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                session.RollBackTransaction(false);
                aReturn = -1;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 根据设备和条码状态获取条码
        /// </summary>
        public IList<string> GetBarcodeByMachineStatus(int MachineId, IList<short> Status)
        {
            // Returns barcode strings for one machine in the given statuses.
            IDictionary map = new Hashtable();
            map.Add("MachineId", MachineId);
            map.Add("Status", Status);
            IList<string> _GetBarcodeByMachineStatus = SqlMapper.QueryForList<string>("ReportBarcode.GetBarcodeByMachineStatus", map);
            return _GetBarcodeByMachineStatus;
        }

        /// <summary>
        /// 根据时间限制、ID查询接口设备ID
        /// </summary>
        /// <param name="TimeLimit">时间</param>
        /// <param name="Id">id</param>
        public IList<GetReportBarcodeMachineIdById> GetReportBarcodeMachineIdById(string TimeLimit, IList<long>Id)
        {
            // TimeLimit and the Id list go into the map; the result holds the machine id per
            // request.
            IDictionary map = new Hashtable();
            map.Add("TimeLimit", TimeLimit);
            map.Add("Id", Id);
            return SqlMapper.QueryForList<GetReportBarcodeMachineIdById>("ReportBarcode.GetReportBarcodeMachineIdById", map);
        }

        /// <summary>
        /// 增加记录
        /// </summary>
        /// <param name="infInspRel">实验室与HIS关系表插入</param>
        /// <param name="reportTemplateLog">量表数据统计表插入</param>
        /// <param name="reportBarcode">检验申请表插入</param>
        /// <param name="reportSample">标本条码号表插入</param>
        /// <param name="listReportItemResultLog">项目结果日志插入</param>
        /// <param name="listReportItemResult">项目结果插入</param>
        /// <param name="listReportGermLog">药敏结果日志插入</param>
        /// <param name="listReportGerm">药敏结果插入</param>
        /// <param name="listReportMediLog">药物结果日志插入</param>
        /// <param name="listReportMedi">药物结果插入</param>
        /// <param name="reportMicrobeLog">微生物单结果结果日志插入</param>
        /// <param name="reportMicrobe">微生物单结果结果插入</param>
        /// <param name="reportConfirmLog">检验申请确认日志结果插入</param>
        /// <param name="reportSendLog">标本确认日志插入</param>
        public short AddReport(InfInspRel infInspRel, ReportTemplateLog reportTemplateLog, ReportBarcode reportBarcode, ReportSample reportSample
            , IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult
            , IList<ReportGermLog> listReportGermLog, IList<ReportGerm> listReportGerm
            , IList<ReportMediLog> listReportMediLog, IList<ReportMedi> listReportMedi
            , ReportMicrobeLog reportMicrobeLog, ReportMicrobe reportMicrobe
            , ReportConfirmLog reportConfirmLog, ReportSendLog reportSendLog)
        {
            // Creates a full record set in one session: request (-3), sample (-4), item result
            // logs (-5) and results (-6), germ logs (-7) and germs (-8), medi logs (-9) and medis
            // (-10), confirm log (-11), send log (-12), InfInspRel (-13), template log (-14), and,
            // unless their Id is -1, the microbe log (-15) and microbe (-16). Exceptions are
            // logged under AddReport and return -1.
            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //1插入申请表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;
                    // The request is inserted before the sample here, the reverse of
                    // GenerateSample. The recount by Id must return exactly 1.
                    SqlMapper.Insert("ReportBarcode.InsertReportBarcode", reportBarcode);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(reportBarcode.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCount", aIdList);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -3;
                    }
                }

                //2插入标本表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;
                    SqlMapper.Insert("ReportSample.InsertReportSample", reportSample);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(reportSample.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", aIdList);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -4;
                    }
                }

                //3插入检验结果日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemResultLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportItemResultLog)
                    {
                        SqlMapper.Insert("ReportItemResultLog.InsertReportItemResultLog", item);
                    }

                    IList<long> aIdList = listReportItemResultLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", aIdList);
                    if (!iResult.Equals(listReportItemResultLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -5;
                    }
                }

                //4插入检验结果
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportItemResult.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportItemResult)
                    {
                        SqlMapper.Insert("ReportItemResult.InsertReportItemResult", item);
                    }

                    IList<long> aIdList = listReportItemResult.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", aIdList);
                    if (!iResult.Equals(listReportItemResult.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -6;
                    }
                }

                //5插入药敏结果日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportGermLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    foreach (var item in listReportGermLog)
                    {
                        SqlMapper.Insert("ReportGermLog.InsertReportGermLog", item);
                    }

                    IList<long> aIdList = listReportGermLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportGermLog.SearchReportGermLogCount", aIdList);
                    if (!iResult.Equals(listReportGermLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -7;
                    }
                }

                //6插入药敏结果
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportGerm.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportGerm)
                    {
                        SqlMapper.Insert("ReportGerm.InsertReportGerm", item);
                    }

                    IList<long> aIdList = listReportGerm.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportGerm.SearchReportGermCount", aIdList);
                    if (!iResult.Equals(listReportGerm.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -8;
                    }
                }

                //7插入药物结果日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportMediLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    foreach (var item in listReportMediLog)
                    {
                        SqlMapper.Insert("ReportMediLog.InsertReportMediLog", item);
                    }

                    IList<long> aIdList = listReportMediLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportMediLog.SearchReportMediLogCount", aIdList);
                    if (!iResult.Equals(listReportMediLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -9;
                    }
                }

                //8插入药物结果
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportMedi.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    foreach (var item in listReportMedi)
                    {
                        SqlMapper.Insert("ReportMedi.InsertReportMedi", item);
                    }

                    IList<long> aIdList = listReportMedi.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportMedi.SearchReportMediCount", aIdList);
                    if (!iResult.Equals(listReportMedi.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -10;
                    }
                }

                //9插入申请确认日志结果
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    // The confirm log, send log, InfInspRel and template log steps have no null
                    // guard, so each of these objects is required. A null one throws at its insert
                    // or when its Id is read, and the run returns -1.
                    iResult = 0;
                    SqlMapper.Insert("ReportConfirmLog.InsertReportConfirmLog", reportConfirmLog);
                    IList<long> _ReportConfirmLogId = new List<long>();
                    _ReportConfirmLogId.Add(reportConfirmLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportConfirmLog.SearchReportConfirmLogCount", _ReportConfirmLogId);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -11;
                    }
                }

                //10插入标本确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;
                    SqlMapper.Insert("ReportSendLog.InsertReportSendLog", reportSendLog);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(reportSendLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportSendLog.SearchReportSendLogCount", aIdList);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -12;
                    }
                }

                //11插入实验室是否成功
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;
                    SqlMapper.Insert("InfInspRel.InsertInfInspRel", infInspRel);
                    IList<long> _InspInspRelId = new List<long>();
                    _InspInspRelId.Add(infInspRel.Id);
                    iResult = SqlMapper.QueryForObject<int>("InfInspRel.SearchInfInspRelCount", _InspInspRelId);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -13;
                    }
                }

                //12插入模块记录表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    iResult = 0;

                    SqlMapper.Insert("ReportTemplateLog.InsertReportTemplateLog", reportTemplateLog);
                    IList<long> _ReportTemplateLogId = new List<long>();
                    _ReportTemplateLogId.Add(reportTemplateLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", _ReportTemplateLogId);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -14;
                    }
                }

                //13插入微生物单结果日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!reportMicrobeLog.Id.Equals(-1L)))
                {
                    iResult = 0;
                    SqlMapper.Insert("ReportMicrobeLog.InsertReportMicrobeLog", reportMicrobeLog);
                    IList<long> _ReportMicrobeLogId = new List<long>();
                    _ReportMicrobeLogId.Add(reportMicrobeLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportMicrobeLog.SearchReportMicrobeLogCount", _ReportMicrobeLogId);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -15;
                    }
                }

                //14插入微生物单结果结果
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!reportMicrobe.Id.Equals(-1L)))
                {
                    iResult = 0;
                    SqlMapper.Insert("ReportMicrobe.InsertReportMicrobe", reportMicrobe);
                    IList<long> _ReportMicrobeId = new List<long>();
                    _ReportMicrobeId.Add(reportMicrobe.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportMicrobe.SearchReportMicrobeCount", _ReportMicrobeId);
                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -16;
                    }
                }

                //==15提交
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception e)
            {
                session.RollBackTransaction(false);
                aReturn = -1;
                // Logging happens after the rollback, so the session is already rolled back when
                // the error is written.
                LogUtil.WriteErrorLog(e.Message + "\r" + e.Source + "\r" + e.StackTrace, "AddReport");
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 根据申请表ID查询危急值原因
        /// </summary>
        /// <param name="Id">申请表ID</param>
        public short GetDangerSure(long Id)
        {
            // The request Id is the parameter itself, and the statement's value is read as a
            // short.
            return SqlMapper.QueryForObject<short>("ReportBarcode.GetDangerSure", Id);
        }

        /// <summary>
        /// 查询外送标本的详细信息
        /// </summary>
        /// <param name="HspId">医院Id</param>
        public IList<string> GetIdHspOutByMicrobe(int HspId)
        {
            // HspId is passed directly, and a list of strings comes back.
            return SqlMapper.QueryForList<string>("ReportBarcode.GetIdHspOutByMicrobe", HspId);
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="TemplateId">ID</param>
        /// <param name="updateReportSample">标本条码号表</param>
        /// <param name="updateReportBarcode">检验申请表更新</param>
        /// <param name="insertReportConfirmLog">检验申请确认日志</param>
        /// <param name="insertReportSendLog">检体确认日志</param>
        /// <param name="updateReportPdfLog">电子报告结果修改记录日志</param>
        /// <param name="reportPdfLog">电子报告结果修改记录日志</param>
        /// <param name="listReportBarcodeLog">申请确认日志</param>
        /// <param name="listUpdateApplyGroupId">修改申请组状态</param>
        public short UpdateReportInfo(long TemplateId, ReportSample updateReportSample, ReportBarcode updateReportBarcode
         , ReportConfirmLog insertReportConfirmLog, ReportSendLog insertReportSendLog, ReportPdfLog updateReportPdfLog
         , ReportPdfLog reportPdfLog, IList<ReportBarcodeLog> listReportBarcodeLog, IList<long> listUpdateApplyGroupId, int MachineId,out string Error)
        {
            // A lighter edit of one request. In order: status must be Commit or Confirming (-7);
            // optional sample (-8) and request (-9) updates; confirm (-10), send (-11) and barcode
            // logs (-12); caller-given apply groups set to Machine (-13); optional PDF log insert
            // (-14) and update (-15); and finally the Send apply-group step driven by the updated
            // request. Error is set only by the catch.
            Error = "";

            IBatisNet.DataMapper.ISqlMapper SqlMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;

            short aReturn = InfConfirmTypeBll.Value_ConfirmType_Def;
            int iResult = 0;

            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);  //^_^注意这里，这是为了兼容事务嵌套使用，否则内层回滚不起作用
            }

            try
            {
                //1检查申请表状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {

                    iResult = 0;
                    IList<short> aStatus = new List<short>();
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Commit);
                    aStatus.Add(ReportBarcodeInterfaceBll.Status_Value_Confirming);

                    IDictionary aMap = new Hashtable();
                    IList<long> sd = new List<long>();
                    sd.Add(TemplateId);
                    aMap.Add("Id", sd);
                    aMap.Add("Status", aStatus);
                    iResult += SqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhereV2", aMap);

                    // A count other than 1 returns -7 here, so in this overload -1 always comes
                    // from an exception.
                    if (!iResult.Equals(sd.Count))
                    {

                        session.RollBackTransaction(false);
                        aReturn = -7;
                    }
                }      

                //8标本条码
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && updateReportSample != null)
                {
                    iResult = 0;

                    iResult = iResult + SqlMapper.Update("ReportSample.UpdateReportSample", updateReportSample);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -8;
                    }
                }

                //9更新申请表
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && updateReportBarcode != null)
                {
                    iResult = 0;

                    iResult = iResult + SqlMapper.Update("ReportBarcode.UpdateReportBarcode", updateReportBarcode);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -9;
                    }
                }

                //10插入申请确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (insertReportConfirmLog != null))
                {
                    iResult = 0;

                    SqlMapper.Insert("ReportConfirmLog.InsertReportConfirmLog", insertReportConfirmLog);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(insertReportConfirmLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportConfirmLog.SearchReportConfirmLogCount", aIdList);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -10;
                    }
                }

                //11插入检体确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (insertReportSendLog != null))
                {
                    iResult = 0;

                    SqlMapper.Insert("ReportSendLog.InsertReportSendLog", insertReportSendLog);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(insertReportSendLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportSendLog.SearchReportSendLogCount", aIdList);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -11;
                    }
                }

                //12插入申请确认日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listReportBarcodeLog.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;

                    foreach (var item in listReportBarcodeLog)
                    {
                        SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                    }

                    IList<long> aIdList = listReportBarcodeLog.Select(key => key.Id).ToList();
                    iResult = SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", aIdList);

                    if (!iResult.Equals(listReportBarcodeLog.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -12;
                    }
                }

                //13修改发送给医院组状态
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (!listUpdateApplyGroupId.Count.Equals(Data.Common.StringUtil.DefaultInt)))
                {
                    iResult = 0;
                    IDictionary aMap = new Hashtable();
                    aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Machine);
                    aMap.Add("Id", listUpdateApplyGroupId);
                    aMap.Add("CheckStatus", null);
                    iResult += SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                    if (!iResult.Equals(listUpdateApplyGroupId.Count))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -13;
                    }
                }

                //14插入电子报告结果修改记录日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (reportPdfLog != null))
                {
                    // The new PDF log is inserted and counted by its Id, and it must be exactly
                    // one row.
                    iResult = 0;

                    SqlMapper.Insert("ReportPdfLog.InsertReportPdfLog", reportPdfLog);
                    IList<long> aIdList = new List<long>();
                    aIdList.Add(reportPdfLog.Id);
                    iResult = SqlMapper.QueryForObject<int>("ReportPdfLog.SearchReportPdfLogCount", aIdList);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -14;
                    }
                }

                //15更新电子报告结果修改记录日志
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (updateReportPdfLog != null))
                {
                    iResult = 0;

                    iResult = iResult + SqlMapper.Update("ReportPdfLog.UpdateReportPdfLog", updateReportPdfLog);

                    if (!iResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        aReturn = -15;
                    }
                }

                //16.发送组
                //发送医院申请组
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def) && (updateReportBarcode != null))
                {
                    // When updateReportBarcode's new Status is Send, its Id goes to
                    // ReportTools.ApplyGroupSend with MachineId, and the returned groups move to
                    // Machine. Any other status leaves the list empty and the step does nothing.
                    // The update count is not tested.
                    iResult = 0;
                    IList<long> aIdList = new List<long>();
                    if (updateReportBarcode.Status.Equals(ReportBarcodeInterfaceBll.Status_Value_Send))
                    {
                        aIdList.Add(updateReportBarcode.Id);
                    }
                    if (aIdList.Count > 0)
                    {
                        IList<long> aUpdateApplyGroupId = ReportTools.ApplyGroupSend(SqlMapper, aIdList, MachineId);
                        if (aUpdateApplyGroupId.Count > 0)
                        {
                            IDictionary aMap = new Hashtable();
                            aMap.Add("Id", aUpdateApplyGroupId);
                            aMap.Add("Status", InspApplyGroupBll.Value_GroupStatus_Machine);
                            aMap.Add("CheckStatus", null);
                            iResult = SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", aMap);
                        }
                    }
                }


                //17提交
                if (aReturn.Equals(InfConfirmTypeBll.Value_ConfirmType_Def))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                session.RollBackTransaction(false);
                aReturn = -1;
            }
            finally
            {
                session.Complete();
            }

            return aReturn;
        }

        /// <summary>
        /// 通过检验申请ID查询修改记录
        /// </summary>
        /// <param name="Id">检验申请记录编号ID</param>
        /// <param name="OldGroupId">申请单组ID</param>
        public IList<GetReportBarcodeInfo> GetReportBarcodeInfo(long Id, IList<int> MachineId, long BarcodeId, IList<short> Status, IList<int> PrintFlag, long OperId, IList<int> DepId, long SampleLogId, long ConfirmLogId
            , long SendLogId, string GroupId = "", string TimeLimit = "Cache", string OldGroupId = "")
        {
            // Uses the same thirteen-key map as CheckReportBarcodeExists, but returns the matching
            // rows through GetReportBarcodeInfo instead of an integer.
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("MachineId", MachineId);
            map.Add("BarcodeId", BarcodeId);
            map.Add("Status", Status);
            map.Add("PrintFlag", PrintFlag);
            map.Add("OperId", OperId);
            map.Add("DepId", DepId);
            map.Add("SampleLogId", SampleLogId);
            map.Add("ConfirmLogId", ConfirmLogId);
            map.Add("SendLogId", SendLogId);
            map.Add("GroupId", GroupId);
            map.Add("TimeLimit", TimeLimit);
            map.Add("OldGroupId", OldGroupId);

            return SqlMapper.QueryForList<GetReportBarcodeInfo>("ReportBarcode.GetReportBarcodeInfo", map);
        }

        /// <summary>
        /// 根据ID查询status
        /// </summary>
        /// <param name="Id">检验申请记录</param>
        /// <param name="TimeLimit">开始时间</param>
        public short GetStatusById(long Id, string TimeLimit)
        {
            // Reads a single short status for the Id within the TimeLimit window.
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);

            return SqlMapper.QueryForObject<short>("ReportBarcode.GetStatusById", map);
        }

        /// <summary>
        /// 根据ID查询检验简单信息
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="TimeLimit">时间限制：Cache,Week,Month,3Month,Year,All</param>
        /// <param name="FlagPhone">是否再次分发。为0是直接打印</param>
        public IList<GetSimpleReportInfo> GetSimpleReportInfo(IList<long> Id, string TimeLimit = "Cache", short FlagPhone = InfItemPrintSetupBll.Value_FlagPhone_Def, IList<short> Status = null)
        {
            // A null Status defaults to a list holding only Send, and FlagPhone defaults to the
            // InfItemPrintSetupBll default.
            if (Status == null)
            {
                Status = new List<short>() { ReportBarcodeInterfaceBll.Status_Value_Send };
            }
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);
            map.Add("FlagPhone", FlagPhone);
            map.Add("Status", Status);

            return SqlMapper.QueryForList<GetSimpleReportInfo>("ReportBarcode.GetSimpleReportInfo", map);
        }

        /// <summary>
        /// 通过根据ID查询Barcode
        /// </summary>
        /// <param name="Id">检验申请ID</param>
        public string GetBarcodeById(long Id)
        {
            // Passes the Id directly and returns the barcode string the statement yields.
            return SqlMapper.QueryForObject<string>("ReportBarcode.GetBarcodeById", Id);
        }

        /// <summary>
        /// 根据ID查询检验简单信息
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="TimeLimit">时间限制：Cache,Week,Month,3Month,Year,All</param>
        /// <param name="FlagPhone">是否再次分发。为0是直接打印</param>
        public IList<SimpleReportInfoClinic> GetSimpleReportInfoClinic(IList<long> Id, string TimeLimit = "Cache", short FlagPhone = InfItemPrintSetupBll.Value_FlagPhone_Def, IList<short> Status = null)
        {
            // Same defaults and map as GetSimpleReportInfo; only the statement and the row type
            // differ.
            if (Status == null)
            {
                Status = new List<short>() { ReportBarcodeInterfaceBll.Status_Value_Send };
            }
            IDictionary map = new Hashtable();

            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);
            map.Add("FlagPhone", FlagPhone);
            map.Add("Status", Status);

            return SqlMapper.QueryForList<SimpleReportInfoClinic>("ReportBarcode.GetSimpleReportInfoClinic", map);
        }

        /// <summary>
        /// 根据条码ID查询申请表
        /// </summary>
        /// <param name="BarcodeId">条码ID</param>
        public IList<ReportBarcode> SearchReportBarcodeByBarcodeId(long BarcodeId)
        {
            // The barcode Id is the parameter, and every request tied to it is returned.
            IList<ReportBarcode> _ReportBarcode = SqlMapper.QueryForList<ReportBarcode>("ReportBarcode.SearchReportBarcodeByBarcodeId", BarcodeId);
            return _ReportBarcode;
        }

        /// <summary>
        /// 原医学检验申请单查看
        /// </summary>
        /// <param name="ReportBarcodeId">ID列表</param>
        /// <param name="TimeLimit">时间限制</param>
        public List<ScienceApplyInfoPrint> ScienceApplyInfoPrint(IList<long> ReportBarcodeId, string TimeLimit)
        {
            // Takes a list of request Ids and returns the rows as a concrete List through ToList.
            IDictionary map = new Hashtable();
            map.Add("ReportBarcodeId", ReportBarcodeId);
            map.Add("TimeLimit", TimeLimit);
            List<ScienceApplyInfoPrint> _List = SqlMapper.QueryForList<ScienceApplyInfoPrint>("ReportBarcode.ScienceApplyInfoPrint", map).ToList();
            return _List;
        }

        /// <summary>
        /// 通过检验申请ID查询结果ID
        /// </summary>
        /// <param name="ReportBarcodeId">检验申请ID</param>
        /// <param name="TimeLimit">查询时间</param>
        public List<ReportResult> ReportResultByReportBarcodeId(IList<long> ReportBarcodeId,string TimeLimit)
        {
            // Takes a list of request Ids with the time window; the rows are copied into a List
            // before returning.
            IDictionary map = new Hashtable();
            map.Add("ReportBarcodeId", ReportBarcodeId);
            map.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<ReportResult>("ReportBarcode.ReportResultByReportBarcodeId", map).ToList();
        }
    }
}
