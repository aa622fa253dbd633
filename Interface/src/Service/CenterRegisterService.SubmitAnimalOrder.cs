/*
 * Turns one animal lab-order request into stored records in two phases. First it checks the
 * applying hospital, its departments, the age fields, the open and collect times and every
 * requested fee. It then inserts an EasyApply with its EasyAnimalApply and one EasyApplyGroup per
 * fee; none of these rows is inserted if any of those checks fails. Next it reads the groups back,
 * replaces any fee that has child fees with its children, and builds an InspApply with per-fee
 * InspApplyGroup, open-log, center-price and barcode rows, letting fees share a barcode when their
 * sample settings match. Barcodes beyond the first get cloned EasyApply rows, all rows go to
 * SubmitApply in one call, and on success a fee log is written and the barcode list is returned.
 */
using Data.DAO;
using Data.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Transactions;
using Data.Common;
using System.Collections;
using Interface.Example;
using Interface.Utility;
using Newtonsoft.Json;

namespace Interface.Service
{
    public partial class CenterRegisterService
    {

        /// <summary>
        /// 中心化提交医嘱
        /// </summary>
        /// <returns></returns>
        public static ReturnDTO<List<BarcodeDetail>> SubmitAnimalOrder(int Soft, RequestSubmitAnimalOrder requestSubmitAnimalOrder)
        {
            int ApplyHspId = 0;
            InspApply _InspApply;
            IList<InspBarcode> listInspBarcode;
            // Every early exit below sets State to -1 with a message, except the share check
            // further down, which returns -3 with no message; State 1 is set only after
            // SubmitApply succeeds.
            ReturnDTO<List<BarcodeDetail>> result = new ReturnDTO<List<BarcodeDetail>>();
            EasyApplyDAO EasyApplyDAO = new EasyApplyDAO();
            EasyAnimalApplyDAO EasyAnimalApplyDAO = new EasyAnimalApplyDAO();
            InfoUserDAO InfoUserDAO = new InfoUserDAO();
            InfoUserExtendDAO InfoUserExtendDAO = new InfoUserExtendDAO();
            InfoDepDAO InfoDepDAO = new InfoDepDAO();
            EasyApply EasyApply = new EasyApply();
            EasyAnimalApply EasyAnimalApply = new EasyAnimalApply();
            InfoHspDAO InfoHspDAO = new InfoHspDAO();
            ApplyHspId = requestSubmitAnimalOrder.ApplyHspId;
            // Convert.ToInt32 turns a missing CenterHsp setting into 0, while int.Parse on the
            // next line throws ArgumentNullException if CenterDep is missing, so CenterDep must be
            // configured.
            int CenterHsp = Convert.ToInt32(ConfigurationManager.AppSettings["CenterHsp"]);
            int CenterDep = int.Parse(ConfigurationManager.AppSettings["CenterDep"]);
            // The applying hospital must exist before anything else is read or built for it.
            if (InfoHspDAO.SearchSingleInfoHsp(ApplyHspId) == null)
            {
                result.State = -1;
                result.Message = @"机构不存在，请修改后重试。";
                return result;
            }

            // Only the first department returned is used; it becomes the apply department, the
            // create department and the department on every open log, so an empty list must be
            // rejected here.
            IList<InfoDepName> listHspDeptId = InfoDepDAO.SearchDeptByHspId(ApplyHspId, -1, -1);
            if (listHspDeptId.Count.Equals(0))
            {
                result.State = -1;
                result.Message = @"机构下属科室不存在，请联系管理员修改后重试。";
                return result;
            }

            int FlagAge = 0;
            GetHspConfig getHspConfig = BasCommon.GetFirstHspConfig("EASY_APPLY", ApplyHspId);
            if (getHspConfig != null)
            {
                FlagAge = getHspConfig.Value;
            }

            // Starts at the current time and is overwritten by whichever age branch runs; the
            // final value becomes the InspApply birth date later on.
            DateTime birthDate = DateTime.Now;
            // The display parts start at -1 and stay that way unless a branch fills them; they are
            // stored as JSON on the animal record.
            Data.Common.Util.AgeDisplayData ageDisplayData = new Data.Common.Util.AgeDisplayData();
            ageDisplayData.Day = -1;
            ageDisplayData.Month = -1;
            ageDisplayData.Year = -1;
            // Branch priority: an explicit year/month/day triple wins, then a positive AgeNum with
            // a unit, then a parseable BirthDate string, else the age is unknown. The triple
            // branch needs all three parts to be zero or more, so a single -1 falls through to the
            // next branch.
            if (requestSubmitAnimalOrder.Year > -1 && requestSubmitAnimalOrder.Month > -1 && requestSubmitAnimalOrder.Day > -1)
            {
                ageDisplayData.Day = (int)requestSubmitAnimalOrder.Day;
                ageDisplayData.Month = (int)requestSubmitAnimalOrder.Month;
                ageDisplayData.Year = (int)requestSubmitAnimalOrder.Year;
                // Subtracts the parts from now in year, month, day order. For Year 1, Month 2, Day
                // 3 the birth date is now minus one year, then minus two months, then minus three
                // days, and the display holds 1, 2 and 3.
                birthDate = birthDate.AddYears(-ageDisplayData.Year);
                birthDate = birthDate.AddMonths(-ageDisplayData.Month);
                birthDate = birthDate.AddDays(-ageDisplayData.Day);
                // The age and unit stored on EasyApply are recomputed from the birth date by
                // Util.GetAge rather than copied from the request parts.
                var AgeModel = Data.Common.Util.GetAge(birthDate, CenterHsp);
                // A non-positive computed age, such as all three parts being 0, is replaced by Age
                // 200 with unit 3, the code the switch below gives to 岁.
                if (!(AgeModel.Age > 0))
                {
                    AgeModel.Age = 200;
                    AgeModel.AgeUnit = 3;
                }
                EasyApply.Age = AgeModel.Age;
                EasyApply.AgeUnit = AgeModel.AgeUnit;
            }
            else if (requestSubmitAnimalOrder.AgeNum > 0)
            {
                // A null or blank unit is treated as 岁, and any unit text not listed in the switch
                // also maps to unit 3 through the default case.
                string _AgeUnit = (requestSubmitAnimalOrder.AgeUnit == null || requestSubmitAnimalOrder.AgeUnit.Trim().Equals(string.Empty)) ? "岁" : requestSubmitAnimalOrder.AgeUnit;
                short AgeUnit = (short)3;
                switch (_AgeUnit)
                {
                    // The 小时 case sets only the unit code 0 and leaves the display parts at -1.
                    case "小时":
                        AgeUnit = (short)0;
                        break;
                    case "天":
                        AgeUnit = (short)1;
                        ageDisplayData.Day = (int)requestSubmitAnimalOrder.AgeNum;
                        ageDisplayData.Month = 0;
                        ageDisplayData.Year = 0;
                        break;
                    // For AgeNum 5 with unit 月 the unit code is 2 and the display holds Day 0,
                    // Month 5, Year 0.
                    case "月":
                        AgeUnit = (short)2;
                        ageDisplayData.Day = 0;
                        ageDisplayData.Month = (int)requestSubmitAnimalOrder.AgeNum;
                        ageDisplayData.Year = 0;
                        break;
                    case "岁":
                        AgeUnit = (short)3;
                        ageDisplayData.Day = 0;
                        ageDisplayData.Month = 0;
                        ageDisplayData.Year = (int)requestSubmitAnimalOrder.AgeNum;
                        break;
                    default:
                        AgeUnit = (short)3;
                        ageDisplayData.Day = 0;
                        ageDisplayData.Month = 0;
                        ageDisplayData.Year = (int)requestSubmitAnimalOrder.AgeNum;
                        break;
                }

                // Here the birth date is derived from the unit code and number, and the age is
                // stored as given instead of being recomputed.
                birthDate = Data.Common.Util.GetBirthDate(AgeUnit, requestSubmitAnimalOrder.AgeNum);
                EasyApply.Age = requestSubmitAnimalOrder.AgeNum;
                EasyApply.AgeUnit = AgeUnit;
            }
            else if (requestSubmitAnimalOrder.BirthDate != null && DateTime.TryParse(requestSubmitAnimalOrder.BirthDate.Trim(), out birthDate))
            {
                var AgeModel = Data.Common.Util.GetAge(birthDate, CenterHsp);
                if (!(AgeModel.Age > 0))
                {
                    AgeModel.Age = 200;
                    AgeModel.AgeUnit = 3;
                }
                EasyApply.Age = AgeModel.Age;
                EasyApply.AgeUnit = AgeModel.AgeUnit;
            }
            else
            {
                // Resets birthDate because a failed TryParse in the branch above overwrote it;
                // unknown age is stored as -1 with unit 3.
                birthDate = DateTime.Now;
                EasyApply.Age = -1;
                EasyApply.AgeUnit = 3;
            }
            EasyApply.ApplyDep = listHspDeptId[0].Id;
            EasyApply.ApplyDoc = requestSubmitAnimalOrder.OpenName;
            EasyApply.ApplyDocId = requestSubmitAnimalOrder.OpenDocId;
            DateTime ApplyTime = DateTime.Now;
            // The open time is required; a null or unparseable value rejects the request before
            // any serial number is taken or any row is written.
            if (requestSubmitAnimalOrder.OpenTime != null && DateTime.TryParse(requestSubmitAnimalOrder.OpenTime, out ApplyTime))
            {
                EasyApply.ApplyTime = ApplyTime;
            }
            else
            {
                result.State = -1;
                result.Message = @"申请时间有误，请修改后重试。";
                return result;
            }

            EasyApply.CreateDepId = listHspDeptId[0].Id;
            EasyApply.CreateId = requestSubmitAnimalOrder.OpenDocId;
            EasyApply.CreateName = requestSubmitAnimalOrder.OpenName;
            EasyApply.CreateTime = BasCommon.GetCurrentDateTime();
            // The EasyApply id comes from the serial generator, and its string form doubles as
            // IdHspOut, which later becomes the InspApply PatientId and each barcode's IdHspOut.
            EasyApply.Id = BasCommon.GetSerialNumber((short)422);
            EasyApply.IdHspOut = EasyApply.Id.ToString();
            // Optional text fields fall back to empty strings so null never reaches the stored
            // record.
            EasyApply.Note = requestSubmitAnimalOrder.Remarks == null ? string.Empty : requestSubmitAnimalOrder.Remarks;
            EasyApply.Diagnosis = requestSubmitAnimalOrder.Diagnosis == null ? string.Empty : requestSubmitAnimalOrder.Diagnosis;
            EasyApply.PatientIdCard = requestSubmitAnimalOrder.PatientIdCard == null ? string.Empty : requestSubmitAnimalOrder.PatientIdCard;
            // PatientName gets no null fallback and is trimmed, so the request must supply it.
            EasyApply.PatientName = requestSubmitAnimalOrder.PatientName.Trim();
            EasyApply.PatientPhone = requestSubmitAnimalOrder.PatientPhone == null ? string.Empty : requestSubmitAnimalOrder.PatientPhone;
            EasyApply.PatientType = 1;
            EasyApply.Sex = requestSubmitAnimalOrder.Sex;
            // The row is inserted with status 1; the in-memory object is moved to status 2 before
            // SubmitApply.
            EasyApply.Status = (short)1;
            EasyApply.CardType = 1;
            EasyApply.IdCard = "";
            EasyApply.CollectDoc = requestSubmitAnimalOrder.CollectDoc;
            EasyApply.CollectDocId = requestSubmitAnimalOrder.CollectDocId;
            DateTime CollectTime = DateTime.Now;
            // The collect time is required as well; it is reused for the collect log and for each
            // new barcode.
            if (requestSubmitAnimalOrder.CollectTime != null && DateTime.TryParse(requestSubmitAnimalOrder.CollectTime, out CollectTime))
            {
                EasyApply.CollectTime = CollectTime;
            }
            else
            {
                result.State = -1;
                result.Message = @"采集时间有误，请修改后重试。";
                return result;
            }

            // The display parts chosen above are serialised to JSON; after the BirthDate or
            // unknown-age branch all three stay -1.
            EasyAnimalApply.AgeDisplay = JsonConvert.SerializeObject(ageDisplayData);
            EasyAnimalApply.BreedType = requestSubmitAnimalOrder.BreedTypeId;
            EasyAnimalApply.CenterHspId = CenterHsp;
            EasyAnimalApply.FlagStoneHistory = 0;
            // A dealer id is copied only when exactly one dealer link is found for the hospital;
            // with none or several, DealersId keeps its default.
            IList<BasDealersHsp> basDealersHsp = new BasDealersHspDAO().GetBasDealersHspInfo(-1, -1, new List<int>() { ApplyHspId }, new List<short>() { 1 }, null, null);
            if (basDealersHsp.Count.Equals(1))
            {
                EasyAnimalApply.DealersId = basDealersHsp[0].DealersId;
            }

            EasyAnimalApply.HspId = ApplyHspId;
            EasyAnimalApply.FlagNeuter = requestSubmitAnimalOrder.FlagNeuter;
            // The animal record shares its key with the EasyApply row.
            EasyAnimalApply.Id = EasyApply.Id;
            EasyAnimalApply.PetType = requestSubmitAnimalOrder.PetType;
            // Only a flag of exactly 1 stores medication history; any other value stores an empty
            // JSON list and the fixed sentinel stop time.
            if (requestSubmitAnimalOrder.FlagMediHistory == 1)
            {
                EasyAnimalApply.FlagMediHistory = 1;
                // A null history list stores the literal "[]", matching what the else branch
                // produces by serialising an empty list.
                EasyAnimalApply.MediHistory = requestSubmitAnimalOrder.MediHistory == null ? "[]" : GetMediValueData(requestSubmitAnimalOrder.MediHistory);
                // A missing or unparseable stop time stores the same fixed sentinel used for every
                // absent date in this method.
                DateTime MediStop = DateTime.Parse("2000-01-01 00:00");
                if (requestSubmitAnimalOrder.MediStop != null && DateTime.TryParse(requestSubmitAnimalOrder.MediStop, out MediStop))
                {
                    EasyAnimalApply.MediStop = MediStop;
                }
                else
                {
                    EasyAnimalApply.MediStop = DateTime.Parse("2000-01-01 00:00");
                }
            }
            else
            {
                EasyAnimalApply.FlagMediHistory = 0;
                EasyAnimalApply.MediHistory = JsonConvert.SerializeObject(new List<int>());
                EasyAnimalApply.MediStop = DateTime.Parse("2000-01-01 00:00");
            }

            // Stone details are kept only when the flag is 1; otherwise all three are stored as
            // empty strings.
            if (requestSubmitAnimalOrder.FlagStone == 1)
            {
                EasyAnimalApply.FlagStone = 1;
                EasyAnimalApply.StoneNumber = requestSubmitAnimalOrder.StoneNumber == null ? string.Empty : requestSubmitAnimalOrder.StoneNumber;
                EasyAnimalApply.StonePosition = requestSubmitAnimalOrder.StonePosition == null ? string.Empty : requestSubmitAnimalOrder.StonePosition;
                EasyAnimalApply.StoneSize = requestSubmitAnimalOrder.StoneSize == null ? string.Empty : requestSubmitAnimalOrder.StoneSize;
            }
            else
            {
                EasyAnimalApply.FlagStone = 0;
                EasyAnimalApply.StoneNumber = "";
                EasyAnimalApply.StonePosition = "";
                EasyAnimalApply.StoneSize = "";
            }

            // Overwrites the FlagStoneHistory of 0 set earlier; stone disease time and ingredient
            // follow the same flag-or-sentinel pattern as medication history.
            if (requestSubmitAnimalOrder.FlagStoneHistory == 1)
            {
                EasyAnimalApply.FlagStoneHistory = 1;
                EasyAnimalApply.StoneDiseaseIngredient = requestSubmitAnimalOrder.StoneDiseaseIngredient == null ? string.Empty : requestSubmitAnimalOrder.StoneDiseaseIngredient;
                DateTime StoneDiseaseTime = DateTime.Parse("2000-01-01 00:00");
                if (requestSubmitAnimalOrder.StoneDiseaseTime != null && DateTime.TryParse(requestSubmitAnimalOrder.StoneDiseaseTime, out StoneDiseaseTime))
                {
                    EasyAnimalApply.StoneDiseaseTime = StoneDiseaseTime;
                }
                else
                {
                    EasyAnimalApply.StoneDiseaseTime = DateTime.Parse("2000-01-01 00:00");
                }
            }
            else
            {
                EasyAnimalApply.FlagStoneHistory = 0;
                EasyAnimalApply.StoneDiseaseTime = DateTime.Parse("2000-01-01 00:00");
                EasyAnimalApply.StoneDiseaseIngredient = "";
            }

            EasyAnimalApply.Email = requestSubmitAnimalOrder.Email;
            EasyAnimalApply.Phone = requestSubmitAnimalOrder.Phone;
            EasyAnimalApply.PetOwnerName = requestSubmitAnimalOrder.PetOwnerName;
            List<EasyApplyGroup> listEasyApplyGroup = new List<EasyApplyGroup>();
            // A null or empty fee list is rejected, and the rejection comes before any insert.
            if (requestSubmitAnimalOrder.OrderDetail != null && requestSubmitAnimalOrder.OrderDetail.Count > 0)
            {
                foreach (OrderFee OrderDetail in requestSubmitAnimalOrder.OrderDetail)
                {

                    // FeeId and ThisFeeId hold the same value; the fee must exist or the whole
                    // request is rejected before anything is inserted.
                    long FeeId = OrderDetail.FeeId;
                    long ThisFeeId = FeeId;
                    InspFee thisFee = new InspFeeDAO().SearchSingleInspFeeById(ThisFeeId);
                    if (thisFee == null)
                    {
                        result.State = -1;
                        result.Message = @"医嘱无效";
                        return result;
                    }

                    int SampleId = OrderDetail.SampleId;
                    int SampleFomartId = 0;

                    // A SampleId of -1 asks for the fee's first listed sample; a fee with no
                    // sample information rejects the request.
                    if (SampleId.Equals(-1))
                    {
                        IList<SearchInspFeeSampleInfo> InspFeeSampleInfo = new Data.DAO.InspFeeDAO().SearchInspFeeSampleInfo(ThisFeeId);
                        if (InspFeeSampleInfo.Count > 0)
                        {
                            SampleId = InspFeeSampleInfo[0].SampleId;
                        }
                        else
                        {
                            result.State = -1;
                            result.Message = @"医嘱无效(标本)";
                            return result;
                        }
                    }

                    // Every group is executed by the configured center department, whatever the
                    // request says.
                    int ExcuteDepId = CenterDep;
                    long HspConfigId = -1;
                    decimal Price;
                    // GetCenterPrice takes HspConfigId and CenterHsp by ref, so the call may
                    // reassign CenterHsp, and later uses in this method see that value.
                    Price = CenterTool.GetCenterPrice(ApplyHspId, FeeId, ExcuteDepId, ref HspConfigId, ref CenterHsp);
                    // A price of -1 is rejected only for hospitals other than the center; for the
                    // center itself -1 is kept and later means no center price row is written.
                    if (!ApplyHspId.Equals(CenterHsp))
                    {
                        if (Price.Equals(-1M))
                        {
                            result.State = -1;
                            result.Message = @"医嘱无效(折扣价格有误)";
                            return result;
                        }
                    }

                    EasyApplyGroup _EasyApplyGroup = new EasyApplyGroup();
                    // ApplyGroupId stays -1 until the second phase links this row to the
                    // InspApplyGroup built from it.
                    _EasyApplyGroup.Id = BasCommon.GetSerialNumber((short)423);
                    _EasyApplyGroup.ApplyGroupId = -1;
                    // The group starts with the fixed sentinel date, no fast flag and no free
                    // support; the second phase reads these back when building InspApplyGroup
                    // rows.
                    _EasyApplyGroup.BrightMorning = DateTime.Parse("2000-01-01 00:00");
                    _EasyApplyGroup.EasyApplyId = EasyApply.Id;
                    _EasyApplyGroup.ExcuteDepId = ExcuteDepId;
                    _EasyApplyGroup.FastFlag = 0;
                    _EasyApplyGroup.FeeId = ThisFeeId;
                    _EasyApplyGroup.FeeName = thisFee.FeeName;
                    _EasyApplyGroup.InspPrice = thisFee.InspPrice;
                    _EasyApplyGroup.SampleFomartId = SampleFomartId;
                    _EasyApplyGroup.SampleId = SampleId;
                    _EasyApplyGroup.ScienceFlag = 0;
                    _EasyApplyGroup.Status = (short)1;
                    _EasyApplyGroup.SupportFree = 0;
                    // DisPrice carries the center price, possibly -1, into the second phase, where
                    // it decides whether a CenterApplyPrice row is made.
                    _EasyApplyGroup.DisPrice = Price;
                    listEasyApplyGroup.Add(_EasyApplyGroup);
                }
                // These inserts run only after every fee has passed its checks, and they must come
                // before the read-back below, which loads the groups from storage.
                EasyAnimalApplyDAO.InsertEasyAnimalApply(EasyAnimalApply, EasyApply);
                new EasyApplyGroupDAO().InsertEasyApplyGroup(listEasyApplyGroup, null, null, null, null, null);
            }
            else
            {
                result.State = -1;
                result.Message = @"无医嘱信息，请完善后重试。";
                return result;
            }

            // The lists declared here collect all rows for the single SubmitApply call at the end.
            AnimalApply AnimalApply = new AnimalApply();
            _InspApply = new InspApply();
            IList<CenterRegister> listCenterRegister = new List<CenterRegister>();
            IList<EasyApplyGroup> listEasyApplyGroup_Update = new List<EasyApplyGroup>();
            IList<InspApplyGroup> listInspApplyGroup = new List<InspApplyGroup>();
            IList<CenterApplyPrice> listCenterApplyPriceNew = new List<CenterApplyPrice>();
            IList<InspOpenLog> listInspOpenLog = new List<InspOpenLog>();
            listInspBarcode = new List<InspBarcode>();
            IList<InspBarcodeGroup> listInspBarcodeGroup = new List<InspBarcodeGroup>();
            IList<InspCollectLog> listInspCollectLog = new List<InspCollectLog>();
            IList<InspSignLog> listInspSignLog = new List<InspSignLog>();
            IList<InspGroupMain> listInspGroupMain = new List<InspGroupMain>();
            // A single HisFeeLog object is reused across every group; each pass overwrites its id
            // and fields, and only this one object is inserted after a successful submit.
            HisFeeLog HisFeeLog = new Data.Model.HisFeeLog();
            IList<EasyApply> listEasyApplyAdd = new List<EasyApply>();
            IList<EasyAnimalApply> listEasyAnimalApplyAdd = new List<EasyAnimalApply>();
            EasyAnimalApplyDAO _EasyAnimalApplyDAO = new EasyAnimalApplyDAO();
            EasyApplyDAO _EasyApplyDAO = new EasyApplyDAO();
            SampleShareDAO _SampleShareDAO = new SampleShareDAO();
            InspBarcodeDAO _InspBarcodeDAO = new InspBarcodeDAO();
            InspFeeDAO _InspFeeDAO = new InspFeeDAO();
            long EasyApplyId = EasyApply.Id;
            // Changed only in memory here; the updated object is what SubmitApply receives.
            EasyApply.Status = (short)2;
            EasyAnimalApply thisEasyAnimalApply = EasyAnimalApply;
            // Reloads the groups just inserted for this EasyApply id; if none come back, the
            // request stops with an empty-order message.
            IList<GetEasyApplyGroupAllInfo> easyApplyGroup = new EasyApplyGroupDAO().GetEasyApplyGroupAllInfo(EasyApplyId, "Cache");
            if (easyApplyGroup.Count.Equals(0))
            {
                result.State = -1;
                result.Message = @"医嘱内容为空";
                return result;
            }
            List<long> listBarcodeId_new = new List<long>();
            IList<ShareBarcode> listShareBarcode = new List<ShareBarcode>();
            IList<ApplyBarcodeData> listApplyBarcode = new List<ApplyBarcodeData>();
            _InspApply.Age = EasyApply.Age;
            _InspApply.AgeUnit = EasyApply.AgeUnit;
            _InspApply.BedNo = EasyApply.BedNo;
            // Uses the birth date chosen by the age branches above.
            _InspApply.BirthDate = birthDate;
            _InspApply.Diagnosis = EasyApply.Diagnosis;
            _InspApply.History = "";
            _InspApply.IdCard = "";
            // The InspApply gets its own serial id, and AnimalApply shares it so the two records
            // stay keyed together.
            _InspApply.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspApply);
            _InspApply.IdHspOut = EasyApply.IdHspOut;
            string _IdHspOut = EasyApply.IdHspOut;
            // PatientId is the EasyApply id in string form, set earlier through IdHspOut.
            _InspApply.PatientId = EasyApply.IdHspOut;
            _InspApply.PatientDep = EasyApply.ApplyDep;
            _InspApply.PatientName = EasyApply.PatientName;
            _InspApply.PatientType = EasyApply.PatientType;
            _InspApply.Remarks = EasyApply.Note;
            _InspApply.Sex = EasyApply.Sex;
            _InspApply.UpdateTime = EasyApply.ApplyTime;
            _InspApply.PatientPhone = EasyApply.PatientPhone;
            _InspApply.PatientIdCard = EasyApply.PatientIdCard;
            _InspApply.CardType = EasyApply.CardType;
            // The animal details are copied from the EasyAnimalApply built in the first phase.
            AnimalApply.AgeDisplay = thisEasyAnimalApply.AgeDisplay;
            AnimalApply.Email = thisEasyAnimalApply.Email;
            AnimalApply.Phone = thisEasyAnimalApply.Phone;
            AnimalApply.BreedType = thisEasyAnimalApply.BreedType;
            AnimalApply.FlagMediHistory = thisEasyAnimalApply.FlagMediHistory;
            AnimalApply.FlagNeuter = thisEasyAnimalApply.FlagNeuter;
            AnimalApply.FlagStone = thisEasyAnimalApply.FlagStone;
            AnimalApply.Id = _InspApply.Id;
            AnimalApply.MediHistory = thisEasyAnimalApply.MediHistory;
            AnimalApply.MediStop = thisEasyAnimalApply.MediStop;
            AnimalApply.PetType = thisEasyAnimalApply.PetType;
            AnimalApply.StoneDiseaseIngredient = thisEasyAnimalApply.StoneDiseaseIngredient;
            AnimalApply.StoneDiseaseTime = thisEasyAnimalApply.StoneDiseaseTime;
            AnimalApply.FlagStoneHistory = thisEasyAnimalApply.FlagStoneHistory;
            AnimalApply.StoneNumber = thisEasyAnimalApply.StoneNumber;
            AnimalApply.StonePosition = thisEasyAnimalApply.StonePosition;
            AnimalApply.StoneSize = thisEasyAnimalApply.StoneSize;
            AnimalApply.PetOwnerName = thisEasyAnimalApply.PetOwnerName;
            // These track which read-back groups get replaced by child fees and the replacement
            // entries to add.
            List<GetEasyApplyGroupAllInfo> addEasyApplyGroup = new List<GetEasyApplyGroupAllInfo>();
            List<int> removesEasyApplyGroupIndex = new List<int>();
            int addEasyApplyGroupIndex = 0;
            foreach (GetEasyApplyGroupAllInfo ApplyGroup in easyApplyGroup)
            {
                // For each group, active child fees become new entries that copy the parent's
                // execution, sample, price and flag fields and keep the parent's Id, so each child
                // still points at the same stored EasyApplyGroup row.
                List<GetEasyApplyGroupAllInfo> easyApplyGroupSup = new List<GetEasyApplyGroupAllInfo>(new InspFeeChildDAO().GetInspFeeChildInfo(-1, ApplyGroup.FeeId, -1, null, new List<short>() { 1 }).Select(key => new GetEasyApplyGroupAllInfo()
                {
                    FeeId = key.ChildFee,
                    ExcuteDepId = ApplyGroup.ExcuteDepId,
                    SampleId = ApplyGroup.SampleId,
                    SampleFomartId = ApplyGroup.SampleFomartId,
                    InspPrice = ApplyGroup.InspPrice,
                    DisPrice = ApplyGroup.DisPrice,
                    SupportFree = ApplyGroup.SupportFree,
                    FastFlag = ApplyGroup.FastFlag,
                    BrightMorning = ApplyGroup.BrightMorning,
                    ScienceFlag = ApplyGroup.ScienceFlag,
                    Id = ApplyGroup.Id
                }));
                // A parent with children is marked for removal by its position in the list; a fee
                // without children stays as it is.
                if (easyApplyGroupSup.Count() > 0)
                {
                    addEasyApplyGroup = addEasyApplyGroup.Union(easyApplyGroupSup).ToList();
                    removesEasyApplyGroupIndex.Add(addEasyApplyGroupIndex);

                }
                addEasyApplyGroupIndex++;
            }
            if (removesEasyApplyGroupIndex.Count > 0)
            {
                // Removes from the highest index down so that earlier removals do not shift the
                // positions still to be removed. For groups A, B with A having children A1 and A2,
                // index 0 is removed and the list becomes B, A1, A2.
                foreach (int removesIndex in removesEasyApplyGroupIndex.OrderByDescending(key => key))
                {
                    easyApplyGroup.RemoveAt(removesIndex);
                }
                easyApplyGroup = easyApplyGroup.Union(addEasyApplyGroup).ToList();

            }

            // Maps each stored EasyApplyGroup id to the InspApplyGroup ids built from it; a parent
            // expanded into several children ends up with several ids.
            Dictionary<long, List<long>> _EasyApplyGroupERP = new Dictionary<long, List<long>>();
            foreach (GetEasyApplyGroupAllInfo ApplyGroup in easyApplyGroup)
            {
                // The fee is looked up again because child entries carry only a fee id, not its
                // name.
                InspFee fee = _InspFeeDAO.SearchSingleInspFeeById(ApplyGroup.FeeId);
                InspApplyGroup _InspApplyGroup = new InspApplyGroup();
                // The row is added to its list before its fields are set, so the object in the
                // list receives the values assigned below.
                listInspApplyGroup.Add(_InspApplyGroup);
                InspOpenLog _InspOpenLog = new InspOpenLog();
                listInspOpenLog.Add(_InspOpenLog);
                _InspOpenLog.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspOpenLog);
                // Each pass takes a new fee-log serial and stores it on this group's FeeLogId,
                // while overwriting the shared HisFeeLog object.
                HisFeeLog.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.HisFeeLog);
                _InspApplyGroup.ApplyId = _InspApply.Id;
                _InspApplyGroup.ExcuteLogId = -1;
                _InspApplyGroup.FastFlag = ApplyGroup.FastFlag;
                _InspApplyGroup.FeeId = ApplyGroup.FeeId;
                _InspApplyGroup.FeeLogId = HisFeeLog.Id;
                _InspApplyGroup.FeeName = fee.FeeName;
                _InspApplyGroup.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspApplyGroup);
                _InspApplyGroup.ScienceFlag = ApplyGroup.ScienceFlag;
                _InspApplyGroup.InspPrice = ApplyGroup.InspPrice;
                _InspApplyGroup.NosignLogId = -1;
                _InspApplyGroup.OpenerLogId = _InspOpenLog.Id;
                HisFeeLog.ApplyGroupId = _InspApplyGroup.Id;
                HisFeeLog.Content = "";
                // OpenTime already passed TryParse at the top, so this Parse gets a string known
                // to parse.
                HisFeeLog.CreateTime = DateTime.Parse(requestSubmitAnimalOrder.OpenTime);
                HisFeeLog.DepId = requestSubmitAnimalOrder.ConfirmDeptId;
                HisFeeLog.ExternalId = "";
                HisFeeLog.FeeType = (short)0;
                HisFeeLog.InvoiceNo = requestSubmitAnimalOrder.InvoiceNo == null ? string.Empty : requestSubmitAnimalOrder.InvoiceNo;
                HisFeeLog.OperId = -1;
                // A null confirm name falls back to a fixed operator name; the invoice number
                // falls back to an empty string.
                HisFeeLog.OperName = requestSubmitAnimalOrder.ConfirmName == null ? "第三方支付" : requestSubmitAnimalOrder.ConfirmName;
                _InspApplyGroup.Status = (short)2;
                _InspApplyGroup.Remarks = "";
                // Free support is copied from the group only when the fee itself allows it;
                // otherwise the new group keeps its default.
                if (fee.SupportFree.Equals((short)1))
                {
                    _InspApplyGroup.SupportFree = ApplyGroup.SupportFree;
                }

                // A bright-morning value of 1 schedules the group for midnight at the start of the
                // next day, taken by formatting the date without its time and parsing it back;
                // anything else gets the fixed sentinel.
                if (ApplyGroup.BrightMorning.Equals((short)1))
                {
                    _InspApplyGroup.BrightMorning = DateTime.Parse(BasCommon.GetCurrentDateTime().AddDays(1).ToString("yyyy-MM-dd 00:00"));
                }
                else
                {
                    _InspApplyGroup.BrightMorning = DateTime.Parse("2000-01-01 00:00");
                }

                //获取简易医嘱组
                EasyApplyGroup easyApplyGroup_Update = new EasyApplyGroupDAO().SearchSingleEasyApplyGroup(ApplyGroup.Id);
                easyApplyGroup_Update.ApplyGroupId = _InspApplyGroup.Id;
                listEasyApplyGroup_Update.Add(easyApplyGroup_Update);


                //ERP组中组组合

                if (!_EasyApplyGroupERP.ContainsKey(ApplyGroup.Id))
                {
                    _EasyApplyGroupERP.Add(ApplyGroup.Id, new List<long>());
                }

                _EasyApplyGroupERP[ApplyGroup.Id].Add(_InspApplyGroup.Id);


                ////中心价格-不走中心医嘱
                if (!ApplyGroup.DisPrice.Equals(-1M))
                {
                    long DictFeeId = -1;
                    CenterHspFeeDAO centerHspFeeDAO = new CenterHspFeeDAO();
                    IList<CenterHspFee> centerHspFee = centerHspFeeDAO.GetCenterHspFeeInfo(-1, ApplyGroup.FeeId,
                        new List<short>() { 1 }, new List<int>() { thisEasyAnimalApply.HspId }, -1);
                    // Exactly one active center fee mapping for this fee and hospital is required;
                    // zero or several rejects the request.
                    if (!centerHspFee.Count.Equals(1))
                    {
                        result.State = -1;
                        result.Message = @"医嘱无效";
                        return result;
                    }
                    DictFeeId = centerHspFee[0].DictFeeId;

                    CenterApplyPrice centerApplyPrice = new CenterApplyPrice();
                    centerApplyPrice.ApplyGroupId = _InspApplyGroup.Id;
                    centerApplyPrice.CenterHspId = CenterHsp;
                    centerApplyPrice.DictFeeId = DictFeeId;
                    centerApplyPrice.HspId = thisEasyAnimalApply.HspId;
                    centerApplyPrice.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.CenterApplyPrice);
                    centerApplyPrice.Price = ApplyGroup.DisPrice;
                    // Each price row is recorded with a count of 1.
                    centerApplyPrice.Count = 1;
                    listCenterApplyPriceNew.Add(centerApplyPrice);
                }
                // The open log is filled from the EasyApply's apply doctor, apply time and the
                // hospital's first department.
                _InspOpenLog.ApplyGroupId = _InspApplyGroup.Id;
                _InspOpenLog.Content = "";
                _InspOpenLog.DepId = listHspDeptId[0].Id;
                _InspOpenLog.ExternalId = "";
                _InspOpenLog.OpenId = EasyApply.ApplyDocId;
                _InspOpenLog.OpenName = EasyApply.ApplyDoc;
                _InspOpenLog.OpenTime = EasyApply.ApplyTime;
                _InspOpenLog.OpenType = (short)0;
                long ShareId = 0;
                // The fee must map to exactly one sample-share id at the center hospital;
                // otherwise the request returns State -3 with no message.
                IList<GetShareFeeSimpleInfo> shareFee = new SampleShareFeeDAO().GetShareFeeSimpleInfo(-1, new List<long>() { ApplyGroup.FeeId }, CenterHsp, -1);
                List<long> ShareIdLst = new List<long>(shareFee.Select(key => key.ShareId));
                if (!ShareIdLst.Count.Equals(1))
                {
                    result.State = -3;
                    return result;
                }
                ShareId = ShareIdLst[0];
                IList<ApplyBarcodeData> insertApplyBarcode = new List<ApplyBarcodeData>();
                SampleShare thisSampleShare = _SampleShareDAO.SearchSingleSampleShare(ShareId);
                // Share settings with OnlySingle set to 1 skip the search, leaving the candidate
                // list empty so this fee always gets a new barcode.
                if (!thisSampleShare.OnlySingle.Equals(1))
                {
                    if (EasyApply.PatientType.Equals(2))
                    {
                        // Candidate barcodes come from those created earlier in this same call and
                        // must match execution department, sample, sample format, share id, fast
                        // flag and bright-morning time, and must not already carry this fee.
                        // Patient type 2 also requires the same apply department.
                        insertApplyBarcode = listApplyBarcode.Where(key => key.ExcuteDepId.Equals(ApplyGroup.ExcuteDepId))
                            .Where(key => key.SampleId.Equals(ApplyGroup.SampleId))
                            .Where(key => key.SampleFomartId.Equals(ApplyGroup.SampleFomartId))
                            .Where(key => key.SampleShareId.Equals(ShareId))
                            .Where(key => key.FastFlag.Equals(ApplyGroup.FastFlag))
                            .Where(key => key.BrightMorning.Equals(_InspApplyGroup.BrightMorning.ToString("yyyy-MM-dd HH:mm:ss")))
                            .Where(key => key.FeeIds.IndexOf(("," + ApplyGroup.FeeId.ToString() + ",")).Equals(-1))
                            .Where(key => key.ApplyDepId.Equals(_InspApply.PatientDep)).ToList();
                    }
                    else
                    {
                        insertApplyBarcode = listApplyBarcode.Where(key => key.ExcuteDepId.Equals(ApplyGroup.ExcuteDepId))
                            .Where(key => key.SampleId.Equals(ApplyGroup.SampleId))
                            .Where(key => key.SampleFomartId.Equals(ApplyGroup.SampleFomartId))
                            .Where(key => key.SampleShareId.Equals(ShareId))
                            .Where(key => key.FastFlag.Equals(ApplyGroup.FastFlag))
                            .Where(key => key.BrightMorning.Equals(_InspApplyGroup.BrightMorning.ToString("yyyy-MM-dd HH:mm:ss")))
                            .Where(key => key.FeeIds.IndexOf(("," + ApplyGroup.FeeId.ToString() + ",")).Equals(-1)).ToList();
                    }
                }

                // A match means this group shares the first matching barcode, and only a
                // barcode-group link is added.
                if (insertApplyBarcode.Count > 0)
                {
                    long BarcodeId = insertApplyBarcode[0].BarcodeId;
                    InspBarcodeGroup _InspBarcodeGroup = new Data.Model.InspBarcodeGroup();
                    listInspBarcodeGroup.Add(_InspBarcodeGroup);
                    _InspBarcodeGroup.ApplyGroupId = _InspApplyGroup.Id;
                    _InspBarcodeGroup.BarcodeId = BarcodeId;
                    _InspBarcodeGroup.DepId = EasyApply.ApplyDep;
                    _InspBarcodeGroup.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspBarcodeGroup);
                    _InspBarcodeGroup.OperateId = EasyApply.ApplyDocId;
                    _InspBarcodeGroup.OperateName = EasyApply.ApplyDoc;
                    _InspBarcodeGroup.OperateStatus = (short)2;
                    _InspBarcodeGroup.Status = (short)1;
                    // Appends the fee so that a later group with the same fee will not pick this
                    // barcode again; ",12," becomes ",12,34," for fee 34.
                    insertApplyBarcode[0].FeeIds = insertApplyBarcode[0].FeeIds + ApplyGroup.FeeId.ToString() + ",";
                    listBarcodeId_new.Add(BarcodeId);
                }
                else
                {
                    // Without a match, a new barcode is built together with its register, link,
                    // share, lookup and collect-log rows.
                    InspBarcode thisInspBarcode = new InspBarcode();
                    listInspBarcode.Add(thisInspBarcode);
                    // The barcode number is generated from the center hospital, the patient type
                    // and the share id.
                    thisInspBarcode.Barcode = BasCommon.GetBarcode(CenterHsp, (short)0, (short)0, EasyApply.PatientType, ShareId);
                    thisInspBarcode.DeliverLogId = -1;
                    thisInspBarcode.ExcuteDep = ApplyGroup.ExcuteDepId;
                    thisInspBarcode.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspBarcode);
                    thisInspBarcode.IdHspOut = EasyApply.IdHspOut;
                    thisInspBarcode.PatientType = EasyApply.PatientType;
                    thisInspBarcode.SampleFomartId = ApplyGroup.SampleFomartId;
                    thisInspBarcode.SampleId = ApplyGroup.SampleId;
                    thisInspBarcode.SampleShareId = ShareId;


                    // Each new barcode gets one CenterRegister row tying it to the InspApply, the
                    // hospital, the center and the dealer found earlier.
                    CenterRegister thisCenterRegister = new CenterRegister();

                    listCenterRegister.Add(thisCenterRegister);
                    thisCenterRegister.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.CenterRegister);
                    thisCenterRegister.ApplyDep = EasyApply.ApplyDep;
                    thisCenterRegister.ApplyDoc = EasyApply.ApplyDoc;
                    thisCenterRegister.ApplyDocId = EasyApply.ApplyDocId;
                    thisCenterRegister.ApplyId = _InspApply.Id;
                    thisCenterRegister.BarcodeId = thisInspBarcode.Id;
                    thisCenterRegister.CenterHspId = CenterHsp;
                    thisCenterRegister.ChargeMethod = (short)0;
                    thisCenterRegister.CreateId = EasyApply.CreateId;
                    thisCenterRegister.CreateName = EasyApply.CreateName;
                    thisCenterRegister.CreateTime = EasyApply.CreateTime;
                    thisCenterRegister.DealersId = thisEasyAnimalApply.DealersId;
                    thisCenterRegister.DepId = EasyApply.CreateDepId;
                    thisCenterRegister.DiseasesId = -1;
                    thisCenterRegister.HspId = thisEasyAnimalApply.HspId;
                    thisCenterRegister.NeedApproval = (short)0;
                    thisCenterRegister.PreGenerate = (short)0;
                    thisCenterRegister.RecordId = EasyApply.CreateId;
                    thisCenterRegister.RelBarcode = "";

                    // Links the current group to the new barcode, in the same way as the reuse
                    // branch.
                    InspBarcodeGroup _InspBarcodeGroup = new Data.Model.InspBarcodeGroup();
                    listInspBarcodeGroup.Add(_InspBarcodeGroup);
                    _InspBarcodeGroup.ApplyGroupId = _InspApplyGroup.Id;
                    _InspBarcodeGroup.BarcodeId = thisInspBarcode.Id;
                    _InspBarcodeGroup.DepId = EasyApply.ApplyDep;
                    _InspBarcodeGroup.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspBarcodeGroup);
                    _InspBarcodeGroup.OperateId = EasyApply.ApplyDocId;
                    _InspBarcodeGroup.OperateName = EasyApply.ApplyDoc;
                    _InspBarcodeGroup.OperateStatus = (short)2;
                    _InspBarcodeGroup.Status = (short)1;

                    ShareBarcode thisShareBarcode = new ShareBarcode();
                    listShareBarcode.Add(thisShareBarcode);
                    thisShareBarcode.BarcodeId = thisInspBarcode.Id;
                    thisShareBarcode.ExcuteDepId = ApplyGroup.ExcuteDepId;
                    thisShareBarcode.FeeId = ApplyGroup.FeeId;
                    thisShareBarcode.SampleFomartId = ApplyGroup.SampleFomartId;
                    thisShareBarcode.SampleId = ApplyGroup.SampleId;
                    thisShareBarcode.BrightMorning = _InspApplyGroup.BrightMorning;
                    thisShareBarcode.FastFlag = _InspApplyGroup.FastFlag;
                    thisShareBarcode.ApplyDepId = _InspApply.PatientDep;

                    // Recording the new barcode here is what lets later groups in this loop find
                    // and share it; its bright-morning time is kept as text in the same format the
                    // filter compares.
                    ApplyBarcodeData thisApplyBarcodeData = new ApplyBarcodeData();
                    thisApplyBarcodeData.BarcodeId = thisInspBarcode.Id;
                    thisApplyBarcodeData.ExcuteDepId = thisInspBarcode.ExcuteDep;
                    thisApplyBarcodeData.FeeIds = "," + ApplyGroup.FeeId.ToString() + ",";
                    thisApplyBarcodeData.SampleFomartId = thisInspBarcode.SampleFomartId;
                    thisApplyBarcodeData.SampleId = thisInspBarcode.SampleId;
                    thisApplyBarcodeData.SampleShareId = thisInspBarcode.SampleShareId;
                    thisApplyBarcodeData.BrightMorning = _InspApplyGroup.BrightMorning.ToString("yyyy-MM-dd HH:mm:ss");
                    thisApplyBarcodeData.FastFlag = _InspApplyGroup.FastFlag;
                    thisApplyBarcodeData.ApplyDepId = _InspApply.PatientDep;
                    listApplyBarcode.Add(thisApplyBarcodeData);

                    // The collect log takes the collect time and collector from the request, so
                    // the new barcode is recorded as already collected.
                    InspCollectLog thisInspCollectLog = new InspCollectLog();
                    thisInspCollectLog.BarcodeId = thisInspBarcode.Id;
                    thisInspCollectLog.CollectType = (short)0;
                    thisInspCollectLog.Content = "";
                    thisInspCollectLog.CreateTime = EasyApply.CollectTime;
                    thisInspCollectLog.DepId = EasyApply.ApplyDep;
                    thisInspCollectLog.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspCollectLog);
                    thisInspCollectLog.OperId = EasyApply.CollectDocId;
                    thisInspCollectLog.OperName = EasyApply.CollectDoc;
                    listInspCollectLog.Add(thisInspCollectLog);

                    // New barcodes start with status 0 and print flag 1, and their register rows
                    // with status 1.
                    thisInspBarcode.CollectLogId = thisInspCollectLog.Id;
                    thisInspBarcode.CollectTime = EasyApply.CollectTime;
                    thisInspBarcode.Status = (short)0;
                    thisInspBarcode.PrintFlag = 1;
                    thisCenterRegister.Status = (short)1;
                    listBarcodeId_new.Add(thisInspBarcode.Id);
                }
            }

            // Only an EasyApplyGroup expanded into more than one InspApplyGroup gets InspGroupMain
            // rows, one per child; a single-entry key adds none. A parent with two children yields
            // two rows that share the parent's id.
            foreach (KeyValuePair<long, List<long>> kvp in _EasyApplyGroupERP)
            {
                if (kvp.Value.Count > 1)
                {
                    foreach (long ApplyGroupId in kvp.Value)
                    {
                        InspGroupMain _InspGroupMain = new Data.Model.InspGroupMain();
                        _InspGroupMain.ApplyGroupId = ApplyGroupId;
                        _InspGroupMain.EasyApplyGroupId = kvp.Key;
                        _InspGroupMain.Id = BasCommon.GetSerialNumber((short)443);
                        listInspGroupMain.Add(_InspGroupMain);
                    }
                }
            }


            // The first barcode stays with the original EasyApply; each further barcode gets a
            // cloned EasyApply and EasyAnimalApply. Three new barcodes therefore produce two
            // clones.
            if (listInspBarcode.Count > 1)
            {
                for (int i = 1; i < listInspBarcode.Count; i++)
                {
                    EasyApply _EasyApply = new EasyApply();
                    // Clones take the same serial kind as the original EasyApply id and copy its
                    // fields, including the status 2 set above.
                    _EasyApply.Id = BasCommon.GetSerialNumber((short)422);
                    _EasyApply.Age = EasyApply.Age;
                    _EasyApply.AgeUnit = EasyApply.AgeUnit;
                    _EasyApply.ApplyDep = EasyApply.ApplyDep;
                    _EasyApply.ApplyDoc = EasyApply.ApplyDoc;
                    _EasyApply.ApplyDocId = EasyApply.ApplyDocId;
                    _EasyApply.ApplyTime = EasyApply.ApplyTime;
                    _EasyApply.BedNo = EasyApply.BedNo;
                    _EasyApply.CardType = EasyApply.CardType;
                    _EasyApply.CollectDoc = EasyApply.CollectDoc;
                    _EasyApply.CollectDocId = EasyApply.CollectDocId;
                    _EasyApply.CollectTime = EasyApply.CollectTime;
                    _EasyApply.CreateDepId = EasyApply.CreateDepId;
                    _EasyApply.CreateId = EasyApply.CreateId;
                    _EasyApply.CreateName = EasyApply.CreateName;
                    _EasyApply.CreateTime = EasyApply.CreateTime;
                    _EasyApply.Diagnosis = EasyApply.Diagnosis;
                    _EasyApply.IdCard = EasyApply.IdCard;
                    _EasyApply.IdHspOut = EasyApply.IdHspOut;
                    _EasyApply.Note = EasyApply.Note;
                    _EasyApply.PatientIdCard = EasyApply.PatientIdCard;
                    _EasyApply.PatientName = EasyApply.PatientName;
                    _EasyApply.PatientPhone = EasyApply.PatientPhone;
                    _EasyApply.PatientType = EasyApply.PatientType;
                    _EasyApply.Sex = EasyApply.Sex;
                    _EasyApply.Status = EasyApply.Status;
                    listEasyApplyAdd.Add(_EasyApply);

                    // The animal clone shares its key with the cloned EasyApply.
                    EasyAnimalApply _AnimalApply = new EasyAnimalApply();
                    _AnimalApply.Id = _EasyApply.Id;

                    _AnimalApply.AgeDisplay = thisEasyAnimalApply.AgeDisplay;
                    _AnimalApply.Email = thisEasyAnimalApply.Email;
                    _AnimalApply.Phone = thisEasyAnimalApply.Phone;
                    _AnimalApply.BreedType = thisEasyAnimalApply.BreedType;
                    _AnimalApply.CenterHspId = thisEasyAnimalApply.CenterHspId;
                    _AnimalApply.DealersId = thisEasyAnimalApply.DealersId;
                    _AnimalApply.FlagMediHistory = thisEasyAnimalApply.FlagMediHistory;
                    _AnimalApply.FlagNeuter = thisEasyAnimalApply.FlagNeuter;
                    _AnimalApply.FlagStone = thisEasyAnimalApply.FlagStone;
                    _AnimalApply.FlagStoneHistory = thisEasyAnimalApply.FlagStoneHistory;
                    _AnimalApply.HspId = thisEasyAnimalApply.HspId;
                    _AnimalApply.MediHistory = thisEasyAnimalApply.MediHistory;
                    _AnimalApply.MediStop = thisEasyAnimalApply.MediStop;
                    _AnimalApply.PetType = thisEasyAnimalApply.PetType;
                    _AnimalApply.StoneDiseaseIngredient = thisEasyAnimalApply.StoneDiseaseIngredient;
                    _AnimalApply.StoneDiseaseTime = thisEasyAnimalApply.StoneDiseaseTime;
                    _AnimalApply.StoneNumber = thisEasyAnimalApply.StoneNumber;
                    _AnimalApply.StonePosition = thisEasyAnimalApply.StonePosition;
                    _AnimalApply.StoneSize = thisEasyAnimalApply.StoneSize;
                    listEasyAnimalApplyAdd.Add(_AnimalApply);

                    // Finds the InspApplyGroups linked to this barcode, including groups that
                    // reused it, and re-points the EasyApplyGroup update rows built from those
                    // groups to the clone.
                    IEnumerable<long> ApplyGroupIds = listInspBarcodeGroup.Where(key => key.BarcodeId.Equals(listInspBarcode[i].Id)).Select(key => key.ApplyGroupId);
                    foreach (EasyApplyGroup thisEasyApplyGroup in listEasyApplyGroup_Update)
                    {
                        if (ApplyGroupIds.Contains(thisEasyApplyGroup.ApplyGroupId))
                        {
                            thisEasyApplyGroup.EasyApplyId = _EasyApply.Id;
                        }
                    }
                }

            }

            // All staged lists, the updated EasyApply and the cloned records are handed over
            // together; a return of -1 marks failure.
            int iResID = _EasyApplyDAO.SubmitApply(listEasyApplyGroup_Update, EasyApply, _InspApply, listInspApplyGroup, listInspOpenLog, listInspBarcode, listInspBarcodeGroup, listInspCollectLog, listInspSignLog, listInspGroupMain
                                                    , listCenterApplyPriceNew, AnimalApply, listCenterRegister, listEasyApplyAdd, listEasyAnimalApplyAdd);
            {
                if (!iResID.Equals(-1))
                {
                    // The fee log is written only after SubmitApply succeeds and in a separate
                    // call; it holds whatever values the last group set.
                    new HisFeeLogDAO().InsertHisFeeLog(HisFeeLog);
                    InspApplyGroupDAO _InspApplyGroupDAO = new InspApplyGroupDAO();
                    List<BarcodeDetail> barcodeDetails = new List<BarcodeDetail>();
                    foreach (InspBarcode _InspBarcode in listInspBarcode)
                    {
                        // Reads back the fee groups stored for each new barcode and produces one
                        // result entry per fee on that barcode.
                        List<GetInspApplyGroupFee> _InspApplyGroupFees = _InspApplyGroupDAO.GetInspApplyGroupFee(_InspBarcode.Id, "Cache").ToList();
                        foreach (GetInspApplyGroupFee item in _InspApplyGroupFees)
                        {
                            // First throws InvalidOperationException when no requested fee has
                            // this FeeId, such as a child fee that came from the expansion step.
                            OrderFee barcodeDetailItem = requestSubmitAnimalOrder.OrderDetail.First(p => p.FeeId == item.FeeId);
                            if (barcodeDetailItem != null)
                            {
                                BarcodeDetail temp = new BarcodeDetail();
                                temp.Barcode = _InspBarcode.Barcode;
                                // A blank or missing RelLisId is replaced by the barcode number
                                // itself.
                                temp.RelLisId = (barcodeDetailItem.RelLisId == null || barcodeDetailItem.RelLisId.Trim().Equals(string.Empty)) ? _InspBarcode.Barcode : barcodeDetailItem.RelLisId;
                                barcodeDetails.Add(temp);
                            }
                        }

                    }
                    // Success returns State 1 with the barcode list, which has one entry per fee
                    // per barcode.
                    result.Obj = barcodeDetails;
                    result.State = 1;
                    result.Message = @"提交成功";
                }
                else
                {
                    // A failed SubmitApply returns State -1 and skips the fee log.
                    result.State = -1;
                    result.Message = @"提交失败";
                }
                return result;
            }
        }
    }
}
