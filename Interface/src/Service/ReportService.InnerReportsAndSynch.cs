/*
 * Turns third-party finished reports into local report rows and reworks stored reports.
 * AddReportInner builds template log, barcode, sample, result, germ, drug, microbe, confirm, send
 * and relation rows in memory, all keyed to one barcode id, and saves them in a single DAO call.
 * ReportNoPrint and UpdateReportScope loop over report ids; for each one they resolve a time scope
 * and barcode id and call a DAO to move its data, then update print flags or age-based scopes. The
 * sync methods map DAO rows for senders, instruments and pipeline analyzers, and ResultLastItem
 * returns recent item results. All methods are static and share no state.
 */
using Barcode;
using Data.Common;
using static Data.Common.CacheInfo;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Web;

namespace Interface.Service
{
    /// <summary>
    /// 报告服务
    /// </summary>
    public partial class ReportService
    {
        #region 添加第三方报告
        /// <summary>
        /// 添加第三方报告
        /// </summary>
        /// <param name="Soft">接收端口</param>
        /// <param name="requestAddReportInner">传入参数</param>
        /// <returns></returns>
        public static ReturnDTO AddReportInner(int Soft, RequestAddReportInner requestAddReportInner)
        {
            // Message is set only on the duplicate path. The normal path fills State alone, from
            // AddReport.
            ReturnDTO returnDTO = new ReturnDTO();
            {
                // Null Diagnosis, PatientPhone and IdCard are replaced with empty strings before
                // being copied to the sample row. Every other text field is copied as received.
                if (requestAddReportInner.Diagnosis == null)
                {
                    requestAddReportInner.Diagnosis = "";
                }
                if (requestAddReportInner.PatientPhone == null)
                {
                    requestAddReportInner.PatientPhone = "";
                }
                if (requestAddReportInner.IdCard == null)
                {
                    requestAddReportInner.IdCard = "";
                }
                // Duplicate check: counts existing relations of type ReBusiness for this Soft and
                // third-party ReportId, passing -1 as the first argument. A nonzero count returns
                // State 1 with the same success message as a new submission, and this method
                // writes nothing.
                InfInspRelDAO infInspRelDAO1 = new InfInspRelDAO();
                IList<short> type1 = new List<short>();
                type1.Add((short)RelType.ReBusiness);
                IList<int> Soft1 = new List<int>();
                Soft1.Add(Soft);
                IList<string> RelId1 = new List<string>();
                RelId1.Add(requestAddReportInner.ReportId.ToString());
                int RelCnt = infInspRelDAO1.CheckInfInspRelExists((long)-1, type1, Soft1, RelId1);
                if (!RelCnt.Equals(0))
                {
                    returnDTO.State = 1;
                    returnDTO.Message = "提交成功";
                    return returnDTO;
                }
                //第三方接口关系
                InfInspRel infInspRel = new InfInspRel();
                //报告单模板管理
                ReportTemplateLog reportTemplateLog = new ReportTemplateLog();
                //报告单条码管理
                ReportBarcode reportBarcode = new ReportBarcode();
                //报告单样本信息管理
                ReportSample reportSample = new ReportSample();

                //报告项目结果日志信息管理
                IList<ReportItemResultLog> reportItemResultLogs = new List<ReportItemResultLog>();
                //报告项目结果信息管理
                IList<ReportItemResult> reportItemResults = new List<ReportItemResult>();
                //菌信息日志
                IList<ReportGermLog> reportGermLogs = new List<ReportGermLog>();
                //菌信息
                IList<ReportGerm> reportGerms = new List<ReportGerm>();
                //药敏信息日志
                IList<ReportMediLog> reportMediLogs = new List<ReportMediLog>();
                //药敏信息
                IList<ReportMedi> reportMedis = new List<ReportMedi>();
                //细菌仪器日志
                ReportMicrobeLog reportMicrobeLog = new ReportMicrobeLog();
                //细菌仪器
                ReportMicrobe reportMicrobe = new ReportMicrobe();
                //确认信息日志
                ReportConfirmLog reportConfirmLog = new ReportConfirmLog();
                //发送信息日志
                ReportSendLog reportSendLog = new ReportSendLog();
                {

                    {
                        // The template log takes BarcodeId -1 and empty Location and Shelf. Its
                        // serial number becomes the id that every row of this report refers to.
                        reportTemplateLog.BarcodeId = (long)-1;
                        reportTemplateLog.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportTemplateLog);
                        reportTemplateLog.Location = "";
                        reportTemplateLog.MachineId = requestAddReportInner.MachineId;
                        reportTemplateLog.ProfId = requestAddReportInner.ProfId;
                        reportTemplateLog.Shelf = "";
                        reportTemplateLog.Status = (short)ReportTemplateLogStatus.NoSamp;
                        reportTemplateLog.TemplateNumber = requestAddReportInner.TemplateNumber;
                        // Template, barcode and sample creation times, and every operation time on
                        // result, germ, drug and microbe rows, come from InspTime. DateTime.Parse
                        // throws if a required time string is null or not a date, and that happens
                        // before the DAO is reached.
                        reportTemplateLog.TemplateTime = DateTime.Parse(requestAddReportInner.InspTime);
                        reportTemplateLog.TemplateUpdateTime = DateTime.Parse(requestAddReportInner.InspTime);
                    }
                    {
                        // ConfirmLogId, SampleLogId and SendLogId start at -1 and are replaced
                        // further down once the sample, confirm log and send log ids exist. A new
                        // report starts unprinted, with danger values unconfirmed and status
                        // NoReceive.
                        reportBarcode.BarcodeId = -1;
                        reportBarcode.ConfirmLogId = (long)-1;
                        reportBarcode.CreateTime = DateTime.Parse(requestAddReportInner.InspTime);
                        reportBarcode.DangerSure = (short)DangerSure.NoConfirm;
                        reportBarcode.DepId = requestAddReportInner.InspDepId;
                        reportBarcode.GroupIdAll = requestAddReportInner.GroupIdAll;
                        reportBarcode.GroupNameAll = requestAddReportInner.GroupNameAll;
                        // The barcode reuses the template log's id instead of taking its own
                        // serial number. The sample, every result, germ, drug and microbe row, the
                        // confirm and send logs, and the relation row all point at this one id.
                        reportBarcode.Id = reportTemplateLog.Id;
                        reportBarcode.MachineId = requestAddReportInner.MachineId;
                        // At creation the Old group fields equal the current ones.
                        reportBarcode.OldGroupIdAll = reportBarcode.GroupIdAll;
                        reportBarcode.OldGroupNameAll = reportBarcode.GroupNameAll;
                        reportBarcode.OperId = requestAddReportInner.InspUserId;
                        reportBarcode.OperName = requestAddReportInner.InspUserName;
                        reportBarcode.PrintFlag = (short)PrintFlag.NoPrint;
                        // Without microbe data, the purpose is empty text.
                        reportBarcode.Purpose = requestAddReportInner.microbeData == null ? "" : requestAddReportInner.microbeData.Purpose;
                        reportBarcode.SampleLogId = (long)-1;
                        reportBarcode.SendLogId = (long)-1;
                        reportBarcode.Status = (short)ReportBarcodeStatus.NoReceive;
                    }
                    {
                        reportSample.Age = requestAddReportInner.Age;
                        reportSample.AgeUnit = requestAddReportInner.AgeUnit;
                        reportSample.ApplyDep = requestAddReportInner.ApplyDepId;
                        reportSample.ApplyDoc = requestAddReportInner.ApplyUseName;
                        reportSample.ApplyDocId = requestAddReportInner.ApplyUseId;
                        // ApplyTime, CollectTime and SignTime are parsed here as well, so each
                        // must be a valid date string.
                        reportSample.ApplyTime = DateTime.Parse(requestAddReportInner.ApplyTime);
                        reportSample.BedNo = requestAddReportInner.BedNo;
                        reportSample.CardType = requestAddReportInner.CardType;
                        reportSample.CollectTime = DateTime.Parse(requestAddReportInner.CollectTime);
                        reportSample.CommentContent = requestAddReportInner.CommentContent;
                        reportSample.CreateTime = DateTime.Parse(requestAddReportInner.InspTime);
                        reportSample.Diagnosis = requestAddReportInner.Diagnosis;
                        reportSample.FastFlag = requestAddReportInner.FastFlag;
                        reportSample.History = requestAddReportInner.History;
                        // The sample takes its own serial number from the ReportSample sequence.
                        // Its ReportBarcodeId links it back to the shared barcode and template id.
                        reportSample.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportSample);
                        reportSample.SampleStatus = (short)ReportSampleStatus.NoRec;
                        reportSample.IdCard = requestAddReportInner.IdCard;
                        reportSample.IdHspOut = requestAddReportInner.IdHspOut;
                        reportSample.OperaDepId = requestAddReportInner.InspDepId;
                        reportSample.OperaId = requestAddReportInner.InspUserId;
                        reportSample.OperaName = requestAddReportInner.InspUserName;
                        reportSample.PatientId = requestAddReportInner.PatientId;
                        reportSample.PatientIdCard = requestAddReportInner.PatientIdCard;
                        reportSample.PatientName = requestAddReportInner.PatientName;
                        reportSample.PatientPhone = requestAddReportInner.PatientPhone;
                        reportSample.PatientType = requestAddReportInner.PatientType;
                        reportSample.Price = requestAddReportInner.Price;
                        reportSample.Remarks = requestAddReportInner.Remarks;
                        reportSample.ReportBarcodeId = reportBarcode.Id;
                        reportSample.SampleFomartId = requestAddReportInner.SampleFomartId;
                        reportSample.SampleId = requestAddReportInner.SampleId;
                        reportSample.Sex = requestAddReportInner.Sex;
                        reportSample.SignTime = DateTime.Parse(requestAddReportInner.SignTime);
                        // Skill and surface comments start empty.
                        reportSample.SkillComment = "";
                        reportSample.SurfaceComment = "";
                    }

                    // Now that the sample id exists, it replaces the barcode's -1 SampleLogId.
                    reportBarcode.SampleLogId = reportSample.Id;
                    // Each item result produces a pair of rows: a log that holds the value, and a
                    // result row that points to the log through ResultLogId with status Valid and
                    // type Approve. Three items give six rows and six serial numbers; a null list
                    // adds none.
                    if (requestAddReportInner.listItemResultData != null)
                    {
                        foreach (ItemResultData itemResultData in requestAddReportInner.listItemResultData)
                        {
                            {
                                ReportItemResultLog reportItemResultLog = new ReportItemResultLog();
                                {
                                    // Bound is stored as JSON: a one-element list of
                                    // SearchMachineScopeAgeSimple whose third argument is the
                                    // request's bound text. Readers expect that list shape when
                                    // they parse it.
                                    reportItemResultLog.Bound = JsonConvert.SerializeObject(new List<SearchMachineScopeAgeSimple>() { new SearchMachineScopeAgeSimple("", (short)0, itemResultData.Bound, (short)-1, "") });
                                    reportItemResultLog.DangerFlag = (short)DangerFlag.Ignore;
                                    reportItemResultLog.Description = itemResultData.Description;
                                    reportItemResultLog.Dilution = itemResultData.Dilution;
                                    reportItemResultLog.Expression = "";
                                    reportItemResultLog.GroupId = itemResultData.GroupId;
                                    reportItemResultLog.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportItemResultLog);
                                    reportItemResultLog.ItemId = itemResultData.ItemId;
                                    reportItemResultLog.MachineGroupName = itemResultData.GroupName;
                                    reportItemResultLog.MachineId = requestAddReportInner.MachineId;
                                    reportItemResultLog.MachineItemEname = itemResultData.ItemEngName;
                                    reportItemResultLog.MachineItemName = itemResultData.ItemName;
                                    reportItemResultLog.MachineItemUnit = itemResultData.ItemUnit;
                                    reportItemResultLog.PatientId = reportSample.PatientId;
                                    reportItemResultLog.Remarks = "";
                                    reportItemResultLog.ReportBarcodeId = reportBarcode.Id;
                                    reportItemResultLog.Result = itemResultData.Result;
                                    reportItemResultLog.ResultStatus = itemResultData.ResultStatus;
                                    // ScopeType -1 and empty Expression and NumberResult are
                                    // written for every imported item.
                                    reportItemResultLog.ScopeType = (short)-1;
                                    reportItemResultLog.NumberResult = "";
                                    reportItemResultLogs.Add(reportItemResultLog);
                                }
                                {
                                    ReportItemResult reportItemResult = new ReportItemResult();
                                    reportItemResult.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportItemResult);
                                    reportItemResult.OperaName = requestAddReportInner.InspUserName;
                                    reportItemResult.OperaDepId = requestAddReportInner.InspDepId;
                                    reportItemResult.OperaId = requestAddReportInner.InspUserId;
                                    reportItemResult.ResultLogId = reportItemResultLog.Id;
                                    reportItemResult.Status = ((short)LogStatus.Valid);
                                    reportItemResult.Type = ((short)ReportResultType.Approve);
                                    // OperaTime is InspTime, matching the barcode's creation time.
                                    reportItemResult.OperaTime = DateTime.Parse(requestAddReportInner.InspTime);
                                    reportItemResult.ReportBarcodeId = reportBarcode.Id;
                                    reportItemResults.Add(reportItemResult);
                                }
                            }
                        }
                    }
                    //菌
                    if (requestAddReportInner.listGermResultData != null)
                    {
                        // Germs follow the same pair pattern: a germ log with the request data,
                        // plus a ReportGerm that points to it through MachineGermLogId with status
                        // Valid and type Approve.
                        foreach (GermResultData germResultData in requestAddReportInner.listGermResultData)
                        {
                            ReportGermLog reportGermLog = new ReportGermLog();
                            //菌信息
                            {
                                reportGermLog.DangerFlag = germResultData.DangerFlag;
                                reportGermLog.GermAmount = germResultData.GermAmount;
                                reportGermLog.GermEngName = germResultData.GermEngName;
                                reportGermLog.GermId = germResultData.GermId;
                                reportGermLog.GermMediSum = germResultData.GermMediSum;
                                reportGermLog.GermName = germResultData.GermName;
                                reportGermLog.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportGermLog);
                                // The request's MediStatus and MediStatus1 are stored as
                                // MediResult and MediResult1.
                                reportGermLog.MediResult = germResultData.MediStatus;
                                reportGermLog.MediResult1 = germResultData.MediStatus1;
                                reportGermLog.ReportBarcodeId = reportBarcode.Id;

                                reportGermLogs.Add(reportGermLog);
                            }
                            {
                                ReportGerm reportGerm = new ReportGerm();
                                {
                                    reportGerm.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportGerm);
                                    reportGerm.MachineGermLogId = reportGermLog.Id;
                                    reportGerm.OperaDepId = requestAddReportInner.InspDepId;
                                    reportGerm.OperaId = requestAddReportInner.InspUserId;
                                    reportGerm.OperaName = requestAddReportInner.InspUserName;
                                    reportGerm.OperaTime = DateTime.Parse(requestAddReportInner.InspTime);
                                    reportGerm.ReportBarcodeId = reportBarcode.Id;
                                    reportGerm.Status = ((short)LogStatus.Valid);
                                    reportGerm.Type = ((short)ReportResultType.Approve);
                                    reportGerms.Add(reportGerm);
                                }
                            }
                        }
                    }
                    //药敏
                    {
                        if (requestAddReportInner.listMediResultData != null)
                        {
                            // Each drug result likewise yields a ReportMediLog, plus a ReportMedi
                            // that references it by ReportMediLogId.
                            foreach (MediResultData mediResultData in requestAddReportInner.listMediResultData)
                            {
                                ReportMediLog reportMediLog = new ReportMediLog();
                                {
                                    // The drug bound text is wrapped in a one-element
                                    // BreakpointInfo list, with an empty GermId list and -1 for
                                    // MediId, GermMediType and Type, and then serialized to JSON.
                                    reportMediLog.Bound = JsonConvert.SerializeObject(new List<BreakpointInfo>()
                                    { new BreakpointInfo(){ GermId= new List<int>(),MediId= -1 ,Description= mediResultData.Bound ,GermMediType= -1,Type= -1} });
                                    reportMediLog.CommentContent = reportMediLog.CommentContent;
                                    reportMediLog.FlagNatural = mediResultData.FlagNatural;
                                    reportMediLog.GermId = mediResultData.GermId;
                                    reportMediLog.Grouping = mediResultData.Grouping;
                                    reportMediLog.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportMediLog); ;
                                    // MediCardId is -1 for every imported drug row.
                                    reportMediLog.MediCardId = -1;
                                    reportMediLog.MediEngName = mediResultData.MediEngName;
                                    reportMediLog.MediId = mediResultData.MediId;
                                    reportMediLog.MediName = mediResultData.MediName;
                                    reportMediLog.MediResult = mediResultData.MediResult;
                                    reportMediLog.Method = mediResultData.TestMethod;
                                    reportMediLog.ReportBarcodeId = reportBarcode.Id;
                                    reportMediLog.TestResult = mediResultData.TestResult;
                                    reportMediLog.CommentContent = mediResultData.CommentContent;
                                    reportMediLogs.Add(reportMediLog);
                                }
                                {
                                    ReportMedi reportMedi = new ReportMedi();
                                    {
                                        reportMedi.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportMedi);
                                        reportMedi.ReportMediLogId = reportMediLog.Id;
                                        reportMedi.OperaDepId = requestAddReportInner.InspDepId;
                                        reportMedi.OperaId = requestAddReportInner.InspUserId;
                                        reportMedi.OperaName = requestAddReportInner.InspUserName;
                                        reportMedi.OperaTime = DateTime.Parse(requestAddReportInner.InspTime);
                                        reportMedi.ReportBarcodeId = reportBarcode.Id;
                                        reportMedi.Status = ((short)LogStatus.Valid);
                                        reportMedi.Type = ((short)ReportResultType.Approve);
                                        reportMedis.Add(reportMedi);
                                    }
                                }
                            }
                        }
                    }
                    //细菌仪器
                    {
                        // Microbe rows are filled only when microbeData is present. Otherwise both
                        // objects are still passed to AddReport as freshly constructed, unfilled
                        // instances.
                        if (requestAddReportInner.microbeData != null)
                        {
                            reportMicrobeLog.GermResult = requestAddReportInner.microbeData.GermResult;
                            reportMicrobeLog.GroupId = requestAddReportInner.microbeData.GroupId;
                            reportMicrobeLog.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportMicrobeLog);
                            reportMicrobeLog.MachineBarcode = "";
                            reportMicrobeLog.MachineGroupName = requestAddReportInner.microbeData.GroupName;
                            reportMicrobeLog.MicrobePurpose = requestAddReportInner.microbeData.Purpose;
                            reportMicrobeLog.Property = requestAddReportInner.microbeData.Property;
                            reportMicrobeLog.ReportBarcodeId = reportBarcode.Id;
                            // The microbe log takes SampleId from the sample row, which copied it
                            // from the request.
                            reportMicrobeLog.SampleId = reportSample.SampleId;
                            reportMicrobe.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportMicrobe);
                            reportMicrobe.OperaDepId = requestAddReportInner.InspDepId;
                            reportMicrobe.OperaId = requestAddReportInner.InspUserId;
                            reportMicrobe.OperaName = requestAddReportInner.InspUserName;
                            reportMicrobe.OperaTime = DateTime.Parse(requestAddReportInner.InspTime);
                            reportMicrobe.ReportBarcodeId = reportBarcode.Id;
                            reportMicrobe.Status = ((short)LogStatus.Valid);
                            reportMicrobe.Type = ((short)ReportResultType.Approve);
                            reportMicrobe.ReportMicrobeLogId = reportMicrobeLog.Id;


                        }
                    }
                    {
                        // One confirm log records the confirming user and ConfirmTime, with the
                        // Oper and Opera fields holding the same user. Its id replaces the
                        // barcode's -1 ConfirmLogId.
                        reportConfirmLog.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportConfirmLog);
                        reportConfirmLog.ConfirmType = (short)ConfirmType.Confirm;
                        reportConfirmLog.CreateTime = DateTime.Parse(requestAddReportInner.ConfirmTime);
                        reportConfirmLog.OperId = requestAddReportInner.ConfirmUserId;
                        reportConfirmLog.OperName = requestAddReportInner.ConfirmUserName;
                        reportConfirmLog.ReportBarcodeId = reportBarcode.Id;
                        reportConfirmLog.Content = "";
                        reportConfirmLog.DepId = requestAddReportInner.InspDepId;
                        reportConfirmLog.OperaId = requestAddReportInner.ConfirmUserId;
                        reportConfirmLog.OperaName = requestAddReportInner.ConfirmUserName;
                        reportConfirmLog.OperaTime = DateTime.Parse(requestAddReportInner.ConfirmTime);
                        reportBarcode.ConfirmLogId = reportConfirmLog.Id;
                    }
                    {
                        // One send log does the same with SendTime and the send user, and its id
                        // replaces the barcode's -1 SendLogId.
                        reportSendLog.Id = BasCommon.GetSerialNumber((short)ModelCode.ReportSendLog); ;
                        reportSendLog.CreateTime = DateTime.Parse(requestAddReportInner.SendTime);
                        reportSendLog.OperId = requestAddReportInner.SendUserId;
                        reportSendLog.OperName = requestAddReportInner.SendUserName;
                        reportSendLog.ReportBarcodeId = reportBarcode.Id;
                        reportSendLog.Type = ((short)SendType.Approve);
                        reportSendLog.Content = "";
                        reportSendLog.DepId = requestAddReportInner.InspDepId;
                        reportSendLog.OperaId = requestAddReportInner.SendUserId;
                        reportSendLog.OperaName = requestAddReportInner.SendUserName;
                        reportSendLog.OperaTime = DateTime.Parse(requestAddReportInner.SendTime);
                        reportBarcode.SendLogId = reportSendLog.Id;
                    }
                    // The relation row maps Soft plus the third-party ReportId to the new barcode
                    // id; this is the row the duplicate check finds on a later call. Its
                    // CreateTime is the current time, not a request time.
                    infInspRel.CreateTime = BasCommon.GetCurrentDateTime();
                    infInspRel.Id = reportBarcode.Id;
                    infInspRel.RelId = requestAddReportInner.ReportId.ToString();
                    infInspRel.SoftId = (Soft);
                    infInspRel.Type = ((short)RelType.ReBusiness);
                    // All rows go to one AddReport call, and its return value becomes State
                    // unchanged. Nothing is written by this method before this call.
                    returnDTO.State = new ReportBarcodeDAO().AddReport(infInspRel, reportTemplateLog, reportBarcode, reportSample,
                        reportItemResultLogs, reportItemResults, reportGermLogs, reportGerms, reportMediLogs, reportMedis,
                        reportMicrobeLog, reportMicrobe, reportConfirmLog, reportSendLog);
                    return returnDTO;
                }
            }
        }
        #endregion
        #region 报告单未打印扫描
        /// <summary>
        /// 报告单未打印扫描
        /// </summary>
        /// <param name="checkReportId">报告单数据</param>
        /// <param name="Print">状态</param>
        /// <param name="HelpPrintFlag"></param>
        /// <returns></returns>
        public static ReturnDTO ReportNoPrint(List<long> checkReportId, short Print, short HelpPrintFlag)
        {
            // State starts at 1 and stays 1 even when some ids fail. Failures are reported only
            // through Message.
            ReturnDTO returnDTO = new ReturnDTO();
            {
                returnDTO.State = 1;
                // An empty id list returns State -1 with a message and touches nothing.
                if (checkReportId.Count.Equals(0))
                {
                    returnDTO.State = -1;
                    returnDTO.Message = "报告单Id不能为空";
                    return returnDTO;
                }
                IList<string> errReportId = new List<string>();
                // The first six digits of each id are read as year, month and day pairs. An id
                // starting YYMMDD gives "20YY-MM-DD 00:00", and an id shorter than six digits
                // makes Substring throw.
                foreach (long templateId in checkReportId)
                {
                    //判断报告是否存在/
                    string reportTime = "20" + templateId.ToString().Substring(0, 2) + "-" + templateId.ToString().Substring(2, 2) + "-" + templateId.ToString().Substring(4, 2) + " 00:00";
                    string lcx = "Cache";
                    //判断数据缓存情况
                    lcx = Util.GetTimeLimit(reportTime);
                    //通过TemplateId与本地判断是否存在于Cache中
                    long barcodeid = new ReportBarcodeDAO().GetBarcodeIdByTempldateIdTime(templateId, lcx);
                    //将数据从Cache中取出放入Commit中
                    int returnCount = new ReportBarcodeLogDAO().PDbaBackBusinessTables(templateId, barcodeid);
                    // For each id, the time scope from Util.GetTimeLimit selects where the barcode
                    // id is looked up. PDbaBackBusinessTables then runs with the id and barcode
                    // id, and only after that is the print state updated. Any result other than 1
                    // from UpdatePrintState records the id as failed.
                    if (!new ReportBarcodeDAO().UpdatePrintState(templateId, Print, HelpPrintFlag).Equals(1))
                    {
                        errReportId.Add(templateId.ToString() + "-更新失败");
                    }

                }
                // Message is the failed entries joined by commas, such as "<id>-更新失败,<id>-更新失败".
                // An empty Message means every update returned 1.
                returnDTO.Message = string.Join(",", errReportId);
                return returnDTO;
            }
        }
        #endregion

        #region 报告单重新转换年龄
        /// <summary>
        /// 报告单重新转换年龄
        /// </summary>
        /// <param name="checkReportId">报告单数据</param>
        /// <returns></returns>
        public static ReturnDTO UpdateReportScope(List<long> checkReportId)
        {
            // As in ReportNoPrint, State stays 1 with failures listed in Message, and an empty id
            // list returns -1.
            ReturnDTO returnDTO = new ReturnDTO();

            {
                // The DAOs and lists are created once and reused for every id in the loop.
                ReportSampleDAO reportSampleDAO= new ReportSampleDAO();
                ReportBarcodeDAO reportBarcodeDAO= new ReportBarcodeDAO();
                ReportSample reportSample= new ReportSample();
                ReportBarcode reportBarcode= new ReportBarcode();
                ReportItemResultLogDAO reportItemResultLogDAO= new ReportItemResultLogDAO();
                ReportItemRetestLogDAO reportItemRetestLogDAO= new ReportItemRetestLogDAO();
          
                IList<long> resultItemIds = new List<long>();
                IList<ReportItemResultLog> ReportItemResultLogs = new List<ReportItemResultLog>();
                IList<ReportItemResult> ReportItemResults = new List<ReportItemResult>();
                IList<long> retestLogId = new List<long>();
                IList<ReportItemRetestLog> ReportItemRetestLogs = new List<ReportItemRetestLog>();
                IList<ReportItemRetest> ReportItemRetests = new List<ReportItemRetest>();
                IList<ReportDelay> reportDelays = new List<ReportDelay>();

                returnDTO.State = 1;
                if (checkReportId.Count.Equals(0))
                {
                    returnDTO.State = -1;
                    returnDTO.Message = "报告单Id不能为空";
                    return returnDTO;
                }
                IList<string> errReportId = new List<string>();
                // Each id is resolved and moved with the same steps as in ReportNoPrint. Its
                // barcode, sample and animal sample are then read from "Cache" and its age-based
                // scopes recomputed.
                foreach (long templateId in checkReportId)
                {
                    //判断报告是否存在/
                    string reportTime = "20" + templateId.ToString().Substring(0, 2) + "-" + templateId.ToString().Substring(2, 2) + "-" + templateId.ToString().Substring(4, 2) + " 00:00";
                    string lcx = "Cache";
                    //判断数据缓存情况
                    lcx = Util.GetTimeLimit(reportTime);
                    //通过TemplateId与本地判断是否存在于Cache中
                    long barcodeid = new ReportBarcodeDAO().GetBarcodeIdByTempldateIdTime(templateId, lcx);
                    //将数据从Cache中取出放入Commit中
                    int returnCount = new ReportBarcodeLogDAO().PDbaBackBusinessTables(templateId, barcodeid);

                    reportBarcode = new ReportBarcodeDAO().SearchSingleReportBarcode(templateId, "Cache");
                    // Machine id, sample id, sample format id and template id are copied into
                    // locals because ChangeAgeScope takes them by ref.
                    int lcxMachineid = reportBarcode.MachineId;
                    reportSample = reportSampleDAO.SearchSingleReportSample(-1, templateId, "Cache", "");
                    AnimalSample animalSample = new AnimalSampleDAO().SearchSingleAnimalSample(reportSample.Id, "Cache", -1);
                    int samp = reportSample.SampleId;
                    int sampFormart = reportSample.SampleFomartId;
                    long lcxtemplateid = templateId;
                    // The shared lists are cleared for each id so that rows gathered for one
                    // report are not saved with the next.
                    resultItemIds.Clear();
                    ReportItemResultLogs.Clear();
                    ReportItemResults.Clear();
                    retestLogId.Clear();
                    ReportItemRetestLogs.Clear();
                    ReportItemRetests.Clear();
                    reportDelays.Clear();
                    // A report without an animal sample gets an empty AnimalSample, so
                    // ChangeAgeScope never receives null for it.
                    if (animalSample == null) animalSample = new AnimalSample();

                    // ChangeAgeScope is called with the barcode's department, -1 and "auto", and
                    // it fills the result, retest and id lists by ref. Those lists are what
                    // UpdateReportSample saves next.
                    ReportTools.ChangeAgeScope(ref reportItemResultLogDAO, ref lcxMachineid, ref samp, ref sampFormart, ref reportSample, ref lcxtemplateid, ref resultItemIds, ref ReportItemResultLogs, reportBarcode.DepId, -1, "auto",
                            ref ReportItemResults, ref reportItemRetestLogDAO, ref retestLogId, ref ReportItemRetestLogs, ref ReportItemRetests, ref animalSample);
                   
                    // Only the barcode and the filled lists are passed; the other arguments are
                    // null or 0. A return other than 1 adds the id and that code, for example
                    // "<id>-更新失败(0)" for a return of 0.
                    int lcx1 = reportSampleDAO.UpdateReportSample(null, null, reportBarcode, ReportItemResultLogs, ReportItemResults, resultItemIds, ReportItemRetestLogs, ReportItemRetests, retestLogId, null, 0, null);
                    if (!lcx1.Equals(1))
                    {
                        errReportId.Add(templateId.ToString() + "-更新失败(" + lcx1.ToString() + ")");
                    }
                }
                returnDTO.Message = string.Join(",", errReportId);
                return returnDTO;
            }
        }
        #endregion

        #region 进行发送接口
        /// <summary>
        /// Returns a fresh empty list when the DAO finds nothing. Otherwise the DAO rows are
        /// serialized to JSON and read back as GetSendSynchInfoData, matched by property name.
        /// Count, SoftHsp and SoftDealers pass straight to the DAO, and the last two default to 0.
        /// </summary>
        public static IList<GetSendSynchInfoData> SynchSendInfo(int Soft, short PatientType, int Count, short SoftHsp = 0, short SoftDealers = 0)
        {
            IList<GetSendSynchInfoData> SendList = new List<GetSendSynchInfoData>();
            //1，第三方
            var list = new InfInspSynchDAO().GetSendSynchInfo(PatientType, Soft, Count, SoftHsp, SoftDealers);
            if (list.Count > 0)
            {
                return JsonConvert.DeserializeObject<List<GetSendSynchInfoData>>(JsonConvert.SerializeObject(list));
            }
            return SendList;
        }

        /// <summary>
        /// 第三方仪器接口
        /// </summary>
        /// <param name="Soft">端口参数</param>
        /// <param name="PatientType">病人类型</param>
        /// <returns></returns>
        public static IList<GetMachineSynchInfoData> SynchMachineInfo(int Soft, short PatientType)
        {
            // Uses the same empty-or-convert pattern as SynchSendInfo, with only PatientType and
            // Soft sent to the DAO.
            IList<GetMachineSynchInfoData> SendList = new List<GetMachineSynchInfoData>();
            //仪器信息接口
            var list = new InfInspSynchDAO().GetMachineSynchInfo(PatientType, Soft);
            if (list.Count > 0)
            {

                return JsonConvert.DeserializeObject<List<GetMachineSynchInfoData>>(JsonConvert.SerializeObject(list));
            }
            return SendList;
        }
        #endregion
        #region 同步分析仪
        /// <summary>
        ///同步分析仪
        /// </summary>
        /// <param name="MachineId">仪器信息</param>
        /// <param name="DCBarcode">条码</param>
        /// <param name="DCSample">样本号</param>
        /// <returns></returns>
        public static ReturnDTO<List<PipeliningChannelData>> SynchPipeliningApplyInfo(IList<int> MachineId, string DCBarcode, int DCSample)
        {
            // State is always 1 here. An empty DAO result gives an empty channel list rather than
            // an error.
            ReturnDTO<List<PipeliningChannelData>> returnDTO = new ReturnDTO<List<PipeliningChannelData>>();
            ReportItemResultDAO reportItemResultDAO = new ReportItemResultDAO();
            // The DAO selects template rows by the given machine ids, barcode and sample number.
            IList<GetTemplatePipeliningInfo> listTempPipe = new ReportTemplateLogDAO().GetTemplatePipeliningInfo(MachineId, DCBarcode, DCSample);
            var obj = new List<PipeliningChannelData>();
            //循环进行组合通道结构
            foreach (var pipelining in listTempPipe)
            {
                // Each template row becomes one PipeliningChannelData, and its sample number is
                // taken from TemplateNo.
                PipeliningChannelData pipeliningChannelData = new PipeliningChannelData();
                pipeliningChannelData.DCLocation = pipelining.Location;
                pipeliningChannelData.DCBarcode = pipelining.Barcode;
                pipeliningChannelData.DCSample = pipelining.TemplateNo;
                pipeliningChannelData.DCShelf = pipelining.Shelf;
                pipeliningChannelData.FastFlag = pipelining.FastFlag;
                pipeliningChannelData.RetestFlag = pipelining.RetestFlag;
                pipeliningChannelData.TemplateId = pipelining.TemplateId;
                pipeliningChannelData.Age = pipelining.Age;
                pipeliningChannelData.AgeUnit = pipelining.AgeUnit;
                pipeliningChannelData.ApplyDep = pipelining.ApplyDep;
                pipeliningChannelData.SampleName = pipelining.SampleName;
                pipeliningChannelData.Sex = pipelining.Sex;
                pipeliningChannelData.PatientType = pipelining.PatientType;
                pipeliningChannelData.PatientName = pipelining.PatientName;
                // Status 1 (Untreated) loads the template's item channels. Status 2 (Normal) and 3
                // (Plus) get an empty channel list. Any other status passes through with
                // listItemChannel untouched by this switch.
                switch (pipelining.Status)
                {
                    case (short)TemplateLogStatus.Untreated:
                        {
                            // One item query runs per untreated template, so DAO calls grow with
                            // the number of untreated rows.
                            var item = reportItemResultDAO.GetChannelItemNameV2(pipelining.TemplateId);
                            pipeliningChannelData.listItemChannel = item;
                            break;
                        }
                    case (short)ResultStatus.Normal:
                    case (short)ResultStatus.Plus:
                        {
                            pipeliningChannelData.listItemChannel = new List<GetChannelItemName>();
                            break;
                        }
                }
                obj.Add(pipeliningChannelData);
            }
            returnDTO.State = 1;
            returnDTO.Obj = obj;
            return returnDTO;
        }
        #endregion
        #region 同步分析仪状态
        /// <summary>
        /// 同步分析仪状态
        /// </summary>
        /// <param name="TemplateId">报告单Id</param>
        /// <returns></returns>
        public static ReturnDTO SynchPipeliningStatus(IList<long> TemplateId)
        {
            ReturnDTO returnDTO = new ReturnDTO();
            // Passes Receive and SyncToPipelining to the DAO together with the ids. State is -1
            // only when the DAO reports zero rows, so updating one of three ids still gives 1.
            var count = new ReportTemplateLogDAO().UpdateReportTemplateLogPipeliningStatus((short)ReportTemplateLogPipeliningStatus.Receive, (short)ReportTemplateLogPipeliningStatus.SyncToPipelining, TemplateId);

            returnDTO.State = count.Equals(0) ? -1 : 1;

            return returnDTO;
        }
        #endregion
        #region 结果历史项目

        /// <summary>
        /// 结果历史项目
        /// </summary>
        /// <param name="requestResultLastItem">病人ID、病人标识卡、门诊号、床号、病人类型及项目</param>
        /// <returns></returns>
        public static IList<ResultLastItemData> ResultLastItem(RequestResultLastItem requestResultLastItem)
        {
            //查询项目
            IList<ResultLastItemData> listResultLastItem = new List<ResultLastItemData>();
            // With no PatientId, IdCard or IdHspOut there is nothing to identify the patient, so
            // an empty list is returned without a query.
            if (String.IsNullOrEmpty(requestResultLastItem.PatientId) && String.IsNullOrEmpty(requestResultLastItem.IdCard) && String.IsNullOrEmpty(requestResultLastItem.IdHspOut))
            {
                return listResultLastItem;
            }
            // An empty ItemId list also returns an empty list.
            if (requestResultLastItem.ItemId.Count.Equals(0))
            {
                return listResultLastItem;
            }

            // The search window runs from midnight one year before today to midnight tomorrow in
            // local time, so results from earlier today are included. BedNo and PatientType are
            // passed along with the identifiers.
            IList<GetLastItem> listLastItem = new ReportItemResultDAO().GetLastItem(null, "All", requestResultLastItem.ItemId,
                requestResultLastItem.PatientId, DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd 00:00"),
                DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00"), (long)-1, requestResultLastItem.IdCard, requestResultLastItem.BedNo, requestResultLastItem.IdHspOut, requestResultLastItem.PatientType);
            foreach (var item in listLastItem)
            {
                // Only item id, result, status and operation time are returned, and the time is
                // formatted to the minute.
                ResultLastItemData resultLastItemData = new ResultLastItemData()
                {
                    ItemId = item.ItemId,
                    Result = item.Result,
                    ResultStatus = item.ResultStatus,
                    OperaTime = item.OperaTime.ToString("yyyy-MM-dd HH:mm")
                };
                listResultLastItem.Add(resultLastItemData);
            }
            return listResultLastItem;
        }
        #endregion

        /// <summary>
        /// The constructor copies each argument into the property of the same name. Its parameters
        /// put DCLocation before DCShelf, while the properties declare DCShelf first, so positional
        /// callers must follow the parameter order.
        /// </summary>
        public class ItemChannelData
        {
            public ItemChannelData(IList<GetChannelItemName> listItemChannel, int FastFlag, string DCBarcode, string DCSample, string DCLocation, string DCShelf, string SampleName, string ApplyDepName, string ApplyName, string ApplyTime, string SignTime, string PatientName, string InspName, string InspTime, short Sex, short AgeUnit, short Age, string PatientId, short PatientType, string BedNo, string Diagnosis, string IdHspOut)
            {
                this.listItemChannel = listItemChannel;
                this.FastFlag = FastFlag;
                this.DCBarcode = DCBarcode;
                this.DCSample = DCSample;
                this.DCLocation = DCLocation;
                this.DCShelf = DCShelf;
                this.SampleName = SampleName;
                this.ApplyDepName = ApplyDepName;
                this.ApplyName = ApplyName;
                this.ApplyTime = ApplyTime;
                this.SignTime = SignTime;
                this.PatientName = PatientName;
                this.InspName = InspName;
                this.InspTime = InspTime;
                this.Sex = Sex;
                this.AgeUnit = AgeUnit;
                this.Age = Age;
                this.PatientId = PatientId;
                this.PatientType = PatientType;
                this.BedNo = BedNo;
                this.Diagnosis = Diagnosis;
                this.IdHspOut = IdHspOut;
            }
            public IList<GetChannelItemName> listItemChannel { get; set; }
            public int FastFlag { get; set; }
            public string DCBarcode { get; set; }
            public string DCSample { get; set; }
            public string DCShelf { get; set; }
            public string DCLocation { get; set; }
            public string SampleName { get; set; }
            public string ApplyDepName { get; set; }
            public string ApplyName { get; set; }
            public string ApplyTime { get; set; }
            public string SignTime { get; set; }
            public string PatientName { get; set; }
            public string InspName { get; set; }
            public string InspTime { get; set; }
            public short Sex { get; set; }
            public short AgeUnit { get; set; }
            public short Age { get; set; }
            public string PatientId { get; set; }
            public short PatientType { get; set; }
            public string BedNo { get; set; }
            public string Diagnosis { get; set; }
            public string IdHspOut { get; set; }
        }

        /// <summary>
        /// One channel group, with its channel number held as text.
        /// </summary>
        public class ChannelGroupData
        {
            public string GroupName { get; set; }
            public int GroupId { get; set; }
            public string ChannelNumber { get; set; }
        }

        /// <summary>
        /// Describes one instrument run with its patient details and the channel groups attached to
        /// it. listChannelGroupData stays null until assigned.
        /// </summary>
        public class GroupChannelData
        {
            public int MachineId { get; set; }
            public string MachineName { get; set; }
            public string MachineTime { get; set; }
            public int TemplateNumber { get; set; }
            public string Barcode { get; set; }
            public string SampleName { get; set; }
            public string ApplyDepName { get; set; }
            public string ApplyName { get; set; }
            public string InspName { get; set; }
            public string PatientName { get; set; }
            public short Sex { get; set; }
            public short AgeUnit { get; set; }
            public short Age { get; set; }
            public string PatientId { get; set; }
            public short PatientType { get; set; }
            public string BedNo { get; set; }
            public string Diagnosis { get; set; }
            public IList<ChannelGroupData> listChannelGroupData { get; set; }
        }

        /// <summary>
        /// A message paired with the sample and barcode it concerns.
        /// </summary>
        public class InterfaceReturnMessage
        {
            public string DCSample { get; set; }
            public string DCBarcode { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Pairs one machine code with the item data for each sample that machine reports.
        /// </summary>
        public class InterfaceMachineItemData
        {
            public InterfaceMachineData dcMachine { get; set; }
            public IList<InterfaceItemData> listDCCode { get; set; }
        }

        public class InterfaceMachineData
        {
            public string DCMachCode { get; set; }
        }

        public partial class InterfaceItemData
        {
            /// <summary>
            /// Completes the partial InterfaceItemData with shelf and location strings, alongside
            /// the properties declared with the other data classes.
            /// </summary>
            public string DCShelf { get; set; }
            public string DCLocation { get; set; }
        }
    }
}
