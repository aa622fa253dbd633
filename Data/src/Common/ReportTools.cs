/*
 * Static helpers for a lab reporting workflow built on DAO calls and cached configuration.
 * GetTemplateNo picks the first free template number for a machine within a date or time window,
 * and GenerateSample wraps it to build a sample, a barcode and a barcode log that share one key,
 * then hands them to ReportBarcodeDAO.GenerateSample. The Mark* methods and FlagErrorDanger
 * compare a wanted or derived state with existing report marks and, only on a mismatch, write a
 * replacement mark through ReportMarkDAO.UpdateMark. Other methods recompute reference bounds
 * after age or sex changes, select fee or apply groups by the status of their linked reports,
 * resolve related hospitals, switch a microbe report's purpose, test the clock against a work
 * shift, and build evaluation comments from formulas evaluated with DataTable.Compute. There are
 * no static fields: DAOs are either created per call or passed in by the caller, and results come
 * back through return values and ref/out parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;

namespace Data.Common
{
    /// <summary>
    /// Holds only static methods plus the two nested result types used by GetPGroup and
    /// GetMachineReport.
    /// </summary>
    public class ReportTools
    {
        #region 获取模板号

        /// <summary>
        /// 获取模板号
        /// </summary>
        /// <param name="MachineId">机器Id</param>
        /// <param name="TemplateId">模板Id</param>
        /// <param name="StartTemplateNo">初始值</param>
        /// <param name="TBeginTime">开始日期</param>
        /// <param name="TEndTime">结束日期</param>
        /// <param name="flag">是否生成新的模板号</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <returns>Templateno</returns>
        public static Model.ReportTemplateLog GetTemplateNo(int MachineId, long TemplateId, int StartTemplateNo, string TBeginTime, string TEndTime, out bool flag,string BeginTime = " 00:00", string EndTime = " 23:59")
        {
            // The returned model is filled in two ways: a fully populated new record when no
            // reusable log exists, or only Id, TemplateUpdateTime and TemplateNumber when an
            // existing log is reused. The out flag tells the caller which case applies.
            Model.ReportTemplateLog _ReportTemplateLogModel = new Model.ReportTemplateLog();
            DAO.ReportTemplateLogDAO _ReportTemplateLogDAO = new DAO.ReportTemplateLogDAO();
            DAO.ReportBarcodeDAO _ReportBarcodeDAO = new DAO.ReportBarcodeDAO();

            // flag_Time stays true only when the caller passed a time range other than the
            // whole-day default. In that case the probe loop below also checks logs that overlap
            // the exact time window.
            bool flag_Time = true;
            // Only the exact default pair " 00:00" and " 23:59" counts as a whole day. A pair such
            // as " 00:00" with " 18:00" still turns on time filtering.
            if (BeginTime.Equals(" 00:00") && EndTime.Equals(" 23:59"))
            {
                flag_Time = false;
            }
            else
            {//完整时间
                // Only the date part of TBeginTime and TEndTime is kept, and the " HH:mm" suffix
                // is appended, so "yyyy-MM-dd" plus " 08:00" gives "yyyy-MM-dd 08:00".
                // DateTime.Parse throws FormatException if either date string cannot be parsed.
                BeginTime = DateTime.Parse(TBeginTime).ToString("yyyy-MM-dd") + BeginTime;
                EndTime = DateTime.Parse(TEndTime).ToString("yyyy-MM-dd") + EndTime;
            }

            #region 开始编号 选择在使用的号段最大值+1号段都没有范围时间段无使用时取模板区间序号
            Int32 intTemplateNo = -1;
            // A start of -1 asks the DAO for a starting number based on logs already in the date
            // range. Any other value is used as given.
            if (StartTemplateNo.Equals(-1))
            {
                StartTemplateNo = _ReportTemplateLogDAO.GetTemplateNoByTime(MachineId, TBeginTime, TEndTime);
                // Clamps the DAO result so numbering starts at 1 when the DAO returns 0 or a
                // negative number.
                if (StartTemplateNo < 1)
                {
                    StartTemplateNo = 1;
                }
            }
            // Linear probe: result is increased by one until a number passes the usage checks. For
            // example, a start of 1 with numbers 1 and 2 already in use checks 1, then 2, and
            // stops at 3.
            int result = StartTemplateNo;
            if (flag_Time)//时间区间
            {
                // In time mode a number is skipped when an enabled log uses it anywhere in the
                // date range, or when a log queried with status 0 uses it inside the full
                // begin/end time window. Each probe costs one or two queries, so a long run of
                // used numbers means many round trips.
                while (!_ReportTemplateLogDAO.SearchReportTemplateLogUse(MachineId, TBeginTime, TEndTime, result, (int)Util.ReportTemplateLog.Status.Enable, "",
                               "").Count.Equals(0) || !_ReportTemplateLogDAO.SearchReportTemplateLogUse(MachineId, TBeginTime, TEndTime, result, 0, BeginTime, EndTime).Count.Equals(0))
                {
                    result++;
                }
            }
            else
            {
                // In whole-day mode only enabled logs in the date range block a number.
                while (!_ReportTemplateLogDAO.SearchReportTemplateLogUse(MachineId, TBeginTime, TEndTime, result, (int)Util.ReportTemplateLog.Status.Enable, "",
                               "").Count.Equals(0))
                {
                    result++;
                }
            }
            intTemplateNo = result;
            #endregion
            #region 查找已用最小编号
            // Looks for an existing log at the chosen number that can be reused. Both null and an
            // Id of -1 are treated as "nothing to reuse".
            Model.ReportTemplateLog _ReportTemplateLogNew = _ReportTemplateLogDAO.SearchReportTemplateLogNoUse(MachineId, intTemplateNo, TBeginTime, TEndTime);
            if (_ReportTemplateLogNew == null)
            {
                flag = true;
                // TemplateId is a value parameter, so the new serial number reaches the caller
                // only through the returned model's Id.
                TemplateId = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportTemplateLog);
                _ReportTemplateLogModel.Id = TemplateId;
                _ReportTemplateLogModel.MachineId = MachineId;
                _ReportTemplateLogModel.TemplateNumber = intTemplateNo;
                _ReportTemplateLogModel.TemplateTime = BasCommon.GetCurrentDateTime();
                _ReportTemplateLogModel.TemplateUpdateTime = BasCommon.GetCurrentDateTime();
                _ReportTemplateLogModel.Status = (int)Util.ReportTemplateLog.Status.Enable;
                // First() throws InvalidOperationException when the machine has no cached
                // configuration entry.
                _ReportTemplateLogModel.ProfId = CacheInfo.GetMachineConfig(MachineId)
                    .Select(key => key.ProfId).First();
            }
            else if (_ReportTemplateLogNew.Id.Equals(-1L))
            {
                // Same construction as the null branch. The DAO returns a placeholder whose Id is
                // -1 instead of null in this case.
                flag = true;
                TemplateId = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportTemplateLog);
                _ReportTemplateLogModel.Id = TemplateId;
                _ReportTemplateLogModel.MachineId = MachineId;
                _ReportTemplateLogModel.TemplateNumber = intTemplateNo;
                _ReportTemplateLogModel.TemplateTime = BasCommon.GetCurrentDateTime();
                _ReportTemplateLogModel.TemplateUpdateTime = BasCommon.GetCurrentDateTime();
                _ReportTemplateLogModel.Status = (int)Util.ReportTemplateLog.Status.Enable;
                _ReportTemplateLogModel.ProfId = CacheInfo.GetMachineConfig(MachineId)
                    .Select(key => key.ProfId).First();
            }
            else
            {
                // flag false tells GenerateSample to pass this model as an update of the existing
                // row rather than as an insert.
                flag = false;
                _ReportTemplateLogModel.Id = _ReportTemplateLogNew.Id;
                _ReportTemplateLogModel.TemplateUpdateTime = BasCommon.GetCurrentDateTime();
                _ReportTemplateLogModel.TemplateNumber = intTemplateNo;
            }
            #endregion
            return _ReportTemplateLogModel;
        }

        #endregion

        #region 生成样本

        /// <summary>
        /// Builds a machine-created sample, its barcode and a barcode log entry, assigning the new
        /// objects to the _ReportBarcode and _ReportSample ref arguments. It calls GetTemplateNo to
        /// obtain the template number and stores the template log Id back into TemplateId, then
        /// passes everything to the DAO and returns the DAO's result. Nothing is persisted in this
        /// method itself.
        /// </summary>
        public static Int32 GenerateSample(ref Model.ReportBarcode _ReportBarcode, ref Model.ReportSample _ReportSample,
            ref Int32 MachineId, ref Int64 TemplateId, ref Int32 TemplateNo, ref string BeginTime,
            ref string EndTime, Int32 DepId, Int64 UserId, string RealName, Int32 SampleFomartId, Int32 SampleId,
            ref DAO.ReportBarcodeDAO _ReportBarcodeDAO,string TimeRangeBegin = " 00:00", string TimeRangeEnd = " 23:59")
        {
            _ReportBarcode = new Model.ReportBarcode();
            Model.ReportBarcodeLog _ReportBarcodeLog = new Model.ReportBarcodeLog();
            _ReportSample = new Model.ReportSample();

            bool flag_New = true;

            // TemplateNo and the time range are forwarded unchanged, so a TemplateNo of -1 lets
            // GetTemplateNo derive the starting number. BeginTime and EndTime here are the date
            // strings that become TBeginTime and TEndTime.
            Model.ReportTemplateLog _ReportTemplateLogModel = GetTemplateNo(MachineId, TemplateId, TemplateNo, BeginTime, EndTime, out flag_New,TimeRangeBegin,TimeRangeEnd);
            // From here on the template log Id doubles as the barcode Id and as the sample's
            // ReportBarcodeId, so these three records share one key.
            TemplateId = _ReportTemplateLogModel.Id;

            #region 增加样本数据

            // Placeholder values for a sample that has no ordering department, doctor or patient
            // details: -1 for IDs, "auto" for the doctor name, and empty strings for text fields.
            _ReportSample.ApplyDep = -1;
            _ReportSample.ApplyDoc = "auto";
            _ReportSample.ApplyDocId = -1;
            _ReportSample.ApplyTime = BasCommon.GetCurrentDateTime();
            _ReportSample.BedNo = "";
            _ReportSample.CreateTime = BasCommon.GetCurrentDateTime();
            _ReportSample.Diagnosis = "";
            _ReportSample.History = "";
            // The sample gets its own serial number, separate from the shared template/barcode
            // key.
            _ReportSample.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportSample);
            _ReportSample.SampleStatus = (int)Util.ReportSample.SampleStatus.NoSure;
            _ReportSample.IdCard = "";
            _ReportSample.IdHspOut = "";
            _ReportSample.OperaDepId = DepId;
            _ReportSample.OperaId = UserId;
            _ReportSample.OperaName = RealName;
            _ReportSample.PatientName = "";
            _ReportSample.PatientType = (int)Util.ReportSample.PatientType.Machine;
            _ReportSample.Price = Convert.ToDecimal(0);
            _ReportSample.Remarks = "";
            _ReportSample.ReportBarcodeId = _ReportTemplateLogModel.Id;
            _ReportSample.SampleFomartId = SampleFomartId;
            _ReportSample.SampleId = SampleId;
            _ReportSample.SignTime = BasCommon.GetCurrentDateTime();
            _ReportSample.PatientPhone = "";
            _ReportSample.PatientIdCard = "";
            _ReportSample.CollectTime = BasCommon.GetCurrentDateTime();
            _ReportSample.Sex = (int)Util.ReportSample.Sex.Unknown;
            _ReportSample.AgeUnit = (int) Util.ReportSample.AgeUnit.YEAR;
            _ReportSample.CardType = -1;
            _ReportSample.PatientId = "";
            #endregion

            #region 增加条码信息
            // -1 marks the barcode, confirm and send log links that do not exist yet for a
            // machine-created barcode.
            _ReportBarcode.BarcodeId = -1;
            _ReportBarcode.ConfirmLogId = -1;
            _ReportBarcode.CreateTime = BasCommon.GetCurrentDateTime();
            _ReportBarcode.DepId = DepId;
            _ReportBarcode.Id = _ReportTemplateLogModel.Id;
            _ReportBarcode.MachineId = MachineId;
            _ReportBarcode.OperId = UserId;
            _ReportBarcode.OperName = RealName;
            _ReportBarcode.PrintFlag = (int)Util.ReportBarcode.CanNoPrint.NoPrint;
            // Links the barcode to the sample record created above, so the sample Id must be
            // assigned before this line.
            _ReportBarcode.SampleLogId = _ReportSample.Id;
            _ReportBarcode.SendLogId = -1;
            _ReportBarcode.Status = (int)Util.ReportBarcode.MicrobeStatus.NoAudit;
            _ReportBarcode.GroupIdAll = "";
            _ReportBarcode.GroupNameAll = "";
            _ReportBarcode.OldGroupIdAll = "";
            _ReportBarcode.OldGroupNameAll = "";
            _ReportBarcode.Purpose = "";
            #endregion

            #region  增加条码日志信息

            _ReportBarcodeLog.Content = "手工上机";
            // The log row takes its own serial Id but points back to the shared barcode key
            // through ReportBarcodeId.
            _ReportBarcodeLog.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportBarcodeLog);
            _ReportBarcodeLog.OperaDepId = DepId;
            _ReportBarcodeLog.OperaId = UserId;
            _ReportBarcodeLog.OperaName = RealName;
            _ReportBarcodeLog.OperaTime = BasCommon.GetCurrentDateTime();
            _ReportBarcodeLog.Type = (int)Util.ReportBarcodeLog.Type.CreateSample;
            _ReportBarcodeLog.ReportBarcodeId = _ReportBarcode.Id;
            #endregion

            Model.ReportTemplateLog _newReportTemplateLog = null;
            Model.ReportTemplateLog _updateReportTemplateLog = null;

            // Exactly one of the two template log arguments is non-null, which lets the DAO either
            // insert a new template log or update the reused one.
            if (flag_New)
            {
                _newReportTemplateLog = _ReportTemplateLogModel;
            }
            else
            {
                _updateReportTemplateLog = _ReportTemplateLogModel;
            }

            // Extra query parameters for the DAO: machine, date range and the chosen template
            // number. BeginTime and EndTime are the date strings, not the time-of-day range.
            IDictionary parameters = new Hashtable();

            parameters.Add("MachineId", MachineId);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            parameters.Add("TemplateNumber", _ReportTemplateLogModel.TemplateNumber);

            //增加标本信息
            Int32 result = _ReportBarcodeDAO.GenerateSample(_ReportSample, _ReportBarcode, _ReportBarcodeLog,
                _newReportTemplateLog, _updateReportTemplateLog, parameters);

            // Returns whatever the DAO reports for the combined insert; this method does no
            // interpretation of the value.
            return result;
        }
        #endregion

        #region 添加危急值及错误  标志

        /// <summary>
        /// Derives two flags from stored item results and reconciles them with report marks. Marks
        /// 17 and 18 follow results with status 4 or 5, and marks 4 and 5 follow results with
        /// status 2, 3 or 7 under the OnlyAnti filter. The outputs report, for each pair, whether a
        /// mark was written and in which direction.
        /// </summary>
        public static void FlagErrorDanger(Int32 MachineId, ref IList<Model.ReportItemResultLog> listReportItemResultLog
            , ref Int64 TemplateId, ref DAO.ReportItemResultLogDAO _ReportItemResultLogDAO, Int32 DepId, Int64 UserId, string RealName
            , out Int16 intChangeDanger, out Int16 intErrorDanger)
        {
            // Both outputs start at 0 and stay 0 when the machine type's Type is not 0, because
            // the whole evaluation is skipped for such machines.
            intChangeDanger = 0;
            intErrorDanger = 0;
            //获取机器信息
            Model.InfoMachine _InfoMachineModel = new DAO.InfoMachineDAO().SearchMachineIdInfo(MachineId);
            //获取机器类型
            Model.DictMachineType _DictMachineTypeModel = new DAO.DictMachineTypeDAO().SearchSingleDictMachineType(_InfoMachineModel.MachineType);
   
                // Only machine types whose Type equals 0 are evaluated. Other types return
                // immediately with both outputs at 0.
                if (_DictMachineTypeModel.Type.Equals((Int16)0))
                {
                    DAO.ReportMarkDAO _ReportMarkDAO = new DAO.ReportMarkDAO();
                    bool OldIsYang = false;
                    // OldIsYang becomes true when at least one result log on this report has
                    // status 4 or 5. The -1 argument is passed as the third filter.
                    IList<Int16> TypeYangList = new List<Int16>() { 4, 5 };
                    if (new Data.DAO.ReportItemResultLogDAO().GetExistsByResultReportBarcodeId(TemplateId, TypeYangList, -1) > 0)
                    {
                        OldIsYang = true;
                    }
                    bool OldIsDanger = false;
                    IList<Int16> TypeDangerList = new List<Int16>() { 1 };
                    IList<Int16> SignTypeList = new List<Int16>() { 17 };
                    // A count of 0 means no mark of type 17 (under the type filter 1) exists for
                    // this report.
                    if (_ReportMarkDAO.CheckReportMarkExists(-1, TypeDangerList, SignTypeList, TemplateId, -1, null).Equals(0))
                    {
                        OldIsDanger = false;
                    }
                    else
                    {
                        OldIsDanger = true;
                    }
                    // A mark is written only when the result-derived state and the mark state
                    // disagree. The new mark is type 17 when results hold status 4 or 5, and type
                    // 18 otherwise.
                    if (!OldIsYang.Equals(OldIsDanger))
                    {
                        Model.ReportMark _ReportMarkModel = new Model.ReportMark();
                        _ReportMarkModel.Content = "";
                        _ReportMarkModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportMark);
                        _ReportMarkModel.OperaName = "auto";
                        _ReportMarkModel.OperaTime = BasCommon.GetCurrentDateTime();
                        _ReportMarkModel.ReportBarcodeId = TemplateId;
                        _ReportMarkModel.Status = (Int16)Util.ReportMark.Status.NoRecognise;
                        _ReportMarkModel.Type = 18;
                        //改变标志 无改变
                        intErrorDanger = (int)Util.BarcodeInfoChange.ErrorDangerChange.NoChange;
                        if (OldIsYang)
                        {
                            intErrorDanger = (int)Util.BarcodeInfoChange.ErrorDangerChange.Modify;
                            _ReportMarkModel.Type = 17;
                        }
                        // UpdateMark receives both 17 and 18, so it can act on either mark of the
                        // pair when writing the new one.
                        SignTypeList.Add(18);
                        _ReportMarkDAO.UpdateMark(TemplateId, _ReportMarkModel, SignTypeList);
                    }
                    // The code becomes 3 only when it is still 0 while results hold status 4 or 5.
                    // This covers the case where the mark already matched and nothing was written.
                    if (intErrorDanger == 0 && OldIsYang)
                    {
                        intErrorDanger = 3;
                    }
                    #region 阳性判断
                    //需要判断类型包含阴阳(中间结果:2 部分异常:3  阳性:7) 上一次判断阴阳标志（true：阳性  false：阴性）
                    bool OldIsYin = false;
                    // OldIsYin checks result statuses 2, 3 and 7, restricted by the OnlyAnti type
                    // filter.
                    IList<Int16> TypeYinList = new List<Int16>() { 2, 3, 7 };
                    if (new Data.DAO.ReportItemResultLogDAO().GetExistsByResultReportBarcodeId(TemplateId, TypeYinList, (Int32)Util.ResultLog.AntiLarge.Type.OnlyAnti) > 0)
                    {
                        OldIsYin = true;
                    }
                    //获取最新的是否阴阳标志
                    bool NewIsYin = false;
                    IList<Int16> MarkTypeList = new List<Int16>() { 4 };
                    // NewIsYin is true when the top mark found for type 4 on this report is itself
                    // 4.
                    if (_ReportMarkDAO.GetTopTypeByType(MarkTypeList, TemplateId).Equals(4))
                    {
                        NewIsYin = true;
                    }
                    // On disagreement, writes mark type 4 when the results show status 2, 3 or 7,
                    // and type 5 otherwise. The mark carries the caller's department, user id and
                    // name instead of "auto".
                    if (!NewIsYin.Equals(OldIsYin))
                    {
                        Model.ReportMark _ReportMarkErrorModel = new Model.ReportMark();
                        _ReportMarkErrorModel.Content = "";
                        _ReportMarkErrorModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportMark);
                        _ReportMarkErrorModel.OperaDepId = DepId;
                        _ReportMarkErrorModel.OperaId = UserId;
                        _ReportMarkErrorModel.OperaName = RealName;
                        _ReportMarkErrorModel.OperaTime = BasCommon.GetCurrentDateTime();
                        _ReportMarkErrorModel.ReportBarcodeId = TemplateId;
                        _ReportMarkErrorModel.Status = (Int16)Util.ReportMark.Status.NoRecognise;
                        _ReportMarkErrorModel.Type = 5;
                        //改变标志 无改变
                        intChangeDanger = (int)Util.BarcodeInfoChange.ErrorDangerChange.NoChange;
                        if (OldIsYin)
                        {
                            intChangeDanger = (int)Util.BarcodeInfoChange.ErrorDangerChange.Modify;
                            _ReportMarkErrorModel.Type = 4;
                        }
                        // Passes both 4 and 5 to UpdateMark, mirroring the 17/18 handling above.
                        MarkTypeList.Add(5);
                        _ReportMarkDAO.UpdateMark(TemplateId, _ReportMarkErrorModel, MarkTypeList);
                    }
                    // Same rule as the first pair: the code becomes 3 only when it is still 0 and
                    // the results hold status 2, 3 or 7.
                    if (intChangeDanger == 0 && OldIsYin)
                    {
                        intChangeDanger = 3;
                    }
                    #endregion
                }
        }

        #endregion

        #region 年龄段变更

        /// <summary>
        /// Recomputes reference bounds for every result log on the report using the sample's
        /// current age, sex, age unit and related fields. Each log whose serialized bound changed
        /// is re-issued under a new Id with its status re-evaluated, and an audit row is added for
        /// it; matching retest logs are then re-issued the same way. All output goes into the
        /// caller's lists (ResultIds, listReportItemResultLog, listReportItemResult, RetestIds,
        /// listReportItemRetestLog, listReportItemRetest), and nothing is saved here.
        /// </summary>
        public static void ChangeAgeScope(ref DAO.ReportItemResultLogDAO _ReportItemResultLogDAO, ref Int32 MachineId,
            ref Int32 SampleId, ref Int32 SampleFomartId, ref Model.ReportSample _ReportSample, ref Int64 TemplateId, ref IList<Int64> ResultIds
            , ref IList<Model.ReportItemResultLog> listReportItemResultLog, Int32 DepId, Int64 UserId, string RealName
            , ref IList<Model.ReportItemResult> listReportItemResult, ref DAO.ReportItemRetestLogDAO _ReportItemRetestLogDAO
            , ref IList<Int64> RetestIds,ref IList<Model.ReportItemRetestLog> listReportItemRetestLog, ref IList<Model.ReportItemRetest> listReportItemRetest,ref Model.AnimalSample _AnimalSample)
        {
            Int32 MachineId_Ext = MachineId;
            //年龄性别发生改变
            Int32 SampleId_Ext = SampleId;
            Int32 SampleFomartId_Ext = SampleFomartId;

            // Loads all result logs for the report; "Cache" is passed as the time-limit argument.
            IList<Model.ReportItemResultLog> listReportItemResultLogAll = _ReportItemResultLogDAO.GetReportItemResultLogAllByReport(TemplateId, "Cache");
            foreach (Model.ReportItemResultLog single_ReportItemResultLogModel in listReportItemResultLogAll)
            {
                // Candidate age scopes are read from cache per machine, sample type, sample format
                // and item.
                var listMachineScopeAge = CacheInfo.GetMachineScopeAge(MachineId, SampleId_Ext, SampleFomartId_Ext,
                    single_ReportItemResultLogModel.ItemId);
                // GetBound narrows the scopes to the one or ones matching this patient.
                // _AnimalSample must not be null because its PetType is read here.
                var listMachineScopeAgeSimple = BasCommon.GetBound(listMachineScopeAge, MachineId, _ReportSample.Age
                    , _ReportSample.Sex, _ReportSample.AgeUnit
                    , single_ReportItemResultLogModel.ItemId, single_ReportItemResultLogModel.ScopeType,
                    _ReportSample.PatientId, _ReportSample.ApplyDep, _ReportSample.ReportBarcodeId, _AnimalSample.PetType);
                // Bounds are compared as JSON text, so any difference in the serialized form
                // counts as a change.
                string bound = Newtonsoft.Json.JsonConvert.SerializeObject(listMachineScopeAgeSimple);
                if (!single_ReportItemResultLogModel.Bound.Equals(bound))
                {
                    //修改 条码详情 结果项目表对应数据
                    ResultIds.Add(single_ReportItemResultLogModel.Id);
                    // The changed log is re-issued as a new row with a fresh serial Id instead of
                    // being edited in place.
                    single_ReportItemResultLogModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportItemResultLog);
                    // Resetting MessageFlag to UnSent marks the changed result for sending again.
                    single_ReportItemResultLogModel.MessageFlag = (Int32)Util.ResultLog.MessageFlag.UnSent;
                    single_ReportItemResultLogModel.Bound = bound;
                    Hashtable BoundTable = new Hashtable();
                    // GetBoundType classifies the result against the new bound. On success, the
                    // status and danger flag come from the BoundType and DangerFlag entries of the
                    // returned table.
                    if (BasCommon.GetBoundType(bound, single_ReportItemResultLogModel.Result, single_ReportItemResultLogModel.NumberResult, single_ReportItemResultLogModel.ScopeType,out BoundTable).State.Equals((Int32)Util.CommonState.Success))
                    {
                        single_ReportItemResultLogModel.ResultStatus = Convert.ToInt16(BoundTable["BoundType"]);
                        single_ReportItemResultLogModel.DangerFlag = Convert.ToInt16(BoundTable["DangerFlag"]);
                    }
                    else
                    {
                        // When classification fails, a Default status becomes RiskResult, any
                        // other status is kept, and the danger flag is cleared to 0.
                        single_ReportItemResultLogModel.ResultStatus = single_ReportItemResultLogModel.ResultStatus.Equals((Int16)Util.ResultLog.ResultStatus.Default)
                       ? Convert.ToInt16((Int32)Util.ResultLog.ResultStatus.RiskResult) : single_ReportItemResultLogModel.ResultStatus;
                        single_ReportItemResultLogModel.DangerFlag = 0;
                    }
                    // The entry is appended to the caller's list. The retest pass below iterates
                    // that whole list, so entries the caller added earlier are processed too.
                    listReportItemResultLog.Add(single_ReportItemResultLogModel);
                    //添加条码详情日志
                    Model.ReportItemResult _ReportItemResult = new Model.ReportItemResult();
                    // The audit row points at the new log Id and records the change with status
                    // UpdateArg and type ResultChange.
                    _ReportItemResult.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportItemResult);
                    _ReportItemResult.OperaDepId = DepId;
                    _ReportItemResult.OperaId = UserId;
                    _ReportItemResult.OperaName = RealName;
                    _ReportItemResult.ResultLogId = single_ReportItemResultLogModel.Id;
                    _ReportItemResult.Status = (Int32)Util.ReportItemResult.Status.UpdateArg;//年龄段变更
                    _ReportItemResult.Type = (Int32)Util.ReportItemResult.Type.ResultChange;//改变结果
                    _ReportItemResult.OperaTime = BasCommon.GetCurrentDateTime();
                    _ReportItemResult.ReportBarcodeId = TemplateId;
                    listReportItemResult.Add(_ReportItemResult);
                }
            }
            //更新结果结果日志
            if (listReportItemResultLog.Count > 0)
            {
                // Retest information is fetched once per report and filtered in memory for each
                // changed result.
                IList<Model.GetInfoByReportBarcodeId> listGetInfoByReportBarcodeId = _ReportItemRetestLogDAO.GetInfoByReportBarcodeId(TemplateId);
                foreach (Model.ReportItemResultLog updateItem in listReportItemResultLog)
                {
                    string bound = updateItem.Bound;
                    // A retest log matches when both its GroupId and its ItemId equal those of the
                    // changed result log.
                    var MachineInfos = listGetInfoByReportBarcodeId.Where(key => key.GroupId.Equals(updateItem.GroupId)).Where(key => key.ItemId.Equals(updateItem.ItemId));
                    foreach (var single in MachineInfos)
                    {
                        Model.ReportItemRetestLog single_ReportItemRetestLogModel = _ReportItemRetestLogDAO.SearchSingleReportItemRetestLog(single.Id);
                        // As with results, the old retest Id is recorded before the loaded retest
                        // log is re-issued under a new serial Id.
                        RetestIds.Add(single.Id);
                        single_ReportItemRetestLogModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportItemRetestLog);
                        // The bound is copied from the updated result log rather than computed
                        // again for the retest.
                        single_ReportItemRetestLogModel.Bound = bound;
                        Hashtable BoundTable = new Hashtable();
                        if (BasCommon.GetBoundType(bound, single_ReportItemRetestLogModel.Result, single_ReportItemRetestLogModel.NumberResult, single_ReportItemRetestLogModel.ScopeType,out BoundTable)
                            .State.Equals((Int32)Util.CommonState.Success))
                        {
                            single_ReportItemRetestLogModel.ResultStatus = Convert.ToInt16(BoundTable["BoundType"]);
                            single_ReportItemRetestLogModel.DangerFlag = Convert.ToInt16(BoundTable["DangerFlag"]);
                        }
                        else
                        {
                            // The fallback checks against the ResultLog Default value but assigns
                            // the RiskResult value from the ReportItemRetestLog enum.
                            single_ReportItemRetestLogModel.ResultStatus = single_ReportItemRetestLogModel.ResultStatus.Equals((Int16)Util.ResultLog.ResultStatus.Default)
                           ? Convert.ToInt16((Int32)Util.ReportItemRetestLog.ResultStatus.RiskResult) : single_ReportItemRetestLogModel.ResultStatus;
                            single_ReportItemRetestLogModel.DangerFlag = 0;
                        }
                        listReportItemRetestLog.Add(single_ReportItemRetestLogModel);
                        
                        Model.ReportItemRetest _ReportItemRetest = new Model.ReportItemRetest();
                        _ReportItemRetest.Id = BasCommon.GetSerialNumber((int) Util.SerialNumberType.ReportItemRetest);
                        _ReportItemRetest.OperaDepId = DepId;
                        _ReportItemRetest.OperaId = UserId;
                        _ReportItemRetest.OperaName = RealName;
                        _ReportItemRetest.RetestLogId = single_ReportItemRetestLogModel.Id;
                        _ReportItemRetest.Status = (Int32)Util.ReportItemResult.Status.UpdateArg;//年龄段变更
                        _ReportItemRetest.Type = (Int32)Util.ReportItemResult.Type.ResultChange;//改变结果
                        _ReportItemRetest.OperaTime = BasCommon.GetCurrentDateTime();
                        // TemplateId is taken from the retest log, not from the method's
                        // TemplateId parameter.
                        _ReportItemRetest.TemplateId = single_ReportItemRetestLogModel.TemplateId;
                        listReportItemRetest.Add(_ReportItemRetest);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the group id and AutoPrint pairs for every purpose configured on this machine
        /// for the barcode's sample type whose group is linked to one of the barcode's applied
        /// fees. HspId maps each applied fee to the fee id used by the machine groups.
        /// </summary>
        public static IList<PGroupData> GetPGroup(long BarcodeId, Int32 DepId, Int32 MachineId, string TimeLimit, Int32 HspId)
        {
            DAO.InspApplyGroupDAO _InspApplyGroupDAO = new DAO.InspApplyGroupDAO();
            DAO.InspBarcodeDAO _InspBarcodeDAO = new DAO.InspBarcodeDAO();

            // The barcode supplies the SampleId used to filter purposes below. A missing barcode
            // would fail at that filter.
            Model.InspBarcode tempInspBarcode = _InspBarcodeDAO.SearchSingleInspBarcode(BarcodeId);

            //根据条码获取套餐信息
            IList<Model.GetInspApplyGroupFee> listGetInspApplyGroupFee = _InspApplyGroupDAO.GetInspApplyGroupFee(BarcodeId, TimeLimit);

            var listFeeId = listGetInspApplyGroupFee.Select(key => key.FeeId).ToList();

            //根据醫療機構、收費項目ID、部門查找套餐信息
            IList<Model.SearchMachineGroupDep> listSearchMachineGroupDep = new List<Model.SearchMachineGroupDep>();
            // Finds machine groups for this machine and hospital that are tied to any of the
            // barcode's fee ids.
            listSearchMachineGroupDep =
                new DAO.MachineGroupDAO().SearchMachineGroupDep(MachineId, listFeeId, HspId, null);
            // Cached purposes are restricted to this machine and the barcode's sample type.
            var listMachinePurpose = CacheInfo.GetMachineGroupPurpose()
                .Where(key => key.MachineId.Equals(MachineId))
                .Where(key => key.SampleId.Equals(tempInspBarcode.SampleId)).ToList();

            // Two inner joins. First, machine groups are joined to applied fees where the group's
            // FeeId equals GetCenterFeeId of the applied fee. Then purposes are joined to those
            // pairs by GroupId. There is no Distinct, so a group reached through two applied fees
            // yields two entries, e.g. two PGroupData with GroupId 7.
            var listGroupPurpose = listMachinePurpose.Join(
                    listSearchMachineGroupDep.Join(
                        listGetInspApplyGroupFee, GroupInfo => GroupInfo.FeeId,
                        Apply => BasCommon.GetCenterFeeId(Apply.FeeId, HspId),
                        (GroupInfo, Apply) => new { GroupInfo, Apply }).ToList(),
                    Pur => Pur.GroupId, Group => Group.GroupInfo.GroupId,
                    (Pur, Group) =>
                        new PGroupData(Pur.GroupId, Pur.AutoPrint)
                ).ToList();

            return listGroupPurpose;
        }
        /// <summary>
        /// For each report id, finds its inspection barcode and returns the Id of every applied fee
        /// row whose linked groups have reports with result status 2. A fee marked SingleRela 1
        /// qualifies when any of its groups has such a report; any other fee qualifies only when
        /// all of its groups do. Fees with no linked group are never returned.
        /// </summary>
        public static IList<Int64> ApplyGroupSend(ISqlMapper SqlMapper,IList<Int64> listReportBarcodeId, Int32 MachineId)
        {
            IList<Int64> result = new List<Int64>();
            DAO.ReportBarcodeDAO _ReportBarcodeDAO = new DAO.ReportBarcodeDAO();
            DAO.InspApplyGroupDAO _InspApplyGroupDAO = new DAO.InspApplyGroupDAO();
            // The machine's hospital is used both for the group search and for mapping applied fee
            // ids to the fee ids that machine groups store.
            var CenterHsp = new DAO.InfoMachineDAO().SearchSingleInfoMachine(MachineId).HspId;
            foreach (var templateid in listReportBarcodeId)
            {
                // -1 means the report id has no inspection barcode, and such ids are skipped.
                var BarcodeId = _ReportBarcodeDAO.GetBarcodeIdByTempldateId(templateid);
                if (!BarcodeId.Equals(-1L))
                {
                    IList<Model.GetInspApplyGroupFee> listGetInspApplyGroupFee = _InspApplyGroupDAO.GetInspApplyGroupFee(BarcodeId, "Cache");
                    var listFeeId = listGetInspApplyGroupFee.Select(key => key.FeeId).ToList();
                    //根据醫療機構、收費項目ID、部門查找套餐信息
                    IList<Model.SearchMachineGroupDep> listSearchMachineGroupDep = new List<Model.SearchMachineGroupDep>();
                    // Machine id -1 searches groups on all machines for these fees.
                    listSearchMachineGroupDep = new DAO.MachineGroupDAO().SearchMachineGroupDep(-1, listFeeId, CenterHsp, null);
                    foreach (var singleFee in listGetInspApplyGroupFee)
                    {
                        var CenterFeeId = singleFee.FeeId;
                        CenterFeeId = BasCommon.GetCenterFeeId(singleFee.FeeId, CenterHsp);
                        // The mapped fee's record supplies SingleRela, which selects between the
                        // any-group and all-groups rule.
                        Model.InspFee BelongInspFee = new DAO.InspFeeDAO().SearchSingleInspFeeById(CenterFeeId);
                        // Distinct group ids linked to this mapped fee. An empty list means the
                        // fee is never added.
                        List<Int32> listExistsGroupId = listSearchMachineGroupDep.Where(GroupInfo => GroupInfo.FeeId.Equals(CenterFeeId)).Select(GroupInfo => GroupInfo.GroupId).Distinct().ToList();
                        IList<Int16> ListResultStatus = new List<Int16> { 2 };
                        if (!listExistsGroupId.Count.Equals(0))
                        {
                            bool IsExists = true;
                            // Any-group rule. For example, with groups {3, 5} where only group 3
                            // has a status-2 report, the fee is added here but would not be added
                            // under the all-groups rule.
                            if (BelongInspFee.SingleRela.Equals((Int16)1))//单相关  存在一个组不需发送
                            {
                                IsExists = false;
                                foreach (var singleId in listExistsGroupId)
                                {
                                    // Counts reports on this barcode and group, with the group id
                                    // passed as a string, whose result status is in
                                    // ListResultStatus. The -1, null and empty arguments leave the
                                    // other filters unused.
                                    var Count = _ReportBarcodeDAO.CheckReportBarcodeExists(SqlMapper, -1, null, BarcodeId, ListResultStatus, null, -1, null, -1, -1, -1, "", "Cache", singleId.ToString());
                                    if (!Count.Equals(0))
                                    {
                                        IsExists = true;
                                        break;
                                    }
                                }
                                if (IsExists)
                                {
                                    // Adds the applied fee row's Id, not its FeeId.
                                    result.Add(singleFee.Id);
                                }
                            }
                            else//多相关 全部存在不需发送
                            {
                                // All-groups rule: the first group with no status-2 report stops
                                // the loop and excludes the fee.
                                IsExists = true;
                                foreach (var singleId in listExistsGroupId)
                                {
                                    var Count = _ReportBarcodeDAO.CheckReportBarcodeExists(SqlMapper, -1, null, BarcodeId, ListResultStatus, null, -1, null, -1, -1, -1, "", "Cache", singleId.ToString());
                                    if (Count.Equals(0))
                                    {
                                        IsExists = false;
                                        break;
                                    }
                                }
                                if (IsExists)
                                {
                                    result.Add(singleFee.Id);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Works like ApplyGroupSend but checks result status Confirm and always uses the
        /// all-groups rule, so SingleRela is not consulted. A fee is returned only when every group
        /// linked to it has a confirmed report on the barcode.
        /// </summary>
        public static IList<Int64> ApplyGroupConfirm(ISqlMapper SqlMapper, IList<Int64> listReportBarcodeId, Int32 MachineId)
        {
            IList<Int64> result = new List<Int64>();
            DAO.ReportBarcodeDAO _ReportBarcodeDAO = new DAO.ReportBarcodeDAO();
            DAO.InspApplyGroupDAO _InspApplyGroupDAO = new DAO.InspApplyGroupDAO();
            var CenterHsp = new DAO.InfoMachineDAO().SearchSingleInfoMachine(MachineId).HspId;
            foreach (var templateid in listReportBarcodeId)
            {
                var BarcodeId = _ReportBarcodeDAO.GetBarcodeIdByTempldateId(templateid);
                if (!BarcodeId.Equals(-1L))
                {
                    IList<Model.GetInspApplyGroupFee> listGetInspApplyGroupFee = _InspApplyGroupDAO.GetInspApplyGroupFee(BarcodeId, "Cache");
                    var listFeeId = listGetInspApplyGroupFee.Select(key => key.FeeId).ToList();
                    //根据醫療機構、收費項目ID、部門查找套餐信息
                    IList<Model.SearchMachineGroupDep> listSearchMachineGroupDep = new List<Model.SearchMachineGroupDep>();
                    listSearchMachineGroupDep = new DAO.MachineGroupDAO().SearchMachineGroupDep(-1, listFeeId, CenterHsp, null);
                    foreach (var singleFee in listGetInspApplyGroupFee)
                    {
                        // The fee mapping is done inside the filter, so GetCenterFeeId is called
                        // once per group row for each applied fee.
                        List<Int32> listExistsGroupId = listSearchMachineGroupDep.Where(GroupInfo => GroupInfo.FeeId.Equals(
                            BasCommon.GetCenterFeeId(singleFee.FeeId, CenterHsp))).Select(GroupInfo => GroupInfo.GroupId).Distinct().ToList();
                        IList<Int16> ListResultStatus = new List<Int16> { (Int16)Util.CenterReport.ResultStatus.Confirm };
                        bool IsExists = true;
                        // With no linked group the fee is skipped; only the branch below can add
                        // it.
                        if (listExistsGroupId.Count.Equals(0))
                        {
                            IsExists = false;
                        }
                        else
                        {//多相关 全部存在不需发送
                            IsExists = true;
                            foreach (var singleId in listExistsGroupId)
                            {
                                var Count = _ReportBarcodeDAO.CheckReportBarcodeExists(SqlMapper, -1, null, BarcodeId, ListResultStatus, null, -1, null, -1, -1, -1, "", "Cache", singleId.ToString());
                                if (Count.Equals(0))
                                {
                                    IsExists = false;
                                    break;
                                }
                            }
                            if (IsExists)
                            {
                                result.Add(singleFee.Id);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// For each id in the input, treated as an inspection barcode id, reads the apply group ids
        /// of its report groups. It returns, without duplicates, those apply groups that have no
        /// report in status HaveSample, Confirm or Examine.
        /// </summary>
        public static IList<Int64> ApplyGroupSign(ISqlMapper SqlMapper, IList<Int64> listReportBarcodeId)
        {
            IList<Int16> ResultStatus = new List<Int16> 
            { 
                (Int16)Util.CenterReport.ResultStatus.HaveSample,
                (Int16)Util.CenterReport.ResultStatus.Confirm,
                (Int16)Util.CenterReport.ResultStatus.Examine
            };
            DAO.InspApplyGroupDAO _InspApplyGroupDAO = new DAO.InspApplyGroupDAO();
            DAO.InspReportGroupDAO _InspReportGroupDAO = new DAO.InspReportGroupDAO();
            IList<Int64> listGroups = new List<Int64>();
            foreach (var BarcodeId in listReportBarcodeId)
            {
                var InspBarcodeId = BarcodeId;
                // This lookup is called without SqlMapper, while the status check below uses it;
                // ApplyGroupMachine passes SqlMapper to both calls.
                var listApplyGroup = _InspReportGroupDAO.GetInspReportGroupInfo(-1, -1, InspBarcodeId, "Cache").Select(key =>
                    key.ApplyGroupId).ToList();
                foreach (var GroupId in listApplyGroup)
                {
                    // A count of 0 means the apply group has no report in any of the three
                    // statuses.
                    if (_InspReportGroupDAO.CheckReportByApplyGroupId(SqlMapper,GroupId, ResultStatus).Equals(0))
                    {
                        listGroups.Add(GroupId);
                    }
                }
            }
            // Distinct is needed because two barcodes can list the same apply group.
            var Result = listGroups.Distinct().ToList();
            return Result;
        }

        /// <summary>
        /// Same flow as ApplyGroupSign, but only Confirm and Examine count. An apply group whose
        /// reports are only in HaveSample is therefore still returned here.
        /// </summary>
        public static IList<Int64> ApplyGroupMachine(ISqlMapper SqlMapper,IList<Int64> listReportBarcodeId)
        {
            IList<Int16> ResultStatus = new List<Int16> 
            { 
                (Int16)Util.CenterReport.ResultStatus.Confirm,
                (Int16)Util.CenterReport.ResultStatus.Examine
            };
            DAO.InspApplyGroupDAO _InspApplyGroupDAO = new DAO.InspApplyGroupDAO();
            DAO.InspReportGroupDAO _InspReportGroupDAO = new DAO.InspReportGroupDAO();
            IList<Int64> listGroups = new List<Int64>();
            foreach (var BarcodeId in listReportBarcodeId)
            {
                var InspBarcodeId = BarcodeId;
                var listApplyGroup = _InspReportGroupDAO.GetInspReportGroupInfo(SqlMapper,-1, -1, InspBarcodeId, "Cache").Select(key =>
                    key.ApplyGroupId).ToList();
                foreach (var GroupId in listApplyGroup)
                {
                    if (_InspReportGroupDAO.CheckReportByApplyGroupId(SqlMapper, GroupId, ResultStatus).Equals(0))
                    {
                        listGroups.Add(GroupId);
                    }
                }
            }
            var Result = listGroups.Distinct().ToList();
            return Result;
        }

        /// <summary>
        /// Groups report barcode ids by machine using one DAO query. The result holds one entry per
        /// distinct machine id, each with all the report ids found on that machine.
        /// </summary>
        public static IList<MachineReportId> GetMachineReport(IList<Int64> listReportBarcodeId)
        {
            IList<MachineReportId> Result = new List<MachineReportId>();
            var listInfoMachine = new DAO.ReportBarcodeDAO().GetReportBarcodeMachineIdById("Cache", listReportBarcodeId);
            var listMachine = listInfoMachine.Select(key => key.MachineId).Distinct();
            foreach (var single in listMachine)
            {
                MachineReportId _MachineReportId = new MachineReportId();
                _MachineReportId.MachineId = single;
                // Re-scans the whole query result for each machine, so the cost grows with
                // machines times rows.
                _MachineReportId.Id = listInfoMachine.Where(key => key.MachineId.Equals(single)).Select(key => key.Id)
                    .ToList();
                Result.Add(_MachineReportId);
            }
            return Result;
        }

        #region 危急值标志
        /// <summary>
        /// Reconciles mark 14 with the requested Danger value. If mark 14 (type filter 1) exists
        /// and Danger is false, mark 15 is written; if it is absent and Danger is true, mark 14 is
        /// written; otherwise nothing happens. intChangeDanger is 0 when nothing is written, Modify
        /// when 14 is written and NoChange when 15 is written.
        /// </summary>
        public static void MarkDanger(Int64 TemplateId,bool Danger,Int32 DepId,Int64 UserId,string RealName,ref Int16 intChangeDanger)
        {
            //初始化危急值
            DAO.ReportMarkDAO _ReportMarkDAO = new DAO.ReportMarkDAO();
            Model.ReportMark _ReportMarkModel = new Model.ReportMark();
            bool OldIsDanger = false;
            IList<Int16> TypeDangerList = new List<Int16>() { 1 };
            IList<Int16> SignTypeList = new List<Int16>() { 14 };
            // Reset before the check so a call that writes nothing reports 0 whatever the caller
            // passed in.
            intChangeDanger = 0;
            if (_ReportMarkDAO.CheckReportMarkExists(-1, TypeDangerList, SignTypeList, TemplateId, -1, null).Equals(0))
            {
                OldIsDanger = false;
            }
            else
            {
                OldIsDanger = true;
            }
            // For example, Danger true with no existing mark 14 writes mark 14 and sets Modify,
            // while Danger false with an existing mark 14 writes mark 15.
            if (!Danger.Equals(OldIsDanger))
            {
                _ReportMarkModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportMark);
                _ReportMarkModel.Content = "";
                _ReportMarkModel.OperaDepId = DepId;
                _ReportMarkModel.OperaId = UserId;
                _ReportMarkModel.OperaName = RealName;
                _ReportMarkModel.OperaTime = BasCommon.GetCurrentDateTime();
                _ReportMarkModel.ReportBarcodeId = TemplateId;
                _ReportMarkModel.Status = (Int16)Util.ReportMark.Status.NoRecognise;
                //改变标志 无改变
                intChangeDanger = (Int32)Util.BarcodeInfoChange.Danger.NoChange;
                if (Danger)
                {
                    intChangeDanger = (Int32)Util.BarcodeInfoChange.Danger.Modify;
                    _ReportMarkModel.Type = 14;
                }
                else
                {
                    _ReportMarkModel.Type = 15;
                }
                // UpdateMark receives both 14 and 15 so it can act on either mark of the pair.
                SignTypeList.Add(15);
                _ReportMarkDAO.UpdateMark(TemplateId, _ReportMarkModel, SignTypeList);
            }
        }
        #endregion

        #region 阳性标志
        /// <summary>
        /// Same reconciliation as MarkDanger, applied to marks 2 and 3. The Danger parameter here
        /// is the wanted state of mark 2, and intChangeYang follows the same 0, Modify and NoChange
        /// rules.
        /// </summary>
        public static void MarkYang(Int64 TemplateId, bool Danger, Int32 DepId, Int64 UserId, string RealName, ref Int16 intChangeYang)
        {
            DAO.ReportMarkDAO _ReportMarkDAO = new DAO.ReportMarkDAO();
            Model.ReportMark _ReportMarkModel = new Model.ReportMark();
            bool OldIsDanger = false;
            IList<Int16> TypeDangerList = new List<Int16>() { 1 };
            IList<Int16> SignTypeList = new List<Int16>() { 2 };
            intChangeYang = 0;
            if (_ReportMarkDAO.CheckReportMarkExists(-1, TypeDangerList, SignTypeList, TemplateId, -1, null).Equals(0))
            {
                OldIsDanger = false;
            }
            else
            {
                OldIsDanger = true;
            }
            if (!Danger.Equals(OldIsDanger))
            {
                _ReportMarkModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportMark);
                _ReportMarkModel.Content = "";
                _ReportMarkModel.OperaDepId = DepId;
                _ReportMarkModel.OperaId = UserId;
                _ReportMarkModel.OperaName = RealName;
                _ReportMarkModel.OperaTime = BasCommon.GetCurrentDateTime();
                _ReportMarkModel.ReportBarcodeId = TemplateId;
                _ReportMarkModel.Status = (Int16)Util.ReportMark.Status.NoRecognise;
                //改变标志 无改变
                intChangeYang = (Int32)Util.BarcodeInfoChange.Danger.NoChange;
                if (Danger)
                {
                    intChangeYang = (Int32)Util.BarcodeInfoChange.Danger.Modify;
                    _ReportMarkModel.Type = 2;
                }
                else
                {
                    _ReportMarkModel.Type = 3;
                }
                // Passes both 2 and 3 to UpdateMark.
                SignTypeList.Add(3);
                _ReportMarkDAO.UpdateMark(TemplateId, _ReportMarkModel, SignTypeList);
            }
        }

        #endregion

        #region 输血阳性标志
        /// <summary>
        /// Same reconciliation as MarkDanger, applied to marks 19 and 20, with the outcome in
        /// intChangeBloodYang.
        /// </summary>
        public static void MarkBloodYang(Int64 TemplateId, bool Danger, Int32 DepId, Int64 UserId, string RealName, ref Int16 intChangeBloodYang)
        {
            DAO.ReportMarkDAO _ReportMarkDAO = new DAO.ReportMarkDAO();
            Model.ReportMark _ReportMarkModel = new Model.ReportMark();
            bool OldIsDanger = false;
            IList<Int16> TypeDangerList = new List<Int16>() { 1 };
            IList<Int16> SignTypeList = new List<Int16>() { 19 };
            intChangeBloodYang = 0;
            if (_ReportMarkDAO.CheckReportMarkExists(-1, TypeDangerList, SignTypeList, TemplateId, -1, null).Equals(0))
            {
                OldIsDanger = false;
            }
            else
            {
                OldIsDanger = true;
            }
            if (!Danger.Equals(OldIsDanger))
            {
                _ReportMarkModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportMark);
                _ReportMarkModel.Content = "";
                _ReportMarkModel.OperaDepId = DepId;
                _ReportMarkModel.OperaId = UserId;
                _ReportMarkModel.OperaName = RealName;
                _ReportMarkModel.OperaTime = BasCommon.GetCurrentDateTime();
                _ReportMarkModel.ReportBarcodeId = TemplateId;
                _ReportMarkModel.Status = (Int16)Util.ReportMark.Status.NoRecognise;
                //改动标志 无改动
                intChangeBloodYang = (Int32)Util.BarcodeInfoChange.Danger.NoChange;
                if (Danger)
                {
                    intChangeBloodYang = (Int32)Util.BarcodeInfoChange.Danger.Modify;
                    _ReportMarkModel.Type = 19;
                }
                else
                {
                    _ReportMarkModel.Type = 20;
                }
                // Passes both 19 and 20 to UpdateMark.
                SignTypeList.Add(20);
                _ReportMarkDAO.UpdateMark(TemplateId, _ReportMarkModel, SignTypeList);
            }
        }
        #endregion

        #region 获取机构信息

        /// <summary>
        /// Builds the hospitals relevant to MainHsp. Both lists start with MainHsp, and an unknown
        /// MainHsp returns just that. Depending on MainHsp's RoleLevel, related hospitals from
        /// enabled rules are added to one or both lists, and duplicates are removed at the end.
        /// </summary>
        public static void GetApplyInspHsp(Int32 MainHsp, out IList<Int32> ApplyHsp, out IList<Int32> InspHsp)
        {
            ApplyHsp = new List<Int32>();
            InspHsp = new List<Int32>();
            ApplyHsp.Add(MainHsp);
            InspHsp.Add(MainHsp);
            DAO.InfoHspDAO _InfoHspDAO = new DAO.InfoHspDAO();
            Model.InfoHsp singleHsp = _InfoHspDAO.SearchSingleInfoHsp(MainHsp);
            // Early return skips the Distinct calls, which is harmless because each list holds
            // only MainHsp at this point.
            if (singleHsp == null)
            {
                return;
            }
            DAO.CenterBarcodeRulesDAO _CenterBarcodeRulesDAO = new DAO.CenterBarcodeRulesDAO();

            IList<Int32> MainHsps = new List<Int32>() { MainHsp };
            IList<Int16> StatusList = new List<Int16>() { (Int16)Util.CenterBarcodeRules.Status.Enable };
            // Only the Normal, Center and Branch levels add anything; any other level leaves both
            // lists as just MainHsp.
            switch (singleHsp.RoleLevel)
            {
                //标化医院需要查对应受检医院
                case (Int32)Util.InfoHsp.RoleLevel.Normal:
                    // For Normal, MainHsp is passed in the fourth argument, and each matching
                    // rule's HspId is added to both lists.
                    IList<Model.CenterBarcodeRules> _CenterBarcodeRulesListNormal = _CenterBarcodeRulesDAO.
                        GetCenterBarcodeRulesInfo(null, null, -1, MainHsps, null, StatusList,"",1);
                    foreach (var singleRule in _CenterBarcodeRulesListNormal)
                    {
                        ApplyHsp.Add(singleRule.HspId);
                        InspHsp.Add(singleRule.HspId);
                    }
                    break;
                //受检医院查对应申请医院
                case (Int32)Util.InfoHsp.RoleLevel.Center:
                    // For Center, MainHsp is passed in the second argument. Each rule's
                    // CenterHspId is looked up and added to InspHsp only if its level is Normal,
                    // Branch or Center.
                    IList<Model.CenterBarcodeRules> _CenterBarcodeRulesList = _CenterBarcodeRulesDAO.
                        GetCenterBarcodeRulesInfo(null, MainHsps, -1, null, null, StatusList,"",1);
                    foreach (var singleRule in _CenterBarcodeRulesList)
                    {
                        Model.InfoHsp _InfoHspModel = _InfoHspDAO.SearchSingleInfoHsp(singleRule.CenterHspId);
                        switch (_InfoHspModel.RoleLevel)
                        {
                            case (Int16)Util.InfoHsp.RoleLevel.Normal:
                            case (Int16)Util.InfoHsp.RoleLevel.Branch:
                            case (Int16)Util.InfoHsp.RoleLevel.Center:
                                InspHsp.Add(singleRule.CenterHspId);
                                break;
                        }
                    }
                    break;
                case (Int32)Util.InfoHsp.RoleLevel.Branch:
                    // For Branch, the query is the same as for Normal, but the rule hospitals go
                    // into ApplyHsp only.
                    IList<Model.CenterBarcodeRules> _CenterBarcodeRulesMListNormal = _CenterBarcodeRulesDAO.
                        GetCenterBarcodeRulesInfo(null, null, -1, MainHsps, null, StatusList,"",1);
                    foreach (var singleRule in _CenterBarcodeRulesMListNormal)
                    {
                        ApplyHsp.Add(singleRule.HspId);
                    }
                    break;
            }
            // Removes duplicates, for example a hospital reached through two rules.
            ApplyHsp = ApplyHsp.Distinct().ToList();
            InspHsp = InspHsp.Distinct().ToList();
        }

        #endregion

        #region 修改检验项目

        /// <summary>
        /// Switches a report to the purpose configured for PGroupId and SampleId. If the report
        /// already has a microbe log, that log is updated with the new group, purpose, sample and
        /// machine barcode while keeping GermResult and Property. Otherwise a new microbe log and
        /// an audit row are created. The barcode and sample are updated as well, and everything is
        /// saved in one OpenMicrobe call whose result is returned; PurposeId outputs the chosen
        /// purpose's id.
        /// </summary>
        public static Int32 UpdatePurpose(long TemplateId, Int32 PGroupId,Int32 SampleId,Int32 HspId,Int32 DepId
            ,Int64 UserId,string RealName,out Int64 PurposeId)
        {
            Int32 result = -1;
            Data.DAO.ReportMicrobeLogDAO _ReportMicrobeLogDAO = new Data.DAO.ReportMicrobeLogDAO();
            Data.DAO.ReportMicrobeDAO _ReportMicrobeDAO = new Data.DAO.ReportMicrobeDAO();
            Data.DAO.ReportBarcodeDAO _ReportBarcodeDAO = new Data.DAO.ReportBarcodeDAO();
            Data.DAO.ReportTemplateLogDAO _ReportTemplateLogDAO = new Data.DAO.ReportTemplateLogDAO();
            Data.DAO.ReportSampleDAO _ReportSampleDAO = new Data.DAO.ReportSampleDAO();
            Data.Model.ReportBarcode _ReportBarcodeModel = _ReportBarcodeDAO.SearchSingleReportBarcode(TemplateId, "Cache");
            Data.Model.ReportTemplateLog _ReportTemplateLogModel = _ReportTemplateLogDAO.SearchSingleReportTemplateLog(TemplateId);
            //获取样本信息
            Data.Model.ReportSample _ReportSampleModel = new Model.ReportSample();
            // The sample is switched to the new SampleId, and its SampleFomartId is reset to 0.
            _ReportSampleModel = _ReportSampleDAO.SearchSingleReportSample(_ReportBarcodeModel.SampleLogId);
            _ReportSampleModel.SampleId = SampleId;
            _ReportSampleModel.SampleFomartId = 0;

            //显示菌落信息
            Data.Model.ReportMicrobeLog _ReportMicrobeLogModel = new Data.Model.ReportMicrobeLog();
            Data.Model.ReportMicrobeLog _UpdateMicrobeLogModel = new Data.Model.ReportMicrobeLog();
            IList<Data.Model.ReportMicrobe> listReportMicrobe = new List<Data.Model.ReportMicrobe>();
            var listMachinePurpose = CacheInfo.GetMachineGroupPurpose()
                .Where(key => key.GroupId.Equals(PGroupId)).Where(key => key.SampleId.Equals(SampleId)).ToList();
            // Uses the first cached purpose for the group and sample type. An empty match throws
            // ArgumentOutOfRangeException.
            var MachineGroupPurpose = listMachinePurpose[0];
            // A non-zero result means a microbe log already exists for this report. It decides
            // both the branch below and the OpenMicrobe call shape.
            var GermId = _ReportMicrobeLogDAO.CheckReportMicrobeLogExists(-1, TemplateId, null, 1);
            if (!GermId.Equals(0))
            {//修改
                Data.Model.ReportMicrobeLog _MicrobeLog = _ReportMicrobeLogDAO.SearchSingleReportMicrobeLogByTemplateId(TemplateId, "Cache");
                _UpdateMicrobeLogModel.GermResult = _MicrobeLog.GermResult;
                _UpdateMicrobeLogModel.GroupId = MachineGroupPurpose.GroupId;
                _UpdateMicrobeLogModel.Id = _MicrobeLog.Id;
                _UpdateMicrobeLogModel.MachineGroupName = MachineGroupPurpose.GroupAlias;
                _UpdateMicrobeLogModel.Property = _MicrobeLog.Property;
                _UpdateMicrobeLogModel.MicrobePurpose = MachineGroupPurpose.Purpose;
                _UpdateMicrobeLogModel.ReportBarcodeId = TemplateId;
                _UpdateMicrobeLogModel.SampleId = MachineGroupPurpose.SampleId;
                // The machine barcode is rebuilt from the hospital, the purpose id and the
                // report's template number.
                _UpdateMicrobeLogModel.MachineBarcode = BasCommon.GetMachineBarcode(HspId, MachineGroupPurpose.PurposeId, _ReportTemplateLogModel.TemplateNumber);
                _ReportBarcodeModel.Purpose = MachineGroupPurpose.Purpose;
                _ReportBarcodeModel.GroupIdAll = MachineGroupPurpose.GroupId.ToString();
                _ReportBarcodeModel.GroupNameAll = MachineGroupPurpose.GroupAlias;
                // A null new log tells OpenMicrobe there is nothing to insert, only an update.
                _ReportMicrobeLogModel = null;
            }
            else
            {//新增
                // A null DefaultResults becomes an empty GermResult.
                _ReportMicrobeLogModel.GermResult = MachineGroupPurpose.DefaultResults == null ? "": MachineGroupPurpose.DefaultResults;
                _ReportMicrobeLogModel.GroupId = MachineGroupPurpose.GroupId;
                _ReportMicrobeLogModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportMicrobeLog);
                _ReportMicrobeLogModel.MachineGroupName = MachineGroupPurpose.GroupAlias;
                _ReportMicrobeLogModel.Property = (int)Util.ReportMicrobeLog.ReportMicrobeLogUseType.NoUse;
                _ReportMicrobeLogModel.MicrobePurpose = MachineGroupPurpose.Purpose;
                _ReportMicrobeLogModel.ReportBarcodeId = TemplateId;
                _ReportMicrobeLogModel.SampleId = MachineGroupPurpose.SampleId;
                _ReportMicrobeLogModel.MachineBarcode = BasCommon.GetMachineBarcode(HspId, MachineGroupPurpose.PurposeId, _ReportTemplateLogModel.TemplateNumber);
                _ReportBarcodeModel.Purpose = MachineGroupPurpose.Purpose;
                _ReportBarcodeModel.GroupIdAll = MachineGroupPurpose.GroupId.ToString();
                _ReportBarcodeModel.GroupNameAll = MachineGroupPurpose.GroupAlias;

                // The audit row is added to the list before its fields are set. The list holds the
                // same object, so the assignments below still reach it.
                Data.Model.ReportMicrobe _ReportMicrobeModel = new Data.Model.ReportMicrobe();
                listReportMicrobe.Add(_ReportMicrobeModel);
                _ReportMicrobeModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportMicrobe);
                _ReportMicrobeModel.OperaDepId = DepId;
                _ReportMicrobeModel.OperaId = UserId;
                _ReportMicrobeModel.OperaName = RealName;
                _ReportMicrobeModel.OperaTime = BasCommon.GetCurrentDateTime();
                _ReportMicrobeModel.ReportBarcodeId = TemplateId;
                // Links the audit row to the new microbe log created in this branch.
                _ReportMicrobeModel.ReportMicrobeLogId = _ReportMicrobeLogModel.Id;
                _ReportMicrobeModel.Status = (Int32)Util.ReportMicrobe.MicrobeResultStatusType.MicrobeAudit;
                _ReportMicrobeModel.Type = (Int32)Util.ReportMicrobe.MicrobeType.AddObj;
                _UpdateMicrobeLogModel = null;
            }
            // Exactly one of the new and update log arguments is non-null. listReportMicrobe is
            // empty in the update case.
            if (!GermId.Equals(0))
            {
                result = _ReportMicrobeLogDAO.OpenMicrobe(_ReportBarcodeModel, null, _UpdateMicrobeLogModel, listReportMicrobe, _ReportSampleModel);
            }
            else
            {
                result = _ReportMicrobeLogDAO.OpenMicrobe(_ReportBarcodeModel, _ReportMicrobeLogModel, null, listReportMicrobe, _ReportSampleModel);
            }
            PurposeId = MachineGroupPurpose.PurposeId;
            return result;
        }
        #endregion

        #region 验证时间段

        /// <summary>
        /// Decides whether the current time falls in the shift's time range for today and outputs
        /// that range as " HH:mm" strings in the form GetTemplateNo and GenerateSample accept.
        /// Without a shift record the range is the whole day. The out values are set even when
        /// false is returned.
        /// </summary>
        public static  bool CheckHwWork(Int32 SchWorkId,out string TimeRangeBegin,out string TimeRangeEnd)
        {
            TimeRangeBegin = " 00:00";
            TimeRangeEnd = " 23:59";
            var Now = BasCommon.GetCurrentDateTime();
            Model.HwSchWork _HwSchWorkSchWork = new DAO.HwSchWorkDAO().SearchSingleHwSchWork(SchWorkId);
            if (_HwSchWorkSchWork != null)
            {
                // TimeRange is expected as "HH:mm-HH:mm". A missing '-' or a non-numeric part
                // throws on the parse below.
                var singleTime = _HwSchWorkSchWork.TimeRange.Split(new char[] { '-' });
                // Removing the colons turns each time into a number, e.g. "22:00" becomes 2200 and
                // "06:00" becomes 600. A start greater than the end marks a shift that crosses
                // midnight.
                if (int.Parse(singleTime[0].Replace(":", "")) > int.Parse(singleTime[1].Replace(":", "")))
                {
                    TimeRangeBegin = " " + singleTime[0];
                    // For an overnight shift such as "22:00-06:00", the evening part is " 22:00"
                    // to " 23:59". If now is outside that part, the morning part " 00:00" to "
                    // 06:00" is used instead, so 03:00 passes while 12:00 fails.
                    if (Now < DateTime.Parse(Now.ToString("yyyy-MM-dd") + TimeRangeBegin)
                    || Now > DateTime.Parse(Now.ToString("yyyy-MM-dd") + TimeRangeEnd))
                    {
                        TimeRangeBegin = " 00:00";
                        TimeRangeEnd = " " + singleTime[1];
                    }
                }
                else
                {
                    TimeRangeBegin = " " + singleTime[0];
                    TimeRangeEnd = " " + singleTime[1];
                }
            }
            // DateTime.Parse of an " HH:mm" value gives zero seconds, so the window ends at the
            // start of its last minute, and 23:59:30 already counts as outside.
            if (Now < DateTime.Parse(Now.ToString("yyyy-MM-dd") + TimeRangeBegin)
            || Now > DateTime.Parse(Now.ToString("yyyy-MM-dd") + TimeRangeEnd))
            {
                return false;
            }
            return true;
        }
           
        #endregion

        #region 总分标记

        /// <summary>
        /// Decides whether the report's total score meets the hospital's SCORE_DANGER formula and
        /// reconciles mark 24 with that outcome. Mark 24 is written when the score meets the
        /// formula but no mark 24 exists, and mark 25 when it does not but mark 24 exists.
        /// </summary>
        public static void MarkScore(long TemplateId, Int32 HspId, Int32 DepId, Int64 UserId, string RealName)
        {
            decimal Score = default(decimal);
            var _ReportScoreSum = new DAO.ReportScoreSumDAO().SearchSingleReportScoreSum(-1, TemplateId, "Cache");
            if (_ReportScoreSum != null)
            {
                Score = _ReportScoreSum.Score;
            }
            bool OldIsDanger = false;
            // A zero or missing score is never treated as meeting the formula, so an existing mark
            // 24 is then replaced by 25.
            if (!Score.Equals(decimal.Zero))
            {
                var DictFormula = BasCommon.GetFirstHspConfig("SCORE_DANGER",HspId);
                if (DictFormula != null)
                {
                    string Formula = DictFormula.Description;
                    // The config's Description holds an expression with {R} standing for the
                    // score. For example, "{R} >= 10" with score 12 becomes "12 >= 10", which IIF
                    // turns into 'true'.
                    Formula = Formula.Replace("{R}", Score.ToString());
                    object Result = new System.Data.DataTable().Compute("IIF(" + Formula + ", 'true', 'false')", null);
                    // TryParse leaves OldIsDanger false when the computed value is not a boolean
                    // string.
                    bool.TryParse(Result.ToString(), out OldIsDanger);
                }
            }
            DAO.ReportMarkDAO _ReportMarkDAO = new DAO.ReportMarkDAO();
            Model.ReportMark _ReportMarkModel = new Model.ReportMark();
            bool bIsDanger = false;
            IList<Int16> TypeDangerList = new List<Int16>() { 1 };
            IList<Int16> SignTypeList = new List<Int16>() { 24 };
            if (_ReportMarkDAO.CheckReportMarkExists(-1, TypeDangerList, SignTypeList, TemplateId, -1, null).Equals(0))
            {
                bIsDanger = false;
            }
            else
            {
                bIsDanger = true;
            }
            if (!OldIsDanger.Equals(bIsDanger))
            {
                _ReportMarkModel.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportMark);
                _ReportMarkModel.Content = "";
                _ReportMarkModel.OperaDepId = DepId;
                _ReportMarkModel.OperaId = UserId;
                _ReportMarkModel.OperaName = RealName;
                _ReportMarkModel.OperaTime = BasCommon.GetCurrentDateTime();
                _ReportMarkModel.ReportBarcodeId = TemplateId;
                _ReportMarkModel.Status = (Int16)Util.ReportMark.Status.NoRecognise;
                if (OldIsDanger)
                {
                    _ReportMarkModel.Type = 24;
                }
                else
                {
                    _ReportMarkModel.Type = 25;
                }
                // Passes both 24 and 25 to UpdateMark.
                SignTypeList.Add(25);
                _ReportMarkDAO.UpdateMark(TemplateId, _ReportMarkModel, SignTypeList);
            }
        }
        #endregion

        #region 评估单结果

        /// <summary>
        /// Builds evaluation comments for a report. For each score category that has enabled
        /// comments and a result for every configured item, it picks comments by formula. The
        /// picked comments are merged into the first enabled comments template for the group by
        /// replacing {category_N}, and {score_remark} is filled from the first remark whose formula
        /// holds for the total score. A non-empty final text is saved only when a score sum record
        /// already exists.
        /// </summary>
        public static void CommentsScore(long TemplateId, Int32 GroupId, Int32 DepId, Int64 UserId, string RealName)
        {
            // All lookups for this report use the same time limit derived from TemplateId.
            var TimeLimit = Util.GetTimeLimit(TemplateId);
            var _ReportItemScoreInfo = new DAO.ReportScoreDAO().GetReportItemScoreInfo(TemplateId, TimeLimit);
            var _ReportScoreSum = new DAO.ReportScoreSumDAO().SearchSingleReportScoreSum(-1, TemplateId, TimeLimit);
            var _ScoreCategoryDict = new DAO.BasDictDAO().SearchBasDictByClassNo((int)Util.BasDict.ClassNo_Score.ScoreCategory
                , (int)Util.BasDict.IsDefault.NotDefault, null);
            Dictionary<int, IList<string>> _CommentsDict = new Dictionary<int, IList<string>>();
            foreach (var single in _ScoreCategoryDict)
            {
                var listComments = new DAO.ScoreCommentsDAO().GetScoreCommentsInfo(-1, GroupId,
                    new List<Int16>() { Convert.ToInt16(single.SubClassNo) }, null, new List<Int16>() { (Int16)Util.ScoreComments.Status.Enable });
                // Categories with no enabled comment for this group are skipped and add no
                // dictionary entry.
                if (listComments.Count.Equals(0))
                {
                    continue;
                }
                var listScoreCategory = new DAO.ScoreCategoryDAO().GetScoreCategoryInfo(-1, GroupId,
                    new List<Int16>() { Convert.ToInt16(single.SubClassNo) }, -1,new List<Int16>(){(Int16)Util.ScoreCategory.Status.Enable});
                var listScoreCategoryItem = listScoreCategory.Select(key => key.ItemId).ToList();
                if (listScoreCategoryItem.Count.Equals(0))
                {
                    continue;
                }
                var listScoreCategoryResult = _ReportItemScoreInfo.Where(key => listScoreCategoryItem.Contains(Convert.ToInt64(key.ItemId))).ToList();
                // A category is evaluated only when the number of matching results equals the
                // number of configured items, i.e. each item has a result.
                if (!listScoreCategoryResult.Count.Equals(listScoreCategoryItem.Count))
                {
                    continue;
                }
                // Dictionary.Add throws ArgumentException if the category list repeats a
                // SubClassNo.
                _CommentsDict.Add(single.SubClassNo, new List<string>());
                // CheckList collects items already used by matched formula comments, so a later
                // formula comment on the same items is not added.
                var CheckList = new List<Int32>();
                foreach (var singleComments in listComments)
                {
                    // {all} form, e.g. "{all}(1,2)": the text between the first '(' and the last
                    // ')' is a list of result statuses. The comment is chosen when every result in
                    // the category has one of them, and the break then stops further comments for
                    // this category.
                    if (singleComments.Formula.IndexOf("{all}") != -1)//选项不支持部分条目
                    {
                        IList<Int16> ResultStatus = new List<Int16>();
                        var Formula = singleComments.Formula;
                        // The formula must contain '(' and ')' around the list, and short.Parse
                        // throws on a non-numeric entry.
                        Formula = Formula.Substring(Formula.IndexOf('(') + 1,
                            Formula.LastIndexOf(')') - (Formula.IndexOf('(') + 1));
                        if (Formula.IndexOf(',') != -1)
                        {
                            ResultStatus = Formula.Split(new char[] { ',' }).Select(key => short.Parse(key.Trim())).ToList();
                        }
                        else
                        {
                            ResultStatus.Add(short.Parse(Formula.Trim()));
                        }
                        if (ResultStatus.Count > 0) {
                            CheckList = listScoreCategoryResult.Where(key => ResultStatus.Contains(key.ResultStatus))
                                .Select(key => key.ItemId).ToList();
                            // For example, statuses 1, 1 and 2 against "{all}(1,2)" give 3 matches
                            // out of 3, so the comment is added.
                            if (CheckList.Count.Equals(listScoreCategoryResult.Count))
                            {
                                _CommentsDict[single.SubClassNo].Add(singleComments.Comments);
                                break;
                            }
                        }
                        // Clearing also drops items recorded by earlier formula comments in this
                        // category, so later formula comments can use them again.
                        CheckList.Clear();
                        
                    }
                    else if (singleComments.Formula.IndexOf("{all_or}") != -1)
                    {
                        IList<Int16> ResultStatus = new List<Int16>();
                        var Formula = singleComments.Formula;
                        Formula = Formula.Substring(Formula.IndexOf('(') + 1,
                            Formula.LastIndexOf(')') - (Formula.IndexOf('(') + 1));
                        if (Formula.IndexOf(',') != -1)
                        {
                            ResultStatus = Formula.Split(new char[] { ',' }).Select(key => short.Parse(key.Trim())).ToList();
                        }
                        else
                        {
                            ResultStatus.Add(short.Parse(Formula.Trim()));
                        }
                        if (ResultStatus.Count > 0)
                        {
                            CheckList = listScoreCategoryResult.Where(key => ResultStatus.Contains(key.ResultStatus))
                                .Select(key => key.ItemId).ToList();
                            if (!CheckList.Count.Equals(0))
                            {
                                #region 选项替换

                                // {alias} is replaced by the distinct non-empty aliases of the
                                // matching items, joined by commas. The loaded comment object
                                // itself is changed.
                                if (singleComments.Comments.IndexOf("{alias}") != -1)
                                {
                                    IList<string> listItemAlias = listScoreCategoryResult.Where(key => ResultStatus.Contains(key.ResultStatus))
                                    .Where(key => !string.IsNullOrEmpty(key.ItemAlias.Trim())).Select(key => key.ItemAlias).ToList();
                                    singleComments.Comments = singleComments.Comments.Replace("{alias}", string.Join(",", listItemAlias.Distinct().ToArray()));
                                }
                                #endregion
                                _CommentsDict[single.SubClassNo].Add(singleComments.Comments);
                                break;
                            }
                        }
                        CheckList.Clear();
                    }
                    else
                    {
                        // Plain formula form: each {ItemId} is replaced by that item's result
                        // status in spaces, e.g. "{101}=2 AND {102}=3" becomes " 2 =2 AND  3 =3",
                        // and the text is evaluated with DataTable.Compute.
                        IList<Int32> listCheckSingleResult = new List<Int32>();
                        var Formula = singleComments.Formula;
                        foreach (var singResult in listScoreCategoryResult)
                        {
                            if (Formula.IndexOf("{" + singResult.ItemId.ToString() + "}") != -1)
                            {
                                listCheckSingleResult.Add(singResult.ItemId);
                                Formula = Formula.Replace("{" + singResult.ItemId.ToString() + "}", " " + singResult.ResultStatus.ToString() + " ");
                            }
                            // Stops scanning results once no '{' is left in the formula.
                            if (Formula.IndexOf("{") == -1)
                            {
                                break;
                            }
                        }
                        if (listCheckSingleResult.Count > 0)
                        {
                            // The formula is evaluated only when none of its items was claimed by
                            // an earlier matched formula comment.
                            if (CheckList.Intersect(listCheckSingleResult).Count().Equals(0))
                            {
                                object Result = new System.Data.DataTable().Compute("IIF(" + Formula + ", 'true', 'false')", null);
                                bool bResult = false;
                                bool.TryParse(Result.ToString(), out bResult);
                                if (bResult)
                                {
                                    _CommentsDict[single.SubClassNo].Add(singleComments.Comments);
                                    // Unlike the {all} forms there is no break here, so several
                                    // formula comments can be added for one category as long as
                                    // their items do not overlap.
                                    CheckList = CheckList.Union(listCheckSingleResult).ToList();
                                }
                            }
                        }
                    }
                }
            }
            var FinalComments = "";
            var listScoreCommentsTemplate = new DAO.ScoreCommentsTemplateDAO()
                .GetScoreCommentsTemplateInfo(-1, GroupId, new List<Int16>() { (Int16)Util.ScoreCommentsTemplate.Status.Enable });
            // Only the first enabled template is used, and its Comments text is changed in place.
            // Placeholders for categories with no dictionary entry stay in the text.
            if (listScoreCommentsTemplate.Count > 0)
            {
                var _ScoreCommentsTemplate = listScoreCommentsTemplate[0];
                foreach (var single in _CommentsDict)
                {
                    var Keyword = "{category_" + single.Key.ToString() + "}";
                    var Values = single.Value;
                    // Duplicate comments within a category are removed before joining with commas.
                    _ScoreCommentsTemplate.Comments = _ScoreCommentsTemplate.Comments.Replace(Keyword, string.Join(",", Values.Distinct().ToArray()));
                }
                FinalComments = _ScoreCommentsTemplate.Comments;
            }
            // The remark is filled only when a score sum exists and the template asked for it. The
            // first remark whose formula is true for the score wins.
            if (_ReportScoreSum != null && FinalComments.IndexOf("{score_remark}") != -1)
            {
                var listScoreRemark = new DAO.ScoreRemarkDAO().GetScoreRemarkInfo(-1, GroupId, new List<Int16>() { (Int16)Util.ScoreRemark.Status.Enable });
                foreach (var singleScoreRemark in listScoreRemark)
                {
                    bool OldIsDanger = false;
                    var Formula = singleScoreRemark.Formula;
                    // {R} is replaced by the total score with spaces around it before IIF
                    // evaluation, as in MarkScore.
                    Formula = Formula.Replace("{R}", " " + _ReportScoreSum.Score.ToString() + " ");
                    object Result = new System.Data.DataTable().Compute("IIF(" + Formula + ", 'true', 'false')", null);
                    bool.TryParse(Result.ToString(), out OldIsDanger);
                    if (OldIsDanger)
                    {
                        FinalComments = FinalComments.Replace("{score_remark}", singleScoreRemark.Remark);
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(FinalComments)) {
                var ReportScoreSumId = -1L;
                Model.ReportScoreSum _UpdateReportScoreSum = null;
                Model.ReportScoreSumLog _NewReportScoreSumLog = null;
                // The score sum is reloaded just before saving. If none exists, the built comments
                // are discarded.
                var _OldReportScoreSum = new DAO.ReportScoreSumDAO().SearchSingleReportScoreSum(-1, TemplateId, TimeLimit);
                if (_OldReportScoreSum != null)
                {
                    ReportScoreSumId = _OldReportScoreSum.Id;
                    _UpdateReportScoreSum = new Model.ReportScoreSum();
                    // The record being updated is the reloaded one itself, given a fresh serial
                    // Id. The old Id is passed separately as ReportScoreSumId.
                    _UpdateReportScoreSum = _OldReportScoreSum;
                    _UpdateReportScoreSum.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportScoreSum);
                    _UpdateReportScoreSum.Comments = FinalComments;
                    _NewReportScoreSumLog = new Model.ReportScoreSumLog();
                    _NewReportScoreSumLog.Id = BasCommon.GetSerialNumber((int)Util.SerialNumberType.ReportScoreSumLog);
                    // The log entry points at the new score sum Id and records a ScoreComments
                    // status with a Modify type.
                    _NewReportScoreSumLog.LogId = _UpdateReportScoreSum.Id;
                    _NewReportScoreSumLog.OperaDepId = DepId;
                    _NewReportScoreSumLog.OperaId = UserId;
                    _NewReportScoreSumLog.OperaName = RealName;
                    _NewReportScoreSumLog.OperaTime = BasCommon.GetCurrentDateTime();
                    _NewReportScoreSumLog.Status = (int)Util.ReportScoreSum.Status.ScoreComments;
                    _NewReportScoreSumLog.Type = (int)Util.ReportScoreSum.Type.Modify;
                    // Only the score sum and its log change, so the score and score log lists are
                    // passed empty.
                    new DAO.ReportScoreSumDAO().UpdateReportScoreSum
                        (_UpdateReportScoreSum, _NewReportScoreSumLog, ReportScoreSumId
                        , new List<Model.ReportScore>(), new List<Model.ReportScoreLog>(), new List<long>());
                }
            }
        }

        #endregion

        /// <summary>
        /// One GetPGroup result: a machine group id and that purpose's AutoPrint value.
        /// </summary>
        public class PGroupData
        {
            public PGroupData(Int32 GroupId, Int16 AutoPrint)
            {
                this.GroupId = GroupId;
                this.AutoPrint = AutoPrint;
            }

            public Int32 GroupId { get; set; }

            public Int16 AutoPrint { get; set; }
        }

        /// <summary>
        /// One GetMachineReport result: a machine id and the report barcode ids found on that
        /// machine.
        /// </summary>
        public class MachineReportId
        {
            public List<Int64> Id { get; set; }

            public Int32 MachineId { get; set; }
        }
    }
}
