using System;
using System.Collections.Generic;
using System.Linq;
using Data.DAO;
using Data.Model;
using Interface.Utility;
using Data.Common;
using Interface.Example;
using Data.Common.CacheInfo;
using Newtonsoft.Json;

namespace Interface.Service
{
    public partial class ReportService
    {
        /// <summary>
        /// 添加报告单
        /// </summary>
        public static ReturnDTO AddReport(int Soft, RequestAddReport requestAddReport)
        {
            ReturnDTO r = new ReturnDTO();
            if (requestAddReport.ReportId == null)
            {
                requestAddReport.ReportId = "";
            }
            if (requestAddReport.ReportId.Trim().Equals(""))
            {
                r.State = -1;
                r.Message = "报告Id不能为空";
                return r;
            }
            if (requestAddReport.Diagnosis == null)
            {
                requestAddReport.Diagnosis = "";
            }
            if (requestAddReport.PatientPhone == null)
            {
                requestAddReport.PatientPhone = "";
            }
            InfInspRelDAO infInspRelDao = new InfInspRelDAO();
            IList<short> listType = new List<short>();
            listType.Add(2);
            IList<int> listId = new List<int>();
            listId.Add(Soft);
            IList<string> listRelId = new List<string>();
            listRelId.Add(requestAddReport.ReportId);
            if (!infInspRelDao.CheckInfInspRelExists(-1, listType, listId, listRelId).Equals(0))
            {
                r.State = 1;
                r.Message = "提交成功";
                return r;
            }

            long RealInspType = 0;
            BasCommon.GetDictRealId(Soft, BasConst.InspType, requestAddReport.MachineCode, out RealInspType);

            BasProfMachineDAO basProfMachineDao = new BasProfMachineDAO();
            IList<int> listProfId = new List<int>();
            listProfId.Add(Convert.ToInt32(RealInspType));
            IList<BasProfMachine> listOutId = basProfMachineDao.GetBasProfMachineInfo(-1, null, listProfId, null);
            int InspTypeId = listOutId.Select(key => key.ProfId).First();
            InfoMachine infoMachine = new InfoMachineDAO().SearchSingleInfoMachine(Convert.ToInt32(RealInspType));
            int OutDepId = infoMachine.DepId;
            int GroupId = Convert.ToInt32(infoMachine.GroupId);
            string GroupNameAll = new DictGroupDAO().SearchSingleDictGroup(GroupId).Name;

            long RealInspId = 0;
            BasCommon.GetBasRealId(Soft, BasConst.InspId, requestAddReport.InspCode, out RealInspId);

            int  ApplyDepId = 0;
            long ApplyDocId = 0;
            string ApplyDocName = "";
            if (requestAddReport.ApplyDepCode.Equals(""))
            {
                requestAddReport.ApplyDepCode = OutDepId.ToString();
            }
            BasCommon.GetBasRealId(Soft, requestAddReport.ApplyDepCode, out ApplyDepId, requestAddReport.ApplyDocCode, out ApplyDocId, requestAddReport.ApplyDocName, out ApplyDocName);

            int SampleId = 0;
            int SampleFomartId = 0;
            BasCommon.GetDictRealId(Soft, requestAddReport.SampleCode, out SampleId, out SampleFomartId);

            long RealConfirmId = 0;
            BasCommon.GetBasRealId(Soft, BasConst.InspId, requestAddReport.ConfirmCode, out RealConfirmId);

            long RealSendId = 0;
            BasCommon.GetBasRealId(Soft, BasConst.InspId, requestAddReport.SendCode, out RealSendId);

            InfInspRel infInspRel = new InfInspRel();
            ReportTemplateLog reportTemplateLog = new ReportTemplateLog();
            ReportBarcode reportBarcode = new ReportBarcode();
            ReportSample reportSample = new ReportSample();
            IList<ReportItemResultLog> listReportItemResultLog = new List<ReportItemResultLog>();
            IList<ReportItemResult> listReportItemResult = new List<ReportItemResult>();
            IList<ReportGermLog> listReportGermLog = new List<ReportGermLog>();
            IList<ReportGerm> listReportGerm = new List<ReportGerm>();
            IList<ReportMediLog> listReportMediLog = new List<ReportMediLog>();
            IList<ReportMedi> listReportMedi = new List<ReportMedi>();
            ReportMicrobeLog reportMicrobeLog = new ReportMicrobeLog();
            ReportMicrobe reportMicrobe = new ReportMicrobe();
            ReportConfirmLog reportConfirmLog = new ReportConfirmLog();
            ReportSendLog reportSendLog = new ReportSendLog();

            #region 实体类赋值

            reportTemplateLog.BarcodeId = -1;
            reportTemplateLog.Id = BasCommon.GetSerialNumber(BasConst.ReportTemplateLog);
            reportTemplateLog.Location = "";
            reportTemplateLog.MachineId = Convert.ToInt32(RealInspType);
            reportTemplateLog.ProfId = InspTypeId;
            reportTemplateLog.Shelf = "";
            reportTemplateLog.Status = (short)EnumController.ReportTemplateLogStatus.Print;
            reportTemplateLog.TemplateNumber = requestAddReport.TemplateNumber;
            reportTemplateLog.TemplateTime = DateTime.Parse(requestAddReport.InspTime);
            reportTemplateLog.TemplateUpdateTime = DateTime.Parse(requestAddReport.InspTime);

            reportBarcode.BarcodeId = -1;
            reportBarcode.ConfirmLogId = -1;
            reportBarcode.CreateTime = DateTime.Parse(requestAddReport.InspTime);
            reportBarcode.DangerSure = (short)EnumController.ConfirmST.No;
            reportBarcode.DepId = OutDepId;
            reportBarcode.GroupIdAll = requestAddReport.GroupIdAll.Equals("") ? GroupId.ToString() : requestAddReport.GroupIdAll;
            reportBarcode.GroupNameAll = requestAddReport.GroupNameAll.Equals("") ? GroupNameAll : requestAddReport.GroupNameAll;
            reportBarcode.Id = reportTemplateLog.Id;
            reportBarcode.MachineId = Convert.ToInt32(RealInspType);
            reportBarcode.OldGroupIdAll = reportBarcode.GroupIdAll;
            reportBarcode.OldGroupNameAll = reportBarcode.GroupNameAll;
            reportBarcode.OperId = RealInspId;
            reportBarcode.OperName = requestAddReport.InspName;
            reportBarcode.PrintFlag = (short)EnumController.PrintFlag.No;
            reportBarcode.Purpose = requestAddReport.Purpose;
            reportBarcode.SampleLogId = -1;
            reportBarcode.SendLogId = -1;
            reportBarcode.Status = (short)EnumController.ReportBarcodeStatus.ReportIn;

            reportSample.Age = requestAddReport.Age;
            reportSample.AgeUnit = requestAddReport.AgeUnit;
            reportSample.ApplyDep = ApplyDepId;
            reportSample.ApplyDoc = ApplyDocName;
            reportSample.ApplyDocId = ApplyDocId;
            reportSample.ApplyTime = DateTime.Parse(requestAddReport.ApplyTime);
            reportSample.BedNo = requestAddReport.BedNo;
            reportSample.CardType = requestAddReport.CardType;
            reportSample.CollectTime = DateTime.Parse(requestAddReport.CollectTime);
            reportSample.CommentContent = requestAddReport.Note;
            reportSample.CreateTime = DateTime.Parse(requestAddReport.InspTime);
            reportSample.Diagnosis = requestAddReport.Diagnosis;
            reportSample.FastFlag = requestAddReport.FastFlag;
            reportSample.History = requestAddReport.History;
            reportSample.Id = BasCommon.GetSerialNumber(BasConst.ReportSample);
            reportSample.SampleStatus = (short)EnumController.SampleStatus.Regist;
            reportSample.IdCard = requestAddReport.IdCard;
            reportSample.IdHspOut = requestAddReport.IdHspOut;
            reportSample.OperaDepId = OutDepId;
            reportSample.OperaId = RealInspId;
            reportSample.OperaName = requestAddReport.InspName;
            reportSample.PatientId = requestAddReport.PatientId;
            reportSample.PatientIdCard = requestAddReport.PatientIdCard;
            reportSample.PatientName = requestAddReport.PatientName;
            reportSample.PatientPhone = requestAddReport.PatientPhone;
            reportSample.PatientType = requestAddReport.PatientType;
            reportSample.Price = requestAddReport.Price;
            reportSample.Remarks = requestAddReport.Remarks;
            reportSample.ReportBarcodeId = reportBarcode.Id;
            reportSample.SampleFomartId = SampleFomartId;
            reportSample.SampleId = SampleId;
            reportSample.Sex = requestAddReport.Sex;
            reportSample.SignTime = DateTime.Parse(requestAddReport.SignTime);
            reportSample.SkillComment = "";
            reportSample.SurfaceComment = "";

            reportBarcode.SampleLogId = reportSample.Id;

            if (requestAddReport.ListItemResult != null)
            {
                foreach (ItemResult itemResult in requestAddReport.ListItemResult)
                {
                    ReportItemResultLog reportItemResultLog = new ReportItemResultLog();
                    ReportItemResult reportItemResult = new ReportItemResult();

                    IList<SearchMachineScopeAgeSimple> spListMachineScopeSimple = new List<SearchMachineScopeAgeSimple>();
                    spListMachineScopeSimple.Add(new SearchMachineScopeAgeSimple("", (short)EnumController.BoundType.No, itemResult.Bound, (short)EnumController.DeputyFlag.None, ""));
                    reportItemResultLog.Bound = JsonConvert.SerializeObject(spListMachineScopeSimple);
                    reportItemResultLog.DangerFlag = (short)EnumController.ConfirmST.No;
                    reportItemResultLog.Description = itemResult.Description;
                    reportItemResultLog.Dilution = 1;
                    reportItemResultLog.Expression = "";
                    reportItemResultLog.GroupId = itemResult.GroupId > 0 ? itemResult.GroupId : GroupId;
                    reportItemResultLog.Id = BasCommon.GetSerialNumber(BasConst.ReportItemResultLog);

                    long RealItemId = 0;
                    BasCommon.GetDictRealId(Soft, BasConst.Item, itemResult.ItemCode, out RealItemId);
                    reportItemResultLog.ItemId = Convert.ToInt32(RealItemId);
                    reportItemResultLog.MachineGroupName = itemResult.GroupName.Equals("") ? reportBarcode.GroupNameAll : itemResult.GroupName;
                    reportItemResultLog.MachineId = Convert.ToInt32(RealInspType);
                    reportItemResultLog.MachineItemEname = itemResult.ItemEngName;
                    reportItemResultLog.MachineItemName = itemResult.ItemName;
                    reportItemResultLog.MachineItemUnit = itemResult.ItemUnit;
                    reportItemResultLog.PatientId = reportSample.PatientId;
                    reportItemResultLog.Remarks = "";
                    reportItemResultLog.ReportBarcodeId = reportBarcode.Id;
                    reportItemResultLog.Result = itemResult.Result;
                    reportItemResultLog.ResultStatus = itemResult.ResultStatus;
                    reportItemResultLog.ScopeType = (short)EnumController.ScopeType.NotDifferGender;
                    reportItemResultLog.NumberResult = "";
                    listReportItemResultLog.Add(reportItemResultLog);

                    reportItemResult.Id = BasCommon.GetSerialNumber(BasConst.ReportItemResult);
                    reportItemResult.OperaName = requestAddReport.InspName;
                    reportItemResult.OperaDepId = OutDepId;
                    reportItemResult.OperaId = RealInspId;
                    reportItemResult.ResultLogId = reportItemResultLog.Id;
                    reportItemResult.Status = (short)EnumController.ReportItemResultStatus.Regist;
                    reportItemResult.Type = (short)EnumController.ReportResultType.ItemResult;
                    reportItemResult.OperaTime = DateTime.Parse(requestAddReport.InspTime);
                    reportItemResult.ReportBarcodeId = reportBarcode.Id;
                    listReportItemResult.Add(reportItemResult);
                }
            }

            if (requestAddReport.ListGermResult != null)
            {
                foreach (GermResult germResult in requestAddReport.ListGermResult)
                {
                    ReportGermLog reportGermLog = new ReportGermLog();

                    reportGermLog.DangerFlag = germResult.DangerFlag;
                    reportGermLog.GermAmount = germResult.GermAmount;
                    reportGermLog.GermEngName = germResult.GermEngName;

                    long RealGermId = 0;
                    BasCommon.GetDictRealId(Soft, BasConst.Germ, germResult.GermCode, out RealGermId);
                    reportGermLog.GermId = Convert.ToInt32(RealGermId);
                    reportGermLog.GermMediSum = germResult.GermMediSum;
                    reportGermLog.GermName = germResult.GermName;
                    reportGermLog.Id = BasCommon.GetSerialNumber(BasConst.ReportGermLog);
                    reportGermLog.MediResult = germResult.MediStatus;
                    reportGermLog.MediResult1 = germResult.MediStatus1;
                    reportGermLog.ReportBarcodeId = reportBarcode.Id;
                    listReportGermLog.Add(reportGermLog);

                    ReportGerm reportGerm = new ReportGerm();
                    reportGerm.Id = BasCommon.GetSerialNumber(BasConst.ReportGerm);
                    reportGerm.MachineGermLogId = reportGermLog.Id;
                    reportGerm.OperaDepId = OutDepId;
                    reportGerm.OperaId = RealInspId;
                    reportGerm.OperaName = requestAddReport.InspName;
                    reportGerm.OperaTime = DateTime.Parse(requestAddReport.InspTime);
                    reportGerm.ReportBarcodeId = reportBarcode.Id;
                    reportGerm.Status = (short)EnumController.ReportResultStatus.Regist;
                    reportGerm.Type = (short)EnumController.ReportResultType.ItemResult;

                    listReportGerm.Add(reportGerm);
                }
            }

            if (requestAddReport.ListMediResult != null)
            {
                foreach (MediResult mediResult in requestAddReport.ListMediResult)
                {
                    ReportMediLog reportMediLog = new ReportMediLog();

                    IList<BreakpointInfo> listBreakponitInfo = new List<BreakpointInfo>();
                    listBreakponitInfo.Add(new Data.Common.CacheInfo.BreakpointInfo()
                    {
                        GermId = new List<int>(),
                        MediId = -1,
                        Description = mediResult.Bound,
                        GermMediType = (short)EnumController.BreakpointType.Bacteria,
                        Type = (short)EnumController.DeputyFlag.None
                    });
                    reportMediLog.Bound = JsonConvert.SerializeObject(listBreakponitInfo);
                    reportMediLog.FlagNatural = mediResult.FlagNatural;

                    long RealGermId = 0;
                    BasCommon.GetDictRealId(Soft, BasConst.Germ, mediResult.GermCode, out RealGermId);
                    reportMediLog.GermId = Convert.ToInt32(RealGermId);
                    reportMediLog.Grouping = mediResult.Grouping;
                    reportMediLog.Id = BasCommon.GetSerialNumber(BasConst.ReportMediLog);
                    reportMediLog.MediCardId = -1;
                    reportMediLog.MediEngName = mediResult.MediEngName;

                    long RealMediId = 0;
                    BasCommon.GetDictRealId(Soft, BasConst.Medi, mediResult.MediCode, out RealMediId);
                    reportMediLog.MediId = Convert.ToInt32(RealMediId);
                    reportMediLog.MediName = mediResult.MediName;
                    reportMediLog.MediResult = mediResult.Sensitivity;
                    reportMediLog.Method = mediResult.TestMethod;
                    reportMediLog.ReportBarcodeId = reportBarcode.Id;
                    reportMediLog.TestResult = mediResult.TestResult;
                    reportMediLog.CommentContent = mediResult.CommentContent;
                    listReportMediLog.Add(reportMediLog);

                    ReportMedi reportMedi = new ReportMedi();
                    reportMedi.Id = BasCommon.GetSerialNumber(BasConst.ReportMedi);
                    reportMedi.ReportMediLogId = reportMediLog.Id;
                    reportMedi.OperaDepId = OutDepId;
                    reportMedi.OperaId = RealInspId;
                    reportMedi.OperaName = requestAddReport.InspName;
                    reportMedi.OperaTime = DateTime.Parse(requestAddReport.InspTime);
                    reportMedi.ReportBarcodeId = reportBarcode.Id;
                    reportMedi.Status = (short)EnumController.ReportMediStatus.Regist;
                    reportMedi.Type = (short)EnumController.ReportResultType.ItemResult;
                    listReportMedi.Add(reportMedi);
                }
            }

            if (listReportGermLog.Count > 0 || listReportMediLog.Count > 0)
            {
                reportMicrobeLog.GermResult = requestAddReport.GermNote;
                reportMicrobeLog.GroupId = requestAddReport.GroupId > 0 ? requestAddReport.GroupId : GroupId;
                reportMicrobeLog.Id = BasCommon.GetSerialNumber(BasConst.ReportMicrobeLog);
                reportMicrobeLog.MachineBarcode = "";
                reportMicrobeLog.MachineGroupName = !requestAddReport.GroupName.Equals("") ? requestAddReport.GroupName : requestAddReport.GroupNameAll;
                reportMicrobeLog.MicrobePurpose = !requestAddReport.Purpose.Equals("") ? requestAddReport.Purpose : reportMicrobeLog.MachineGroupName;
                reportMicrobeLog.Property = requestAddReport.Property;
                reportMicrobeLog.ReportBarcodeId = reportBarcode.Id;
                reportMicrobeLog.SampleId = reportSample.SampleId;

                reportMicrobe.Id = BasCommon.GetSerialNumber(BasConst.ReportMicrobe);
                reportMicrobe.OperaDepId = OutDepId;
                reportMicrobe.OperaId = RealInspId;
                reportMicrobe.OperaName = requestAddReport.InspName;
                reportMicrobe.OperaTime = DateTime.Parse(requestAddReport.InspTime);
                reportMicrobe.ReportBarcodeId = reportBarcode.Id;
                reportMicrobe.Status = (short)EnumController.ReportMicrobeStatus.Regist;
                reportMicrobe.Type = (short)EnumController.ReportResultType.ItemResult;
                reportMicrobe.ReportMicrobeLogId = reportMicrobeLog.Id;
            }

            reportConfirmLog.Id = BasCommon.GetSerialNumber(BasConst.ReportConfirmLog);
            reportConfirmLog.ConfirmType = (short)EnumController.ReportConfirmLogType.NormalConfirm;
            reportConfirmLog.CreateTime = DateTime.Parse(requestAddReport.ConfirmTime);
            reportConfirmLog.OperId = RealConfirmId;
            reportConfirmLog.OperName = requestAddReport.ConfirmName;
            reportConfirmLog.ReportBarcodeId = reportBarcode.Id;
            reportConfirmLog.Content = "";
            reportConfirmLog.DepId = OutDepId;
            reportConfirmLog.OperaId = RealConfirmId;
            reportConfirmLog.OperaName = requestAddReport.ConfirmName;
            reportConfirmLog.OperaTime = DateTime.Parse(requestAddReport.ConfirmTime);

            reportBarcode.ConfirmLogId = reportConfirmLog.Id;


            reportSendLog.Id = BasCommon.GetSerialNumber(BasConst.ReportSendLog);
            reportSendLog.CreateTime = DateTime.Parse(requestAddReport.SendTime);
            reportSendLog.OperId = RealSendId;
            reportSendLog.OperName = requestAddReport.SendName;
            reportSendLog.ReportBarcodeId = reportBarcode.Id;
            reportSendLog.Type = (short)EnumController.ReportSendType.NormaSend;
            reportSendLog.Content = "";
            reportSendLog.DepId = OutDepId;
            reportSendLog.OperaId = RealSendId;
            reportSendLog.OperaName = requestAddReport.SendName;
            reportSendLog.OperaTime = DateTime.Parse(requestAddReport.SendTime);

            reportBarcode.SendLogId = reportSendLog.Id;


            infInspRel.CreateTime = BasCommon.GetCurrentDateTime();
            infInspRel.Id = reportBarcode.Id;
            infInspRel.RelId = requestAddReport.ReportId;
            infInspRel.SoftId = Soft;
            infInspRel.Type = (short)EnumController.RelType2_IdType.ReportId;


            #endregion

            ReportBarcodeDAO reportBarcodeDao = new ReportBarcodeDAO();

            r.State = reportBarcodeDao.AddReport(infInspRel, reportTemplateLog, reportBarcode, reportSample, listReportItemResultLog, listReportItemResult, listReportGermLog, listReportGerm, listReportMediLog, listReportMedi, reportMicrobeLog, reportMicrobe, reportConfirmLog, reportSendLog);

            return r;
        }

        /// <summary>
        /// 获取需同步的报告数据
        /// </summary>
        public static IList<RequestAddReportInner> SynchReportInfo(int Soft, int InspHspId, int ApplyHspId, string BeginTime, string EndTime, IList<string> NotId)
        {
            IList<RequestAddReportInner> ReportData = new List<RequestAddReportInner>();

            string TempType = "All";
            DateTime BeginTimeT = DateTime.Parse(BeginTime);
            DateTime EndTimeT = DateTime.Parse(EndTime);
            if ((BasCommon.GetCurrentDateTime() - BeginTimeT).TotalDays < 1)
            {
                TempType = "Cache";
            }
            else
            {
                TempType = "Week";
            }

            IList<SearchBasDictByClassNoM> listBasDict = new BasDictDAO().SearchBasDictByClassNo(1018, (short)Data.Common.EnumController.BasDictStatus.Use, null);
            ReportMicrobeLogDAO reportMicrobeLogDao = new ReportMicrobeLogDAO();
            ReportGermLogDAO reportGermLogDao = new ReportGermLogDAO();
            ReportMediLogDAO reportMediLogDao = new ReportMediLogDAO();
            ReportItemResultLogDAO reportItemResultLogDao = new ReportItemResultLogDAO();

            IList<GetReportAllInfo> listGetReport = new ReportSampleDAO().GetReportAllInfo(BeginTime, EndTime, TempType, InspHspId, ApplyHspId, NotId);
            foreach (GetReportAllInfo reportInfo in listGetReport)
            {
                RequestAddReportInner requestAddReport = new RequestAddReportInner();

                requestAddReport.Age = reportInfo.Age;
                requestAddReport.AgeUnit = reportInfo.AgeUnit;
                requestAddReport.ApplyDepId = reportInfo.ApplyDep;
                requestAddReport.ApplyTime = reportInfo.ApplyTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.ApplyUseId = reportInfo.ApplyDocId;
                requestAddReport.ApplyUseName = reportInfo.ApplyDoc;
                requestAddReport.BedNo = reportInfo.BedNo;
                requestAddReport.CardType = reportInfo.CardType;
                requestAddReport.CollectTime = reportInfo.CollectTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.CommentContent = reportInfo.CommentContent;
                requestAddReport.ConfirmTime = reportInfo.ConfirmTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.ConfirmUserId = reportInfo.ConfirmUserId;
                requestAddReport.ConfirmUserName = reportInfo.ConfirmName;
                requestAddReport.Diagnosis = reportInfo.Diagnosis;
                requestAddReport.FastFlag = reportInfo.FastFlag;
                requestAddReport.GroupIdAll = reportInfo.GroupIdAll;
                requestAddReport.GroupNameAll = reportInfo.GroupNameAll;
                requestAddReport.History = reportInfo.History;
                requestAddReport.IdCard = reportInfo.IdCard;
                requestAddReport.IdHspOut = reportInfo.IdHspOut;
                requestAddReport.InspDepId = reportInfo.OperaDepId;
                requestAddReport.InspTime = reportInfo.CreateTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.InspUserId = reportInfo.OperaId;
                requestAddReport.InspUserName = reportInfo.OperaName;
                requestAddReport.listGermResultData = null;
                requestAddReport.listItemResultData = null;
                requestAddReport.listMediResultData = null;
                requestAddReport.MachineId = reportInfo.MachineId;
                requestAddReport.microbeData = null;
                requestAddReport.PatientId = reportInfo.PatientId;
                requestAddReport.PatientIdCard = reportInfo.PatientIdCard;
                requestAddReport.PatientName = reportInfo.PatientName;
                requestAddReport.PatientPhone = reportInfo.PatientPhone;
                requestAddReport.PatientType = reportInfo.PatientType;
                requestAddReport.Price = reportInfo.Price;
                requestAddReport.ProfId = reportInfo.ProfId;
                requestAddReport.Remarks = reportInfo.Remarks;
                requestAddReport.ReportId = reportInfo.Id;
                requestAddReport.SampleFomartId = reportInfo.SampleFomartId;
                requestAddReport.SampleId = reportInfo.SampleId;
                requestAddReport.SendTime = reportInfo.SendTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.SendUserId = reportInfo.SendUserId;
                requestAddReport.SendUserName = reportInfo.SendName;
                requestAddReport.Sex = reportInfo.Sex;
                requestAddReport.SignTime = reportInfo.SignTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.TemplateNumber = reportInfo.TemplateNumber;

                SearchReportMicrobeLogInfo reportMicrobeLogInfo = reportMicrobeLogDao.SearchReportMicrobeLogInfo(reportInfo.Id, TempType, -1, -1);
                if (reportMicrobeLogInfo != null)
                {
                    requestAddReport.microbeData = new MicrobeData();
                    requestAddReport.microbeData.GermResult = reportMicrobeLogInfo.GermResult;
                    requestAddReport.microbeData.GroupId = reportMicrobeLogInfo.GroupId;
                    requestAddReport.microbeData.GroupName = reportMicrobeLogInfo.MachineGroupName;
                    requestAddReport.microbeData.Property = reportMicrobeLogInfo.Property;
                    requestAddReport.microbeData.Purpose = reportMicrobeLogInfo.MicrobePurpose;
                }
                IList<SearchReportGermLog> listReportGermLog = reportGermLogDao.SearchReportGermLog(reportInfo.Id, TempType);
                if (listReportGermLog.Count > 0)
                {
                    requestAddReport.listGermResultData = new List<GermResultData>();
                    foreach (SearchReportGermLog reportGermLog in listReportGermLog)
                    {
                        GermResultData germResultData = new GermResultData();
                        germResultData.DangerFlag = reportGermLog.DangerFlag;
                        germResultData.GermAmount = reportGermLog.GermAmount;
                        germResultData.GermEngName = reportGermLog.GermEngName;
                        germResultData.GermId = reportGermLog.GermId;
                        germResultData.GermMediSum = reportGermLog.GermMediSum;
                        germResultData.GermName = reportGermLog.GermName;
                        germResultData.MediStatus = reportGermLog.MediResult;
                        requestAddReport.listGermResultData.Add(germResultData);
                    }
                }

                IList<GetReportMediLogInfoByRBId> listReportMediLog = reportMediLogDao.GetReportMediLogInfoByRBId(reportInfo.Id, TempType, -1, (short)EnumController.MediDetailType.NoDetail);
                if (listReportMediLog.Count > 0)
                {
                    requestAddReport.listMediResultData = new List<MediResultData>();
                    foreach (GetReportMediLogInfoByRBId reportMediLog in listReportMediLog)
                    {
                        MediResultData mediResultData = new MediResultData();
                        mediResultData.Bound = BasCommon.ToBundMediJson(JsonConvert.DeserializeObject<List<BreakpointInfoV2>>(reportMediLog.Bound), listBasDict);
                        mediResultData.CommentContent = reportMediLog.CommentContent;
                        mediResultData.FlagNatural = reportMediLog.FlagNatural;
                        mediResultData.GermId = reportMediLog.GermId;
                        mediResultData.Grouping = reportMediLog.Grouping;
                        mediResultData.MediEngName = reportMediLog.MediEngName;
                        mediResultData.MediId = reportMediLog.MediId;
                        mediResultData.MediName = reportMediLog.MediName;
                        mediResultData.MediResult = reportMediLog.SingleMediResult;
                        mediResultData.TestMethod = reportMediLog.Method;
                        mediResultData.TestResult = reportMediLog.TestResult;
                        requestAddReport.listMediResultData.Add(mediResultData);
                    }
                }

                IList<GetReportItemResultLogInfo> listGetReportItemResultLog = reportItemResultLogDao.GetReportItemResultLogInfo(reportInfo.Id, TempType);
                if (listGetReportItemResultLog.Count > 0)
                {
                    requestAddReport.listItemResultData = new List<ItemResultData>();
                    foreach (GetReportItemResultLogInfo reportItemResultLog in listGetReportItemResultLog)
                    {
                        ItemResultData itemResultData = new ItemResultData();
                        itemResultData.Bound = BasCommon.ToBundJson(JsonConvert.DeserializeObject<List<MachineScopeBound>>(reportItemResultLog.Bound));
                        itemResultData.Description = reportItemResultLog.Description;
                        itemResultData.Dilution = reportItemResultLog.Dilution;
                        itemResultData.GroupId = reportItemResultLog.GroupId;
                        itemResultData.GroupName = reportItemResultLog.GroupName;
                        itemResultData.ItemEngName = reportItemResultLog.ItemEngName;
                        itemResultData.ItemId = reportItemResultLog.ItemId;
                        itemResultData.ItemName = reportItemResultLog.ItemName;
                        itemResultData.ItemUnit = reportItemResultLog.Unit;
                        itemResultData.Result = reportItemResultLog.Result;
                        itemResultData.ResultStatus = reportItemResultLog.ResultStatus;
                        requestAddReport.listItemResultData.Add(itemResultData);
                    }
                }
                ReportData.Add(requestAddReport);
            }
            return ReportData;
        }
    }
}
