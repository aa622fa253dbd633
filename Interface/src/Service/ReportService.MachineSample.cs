/*
 * Puts a barcoded specimen onto an analyser. MachineSample gets a daily sample number for the
 * machine from GetTemplateNo, either a new one or one it reuses. It signs the barcode in if that
 * has not been done, and matches the barcode's applied order groups to the groups this machine can
 * run. From these it builds the sample, report-barcode, log, mark, group, item-result,
 * pre-registration and animal records in memory, and hands them all to one
 * InspBarcodeDAO.MachineSample call at the end; the only outside call made from inside the group
 * loop is MarrowReport.AddMarrow. GetTemplateNo's out flag decides whether the template log goes
 * to that call as a new record or as an existing one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Model;
using Data.DAO;
using Data.Common;
using RestSharp;
using Newtonsoft.Json;
using Interface.Utility;

namespace Interface.Service
{
    public partial class ReportService
    {
        /// <summary>
        /// Returns State 0 with a Chinese reason when it stops early. Otherwise State is whatever
        /// the DAO save returns, and Message holds the template log id as text. RelTemplateId is -1
        /// only when the sample number is refused; after that point it is the template log id.
        /// SignTime, InspTime and CollectTime are parsed with DateTime.Parse, so they must hold
        /// parseable text whenever the flags make them used.
        /// </summary>
        private static ReturnDTO MachineSample(long BarcodeId, int MachineId, long TemplateId, int TemplateNo, int DepId, int HspId, out long RelTemplateId, long OperId, string OperName, string SignTime = "", string InspTime = "", string ApplyTime = "", string CollectTime = "", short FlagSampleTime = 0, short FlagInspTime = 0)
        {
            // The first six digits of the barcode are read as yyMMdd and turned into a day start,
            // so a barcode beginning "AABBCC" gives "20AA-BB-CC 00:00". Barcodes shorter than six
            // digits make Substring throw.
            string BeginTime = "20" + BarcodeId.ToString().Substring(0, 2)
                + "-" + BarcodeId.ToString().Substring(2, 2) + "-" + BarcodeId.ToString().Substring(4, 2) + " 00:00";

            string TimeLimit = "Cache";

            // These two strings bound today's whole day and scope the sample-number search in
            // GetTemplateNo to the current day.
            string TBeginTime = BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd 00:00:00");
            string TEndTime = BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd 23:59:59");
            // An empty inspection time falls back to the local clock; it is parsed later into
            // ReportSample.CreateTime.
            if (string.IsNullOrEmpty(InspTime)) InspTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            TimeLimit = Util.GetTimeLimit(BeginTime);

            InspApplyGroupDAO InspApplyGroupDAO = new InspApplyGroupDAO();
            InspApplyDAO InspApplyDAO = new InspApplyDAO();
            InspOpenLogDAO InspOpenLogDAO = new InspOpenLogDAO();
            ReturnDTO RetDTO = new ReturnDTO();
            RetDTO.State = 0;
            ReportBarcode ReportBarcode = new ReportBarcode();
            ReportBarcodeLog ReportBarcodeLog = new ReportBarcodeLog();
            ReportSample ReportSample = new ReportSample();
            Data.Model.AnimalSample AnimalSample = null;
            ReportMark ReportMark = new ReportMark();
            ReportMark ReportMarkAdd = new ReportMark();

            bool flag = true;
            // flag comes back true when a new template log must be inserted and false when an
            // existing one is being reused.
            ReportTemplateLog ReportTemplateLog = GetTemplateNo(MachineId, TemplateId, TemplateNo, TBeginTime, TEndTime, out flag);
            // Null comes back only when the given TemplateId already has a report barcode, meaning
            // that sample number is taken.
            if (ReportTemplateLog == null)
            {
                RelTemplateId = -1;
                RetDTO.Message = "样本号已存在";
                return RetDTO;
            }
            RelTemplateId = ReportTemplateLog.Id;

            //要入库的项目结果集合
            IList<ReportItemResultLog> ReportItemResultLogs = new List<ReportItemResultLog>();
            //要入库的项目结果检测结果集合
            IList<ReportItemResult> ReportItemResults = new List<ReportItemResult>();

            //要入库的组集合
            IList<InspReportGroup> InspReportGroups = new List<InspReportGroup>();

            // Collects the applied-group id of every matched machine group, whatever its type, and
            // is passed to the save call as the groups handled by this run.
            IList<long> GroupSeriallist = new List<long>();

            // Filled only when this call creates a new sign log; it lists applied groups that the
            // sign-in should confirm.
            IList<long> ConfirmGroupSeriallist = new List<long>();

            // InspSignLog stays null unless a new sign-in record is created here. InspSignLogTmp
            // only supplies the operator and sign time that are copied onto the sample, and it
            // defaults to the automatic operator (-1, "auto").
            InspSignLog InspSignLog = null;
            InspSignLog InspSignLogTmp = new InspSignLog();
            InspSignLogTmp.OperId = -1;
            InspSignLogTmp.OperName = "auto";

            string CollectTimeAdd = "";
            InspBarcode InspBarcode = new InspBarcode();
            InspBarcodeDAO InspBarcodeDAO = new InspBarcodeDAO();
            InspFeeDAO InspFeeDAO = new InspFeeDAO();
            InspBarcode = InspBarcodeDAO.SearchSingleInspBarcode(BarcodeId);
            if (!InspBarcode.CollectLogId.Equals(-1))
            {
                InspCollectLog InspCollectLog = new InspCollectLogDAO().SearchSingleInspCollectLog(InspBarcode.CollectLogId);
                if (InspCollectLog != null)
                {
                    CollectTimeAdd = InspCollectLog.CreateTime.ToString("yyyy-MM-dd HH:mm");
                }
            }
            InspBarcode InspBarcodeChanged = null;

            IList<short> ConfirmStatus = new List<short> { 2, 3, 6, 7, 5, 4, 14 };

            //已到未签收
            if (!InspBarcode.Status.Equals(3))
            {
                // FlagSampleTime 1 takes the caller's SignTime; any other value uses the current
                // server time. The same rule repeats for the log and the barcode.
                InspSignLogTmp.CreateTime = FlagSampleTime.Equals((short)1) ? DateTime.Parse(SignTime) : BasCommon.GetCurrentDateTime();
                InspSignLog = new InspSignLog();
                InspSignLog.Id = BasCommon.GetSerialNumber(158);
                InspSignLog.BarcodeId = BarcodeId;
                InspSignLog.Content = "上机签收";
                InspSignLog.CreateTime = FlagSampleTime.Equals((short)1) ? DateTime.Parse(SignTime) : BasCommon.GetCurrentDateTime();
                InspSignLog.DepId = DepId;
                InspSignLog.OperId = -1;
                InspSignLog.OperName = "auto";
                InspSignLog.RefuseType = -1;
                InspSignLog.SignBackFlag = -1;
                InspSignLog.SignType = 0;
                // The inspection type is looked up with the fixed "Cache" key, not the
                // barcode-derived TimeLimit.
                InspSignLog.InspType = InspFeeDAO.GetInspTypeByBarcodeId(BarcodeId, "Cache");
                InspBarcodeChanged = InspBarcode;
                InspBarcodeChanged.SignLogId = InspSignLog.Id;
                InspBarcodeChanged.SignDep = DepId;
                InspBarcodeChanged.SignTime = FlagSampleTime.Equals((short)1) ? DateTime.Parse(SignTime) : BasCommon.GetCurrentDateTime();
                InspBarcodeChanged.Status = 3;
            }
                //已到已签收
            else
            {
                // When the barcode is already signed, the stored sign log provides the operator
                // and sign time. If that log cannot be found, only the time is filled and the
                // operator stays "auto".
                InspSignLog InspSignLogSign = new InspSignLogDAO().SearchSingleInspSignLog(InspBarcode.SignLogId, "Cache");
                if (InspSignLogSign == null)
                {
                    InspSignLogTmp.CreateTime = FlagSampleTime.Equals((short)1) ? DateTime.Parse(SignTime) : BasCommon.GetCurrentDateTime();
                }
                else
                {
                    InspSignLogTmp = InspSignLogSign;
                }
            }

            //签收信息也维护
            if (!OperId.Equals(-1))
            {
                InspSignLogTmp.OperId = OperId;
                InspSignLogTmp.OperName = OperName;
            }

            //根据条码获取医嘱信息
            IList<GetInspApplyGroupFee> InspApplyGroupFee = InspApplyGroupDAO.GetInspApplyGroupFee(BarcodeId, "Cache");
            // GroupIdAll is never filled; the comma lists of group names and ids are built in
            // GroupNameAllAdd and GroupIdAllAdd.
            IList<int> GroupIdAll = new List<int>();
            string GroupNameAllAdd = "";
            string GroupIdAllAdd = "";
            // Only applied groups whose status is in this set count toward price, names, flags and
            // the "can go on machine" check.
            List<GetInspApplyGroupFee> InspApplyGroupFeeValid = InspApplyGroupFee
                .Where(key => new int?[] { 2, 3, 4, 5, 6, 8, 7, 9, 10, 14 }.Contains(key.Status)).ToList();
            if (InspSignLog != null)
            {
                //本次签收时需确认的医嘱组
                ConfirmGroupSeriallist = InspApplyGroupFee.Where(key => new int?[] { 2, 3, 4, 5, 14 }.Contains(key.Status)).Select(key => key.Id).ToList();
            }
            //已签收医嘱
            List<long> InspApplyFeeIdValid = InspApplyGroupFeeValid.Select(key => key.FeeId).ToList();

            //仪器类型检验组
            IList<SearchMachineGroupDep> MachineGroupDep = new MachineGroupDAO().SearchMachineGroupDep(MachineId, InspApplyFeeIdValid, HspId, null);
            //当前标本无可上机医嘱
            if (InspApplyGroupFeeValid.Count.Equals(0))
            {
                RetDTO.Message = "当前标本无医嘱可上机";
                return RetDTO;
            }

            //获取此设备可做的医嘱
            var GroupInfoFee = MachineGroupDep.Join(InspApplyGroupFeeValid, GroupInfo => GroupInfo.FeeId, Apply => BasCommon.GetCenterFeeId(Apply.FeeId, HspId),
                     (GroupInfo, Apply) => new { GroupInfo, Id = Apply.Id }).ToList();
            //managerhsp时，循环的基础是MachineGroupDep信息
            if (GroupInfoFee.Count.Equals(0))
            {
                // None of the valid orders can be run on this machine.
                RetDTO.Message = "当前仪器不能做此标本上的项目";
                return RetDTO;
            }

            //获取所有项目
            var GroupInfoFeeAll = MachineGroupDep.Join(InspApplyGroupFee, GroupInfo => GroupInfo.FeeId, Apply => BasCommon.GetCenterFeeId(Apply.FeeId, HspId),
                 (GroupInfo, Apply) => new { GroupInfo, Id = Apply.Id }).ToList();

            // The first valid applied group alone provides the open log and apply ids, so patient,
            // doctor and diagnosis data come from that one order.
            GetInspApplyGroupFee GetInspApplyGroupFeeTmp = InspApplyGroupFeeValid[0];

            InspOpenLog InspOpenLog = InspOpenLogDAO.SearchSingleInspOpenLog(GetInspApplyGroupFeeTmp.OpenerLogId, TimeLimit);
            InspApply InspApply = new InspApplyDAO().SearchSingleInspApply(GetInspApplyGroupFeeTmp.ApplyId, TimeLimit);
            // An animal apply record is optional; when it is missing no AnimalSample is built and
            // the pet type passed to range lookup is 0.
            AnimalApply AnimalApply = new AnimalApplyDAO().SearchSingleAnimalApply(GetInspApplyGroupFeeTmp.ApplyId, TimeLimit);

            #region 样本基础信息
            decimal Price = 0;
            string Diagnosis = "", History = "", Remarks = "";
            short FastFlag = 0;
            short ScienceFlag = 0;

            Diagnosis = InspApply.Diagnosis;
            History = InspApply.History;
            Remarks = InspApply.Remarks;
            IList<string> ItemNameAll = new List<string>();
            // Sums prices and collects names over valid groups only. FastFlag and ScienceFlag
            // become 1 if any single group has them set.
            foreach (GetInspApplyGroupFee item in InspApplyGroupFeeValid)
            {
                //合计价格
                ItemNameAll.Add(item.FeeName);
                Price += item.InspPrice;
                if (item.FastFlag.Equals((short)1)) FastFlag = 1;
                if (item.ScienceFlag.Equals((short)1)) ScienceFlag = 1;
            }
            // An urgent mark (type 10, serial kind 207) is filled only when some group is urgent.
            // Otherwise the mark keeps its default values but is still passed to the save call.
            if (FastFlag.Equals(1))
            {
                ReportMark.Id = BasCommon.GetSerialNumber(207);
                ReportMark.Content = "条码上机加急";
                ReportMark.OperaDepId = DepId;
                ReportMark.OperaId = -1;
                ReportMark.OperaName = "auto";
                ReportMark.OperaTime = BasCommon.GetCurrentDateTime();
                ReportMark.ReportBarcodeId = ReportTemplateLog.Id;
                ReportMark.Status = 1;
                ReportMark.Type = 10;
            }
            // The research mark (type 22) follows the same rule: filled only when flagged, passed
            // either way.
            if (ScienceFlag.Equals(1))
            {
                ReportMarkAdd.Id = BasCommon.GetSerialNumber(207);
                ReportMarkAdd.Content = "科研";
                ReportMarkAdd.OperaDepId = DepId;
                ReportMarkAdd.OperaId = -1;
                ReportMarkAdd.OperaName = "auto";
                ReportMarkAdd.OperaTime = BasCommon.GetCurrentDateTime();
                ReportMarkAdd.ReportBarcodeId = ReportTemplateLog.Id;
                ReportMarkAdd.Status = 1;
                ReportMarkAdd.Type = 22;
            }
            ReportSample.Age = InspApply.Age;
            ReportSample.AgeUnit = InspApply.AgeUnit;
            ReportSample.ApplyDep = InspOpenLog.DepId;
            ReportSample.ApplyDoc = InspOpenLog.OpenName;
            ReportSample.ApplyDocId = InspOpenLog.OpenId;
            ReportSample.ApplyTime = InspOpenLog.OpenTime;
            ReportSample.BedNo = InspApply.BedNo;
            ReportSample.CreateTime = DateTime.Parse(InspTime);
            if (FlagInspTime.Equals((short)1)) ReportSample.FirstTime = 1;
            ReportSample.Diagnosis = Diagnosis;
            ReportSample.History = History;
            // The sample id (serial kind 143) is shared by AnimalSample.Id and referenced by
            // ReportBarcode.SampleLogId.
            ReportSample.Id = BasCommon.GetSerialNumber(143);
            ReportSample.SampleStatus = 1;
            ReportSample.IdCard = InspApply.IdCard;
            ReportSample.IdHspOut = InspApply.IdHspOut;
            ReportSample.OperaDepId = DepId;
            ReportSample.OperaId = InspSignLogTmp.OperId;
            ReportSample.OperaName = InspSignLogTmp.OperName;
            ReportSample.PatientName = InspApply.PatientName;
            ReportSample.PatientType = InspApply.PatientType;
            ReportSample.Price = Price;
            ReportSample.Remarks = Remarks;

            // The config is read for the machine's own hospital, not the HspId argument.
            GetHspConfig HspConfigTmp = BasCommon.GetFirstHspConfig("MACHINE_SAMPLE_SURFACE_COMMENT",
                new InfoMachineDAO().SearchSingleInfoMachine(MachineId).HspId
                );
            // The surface comment copies the remarks when the config is missing or its value
            // equals 1; any other value leaves it unset.
            if (HspConfigTmp != null && HspConfigTmp.Value.Equals(1))
            {
                ReportSample.SurfaceComment = Remarks;
            }
            else if (HspConfigTmp == null)
            {
                ReportSample.SurfaceComment = Remarks;
            }

            ReportSample.ReportBarcodeId = ReportTemplateLog.Id;
            ReportSample.SampleFomartId = InspBarcode.SampleFomartId;
            ReportSample.SampleId = InspBarcode.SampleId;
            ReportSample.Sex = InspApply.Sex;
            ReportSample.SignTime = InspSignLogTmp.CreateTime;
            ReportSample.PatientPhone = InspApply.PatientPhone;
            ReportSample.PatientIdCard = InspApply.PatientIdCard;
            // The caller's CollectTime is parsed only when no collection-log time was found and
            // FlagSampleTime is non-zero. For example, flag 1 with CollectLogId -1 uses the
            // argument; in every other case the barcode's stored CollectTime is used.
            ReportSample.CollectTime = !(CollectTimeAdd.Equals("") && !FlagSampleTime.Equals((short)0)) ? InspBarcode.CollectTime : DateTime.Parse(CollectTime);
            ReportSample.FastFlag = FastFlag;
            ReportSample.CardType = InspApply.CardType;
            ReportSample.PatientId = InspApply.PatientId;

            if (AnimalApply != null)
            {
                AnimalSample = new Data.Model.AnimalSample();
                AnimalSample.AgeDisplay = AnimalApply.AgeDisplay;
                AnimalSample.Email = AnimalApply.Email;
                AnimalSample.Phone = AnimalApply.Phone;
                AnimalSample.BreedType = AnimalApply.BreedType;
                AnimalSample.FlagMediHistory = AnimalApply.FlagMediHistory;
                AnimalSample.FlagNeuter = AnimalApply.FlagNeuter;
                AnimalSample.FlagStone = AnimalApply.FlagStone;
                AnimalSample.Id = ReportSample.Id;
                AnimalSample.MediHistory = AnimalApply.MediHistory;
                AnimalSample.MediStop = AnimalApply.MediStop;
                AnimalSample.PetType = AnimalApply.PetType;
                AnimalSample.StoneDiseaseIngredient = AnimalApply.StoneDiseaseIngredient;
                AnimalSample.StoneDiseaseTime = AnimalApply.StoneDiseaseTime;

                AnimalSample.FlagStoneHistory = AnimalApply.FlagStoneHistory;
                AnimalSample.StoneNumber = AnimalApply.StoneNumber;
                AnimalSample.StonePosition = AnimalApply.StonePosition;
                AnimalSample.StoneSize = AnimalApply.StoneSize;
            }

            // The report barcode reuses the template log id as its own Id. GetTemplateNo relies on
            // this to refuse a number whose report barcode already exists.
            ReportBarcode.BarcodeId = BarcodeId;
            ReportBarcode.ConfirmLogId = -1;
            ReportBarcode.CreateTime = BasCommon.GetCurrentDateTime();
            ReportBarcode.DepId = DepId;
            ReportBarcode.Id = ReportTemplateLog.Id;
            ReportBarcode.MachineId = MachineId;
            ReportBarcode.OperId = -1;
            ReportBarcode.OperName = "auto";
            ReportBarcode.PrintFlag = 0;
            ReportBarcode.SampleLogId = ReportSample.Id;
            ReportBarcode.SendLogId = -1;
            ReportBarcode.Status = 0;
            ReportBarcode.Purpose = "";

            // The barcode log (serial kind 165) records the machine run against the same report
            // barcode id.
            ReportBarcodeLog.Content = "条码上机(仪器)";
            ReportBarcodeLog.Id = BasCommon.GetSerialNumber(165);
            ReportBarcodeLog.OperaDepId = DepId;
            ReportBarcodeLog.OperaId = -1;
            ReportBarcodeLog.OperaName = "auto";
            ReportBarcodeLog.OperaTime = BasCommon.GetCurrentDateTime();
            ReportBarcodeLog.ReportBarcodeId = ReportBarcode.Id;
            ReportBarcodeLog.Type = 0;


            #endregion

            // ItemIds and GroupIds both hold item ids. Together they make an item shared by
            // several instrument groups get one result row, owned by the first group processed.
            List<int> ItemIds = new List<int>();
            IList<int> GroupIds = new List<int>();

            // PetType feeds reference-range selection; 0 is used for non-animal samples.
            short PetType = AnimalSample == null ? (short)0 : AnimalSample.PetType;
            // Each matched pair is recorded in GroupSeriallist before branching on the group type,
            // so types 1, 3 and 4 are recorded without any further records being built.
            foreach (var item in GroupInfoFeeAll)
            {
                //确认记录
                GroupSeriallist.Add(item.Id);
                SearchMachineGroupDep GroupInfo = item.GroupInfo;
                // Type 2 calls AddMarrow right away, once per matching pair, instead of adding
                // records to the final save.
                if (GroupInfo.Type.Equals(2))
                {
                    //是骨髓
                    MarrowReport.AddMarrow(ReportBarcode.MachineId, ReportBarcode.Id, DepId, -1, "auto");
                    continue;
                }
                // Type 5 gets a report-group row and joins the name and id lists, but gets no item
                // results.
                if (GroupInfo.Type.Equals(5))
                {
                    //是血清
                    GroupNameAllAdd = GroupNameAllAdd + GroupInfo.GroupName + ",";
                    GroupIdAllAdd = GroupIdAllAdd + GroupInfo.GroupId.ToString() + ",";
                    //组页没明细缓存，要入库保存
                    InspReportGroup InspReportGroup = new InspReportGroup();
                    InspReportGroup.ApplyGroupId = item.Id;
                    InspReportGroup.Id = BasCommon.GetSerialNumber(184);
                    InspReportGroup.ReportBarcodeId = ReportBarcode.Id;
                    InspReportGroups.Add(InspReportGroup);
                    continue;
                }
                // Type 0 gets a report-group row plus one result log and one result record for
                // each item the machine group defines.
                if (GroupInfo.Type.Equals(0))
                {
                    //是仪器组
                    GroupNameAllAdd = GroupNameAllAdd + GroupInfo.GroupName + ",";
                    GroupIdAllAdd = GroupIdAllAdd + GroupInfo.GroupId.ToString() + ",";
                    //组页没明细缓存，要入库保存
                    InspReportGroup InspReportGroup = new InspReportGroup();
                    InspReportGroup.ApplyGroupId = item.Id;
                    InspReportGroup.Id = BasCommon.GetSerialNumber(184);
                    InspReportGroup.ReportBarcodeId = ReportBarcode.Id;
                    InspReportGroups.Add(InspReportGroup);

                    //增加上机结果
                    IList<SearchMachineGroupItemAllInfo> SearchMachineGroupItemAllInfoTmp
                       = CacheInfo.GetMachineGroupItem(MachineId, GroupInfo.GroupId)
                       .Select(key => key).ToList();
                    // Ids are reserved in batches sized to the full item count and used by index
                    // i. Skipped duplicates leave their ids unused, so 5 items with 2 already
                    // present reserve 5 ids of each kind and use 3.
                    int cnt = SearchMachineGroupItemAllInfoTmp.Count;
                    IList<long> SerialNumberResultIdbatch = new BasNumberDAO().GetSerialNumberBatch(167, cnt);
                    IList<long> SerialNumberResultResultIdbatch = new BasNumberDAO().GetSerialNumberBatch(166, cnt);
                    for (int i = 0; i < cnt; i++)
                    {
                        SearchMachineGroupItemAllInfo InfoItem = SearchMachineGroupItemAllInfoTmp[i];

                        //避免重复添加
                        if (GroupIds.Contains(InfoItem.ItemId))
                        {
                            continue;
                        }
                        GroupIds.Add(InfoItem.ItemId);

                        bool Flag = false;
                        foreach (int ids in ItemIds)
                        {
                            if (ids.Equals(InfoItem.ItemId))
                            {
                                //已存在
                                Flag = true;
                                break;
                            }
                        }
                        if (Flag)
                        {
                            continue;
                        }
                        ItemIds.Add(InfoItem.ItemId);

                        ReportItemResultLog ReportItemResultLog = new ReportItemResultLog();
                        ReportItemResultLogs.Add(ReportItemResultLog);
                        ReportItemResultLog.Id = SerialNumberResultIdbatch[i];
                        ReportItemResultLog.MachineId = MachineId;
                        ReportItemResultLog.PatientId = ReportSample.PatientId;
                        ReportItemResultLog.ReportBarcodeId = ReportBarcode.Id;
                        // Candidate ranges are cached per machine, sample, format and item.
                        // GetBound narrows them by age, sex, age unit, department, patient and pet
                        // type, and the result is stored as JSON in Bound.
                        IList<SearchMachineScopeAge> SearchMachineScopeAgetmp = CacheInfo.GetMachineScopeAge(MachineId, InspBarcode.SampleId, InspBarcode.SampleFomartId, InfoItem.ItemId);
                        IList<SearchMachineScopeAgeSimple> InspBackBounds = BasCommon.GetBound(SearchMachineScopeAgetmp, MachineId, ReportSample.Age, ReportSample.Sex, ReportSample.AgeUnit, InfoItem.ItemId, InfoItem.ScopeType, ReportSample.PatientId, ReportSample.ApplyDep, ReportSample.ReportBarcodeId, PetType);
                        ReportItemResultLog.Bound = JsonConvert.SerializeObject(InspBackBounds);
                        ReportItemResultLog.DangerFlag = 0;
                        ReportItemResultLog.Description = InfoItem.Description;
                        ReportItemResultLog.Expression = InfoItem.Expression;
                        ReportItemResultLog.MachineGroupName = InfoItem.GroupAlias;
                        ReportItemResultLog.GroupId = InfoItem.GroupId;
                        ReportItemResultLog.HandFlag = 0;
                        ReportItemResultLog.MessageFlag = 0;
                        ReportItemResultLog.ItemId = InfoItem.ItemId;
                        ReportItemResultLog.MachineItemEname = InfoItem.ItemEngName;
                        ReportItemResultLog.MachineItemName = InfoItem.ItemAlias;
                        ReportItemResultLog.MachineItemUnit = InfoItem.ItemUnit;
                        // The result starts at the item's configured default value and status;
                        // NumberResult starts empty.
                        ReportItemResultLog.Result = InfoItem.Default;
                        ReportItemResultLog.ResultStatus = InfoItem.DefaultType;
                        ReportItemResultLog.NumberResult = "";
                        ReportItemResultLog.ScopeType = InfoItem.ScopeType;
                        ReportItemResultLog.Dilution = (int)InfoItem.Dilution;
                        ReportItemResult ReportItemResult = new ReportItemResult();
                        // Each result record points at its result log through ResultLogId and uses
                        // the second id batch, index-aligned with the first.
                        ReportItemResult.Id = SerialNumberResultResultIdbatch[i];
                        ReportItemResult.OperaDepId = DepId;
                        ReportItemResult.OperaId = -1;
                        ReportItemResult.OperaName = "auto";
                        ReportItemResult.OperaTime = BasCommon.GetCurrentDateTime();
                        ReportItemResult.ReportBarcodeId = ReportBarcode.Id;
                        ReportItemResult.ResultLogId = ReportItemResultLog.Id;
                        ReportItemResult.Status = 1;
                        ReportItemResult.Type = 0;
                        ReportItemResults.Add(ReportItemResult);
                    }
                    continue;
                }
                if (GroupInfo.Type.Equals(1))
                {
                    //是CVS
                    continue;
                }

                if (GroupInfo.Type.Equals(3))
                {
                    //是微生物
                    continue;
                }

                if (GroupInfo.Type.Equals(4))
                {
                    //是药培
                    continue;
                }
            }

            // Exactly one of these two is set. A new template log goes in the first slot and a
            // reused one in the second, with the barcode id filled in either way.
            ReportTemplateLog ReportTemplateLogNew = null;
            ReportTemplateLog ReportTemplateLogNoNew = null;
            ReportTemplateLog.BarcodeId = ReportBarcode.BarcodeId;
            if (flag)
            {
                ReportTemplateLogNew = ReportTemplateLog;
            }
            else
            {
                ReportTemplateLogNoNew = ReportTemplateLog;
            }

            // Drops the trailing comma from both lists together, for example "A,B," becomes "A,B".
            // Both lists are always appended in the same steps, so both are trimmed together.
            if (!GroupNameAllAdd.Equals(""))
            {
                GroupNameAllAdd = GroupNameAllAdd.Substring(0, GroupNameAllAdd.Length - 1);
                GroupIdAllAdd = GroupIdAllAdd.Substring(0, GroupIdAllAdd.Length - 1);
            }

            ReportBarcode.GroupNameAll = GroupNameAllAdd;
            ReportBarcode.GroupIdAll = GroupIdAllAdd;
            ReportBarcode.OldGroupNameAll = GroupNameAllAdd;
            ReportBarcode.OldGroupIdAll = GroupIdAllAdd;

            // Passed to the save call empty.
            IList<long> ConfirmGroupSerialAll = new List<long>();
            //剔除已确认的，否则会覆盖
            ConfirmGroupSeriallist = ConfirmGroupSeriallist.Except(GroupSeriallist).ToList();

            //---------------------有新增加医嘱需要预约的增加记录开始-------------------
            //标本上机不需要进行分段
            PreRegister PreRegister = new PreRegister();
            // A pre-registration is considered only when none with status 1 exists for this
            // barcode across the "All" range.
            int CheckNum = new PreRegisterDAO().CheckPreRegisterExists(-1, -1, -1, null, ReportBarcode.BarcodeId, -1, new List<short> { 1 }, "All");
            //几种条码查询预约记录已存在的都不新增
            if (CheckNum.Equals(0))
            {
                // A new record is built only when the share-sample lookup yields exactly one pre
                // id; zero or several ids leave PreRegister null.
                IList<long> PreIdTmp = new InfoPreDAO().GetPreIdByShareSample(InspBarcode.SampleShareId, InspBarcode.SampleId);
                if (PreIdTmp.Count.Equals(1))
                {
                    PreRegister = new PreRegister();
                    PreRegister.ApplyId = new InspApplyDAO().GetApplyIdByBarcodeId("Year", BarcodeId);
                    PreRegister.BarcodeId = BarcodeId;
                    PreRegister.DepId = DepId;
                    PreRegister.Price = Price;
                    // Fee names and price come from the valid applied groups summed earlier.
                    PreRegister.FeeName = string.Join(",", ItemNameAll);
                    PreRegister.Id = BasCommon.GetSerialNumber(438);
                    PreRegister.OperaId = -1;
                    PreRegister.OperaName = "auto";
                    PreRegister.OperaTime = BasCommon.GetCurrentDateTime();
                    PreRegister.PreId = PreIdTmp[0];
                    PreRegister.Status = 1;
                }
                else
                {
                    PreRegister = null;
                }
            }
            else
            {
                PreRegister = null;
            }

            // The DAO's return value becomes State. Message is set to the template log id whatever
            // that state is.
            RetDTO.State = InspBarcodeDAO.MachineSample(ReportSample, ReportBarcode, ReportBarcodeLog, null, null, ReportTemplateLogNew, ReportTemplateLogNoNew,
                ReportItemResultLogs, ReportItemResults, GroupSeriallist, null, InspReportGroups, InspSignLog, InspBarcodeChanged, ReportMark, ReportMarkAdd, ConfirmGroupSerialAll, ConfirmGroupSeriallist, PreRegister, AnimalSample);
            RetDTO.Message = ReportTemplateLog.Id.ToString();
            return RetDTO;
        }

        //获取号
        private static ReportTemplateLog GetTemplateNo(int MachineId, long TemplateId, int StartTemplateNo, string TBeginTime, string TEndTime, out bool flag)
        {
            // The default true means "insert a new template log". The branches below set it to
            // false when an existing log is reused.
            flag = true;
            int TemplateNo = StartTemplateNo;
            ReportTemplateLog ReportTemplateLog = new ReportTemplateLog();
            ReportTemplateLogDAO ReportTemplateLogDAO = new ReportTemplateLogDAO();
            ReportBarcodeDAO ReportBarcodeDAO = new ReportBarcodeDAO();

            // The cutoff is today's yyMMdd followed by a fixed ten-digit suffix, read as a number.
            // A TemplateId of -1, or any id below this cutoff, gets a fresh number search instead
            // of being reused.
            long cutoff = Convert.ToInt64(BasCommon.GetCurrentDateTime().ToString("yyMMdd") + "1690000000");
            if (TemplateId.Equals(-1))
            {
                flag = true; 
            }
            else if (TemplateId < cutoff)
            {
                flag = true;
            }
            else
            {
                // An id at or above the cutoff is reused only if no report barcode has taken it.
                // Because report barcodes share the template log id, an existing one means the
                // number is already on a sample.
                ReportBarcode ReportBarcode = ReportBarcodeDAO.SearchSingleReportBarcode(TemplateId, "Cache");
                if (ReportBarcode == null)
                {
                    // The stored template log keeps its id; it is stamped with the update time and
                    // the requested number, and the number search is skipped.
                    ReportTemplateLog ReportTemplateLogOld = ReportTemplateLogDAO.SearchSingleReportTemplateLog(TemplateId);
                    ReportTemplateLog.Id = ReportTemplateLogOld.Id;
                    ReportTemplateLog.TemplateUpdateTime = BasCommon.GetCurrentDateTime();
                    ReportTemplateLog.TemplateNumber = StartTemplateNo;
                    flag = false;
                }
                else
                {
                    // Tells the caller that the sample number already exists.
                    return null;
                }
            }
            if (flag)
            {
                int TemplateNoUse = -1;
                //新上
                if (StartTemplateNo.Equals(-1))
                {
                    // Starts from the number the DAO reports for this machine today, clamped to at
                    // least 1.
                    StartTemplateNo = ReportTemplateLogDAO.GetTemplateNoByTime(MachineId, TBeginTime, TEndTime);
                    if (StartTemplateNo < 1) StartTemplateNo = 1;
                    int Order = StartTemplateNo;
                    //循环检索样本号使用情况，找到还没使用的
                    while (!ReportTemplateLogDAO
                        .SearchReportTemplateLogUse(MachineId, TBeginTime, TEndTime, Order, -1, "", "").Count.Equals(0))
                    {
                        Order++;
                    }
                    TemplateNoUse = Order;
                }
                else
                {
                    // A number supplied by the caller is taken as is, without the usage walk.
                    TemplateNoUse = StartTemplateNo;
                }

                // Looks for a stored template log already holding this number today; a null result
                // and an Id of -1 are both treated as "none".
                ReportTemplateLog ReportTemplateLogNoUse = ReportTemplateLogDAO.SearchReportTemplateLogNoUse(MachineId, TemplateNoUse, TBeginTime, TEndTime);
                if (ReportTemplateLogNoUse == null)
                {
                    //真的没有，可以新上
                    flag = true;
                    // A new log gets serial kind 169 and the machine's first configured ProfId.
                    // First throws if the machine has no config rows.
                    TemplateId = BasCommon.GetSerialNumber(169);
                    ReportTemplateLog.Id = TemplateId;
                    ReportTemplateLog.MachineId = MachineId;
                    ReportTemplateLog.TemplateNumber = TemplateNoUse;
                    ReportTemplateLog.TemplateTime = BasCommon.GetCurrentDateTime();
                    ReportTemplateLog.TemplateUpdateTime = BasCommon.GetCurrentDateTime();
                    ReportTemplateLog.Status = 1;
                    ReportTemplateLog.ProfId = CacheInfo.GetMachineConfig(MachineId).Select(key => key.ProfId).First();
                }
                else if (ReportTemplateLogNoUse.Id.Equals(-1))
                {
                    //真的没有，可以新上
                    flag = true;
                    TemplateId = BasCommon.GetSerialNumber(169);
                    ReportTemplateLog.Id = TemplateId;
                    ReportTemplateLog.MachineId = MachineId;
                    ReportTemplateLog.TemplateNumber = TemplateNoUse;
                    ReportTemplateLog.TemplateTime = BasCommon.GetCurrentDateTime();
                    ReportTemplateLog.TemplateUpdateTime = BasCommon.GetCurrentDateTime();
                    ReportTemplateLog.Status = 1;
                    ReportTemplateLog.ProfId = CacheInfo.GetMachineConfig(MachineId).Select(key => key.ProfId).First();
                }
                else
                {
                    //该样本号已有记录，沿用
                    flag = false;
                    // An existing log with this number is reused under its own id, so the caller
                    // updates it instead of inserting it.
                    ReportTemplateLog.Id = ReportTemplateLogNoUse.Id;
                    ReportTemplateLog.TemplateUpdateTime = BasCommon.GetCurrentDateTime();
                    ReportTemplateLog.TemplateNumber = TemplateNoUse;
                }
            }

            // Null is returned only from the taken-number branch above; every other path returns a
            // filled log.
            return ReportTemplateLog;
        }
    }
}
