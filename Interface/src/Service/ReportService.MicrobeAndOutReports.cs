/*
 * Handles microbiology results sent back by instruments and reports returned by outside labs.
 * GermMediResult first calls SetTemplateBarcode to find the report template from a barcode or a
 * test number, creating a sample when none is found. It then maps the instrument's germ and drug
 * channel codes to dictionary entries, builds new log and change records, writes them in one
 * UpdateMicrobe call and, on success, calls ReportTools.MarkYang. UpdateMicrobeInfo copies the
 * current microbe log into a new one with selected fields edited. GetOutReportSampleInfo flattens
 * a sample lookup, and UpdateReportPdfInfo downloads an external PDF, records it and can add
 * review and send records.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;

namespace Interface.Service
{
    /// <summary>
    /// 报告操作
    /// </summary>
    public partial class ReportService
    {
        /// <summary>
        /// 药敏结果回传
        /// </summary>
        /// <param name="DCMachCode"></param>
        /// <param name="TestKey"></param>
        /// <param name="DCReportBarcode"></param>
        /// <param name="DCRecordTime"></param>
        /// <param name="Property"></param>
        /// <param name="Remark"></param>
        /// <param name="listGermResult"></param>
        public static ReturnDTO GermMediResult(int DCMachCode, int TestKey, string DCReportBarcode, string DCRecordTime, short Property, string Remark, IList<DCGermResult> listGermResult)
        {
            #region 开始及结束

            // Starts with the default ReturnDTO; SetTemplateBarcode fills in its State and
            // Message, and State is set again from the database write at the end.
            ReturnDTO _ReturnDTO = new ReturnDTO();

            // A null barcode becomes empty text, so SetTemplateBarcode takes its test-number path
            // instead of calling Equals on null.
            if (DCReportBarcode == null)
            {
                DCReportBarcode = "";
            }
            if (Remark == null)
            {
                // A missing remark is stored as the literal text "null", because Remark becomes
                // the log's GermResult below.
                Remark = "null";
            }

            #endregion 开始及结束

            #region 条码

            // These -1 values are only placeholders; SetTemplateBarcode overwrites them through
            // ref. BarcodeId stays -1 when the record is found by test number.
            long BarcodeId = -1;
            long TemplateId = -1;
            int MachineId = -1;
            SetTemplateBarcode(DCMachCode, DCReportBarcode, TestKey, DCRecordTime, ref _ReturnDTO, ref BarcodeId, ref TemplateId, ref MachineId);
            // State -1 means the machine, barcode or report could not be resolved; the DTO already
            // carries the reason, so it is returned unchanged.
            if (_ReturnDTO.State.Equals(-1))
                return _ReturnDTO;

            #endregion 条码

            #region 数据声明

            // Records written by instrument callbacks carry user id -1 and the operator name
            // "auto".
            long UserId = -1;
            string RealName = "auto";

            ReportMicrobeDAO _ReportMicrobeDAO = new ReportMicrobeDAO();
            ReportMicrobeLogDAO _ReportMicrobeLogDAO = new ReportMicrobeLogDAO();
            ReportGermDAO _ReportGermDAO = new ReportGermDAO();
            ReportMediDAO _ReportMediDAO = new ReportMediDAO();
            ReportGermLogDAO _ReportGermLogDAO = new ReportGermLogDAO();
            DictGermDAO _DictGermDAO = new DictGermDAO();
            DictMediDAO _DictMediDAO = new DictMediDAO();

            ReportMicrobe _Pending = new ReportMicrobe();
            ReportMicrobeLog _NewLog = new ReportMicrobeLog();
            ReportMicrobe _Checked = new ReportMicrobe();
            IList<ReportGermLog> listGermLog = new List<ReportGermLog>();
            IList<ReportGerm> listChange = new List<ReportGerm>();
            IList<ReportGerm> listNoChange = new List<ReportGerm>();
            IList<ReportMediLog> listMediLog = new List<ReportMediLog>();
            IList<ReportMedi> listMediChange = new List<ReportMedi>();
            IList<ReportMedi> listMediNoChange = new List<ReportMedi>();
            IList<string> _StringList = new List<string>();

            #endregion 数据声明

            #region Logs

            // The Property argument is overwritten here, so every call stores 1 in the log and
            // later passes true to MarkYang.
            Property = 1;

            // Loads the microbe record currently linked to the template and then its log. That log
            // object becomes _NewLog and is passed to UpdateMicrobe with the new property and
            // remark.
            long id = _ReportMicrobeDAO.GetReportMicrobeByTemplateId(TemplateId);
            ReportMicrobe _Microbe = _ReportMicrobeDAO.SearchSingleReportMicrobe(id);
            _NewLog = _ReportMicrobeLogDAO.SearchSingleReportMicrobeLog(_Microbe.ReportMicrobeLogId);
            _NewLog.Property = Property;
            _NewLog.GermResult = Remark;

            #endregion Logs

            #region 药敏细菌

            // Both are passed to UpdateMicrobe as null, so only the log and the germ and drug
            // lists go into that write.
            _Pending = null;
            _Checked = null;

            // Per-machine maps from instrument channel codes to dictionary germ and drug ids. They
            // are read once and then reused for every result in the loop.
            IList<GetMachineGermInfo> listGerm = CacheInfo.GetGermChannelInfo(MachineId);    //取细菌通道号
            IList<GetMachineMediInfo> listMedi = CacheInfo.GetMediChannelInfo(MachineId);    //取药敏通道号
            foreach (DCGermResult single in listGermResult)
            {
                #region 细菌及组织做匹配

                DictGerm GermInfo;
                // Collects the drug comments of the current germ only, so it is cleared at the
                // start of each germ.
                _StringList.Clear();

                // ChannelNumber can hold several codes separated by commas. Putting commas around
                // both sides makes only whole codes match. Example: channels "12,15" and germ code
                // "1" give ",12,15," and ",1,", which do not match, while code "15" matches.
                List<GetMachineGermInfo> listG = listGerm
                                                .Where(key => !("," + key.ChannelNumber + ",").IndexOf("," + single.GermCode + ",").Equals(-1))
                                                .ToList();
                // A germ is kept only when exactly one channel entry matches. If no entry matches,
                // or if the code appears on more than one germ, the result is skipped.
                if (!listG.Count.Equals(1))   //没取到菌
                {
                    continue;
                }
                GermInfo = _DictGermDAO.SearchSingleDictGerm(listG[0].GermId);

                #endregion 细菌及组织做匹配

                #region 更新细菌信息

                // Looks for an earlier germ log of the same germ on this template. When one is
                // found, its values become the defaults for the entry built here. Otherwise the
                // remark and count start as empty text.
                ReportGermLog GermLog = _ReportGermLogDAO.SearchSingleReportGermLogByGermId(TemplateId, GermInfo.Id, "Cache");
                ReportGermLog oldGermLog = new ReportGermLog();
                if (GermLog != null)
                {
                    oldGermLog = GermLog;
                }
                else
                {
                    oldGermLog.GermMediSum = "";
                    oldGermLog.GermAmount = "";
                }
                // The object is added to the list before its fields are set. Because the list
                // holds a reference, later changes, including the remark merged after the drug
                // loop, still reach the write.
                listGermLog.Add(oldGermLog);  //细菌log

                // Gets a fresh serial Id even when an earlier log was found, so the earlier values
                // only serve as defaults.
                oldGermLog.Id = BasCommon.GetSerialNumber(BasConst.ReportGermLog);
                // Instrument values equal to -1 here, and -2 for the two drug-result flags below,
                // mean "not sent", so the earlier log's value is kept. Null count and remark are
                // handled the same way.
                oldGermLog.DangerFlag = single.DangerFlag.Equals((short)-1) ? oldGermLog.DangerFlag : single.DangerFlag; //危急值标志
                if (single.GermAmount != null)
                    oldGermLog.GermAmount = single.GermAmount; //菌落计数
                oldGermLog.GermEngName = GermInfo.EngName;    //细菌英文名
                oldGermLog.GermId = GermInfo.Id;            //细菌ID
                if (single.GermMediSum != null)
                    oldGermLog.GermMediSum = single.GermMediSum; //细菌备注结果
                oldGermLog.GermName = GermInfo.Name;         //细菌名
                oldGermLog.MediResult = single.MediResult.Equals((short)-2) ? oldGermLog.MediResult : single.MediResult;    //是否有药敏
                oldGermLog.MediResult1 = single.MediResult1.Equals((short)-2) ? oldGermLog.MediResult1 : single.MediResult1; //是否有药敏
                oldGermLog.ReportBarcodeId = TemplateId;    //报告单号

                // Every matched germ gets a new ReportGerm row that points at the new germ log
                // with Status 1.
                ReportGerm GermChange = new ReportGerm();   //有药敏的细菌信息
                listChange.Add(GermChange);         //增加到新组
                GermChange.Id = BasCommon.GetSerialNumber(BasConst.ReportGerm);
                GermChange.MachineGermLogId = oldGermLog.Id; //细菌ID
                GermChange.OperaDepId = -1;
                GermChange.OperaId = UserId;
                GermChange.OperaName = RealName;
                // DateTime.Parse throws on null or text it cannot parse, so DCRecordTime must be a
                // valid date.
                GermChange.OperaTime = DateTime.Parse(DCRecordTime);
                GermChange.ReportBarcodeId = TemplateId;
                GermChange.Status = (short)1;
                GermChange.Type = (short)2;

                // A result of 0 means no germ record exists yet for this template and germ, so the
                // new row gets Type 0. Otherwise the new row keeps Type 2, and the existing row's
                // Id is queued with Status 0 in listNoChange.
                long tempId = _ReportGermDAO.GetReportGermByTemplateId(TemplateId, GermInfo.Id, "Cache"); //原有细菌Id
                if (tempId.Equals((long)0))
                {
                    GermChange.Type = (short)0;
                }
                else
                {
                    ReportGerm NoChange = new ReportGerm();
                    NoChange.Id = tempId;
                    NoChange.Status = (short)0;
                    listNoChange.Add(NoChange);
                }

                #endregion 更新细菌信息

                // A germ without drug results is still written, but it gets no drug rows and its
                // remark is not merged.
                if (single.listDCMediResult == null) //如果没有药敏
                {
                    continue;
                }
                #region 药敏

                // Tracks drug codes already seen for this germ, so the first result for a code
                // wins and later duplicates are skipped.
                IList<string> templistMediCode = new List<string>(); //重复的药敏编码
                foreach (DCMediResult Medi in single.listDCMediResult) //药敏回传
                {
                    // The code is recorded before channel matching, so a repeat of a code that has
                    // no channel is skipped as well.
                    if (templistMediCode.Contains(Medi.MediCode))     //重复药敏
                        continue;
                    templistMediCode.Add(Medi.MediCode);
                    #region 药敏信息

                    // Null text fields are turned into empty text here, because Bound is compared
                    // with "" and TestResult is passed on for interpretation.
                    if (Medi.Bound == null)
                    {
                        Medi.Bound = "";
                    }
                    if (Medi.CommentContent == null)
                    {
                        Medi.CommentContent = "";
                    }
                    else if (!Medi.CommentContent.Equals(""))
                    {
                        // A non-empty comment is collected before the channel match, so it reaches
                        // the germ remark even when the drug itself is skipped below.
                        _StringList.Add(Medi.CommentContent);
                    }
                    if (Medi.TestResult == null)
                    {
                        Medi.TestResult = "";
                    }

                    // Uses the same comma-bounded matching as the germ lookup. A drug must match
                    // exactly one channel entry or it is skipped.
                    List<GetMachineMediInfo> listM = listMedi
                                                .Where(key => !("," + key.ChannelNumber + ",").IndexOf("," + Medi.MediCode + ",").Equals(-1))
                                                .ToList();
                    if (!listM.Count.Equals(1))
                    {
                        continue;
                    }
                    DictMedi MediInfo = _DictMediDAO.SearchSingleDictMedi(listM[0].MediId);

                    //转换成qual中药敏范围值格式
                    string Bound = "";
                    // Either way Bound ends up as a JSON array. With no instrument range, the
                    // configured breakpoints for this germ and drug are serialized. Otherwise the
                    // instrument's text is wrapped in one entry whose ids and types are -1.
                    if (Medi.Bound.Equals("")) //如果qual的范围值为空
                    {
                        IList<CacheInfo.BreakpointInfoV2> listQual = BasCommon.GetMediBound(GermInfo.Id, MediInfo.Id, (short)1);
                        Bound = JsonConvert.SerializeObject(listQual);
                    }
                    else
                    {
                        IList<CacheInfo.BreakpointInfo> listQual = new List<CacheInfo.BreakpointInfo>();
                        listQual.Add(new CacheInfo.BreakpointInfo() { GermId = new List<int>(), MediId = -1, Description = Medi.Bound, GermMediType = (short)-1, Type = (short)-1 });
                        Bound = JsonConvert.SerializeObject(listQual);
                    }
                    // Like the germ log, the drug log is added to its list first and filled in
                    // afterwards through the same reference.
                    ReportMediLog MediLog = new ReportMediLog();
                    listMediLog.Add(MediLog);
                    MediLog.Id = BasCommon.GetSerialNumber(BasConst.ReportMediLog);
                    MediLog.Bound = Bound; //qual的范围值
                    MediLog.CommentContent = Medi.CommentContent; //备注
                    // Gives 1 when any cached entry for this germ lists this drug id among its
                    // MediId values, and 0 otherwise. That value becomes FlagNatural.
                    int NaturalMedi = CacheInfo.GetGermNaturalMedi()
                              .Where(key => key.GermId.Equals(GermInfo.Id))
                              .Where(key => key.MediId.Contains(MediInfo.Id))
                              .Count()
                              .Equals(0) ? 0 : 1;
                    MediLog.FlagNatural = Convert.ToInt16(NaturalMedi); //是否天然耐药

                    MediLog.GermId = GermInfo.Id; //细菌id
                    MediLog.Grouping = Medi.Grouping;
                    MediLog.MediEngName = MediInfo.EngName; //药敏名称 英文
                    MediLog.MediId = MediInfo.Id;   //药敏ID
                    MediLog.MediName = MediInfo.Name; //药敏名称 中文
                    //药敏结果
                    if (NaturalMedi.Equals(1))
                    {
                        // A drug flagged by that lookup always gets result 0 and no Description,
                        // whatever the instrument sent.
                        MediLog.MediResult = (short)0;
                    }
                    else
                    {
                        // An instrument result of -2 means none was sent, so GetMediResult works
                        // one out from the stored Bound JSON and the test value. Any other value
                        // is kept as sent, with an empty Description.
                        short MediResult = Medi.MediResult;
                        string Description = "";
                        if (MediResult.Equals((short)-2))
                        {
                            BasCommon.GetMediResult(MediLog.Bound, Medi.TestResult, (short)1, GermInfo.Id, out MediResult, out Description);
                        }
                        MediLog.MediResult = MediResult;
                        MediLog.Description = Description;
                    }

                    MediLog.ReportBarcodeId = TemplateId;
                    MediLog.TestResult = Medi.TestResult; //测试结果
                    MediLog.Method = (short)1;

                    // Looks up dictionary defaults for this drug and germ. They are used only
                    // where the log still holds the -2 placeholder.
                    BasCommon.MediMoreInfoData _ModiMoreInfoData = BasCommon.GetMediMoreInfo(MediLog.MediId, (short)1, MediLog.GermId);

                    // Grouping at -2 takes the dictionary group. MediType at -2 takes the
                    // dictionary type, either in this else branch or in the check after it.
                    if (MediLog.Grouping.Equals((short)-2))
                    {
                        MediLog.Grouping = _ModiMoreInfoData.MediGroup;
                    }
                    else if (MediLog.MediType.Equals((short)-2))
                    {
                        MediLog.MediType = _ModiMoreInfoData.MediType;
                    }
                    if (MediLog.MediType.Equals((short)-2))
                    {
                        MediLog.MediType = _ModiMoreInfoData.MediType;
                    }
                    MediLog.Paper = ""; //药敏纸用量

                    ReportMedi MediChange = new ReportMedi();
                    listMediChange.Add(MediChange);
                    MediChange.Id = BasCommon.GetSerialNumber(BasConst.ReportMedi);
                    MediChange.OperaDepId = -1;
                    MediChange.OperaId = UserId;
                    MediChange.OperaName = RealName;
                    // Drug rows are stamped with the server's current time, while germ rows use
                    // the instrument's record time.
                    MediChange.OperaTime = BasCommon.GetCurrentDateTime();
                    MediChange.ReportBarcodeId = TemplateId;
                    MediChange.ReportMediLogId = MediLog.Id;
                    MediChange.Status = (short)1;
                    MediChange.Type = (short)2;
                    // Works like the germ check. With no existing drug record the new row gets
                    // Type 0. Otherwise the old row is queued with Status 0 and the new row stays
                    // Type 2.
                    GetReportMediInfo MediInfo1 = _ReportMediDAO.GetReportMediInfo(TemplateId, GermInfo.Id, MediInfo.Id, "Cache");
                    if (MediInfo1 == null)
                    {
                        MediChange.Type = (short)0;
                    }
                    else
                    {
                        ReportMedi NoChange = new ReportMedi();
                        NoChange.Id = MediInfo1.Id;
                        NoChange.Status = (short)0;
                        listMediNoChange.Add(NoChange);
                    }

                    #endregion 药敏信息
                }

                #region 细菌备注
                //细菌备注
                if (_StringList.Count > 0)
                {
                    // Duplicate comments are dropped and the rest are joined with carriage
                    // returns, then placed after any remark the instrument sent. Example: comments
                    // "A", "B", "A" with remark "X" give "X\rA\rB", and with an empty or null
                    // remark they give "A\rB".
                    string tempString = string.Join("\r", _StringList.Distinct());
                    if (single.GermMediSum == null)
                    {
                        oldGermLog.GermMediSum = tempString;
                    }
                    else if (single.GermMediSum.Equals(""))
                    {
                        oldGermLog.GermMediSum = tempString;
                    }
                    else
                    {
                        oldGermLog.GermMediSum = single.GermMediSum + "\r" + tempString;
                    }
                }

                #endregion 细菌备注

                #endregion 药敏
            }
            #endregion 药敏细菌

            #region 更新事务

            string ReturnMessage = "";
            // The log and every list are written in one DAO call. A return of 1 means success, and
            // any other value comes back with a message.
            int state = _ReportMicrobeLogDAO.UpdateMicrobe(TemplateId, _Checked, _Pending, _NewLog, listGermLog, listChange, listNoChange, listMediLog, listMediChange, listMediNoChange, out ReturnMessage);
            if (state.Equals(1))
            {
                // Property was set to 1 above, so on success this branch always runs and MarkYang
                // receives true.
                if (!Property.Equals((short)-1))
                {
                    short beyond = 0;
                    ReportTools.MarkYang(TemplateId, Property.Equals((short)1), -1, UserId, RealName, ref beyond);
                }
            }
            else
            {
                // The DAO message is copied only on failure. State takes the DAO result in both
                // cases.
                _ReturnDTO.Message = ReturnMessage;
            }
            _ReturnDTO.State = state;

            #endregion 更新事务

            return _ReturnDTO;
        }

        /// <summary>
        /// 修改微生物基本信息
        /// </summary>
        /// <param name="ChangeKey"></param>
        /// <param name="MachineId"></param>
        /// <param name="TemplateId"></param>
        /// <param name="_MicrobeData"></param>
        /// <param name="UserId"></param>
        /// <param name="DepId"></param>
        /// <param name="RealName"></param>
        /// <param name="HspId"></param>
        /// <returns></returns>
        public static ReturnDTO UpdateMicrobeInfo(string ChangeKey, int MachineId, long TemplateId, MicrobeData _MicrobeData, long UserId, int DepId, string RealName, int HspId)
        {
            #region 声明

            // Whatever UpdateMicrobe returns becomes State; Message is never set in this method.
            ReturnDTO _ReturnDTO = new ReturnDTO();

            ReportMicrobeLogDAO _ReportMicrobeLogDAO = new ReportMicrobeLogDAO();
            ReportMicrobeDAO _ReportMicrobeDAO = new ReportMicrobeDAO();
            ReportMicrobe _Microbe = new ReportMicrobe();
            ReportMicrobe _Checked;
            ReportMicrobe _Pending;
            ReportMicrobeLog _NewLog;
            ReportDelay _Delay = new ReportDelay();
            IList<ReportMedi> listMediNoChange = new List<ReportMedi>();
            IList<ReportGerm> listGermNoChange = new List<ReportGerm>();

            #endregion

            #region 结果集LOGS

            // Both ids come from the same lookup. The current microbe record is passed as _Checked
            // with Status 0, and its log is loaded to serve as the starting point for the edit.
            long _TemplateIdChecked = _ReportMicrobeDAO.GetReportMicrobeByTemplateId(TemplateId);
            long _TemplateIdPending = _ReportMicrobeDAO.GetReportMicrobeByTemplateId(TemplateId);
            _Checked = new ReportMicrobe { Id = _TemplateIdChecked, Status = 0 };
            ReportMicrobe Microbe = _ReportMicrobeDAO.SearchSingleReportMicrobe(_TemplateIdPending);
            _NewLog = _ReportMicrobeLogDAO.SearchSingleReportMicrobeLog(Microbe.ReportMicrobeLogId);
            // The loaded log gets a fresh serial Id, and the new _Microbe record points at that
            // Id. The edited copy is written with it, leaving the earlier log Id referenced only
            // by the old record.
            _NewLog.Id = BasCommon.GetSerialNumber(BasConst.ReportMicrobeLog);
            _Microbe = new ReportMicrobe
            {
                Id = BasCommon.GetSerialNumber(BasConst.ReportMicrobe),
                OperaDepId = DepId,
                OperaId = UserId,
                OperaName = RealName,
                OperaTime = BasCommon.GetCurrentDateTime(),
                ReportBarcodeId = TemplateId,
                ReportMicrobeLogId = _NewLog.Id,
                Status = (short)1,
                Type = 2
            };

            #endregion

            #region Log Change

            // ChangeKey lists the fields to copy, separated by commas. Only "Property" and
            // "GermResult" are recognized, and other keys are ignored. Because Split does not
            // trim, "Property, GermResult" copies only Property.
            string[] _ChangeKeys = ChangeKey.Split(',');
            foreach (string key in _ChangeKeys)
            {
                switch (key)
                {
                    case "Property":
                        _NewLog.Property = _MicrobeData.Property;
                        break;

                    case "GermResult":
                        _NewLog.GermResult = _MicrobeData.GermResult;
                        break;

                    default:
                        break;
                }
            }
            #endregion

            #region 事务
            // This overload receives no pending record and empty unchanged-germ and unchanged-drug
            // lists, along with a new, empty ReportDelay.
            _ReturnDTO.State = _ReportMicrobeLogDAO.UpdateMicrobe(TemplateId, _Microbe, _NewLog, _Checked, null, listGermNoChange, listMediNoChange, _Delay);
            if (_ReturnDTO.State.Equals(1))
            {
                // The cached change state for this template is updated only after the write has
                // succeeded.
                CacheInfo.SetMicrobeChange(TemplateId, null);
            }
            #endregion

            return _ReturnDTO;
        }

        /// <summary>
        /// 条码-报告单 事务
        /// </summary>
        /// <param name="DCMachCode"></param>
        /// <param name="DCReportBarcode"></param>
        /// <param name="TestKey"></param>
        /// <param name="DCRecordTime"></param>
        /// <param name="_ReturnDTO"></param>
        /// <param name="BarcodeId"></param>
        /// <param name="TemplateId"></param>
        /// <param name="MachineId"></param>
        private static void SetTemplateBarcode(int DCMachCode, string DCReportBarcode, int TestKey,
            string DCRecordTime, ref ReturnDTO _ReturnDTO, ref long BarcodeId, ref long TemplateId, ref int MachineId)
        {
            #region 数据声明
            // Finds the report template a callback belongs to and returns TemplateId, BarcodeId
            // and MachineId through ref. Each failure sets State -1 with a reason and returns, and
            // success ends with State 1 and empty text.
            InspBarcodeDAO _InspBarcodeDAO = new InspBarcodeDAO();
            InfoProfDAO _InfoProfDAO = new InfoProfDAO();
            ReportMicrobeLogDAO _ReportMicrobeLogDAO = new ReportMicrobeLogDAO();
            ReportBarcodeDAO _ReportBarcodeDAO = new ReportBarcodeDAO();

            #endregion

            // The instrument's code is used directly as the machine id. The machine must have a
            // department and hospital entry, because both are needed if a sample has to be
            // created.
            MachineId = DCMachCode;
            GetDepHspByMachineId _GetDepHspByMachineId = _InfoProfDAO.GetDepHspByMachineId(MachineId);
            if (_GetDepHspByMachineId == null)    //没有该仪器
            {
                _ReturnDTO.State = -1;
                _ReturnDTO.Message = "仪器编码不存在";
                return;
            }

            // The callers replace a null barcode with empty text, so this Equals never sees null.
            if (!DCReportBarcode.Equals(""))  //取报告单barcode
            {
                // Checks the instrument's own barcode mapping first. Only when that finds nothing
                // does it fall back to the barcode in the application barcode table and from there
                // to a report.
                GetTemplateInfoByMachineBarcode GetTemplateInfo = _ReportMicrobeLogDAO.GetTemplateInfoByMachineBarcode(DCReportBarcode);
                if (GetTemplateInfo == null) //仪器没有对应模板
                {
                    InspBarcode BarcodeInfo = _InspBarcodeDAO.SearchSingleInspBarcode(-1, DCReportBarcode, "Cache");
                    if (BarcodeInfo == null)//条码在申请条码表不存在
                    {
                        _ReturnDTO.State = -1;
                        _ReturnDTO.Message = "条码/标签不存在";
                        return;
                    }
                    BarcodeId = BarcodeInfo.Id;
                    IList<long> barcodeIds = new List<long>();
                    barcodeIds.Add(BarcodeId);
                    // A barcode can map to several reports; only the first id returned is used.
                    IList<long> idTemplate = _ReportBarcodeDAO.GetTempldateIdByBarcodeId(barcodeIds, null, "Cache");
                    if (idTemplate.Count.Equals(0)) //条码没有对应报告单
                    {
                        _ReturnDTO.State = -1;
                        _ReturnDTO.Message = "报告单不存在";
                        return;
                    }
                    TemplateId = idTemplate[0];
                }
                else
                {
                    BarcodeId = GetTemplateInfo.BarcodeId;
                    TemplateId = GetTemplateInfo.ReportBarcodeId;
                }
            }
            else   //没有barcode
            {
                ReportTemplateLogDAO _ReportTemplateLogDAO = new ReportTemplateLogDAO();
                // With no barcode, the test number is looked up as text for this machine at the
                // given record time. When several reports match, the first one is used.
                IList<long> _TemplateId = _ReportTemplateLogDAO.GetTemplateIdByNumBarcode(TestKey.ToString(), MachineId, (short)0, "", "", null, DCRecordTime);
                if (_TemplateId.Count.Equals(0))
                {
                    // When no report is found, a new sample is created for the machine's
                    // department and hospital. The current time, formatted to the minute, is
                    // passed for all four time arguments, and the new id comes back in TemplateId.
                    ReturnDTO _GenerateSample = GenerateSample(MachineId, -1, TestKey, _GetDepHspByMachineId.DepId, _GetDepHspByMachineId.HspId, out TemplateId,
                                                                                DateTime.Now.ToString("yyyy-MM-dd HH:mm"), DateTime.Now.ToString("yyyy-MM-dd HH:mm"), DateTime.Now.ToString("yyyy-MM-dd HH:mm"), DateTime.Now.ToString("yyyy-MM-dd HH:mm"), 0, 0);
                    if (!_GenerateSample.State.Equals(1))
                    {
                        _ReturnDTO.State = -1;
                        _ReturnDTO.Message = "测试报告创建失败";
                        return;
                    }

                    #region 培养目的
                    // A ref parameter cannot be captured by a lambda, so MachineId is copied into
                    // a local before the filter below.
                    int tempMachineId = MachineId;
                    List<SearchMachineGroupPurpose> listP = CacheInfo.GetMachineGroupPurpose()
                                                        .Where(key => key.MachineId.Equals(tempMachineId))
                                                        .ToList();
                    // A new sample needs a culture purpose. Only the first group-and-sample pair
                    // configured for the machine is applied, and a machine with none fails here.
                    if (listP.Count.Equals(0)) //没有培养目的
                    {
                        _ReturnDTO.State = -1;
                        _ReturnDTO.Message = "测试报告创建培养目的";
                        return;
                    }

                    long GroupAllId = -1;
                    // UpdatePurpose's result is written straight into State. Any value other than
                    // 1 is then turned into -1 with a message.
                    _ReturnDTO.State = ReportTools.UpdatePurpose(TemplateId, listP[0].GroupId, listP[0].SampleId, _GetDepHspByMachineId.HspId, _GetDepHspByMachineId.DepId, -1, "", out GroupAllId); //给培养目的并判断是否申请
                    #endregion
                    if (!_ReturnDTO.State.Equals(1))
                    {
                        _ReturnDTO.State = -1;
                        _ReturnDTO.Message = "测试报告创建培养目的";
                        return;
                    }
                }
                else
                {
                    TemplateId = _TemplateId[0];
                }
            }
            // Reached only when nothing failed. It resets State to 1, including after the purpose
            // step stored its own result.
            _ReturnDTO.State = 1; _ReturnDTO.Message = "";
        }

        /// <summary>
        /// 获取外送信息
        /// </summary>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        public static ReportSampleInfo GetOutReportSampleInfo(string Barcode)
        {
            ReportSampleDAO _ReportSampleDAO = new ReportSampleDAO();
            // Returns null when the barcode has no sample; otherwise the fields are copied into
            // the interface type.
            GetReportSampleByBarcode _BarcodeInfo = _ReportSampleDAO.GetReportSampleByBarcode(Barcode);
            if (_BarcodeInfo == null)
            {
                return null;
            }

            ReportSampleInfo _ReportInfo = new ReportSampleInfo();
            _ReportInfo.Age = _BarcodeInfo.Age;
            _ReportInfo.AgeUnit = _BarcodeInfo.AgeUnit;
            _ReportInfo.Barcode = _BarcodeInfo.Barcode;
            // Collection and sign times are sent as text down to the minute, for example
            // "2020-01-02 08:30".
            _ReportInfo.CollectTime = _BarcodeInfo.CollectTime.ToString("yyyy-MM-dd HH:mm");
            _ReportInfo.Diagnosis = _BarcodeInfo.Diagnosis;
            _ReportInfo.GroupId = _BarcodeInfo.GroupId;
            _ReportInfo.GroupName = _BarcodeInfo.GroupName;
            _ReportInfo.IdHspOut = _BarcodeInfo.IdHspOut;
            _ReportInfo.PatientName = _BarcodeInfo.PatientName;
            _ReportInfo.PatientType = _BarcodeInfo.PatientType;
            _ReportInfo.Remarks = _BarcodeInfo.Remarks;
            _ReportInfo.SampleName = _BarcodeInfo.SampleName;
            _ReportInfo.Sex = _BarcodeInfo.Sex;
            _ReportInfo.SignTime = _BarcodeInfo.SignTime.ToString("yyyy-MM-dd HH:mm");
            _ReportInfo.ApplyHsp = _BarcodeInfo.ApplyHsp;
            // The placeholder text 未知 for department or doctor is replaced by empty text. Both
            // values must be non-null for Equals to run.
            _ReportInfo.ApplyDep = _BarcodeInfo.ApplyDep.Equals("未知") ? "" : _BarcodeInfo.ApplyDep;
            _ReportInfo.ApplyDoc = _BarcodeInfo.ApplyDoc.Equals("未知") ? "" : _BarcodeInfo.ApplyDoc;
            _ReportInfo.Phone = _BarcodeInfo.Phone;
            _ReportInfo.BedNo = _BarcodeInfo.BedNo;
            _ReportInfo.Price = _BarcodeInfo.Price;

            return _ReportInfo;
        }
        /// <summary>
        /// 回复报告pdf信息
        /// </summary>
        /// <param name="requestOutReportPdfInfo"></param>
        /// <param name="SoftId"></param>
        public static ReturnDTO UpdateReportPdfInfo(RequestOutReportPdfInfo requestOutReportPdfInfo, int SoftId)
        {
            #region 声明

            ReturnDTO _Return = new ReturnDTO();

            ReportTemplateLogDAO _ReportTemplateLogDAO = new ReportTemplateLogDAO();

            // Reads the hospital's SEND_SAMPLE_CONFIG entry, whose Description holds a JSON list.
            // The first entry whose SoftId matches this caller supplies both the machine id and
            // the Send flag used further down.
            List<string> strings = CacheInfo.GetHspConfig()
                  .Where(key => key.Key.Equals("SEND_SAMPLE_CONFIG"))
                  .Where(key => key.HspId.Equals(requestOutReportPdfInfo.HspId))
                  .Select(key => key.Description)
                  .ToList();
            List<SendSampleConfig> list = JsonConvert.DeserializeObject<List<SendSampleConfig>>(strings[0]);
            List<SendSampleConfig> listS = list.Where(key => key.SoftId.Equals(SoftId)).ToList();
            int MachineId = listS[0].MachineId; //获取送检机器的
            // The barcode is looked up on the configured machine with flag 1. With no report the
            // call returns State -1 before anything is downloaded or written.
            IList<long> _ReportIdList = _ReportTemplateLogDAO.GetTemplateIdByNumBarcode(requestOutReportPdfInfo.Barcode, MachineId, (short)1, "", "");

            if (_ReportIdList.Count.Equals(0)) //不存在该报告单
            {
                _Return.State = -1;
                _Return.Message = "不存在报告";
                return _Return;
            }

            // 创建日志信息
            long ReportId = _ReportIdList[0];

            // Everything below is built in memory and written in a single UpdateReportInfo call at
            // the end.
            ReportBarcodeDAO _ReportBarcodeDAO = new ReportBarcodeDAO();
            ReportSampleDAO _ReportSampleDAO = new ReportSampleDAO();
            ReportPdfLogDAO _ReportPdfLogDAO = new ReportPdfLogDAO();

            ReportSample _SampleInfo = new ReportSample();
            ReportBarcode _BarCodeInfo = new ReportBarcode();
            ReportSendLog _SendLog = new ReportSendLog();
            ReportConfirmLog _ReviewLog = new ReportConfirmLog();
            ReportPdfLog _pdfNewLog = new ReportPdfLog();
            ReportPdfLog _pdfNewLog1 = new ReportPdfLog();
            IList<ReportBarcodeLog> _BarCodeLogs = new List<ReportBarcodeLog>();
            IList<long> _TestIds = new List<long>();

            // The sample record takes the outside lab's comment, and the inspecting doctor becomes
            // its operator name.
            _SampleInfo = _ReportSampleDAO.SearchReportSampleByReport(ReportId, "Cache");
            _SampleInfo.CommentContent = requestOutReportPdfInfo.Comment;
            _SampleInfo.OperaName = requestOutReportPdfInfo.InspDoc;
            string path = System.Configuration.ConfigurationManager.AppSettings["PdfReport"];
            string localFile = "";
            try
            {
                // Copies the PDF from the given URL into the folder named by the PdfReport app
                // setting, using the report id as the name. Any exception ends the call with State
                // -1 and nothing written.
                localFile = Tools.CopyFileByUrl(requestOutReportPdfInfo.PdfUrl, path, ReportId.ToString());
            }
            catch (Exception)
            {
                _Return.State = -1;
                _Return.Message = "报告下载出错";
                return _Return;
            }

            // Exactly one existing PDF log means it is updated in place with the new paths. Zero
            // or several create a new log instead. The unused one of the two objects is set to
            // null, so the DAO receives only one of them.
            IList<ReportPdfLog> pdfLogs = _ReportPdfLogDAO.GetReportPdfLogInfo(-1, ReportId, "Cache");
            if (pdfLogs.Count.Equals(1))  //存在报告单pdf
            {
                _pdfNewLog1 = pdfLogs[0];
                // Removing the configured folder prefix stores the local path relative to that
                // folder.
                _pdfNewLog1.LocalFile = localFile.Replace(path , "");
                _pdfNewLog1.ExternalFile = requestOutReportPdfInfo.PdfUrl;
                _pdfNewLog = null;
            }
            else
            {
                _pdfNewLog.ExternalFile = requestOutReportPdfInfo.PdfUrl;
                _pdfNewLog.Id = BasCommon.GetSerialNumber((short)398);
                _pdfNewLog.LocalFile = localFile.Replace(path, ""); ;
                _pdfNewLog.ReportBarcodeId = ReportId;
                _pdfNewLog1 = null;
            }

            // With Send set to 1 in the config, the report is also marked with status 2. A review
            // log and a send log are linked by their fresh Ids, two barcode history entries are
            // added, and the related test ids are collected.
            if (listS[0].Send.Equals((short)1)) //审核且发送
            {
                _BarCodeInfo.Id = ReportId;
                // The group and purpose fields are passed as the literal text "null" rather than
                // as null references.
                _BarCodeInfo.GroupIdAll = "null";
                _BarCodeInfo.GroupNameAll = "null";
                _BarCodeInfo.OldGroupIdAll = "null";
                _BarCodeInfo.OldGroupNameAll = "null";
                _BarCodeInfo.Purpose = "null";
                _BarCodeInfo.Status = (short)2;
                _BarCodeInfo.OperName = requestOutReportPdfInfo.InspDoc;

                _ReviewLog.Id = BasCommon.GetSerialNumber(BasConst.ReportConfirmLog);
                _ReviewLog.ConfirmType = 0;
                _ReviewLog.CreateTime = BasCommon.GetCurrentDateTime();
                _ReviewLog.OperId = -1;
                _ReviewLog.OperName = requestOutReportPdfInfo.ConfirmDoc;
                _ReviewLog.ReportBarcodeId = _BarCodeInfo.Id;
                _ReviewLog.Content = "";
                _ReviewLog.DepId = -1;
                _ReviewLog.OperaId = -1;
                _ReviewLog.OperaName = "auto";
                // DateTime.Parse throws on a missing or unreadable ConfirmTime, and on SendTime
                // below; neither exception is caught here.
                _ReviewLog.OperaTime = DateTime.Parse(requestOutReportPdfInfo.ConfirmTime);
                _BarCodeInfo.ConfirmLogId = _ReviewLog.Id;

                _SendLog.Id = BasCommon.GetSerialNumber(BasConst.ReportSendLog);
                _SendLog.CreateTime = BasCommon.GetCurrentDateTime();
                _SendLog.OperId = -1;
                _SendLog.OperName = requestOutReportPdfInfo.SendDoc;
                _SendLog.ReportBarcodeId = _BarCodeInfo.Id;
                _SendLog.Type = (short)0;
                _SendLog.Content = "";
                _SendLog.DepId = -1;
                _SendLog.OperaId = -1;
                _SendLog.OperaName = "";
                _SendLog.OperaTime = DateTime.Parse(requestOutReportPdfInfo.SendTime);
                _BarCodeInfo.SendLogId = _SendLog.Id;

                ReportBarcodeLog _BarCodeLog1 = new ReportBarcodeLog();
                _BarCodeLog1.Id = BasCommon.GetSerialNumber((short)Util.SerialNumberType.ReportBarcodeLog);
                _BarCodeLog1.Content = "审核";
                _BarCodeLog1.OperaDepId = -1;
                _BarCodeLog1.OperaId = -1;
                _BarCodeLog1.OperaName = "auto";
                _BarCodeLog1.OperaTime = BasCommon.GetCurrentDateTime();
                _BarCodeLog1.ReportBarcodeId = ReportId;
                _BarCodeLog1.Type = (short)2;

                ReportBarcodeLog _BarCodeLog2 = new ReportBarcodeLog();
                _BarCodeLog2.Id = BasCommon.GetSerialNumber((short)Util.SerialNumberType.ReportBarcodeLog);
                _BarCodeLog2.Content = "发送";
                _BarCodeLog2.OperaDepId = -1;
                _BarCodeLog2.OperaId = -1;
                _BarCodeLog2.OperaName = "auto";
                _BarCodeLog2.OperaTime = BasCommon.GetCurrentDateTime();
                _BarCodeLog2.ReportBarcodeId = ReportId;
                _BarCodeLog2.Type = (short)3;

                _BarCodeLogs.Add(_BarCodeLog1);
                _BarCodeLogs.Add(_BarCodeLog2);

                IList<short> mediTypes = new List<short>();
                mediTypes.Add((short)8);
                mediTypes.Add((short)9);

                IList<long> reportIds = new List<long>();
                reportIds.Add(ReportId);

                InspApplyGroupDAO _InspApplyGroupDAO = new InspApplyGroupDAO();
                // Gets the application test ids tied to this report, filtered to the two type
                // codes listed above; they are passed to UpdateReportInfo.
                _TestIds = _InspApplyGroupDAO.GetInspApplyGroupByReport(reportIds, mediTypes);
            }
            else
            {
                // Without sending, these are passed as null and the history list stays empty, so
                // only the sample and the PDF log are written.
                _BarCodeInfo = null;
                _ReviewLog = null;
                _SendLog = null;
            }

            string _ReturnMessage = "";
            int state = _ReportBarcodeDAO.UpdateReportInfo(ReportId, _SampleInfo, _BarCodeInfo, _ReviewLog, _SendLog,  _pdfNewLog1, _pdfNewLog, _BarCodeLogs, _TestIds, MachineId, out _ReturnMessage);

            if (state.Equals(1))
            {
                _Return.State = 1;
                _Return.Message = "更新成功";
            }
            else
            {
                _Return.State = -1;
                // On failure the message contains the DAO's numeric state followed by its own
                // message text.
                _Return.Message = "更新失败(" + state.ToString() + ")" + _ReturnMessage;
            }

            return _Return;

            #endregion 声明
        }

    }
}
