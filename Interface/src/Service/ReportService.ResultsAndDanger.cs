/*
 * Reads report data for outside callers and updates critical-value records. GetResultList
 * assembles one report's patient details, items, germ and drug-test results, smear remarks, fees
 * and scores. Along the way it maps internal ids to the caller's relation ids through BasCommon
 * and InfDictRelDAO. GetEasyReportList returns brief rows for a set of reports, while
 * DangerResult, DangerInfo and InspDangerInfo mark, list and summarize critical values. Where a
 * DAO takes a time-tier flag, the flag comes from Util.GetTimeLimit, except that DangerInfo forces
 * "Cache" for a Preconsultation query.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Interface.Service
{
    public partial class ReportService
    {
        /// <summary>
        /// Returns a ReportItemInfo for one report id. Its parts are filled only when the lookup
        /// finds exactly one report; otherwise the object comes back with nothing set.
        /// </summary>
        public static ReportItemInfo GetResultList(int Soft, long ReportId)
        {
            IList<ItemInfo> ItemInfo = new List<ItemInfo>();
            // The first six digits of ReportId are read as a two-digit year, month and day,
            // prefixed with "20" and set to midnight, to give the search start. An id shorter than
            // six digits makes Substring throw.
            string ReportTime = "20" + ReportId.ToString().Substring(0, 2) + "-" + ReportId.ToString().Substring(2, 2) + "-" + ReportId.ToString().Substring(4, 2) + " 00:00";
            string TimeFlag = "Cache";
            // The "Cache" default is overwritten at once by the tier GetTimeLimit derives from
            // that start time.
            TimeFlag = Util.GetTimeLimit(ReportTime);

            ReportItemInfo ReportItemInfo = new ReportItemInfo();

            IList<long> ReportIds = new List<long>();
            ReportIds.Add(ReportId);
            ReportBarcodeDAO PatientReportDAO = new ReportBarcodeDAO();
            // The search runs from the report's day to now and is narrowed by the single id in
            // ReportIds. The other filters get -1, "" or null.
            var PatientReportInfo = PatientReportDAO.GetReportInfoByInterFace(TimeFlag, ReportTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), "", -1, "", "", -1, null, -1, "", "", "", null, null, -1, -1, -1, null, ReportIds, null, null, null);

            ReportList ReportInfo = new ReportList();
            if (PatientReportInfo.Count.Equals(1))
            {
                var singleReportInfo = PatientReportInfo[0];
                ReportInfo.ApplyNo = "";
                ReportInfo.IdHspOut = singleReportInfo.IdHspOut;
                ReportInfo.BedNo = singleReportInfo.BedNo;
                ReportInfo.ApplyTime = singleReportInfo.ApplyTime.ToString("yyyy-MM-dd HH:mm");
                ReportInfo.InspTime = singleReportInfo.InspTime.ToString("yyyy-MM-dd HH:mm");
                ReportInfo.ReportTime = singleReportInfo.ReportTime.ToString("yyyy-MM-dd HH:mm");
                ReportInfo.IdCard = singleReportInfo.IdCard;
                ReportInfo.Sex = singleReportInfo.Sex;
                ReportInfo.PatientName = singleReportInfo.PatientName;
                ReportInfo.Diagnosis = singleReportInfo.Diagnosis;
                ReportInfo.History = singleReportInfo.History;
                ReportInfo.HspName = singleReportInfo.HspName;
                ReportInfo.HspRelId = "";
                ReportInfo.Age = singleReportInfo.Age;
                ReportInfo.AgeUnit = singleReportInfo.AgeUnit;
                ReportInfo.SampleName = singleReportInfo.SampleName;
                ReportInfo.Fee = singleReportInfo.Fee;
                ReportInfo.ReportId = singleReportInfo.Id;
                ReportInfo.ReportType = singleReportInfo.ReportType;
                ReportInfo.ApplyDep = singleReportInfo.ApplyDep;
                ReportInfo.StatusName = singleReportInfo.StatusName;
                ReportInfo.PrintFlag = singleReportInfo.PrintFlag;
                ReportInfo.ApplyDepName = singleReportInfo.ApplyDepName;
                string DepRelId = "";
                // Each internal id is translated to the caller's relation id for this Soft value.
                // The second argument differs between the department, doctor and fee lookups.
                BasCommon.GetBasRelId(Soft, 1, ReportInfo.ApplyDep, out DepRelId);
                ReportInfo.RelApplyDep = DepRelId;
                ReportInfo.InspName = singleReportInfo.InspName;
                ReportInfo.ReportName = singleReportInfo.ReportName;
                ReportInfo.SendName = singleReportInfo.SendName;
                ReportInfo.ApplyName = singleReportInfo.ApplyName;
                ReportInfo.InspNameId = singleReportInfo.InspNameId;
                string InspectionDocRelId = "";
                BasCommon.GetBasRelId(Soft, 2, ReportInfo.InspNameId, out InspectionDocRelId);
                ReportInfo.RelInspNameId = InspectionDocRelId;
                ReportInfo.ReportNameId = singleReportInfo.ReportNameId;
                string AuditDocRelId = "";
                BasCommon.GetBasRelId(Soft, 2, ReportInfo.ReportNameId, out AuditDocRelId);
                ReportInfo.RelReportNameId = AuditDocRelId;
                ReportInfo.ApplyNameId = singleReportInfo.ApplyNameId;
                string ApplyDocRelId = "";
                BasCommon.GetBasRelId(Soft, 2, ReportInfo.ApplyNameId, out ApplyDocRelId);
                ReportInfo.RelApplyNameId = ApplyDocRelId;
                ReportInfo.Comment = singleReportInfo.CommentContent;
                ReportInfo.Barcode = singleReportInfo.Barcode;
                ReportInfo.RelBarcode = singleReportInfo.RelBarcode;
                string SampleRelId = "";
                // The sample id is translated through the dictionary relation lookup, unlike the
                // department and doctor ids above.
                BasCommon.GetDictRelId(Soft, 1, singleReportInfo.SampleId, out SampleRelId);
                ReportInfo.RelSampleId = SampleRelId;
                ReportInfo.CollectTime = singleReportInfo.CollectTime.ToString("yyyy-MM-dd HH:mm");
                ReportInfo.MachineName = new InfoMachineDAO().SearchSingleInfoMachineNameById(singleReportInfo.MachineId);
                ReportInfo.TemplateNo = singleReportInfo.TemplateNumber;
                var temprBGermInfo = new List<GermResultInfo>();
                var tempMediInfo = new List<MediResultInfo>();

                //1018  细菌管理；1054  细菌结果
                var singleDict = new BasDictDAO().SearchBasDictByClassNo(1018, 1, null);
                var singleMediResultDict = new BasDictDAO().SearchBasDictByClassNo(1054, 1, null);

                ReportGermLogDAO PatientGermDAO = new ReportGermLogDAO();
                ReportMediLogDAO MediDAO = new ReportMediLogDAO();

                var PatientGermInfo = PatientGermDAO.SearchReportGermLog(singleReportInfo.Id, TimeFlag);
                if (PatientGermInfo.Count > 0)
                {
                    foreach (var key in PatientGermInfo)
                    {
                        GermResultInfo GermInfo = new GermResultInfo();
                        GermInfo.GermEngName = key.GermEngName;
                        GermInfo.GermId = key.GermId;
                        GermInfo.GermName = key.GermName;
                        GermInfo.MediStatus = key.MediResult;
                        GermInfo.MediStatus1 = key.MediResult1;
                        string ResultName = "";
                        // MediStatusName joins the 1054 dictionary names of MediStatus and
                        // MediStatus1 with a comma. Names "A" and "B" give "A,B"; if only the
                        // second is found, the text is ",B"; if neither is found, it stays empty.
                        var resultNameInfo = singleMediResultDict.Where(key1 => key1.SubClassNo.Equals(GermInfo.MediStatus)).Select(key1 => key1.SubClassName).ToList();
                        if (resultNameInfo.Count > 0)
                        {
                            ResultName = resultNameInfo[0];
                        }
                        var resultNameInfo1 = singleMediResultDict.Where(key1 => key1.SubClassNo.Equals(GermInfo.MediStatus1)).Select(key1 => key1.SubClassName).ToList();
                        if (resultNameInfo1.Count > 0)
                        {
                            ResultName = ResultName + "," + resultNameInfo1[0];
                        }

                        GermInfo.MediStatusName = ResultName;
                        temprBGermInfo.Add(GermInfo);
                    }
                }

                var PatientMediInfo = MediDAO.GetReportMediLogInfoByRBId(singleReportInfo.Id, TimeFlag, -1, 0);
                if (PatientMediInfo.Count > 0)
                {
                    foreach (var singleMedi in PatientMediInfo)
                    {
                        MediResultInfo MediInfo = new MediResultInfo();
                        // The stored breakpoint JSON is deserialized and reformatted with the 1018
                        // dictionary. The result name also comes from that dictionary and stays
                        // empty when no entry matches.
                        MediInfo.Bound = BasCommon.ToBoundMediJson(JsonConvert.DeserializeObject<List<CacheInfo.BreakpointInfoV2>>(singleMedi.Bound), singleDict);
                        MediInfo.GermId = singleMedi.GermId;
                        MediInfo.MediEngName = singleMedi.MediEngName;
                        MediInfo.MediId = singleMedi.MediId;
                        MediInfo.MediName = singleMedi.MediName;
                        MediInfo.MediResult = singleMedi.SingleMediResult;
                        string ResultName = "";
                        var resultNameInfo = singleDict.Where(key => key.SubClassNo.Equals(singleMedi.SingleMediResult)).Select(key => key.SubClassName).ToList();
                        if (resultNameInfo.Count > 0)
                        {
                            ResultName = resultNameInfo[0];
                        }
                        MediInfo.MediResultName = ResultName;
                        MediInfo.TestResult = singleMedi.TestResult;
                        tempMediInfo.Add(MediInfo);
                    }

                }

                ReportItemResultDAO SingleItemDAO = new ReportItemResultDAO();
                // Items are read with the same tier flag as the report.
                var PatientItemInfo = SingleItemDAO.GetItemInfoByInterFace(TimeFlag, ReportId);
                foreach (var key in PatientItemInfo)
                {
                    var keyItemDataBound = JsonConvert.DeserializeObject<List<MachineScopeBound>>(key.Bound);
                    ItemInfo singleItemInfo = new ItemInfo();

                    singleItemInfo.Bound = BasCommon.ToBoundJson(keyItemDataBound);
                    singleItemInfo.ItemEName = key.ItemEName;
                    singleItemInfo.ItemId = key.ItemId;

                    string ItemRelId = "";
                    var singleInfDictRelDAO = new InfDictRelDAO();
                    // One relation lookup runs per item. Exactly one match gives its RelId; no
                    // match or several matches fall back to the internal ItemId text.
                    var singleInfDictRelInfo = singleInfDictRelDAO.GetInfDictRelInfo(-1, new List<short>() { (short)IDIR.ItemDict }, new List<int>() { Soft }, new List<long>() { Convert.ToInt64(key.ItemId) }, "");
                    if (singleInfDictRelInfo.Count.Equals(1))
                    {
                        ItemRelId = singleInfDictRelInfo[0].RelId.ToString();
                    }
                    else
                    {
                        ItemRelId = key.ItemId.ToString();
                    }
                    singleItemInfo.RelItemId = ItemRelId;
                    singleItemInfo.GroupId = key.GroupId;
                    singleItemInfo.ItemName = key.ItemName;
                    singleItemInfo.RemindFlag = key.RemindFlag;
                    singleItemInfo.Result = key.Result;
                    singleItemInfo.ResultStatus = BasCommon.ToResultStateStr(key.Describe);
                    singleItemInfo.Unit = key.Unit;
                    singleItemInfo.ResultStatusId = key.ResultStatus;
                    singleItemInfo.Description = key.Description;
                    // The range description uses the same parsed bound list and the row's
                    // ResultStatus. ResultStatusId keeps the raw status value next to its text
                    // form.
                    singleItemInfo.BoundDescription = BasCommon.GetScopeDescription(keyItemDataBound, (int)key.ResultStatus);
                    ItemInfo.Add(singleItemInfo);
                }

                ReportMultistageDAO SingleMultistageDAO = new ReportMultistageDAO();
                // Only confirmed smear steps are read, and their remarks are joined with two
                // spaces. While the joined text is still empty, a remark replaces it instead of
                // being appended, so leading empty remarks add no extra spaces.
                var PatientMultistageInfo = SingleMultistageDAO.GetMultistageInfoByReportBarcodeId(TimeFlag, ReportId, (short)Multistage.Smear, new List<short>() { (short)MultistageStatus.Affirm });
                string singlePatientMultistageInfo = "";
                foreach (var key in PatientMultistageInfo)
                {
                    if (singlePatientMultistageInfo.Equals(""))
                    {
                        singlePatientMultistageInfo = key.Remarks;
                    }
                    else
                    {
                        singlePatientMultistageInfo = singlePatientMultistageInfo + "  " + key.Remarks;
                    }
                }


                #region 费用添加

                IList<FeeGroupInfo> tempFeeInfo = new List<FeeGroupInfo>();
                // Fees are built only when the report has a barcode and that barcode has fee ids.
                if (!string.IsNullOrEmpty(singleReportInfo.Barcode))
                {
                    var FeeListInfo = new InspApplyGroupDAO().GetApplyGroupFeeIdByBarcode("", -1, new List<long>() { singleReportInfo.BarcodeId }, TimeFlag);
                    var feeInfo = FeeListInfo.Select(key => key.FeeId).ToList();
                    if (feeInfo.Count > 0)
                    {
                        Dictionary<long, List<int>> dictFeeList = new Dictionary<long, List<int>>();
                        //获取当前机器部门的中心编码
                        int CenterHspId = new InfoMachineDAO().SearchMachineIdInfo(singleReportInfo.MachineId).HspId;
                        var msgList = new MachineGroupDAO().SearchMachineGroupDep(singleReportInfo.MachineId, null, -1, null);
                        IList<int> GroupIdList = new List<int>();
                        //根据当前条码，找出当前条码对应的项目组合Id
                        if (!string.IsNullOrEmpty(singleReportInfo.GroupIdAll))
                        {
                            // GroupIdAll must hold integers, either one value or a comma-separated
                            // list; any other token makes Convert.ToInt32 throw. Duplicate ids are
                            // removed next.
                            if (singleReportInfo.GroupIdAll.IndexOf(',').Equals(-1))
                            {
                                GroupIdList.Add(Convert.ToInt32(singleReportInfo.GroupIdAll));
                            }
                            else
                            {
                                GroupIdList = singleReportInfo.GroupIdAll.Split(',').Select(key => Convert.ToInt32(key)).ToList(); ;
                            }
                            GroupIdList = GroupIdList.Distinct().ToList();

                            //循环项目组合，找出每个组合对应的费用组合。
                            foreach (var singleGroupId in GroupIdList)
                            {
                                // For each group, the first barcode fee whose centre-mapped id is
                                // configured for that group is chosen, or -1 if there is none.
                                // Groups are then bucketed by fee: if groups 3 and 5 both resolve
                                // to fee 100, the map holds 100 → [3, 5].
                                var tempFeeId = msgList.Where(key => key.GroupId.Equals(singleGroupId)).Select(key => key.FeeId).ToList();
                                var key1 = feeInfo.Where(key => tempFeeId.Contains(BasCommon.GetCenterFeeId(key, CenterHspId)))
                                    .ToList();
                                long keyFeeId = key1.Count().Equals(0) ? -1 : key1[0];
                                if (!dictFeeList.ContainsKey(keyFeeId))
                                {
                                    dictFeeList.Add(keyFeeId, new List<int>());
                                }
                                dictFeeList[keyFeeId].Add(singleGroupId);
                            }

                            if (dictFeeList.Count > 0)
                            {
                                foreach (var single in dictFeeList)
                                {
                                    // A bucket is kept only when GetFeeName returns a name for its
                                    // fee id, and this applies to the -1 bucket as well.
                                    var singleFeeName = new InspFeeDAO().GetFeeName(new List<long>() { single.Key });
                                    if (singleFeeName.Count.Equals(0))
                                    {
                                        continue;
                                    }
                                    FeeGroupInfo singleFeeGroupInfo = new FeeGroupInfo();
                                    var singleFeeName1 = singleFeeName[0];
                                    string RelFeeId = "";
                                    BasCommon.GetBasRelId(Soft, 3, single.Key, out RelFeeId);

                                    // When the relation lookup returns the internal id unchanged,
                                    // a composite key of fee and sample is tried instead: fee 100
                                    // with sample 8 gives "100|8".
                                    if (RelFeeId.Equals(single.Key.ToString()))
                                    {
                                        BasCommon.GetComplexRelId(Soft, (short)IDC.FeeSample, single.Key.ToString() + "|" + singleReportInfo.SampleId.ToString(), out RelFeeId);
                                    }

                                    singleFeeGroupInfo.FeeName = singleFeeName1;
                                    singleFeeGroupInfo.RelFeeId = RelFeeId;
                                    singleFeeGroupInfo.GroupId = single.Value;
                                    tempFeeInfo.Add(singleFeeGroupInfo);
                                }
                            }
                        }
                    }
                }
                #endregion

                ReportScoreDAO SingleScoreDAO = new ReportScoreDAO();
                ScoreInfo SingleScore = null;


                // ScoreInfo stays null when the report has no score summary. Otherwise it carries
                // the total, the comments and the per-item scores.
                ReportScoreSum SReportScoreSum = new ReportScoreSumDAO().SearchSingleReportScoreSum(-1, ReportId, TimeFlag);
                if (SReportScoreSum != null)
                {
                    SingleScore = new ScoreInfo();
                    SingleScore.ScoreItem = new List<ScoreItemInfo>();
                    SingleScore.Comments = SReportScoreSum.Comments;
                    SingleScore.Score = SReportScoreSum.Score;
                    var FReportScoreInfo = SingleScoreDAO.GetReportItemScoreInfo(ReportId, TimeFlag);
                    foreach (var key in FReportScoreInfo)
                    {
                        ScoreItemInfo SingleScoreItem = new ScoreItemInfo();
                        SingleScoreItem.Base = key.Base;
                        SingleScoreItem.Comments = key.Comments;
                        SingleScoreItem.Down = key.Down;
                        SingleScoreItem.GroupId = key.GroupId;
                        SingleScoreItem.ItemAlias = key.ItemAlias;
                        SingleScoreItem.ItemId = key.ItemId;

                        string ItemRelId = "";
                        var singleInfDictRelDAO = new InfDictRelDAO();
                        // This is the same relation lookup as for items: one match gives RelId,
                        // otherwise the internal ItemId text is used.
                        var singleInfDictRelInfo =
                            singleInfDictRelDAO.GetInfDictRelInfo(-1, new List<short>() { (short)IDIR.ItemDict},
                                                         new List<int>() { Soft },
                                                         new List<long>() { Convert.ToInt64(key.ItemId) }, "");
                        if (singleInfDictRelInfo.Count.Equals(1))
                        {
                            ItemRelId = singleInfDictRelInfo[0].RelId.ToString();
                        }
                        else
                        {
                            ItemRelId = key.ItemId.ToString();
                        }
                        SingleScoreItem.RelItemId = ItemRelId;
                        SingleScoreItem.ItemName = key.ItemName;
                        SingleScoreItem.Result = key.Result;
                        SingleScoreItem.ResultStatus = key.ResultStatus;
                        SingleScoreItem.Score = key.Score;
                        SingleScoreItem.Up = key.Up;

                        SingleScore.ScoreItem.Add(SingleScoreItem);
                    }
                }

                // All parts are assigned together here, so when there is no single report match
                // none of them is set.
                ReportItemInfo.SmearInfo = singlePatientMultistageInfo;
                ReportItemInfo.MediResultInfo = tempMediInfo;
                ReportItemInfo.GermResultInfo = temprBGermInfo;
                ReportItemInfo.ItemInfo = ItemInfo;
                ReportItemInfo.ReportList = ReportInfo;
                ReportItemInfo.FeeInfo = tempFeeInfo;
                ReportItemInfo.ScoreInfo = SingleScore;
            }

            return ReportItemInfo;

        }

        public static List<EasyReportList> GetEasyReportList(int Soft, IList<long> ReportId)
        {
            // Returns brief rows for several report ids. The largest id is passed to GetTimeLimit
            // to pick the tier for the whole query, and an empty id list makes First throw.
            List<EasyReportList> SingleReport = new List<EasyReportList>();

            long MaxReportId = ReportId.OrderByDescending(t => t).First();
            string TimeLimitFlag = Util.GetTimeLimit(MaxReportId);

            ReportBarcodeDAO singleDAO = new ReportBarcodeDAO();
            // Only rows with the Predicting.Yes flag are requested, and SendTime is formatted to
            // the minute.
            var SingleInfo = singleDAO.GetSimpleReportInfo(ReportId, TimeLimitFlag, (short)Predicting.Yes, null);

            foreach (var single in SingleInfo)
            {
                EasyReportList tempSingleReport = new EasyReportList();
                tempSingleReport.InspType = single.InspType;
                tempSingleReport.PatientIdCard = single.PatientIdCard;
                tempSingleReport.PatientName = single.PatientName;
                tempSingleReport.PatientPhone = single.PatientPhone;
                tempSingleReport.PatientType = single.PatientType;
                tempSingleReport.ReportId = single.ReportId;
                tempSingleReport.SendTime = single.SendTime.ToString("yyyy-MM-dd HH:mm");
                tempSingleReport.Sex = single.Sex;
                SingleReport.Add(tempSingleReport);
            }

            return SingleReport;

        }

        public static ReturnDTO DangerResult(int Soft, long Id, string Content, string RelDepId, string RelDocId)
        {
            // Marks a critical-value record as handled by the caller's department and doctor.
            // GetBasRealId maps the relation ids to internal ids first; its last pair receives
            // "-1" and writes its output into AdminFlag.
            ReturnDTO Result = new ReturnDTO();
            //转化关联ID
            int DealDepId = 0;
            long DealId = 0;
            string DealName = "";
            int AdminFlag = 0;
            BasCommon.GetBasRealId(Soft, RelDepId, out DealDepId, RelDocId, out DealId, "", out DealName, "-1", out AdminFlag);

            //获取
            ReportDangerDAO SingleDAO = new ReportDangerDAO();
            var ReportDanger = SingleDAO.SearchSingleReportDanger(Id);
            // A missing record returns at once with a message and with State left at its default.
            if (ReportDanger == null)
            {
                Result.Message = "未找到该信息";
                return Result;
            }

            ReportDanger.Content = Content;
            ReportDanger.DealDepId = DealDepId;
            ReportDanger.DealId = DealId;
            // A null mapped name is stored as an empty string. The deal time is the current time
            // from BasCommon, and the status becomes Venerate.
            ReportDanger.DealName = (DealName == null) ? "" : DealName;
            ReportDanger.DealTime = BasCommon.GetCurrentDateTime();
            ReportDanger.Status = (short)DangerStatus.Venerate;
            // State is whatever UpdateReportDanger returns.
            Result.State = SingleDAO.UpdateReportDanger(ReportDanger);
            return Result;
        }

        public static IList<DangerMessageInfo> DangerInfo(int Soft, short Type, short Status, string BeginTime, string EndTime, string RelDepId, string RelDocId)
        {
            // Lists critical-value records filtered by status, type, time range, department and
            // doctor, and formats the deal and operation times to the minute.
            IList<DangerMessageInfo> Result = new List<DangerMessageInfo>();

            string TimeFlag = "All";
            TimeFlag = Util.GetTimeLimit(BeginTime);

            IList<short> Statuss = new List<short>();
            // A Status of -1 expands to both Preconsultation and Venerate; any other value is used
            // alone.
            if (Status.Equals((short)-1))
            {
                Statuss.Add((short)DangerStatus.Preconsultation);
                Statuss.Add((short)DangerStatus.Venerate);
            }
            else
            {
                Statuss.Add(Status);
            }

            IList<short> TypeList = new List<short>();
            // A Type of -1 leaves TypeList empty; any other value becomes its only entry.
            if (!Type.Equals((short)-1))
            {
                TypeList.Add(Type);
            }

            // A Preconsultation query goes to the "Cache" tier whatever BeginTime says.
            if (Status.Equals((short)DangerStatus.Preconsultation))
            {
                TimeFlag = "Cache";
            }

            int tempRelDepId = 0;
            long tempRelDocId = 0;
            string tempRelDocName = "";
            int tempAdminFlag = 0;
            // Relation ids become internal ids. A department that maps to -1 is left out of
            // DepInfoList, while the doctor id is passed as mapped.
            BasCommon.GetBasRealId(Soft, RelDepId, out tempRelDepId, RelDocId, out tempRelDocId, "", out tempRelDocName, "-1", out tempAdminFlag);
            IList<int> DepInfoList = new List<int>();
            if (!tempRelDepId.Equals(-1))
            {
                DepInfoList.Add(tempRelDepId);
            }

            ReportDangerDAO SingleDAO = new ReportDangerDAO();
            var SingleInfo = SingleDAO.GetReportDangerAllInfo(-1, null, -1, null, Statuss, TypeList, tempRelDocId, DepInfoList, BeginTime, EndTime, TimeFlag);
            foreach (var key in SingleInfo)
            {
                DangerMessageInfo Temp = new DangerMessageInfo();
                Temp.Content = key.Content;
                Temp.DealDepId = key.DealDepId;
                Temp.DealDepName = key.DealDepName;
                Temp.DealName = key.DealName;
                Temp.DealTime = key.DealTime.ToString("yyyy-MM-dd HH:mm");
                Temp.Id = key.Id;
                Temp.Note = key.Note;
                Temp.OperaDepName = key.OperaDepName;
                Temp.OperaName = key.OperaName;
                Temp.OperaTime = key.OperaTime.ToString("yyyy-MM-dd HH:mm");
                Temp.ReportBarcodeId = key.ReportBarcodeId;
                Temp.StatusName = key.StatusName;
                Temp.TypeName = key.TypeName;
                Result.Add(Temp);
            }
            return Result;
        }

        public static IList<InspDangerMessageInfo> InspDangerInfo(IList<int> MachineId)
        {

            //1022 结果状态
            var tempMachineResult = new BasDictDAO().SearchBasDictByClassNo(1022, 1, null);

            // Summarizes critical results for the given machines, with one entry for each record
            // GetMachineInfoById returns and that barcode's rows folded into Content.
            IList<InspDangerMessageInfo> Result = new List<InspDangerMessageInfo>();

            ReportItemResultLogDAO SingleDAO = new ReportItemResultLogDAO();
            var SingleInfo = SingleDAO.GetMachineDanger(MachineId);

            //取出危急值条码Id集合
            var templData = SingleInfo.Select(key => key.ReportBarcodeId).ToList();

            //取出危急值条码Id对应的ID
            ReportTemplateLogDAO SingleDangerDAO = new ReportTemplateLogDAO();
            // The barcode id list is not de-duplicated. Each barcode's rows are gathered again
            // below by matching ReportBarcodeId.
            var SingleDangerInfo = SingleDangerDAO.GetMachineInfoById(templData);
            foreach (var single in SingleDangerInfo)
            {
                InspDangerMessageInfo TempObject = new InspDangerMessageInfo();
                TempObject.MachineId = single.MachineId;
                TempObject.MachineName = single.MachineName;
                TempObject.MachineTime = single.TemplateUpdateTime.ToString("yyyy-MM-dd HH:mm");
                TempObject.TemplateNumber = single.TemplateNumber;

                IList<string> TempJsonInfo = new List<string>();
                var tempDanger = SingleInfo.Where(key => key.ReportBarcodeId.Equals(single.Id));
                foreach (var singleDanger in tempDanger)
                {
                    // The status text is the Describe of the 1022 dictionary entry whose
                    // SubClassNo equals ResultStatus, or null when none matches. ToResultStateStr
                    // then formats it.
                    var tempStatus = tempMachineResult.Where(key => key.SubClassNo.Equals(singleDanger.ResultStatus)).Select(key => key.Describe).FirstOrDefault();

                    TempJsonInfo.Add("[" + singleDanger.MachineItemName + "],[" + singleDanger.Result + "],[" + BasCommon.ToResultStateStr(tempStatus) + "]");
                }

                // Each row becomes "[name],[result],[status]", and the rows are wrapped in braces
                // and joined, so two rows give "{[A],[5],[X]},{[B],[2],[Y]}". A barcode with no
                // matching rows gives "{}".
                TempObject.Content = "{" + string.Join("},{", TempJsonInfo) + "}";
                Result.Add(TempObject);
            }

            return Result;
        }

        public static IList<string> GetBarcode(int Soft, int MachineId, IList<short> Status)
        {
            // Returns the barcode list the DAO finds for one machine and the given statuses.
            ReportBarcodeDAO SingleDAO = new ReportBarcodeDAO();
            return SingleDAO.GetBarcodeByMachineStatus(MachineId, Status);
        }
    }
}
