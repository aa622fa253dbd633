/*
 * Registers an animal pathology order in one call and returns the barcode assigned to it. It
 * checks the institution and its departments, derives the patient age and birth date, and fills
 * the inspection, animal and pathology apply records, which share one serial id. It then creates
 * the register and barcode, adds the first order item under the sample-sharing rules, and moves
 * the register to its signed status. Last, it writes base64 images to disk and links them as file
 * records. Every database write from AddRegister onward runs in one session, which is committed
 * only on the duplicate-order and final-success paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.DAO;
using Data.Model;
using IBatisNet.DataMapper;
using Interface.Utility;
using Interface.Example;
using Interface.Common;
using Newtonsoft.Json;
using System.Configuration;
using System.IO;

namespace Interface.Service
{
    /// <summary>
    /// 中心低客户端登记服务
    /// </summary>
    public partial class CenterRegisterService
    {
        /// <summary>
        /// 西安病理提交
        /// </summary>
        /// <param name="Soft"></param>
        /// <param name="info"></param>>
        /// <returns></returns>
        public static ReturnDTO<List<BarcodeDetail>> SubmitAnimalPathologyOrder(int Soft, RequestSubmitPathologyOrder info)
        {
            
            ReturnDTO<List<BarcodeDetail>> Result = new ReturnDTO<List<BarcodeDetail>>();
            //限制并发
            lock (typeof(CenterRegisterService))
            {
                EasyApplyDAO easyApplyDao = new EasyApplyDAO();//快开申请
                EasyAnimalApplyDAO easyAnimalApplyDao = new EasyAnimalApplyDAO();//兽检快开申请
                InfoUserDAO infoUserDao = new InfoUserDAO();//个人信息
                InfoUserExtendDAO infoUserExtendDao = new InfoUserExtendDAO();//个人附属信息
                InfoDepDAO infoDepDao = new InfoDepDAO();//科室信息
                CenterRegisterDAO centerRegisterDao = new CenterRegisterDAO();//中心登记服务
                AnimalApply animalApply = new AnimalApply();//兽检申请
                InspApply inspApply = new InspApply();//检验申请
                PathologyApply pathologyApply = new PathologyApply();//病例信息
                InfoHspDAO infoHspDao = new InfoHspDAO();//机构信息
                CenterRegister centerRegister = new CenterRegister();//中心登记
                InspBarcode inspBarcode = new InspBarcode();//检验条码在
                int HspId;//机构Id
                HspId = info.ApplyHspId;
                //查询机构
                if (infoHspDao.SearchSingleInfoHsp(info.ApplyHspId) == null)
                {
                    Result.State = -1;
                    Result.Message = "机构不存在，请修改后重试。";
                    return Result;
                }
                //中心在该机构的经销商
                IList<BasDealersHsp> dealerList = new BasDealersHspDAO().GetBasDealersHspInfo(-1L, -1L, new List<int>() { HspId }, new List<short>() { 1 }, null, null);
                //获取申请来源科室
                IList<InfoDepName> depList = infoDepDao.SearchDeptByHspId(HspId, -1L, -1).ToList();
                if (depList.Count.Equals(0))
                {
                    Result.State = -1;
                    Result.Message = "机构下属科室不存在，请联系管理员修改后重试。";
                    return Result;
                }
                // Date starts as now. Each age branch below either overwrites it with a derived
                // birth date or leaves it as now.
                DateTime Date = DateTime.Now;//出生日期计算时间
                // Convert.ToInt32 turns a missing CenterHsp setting into 0, whereas int.Parse
                // throws when CenterDep is missing.
                int centerHspId = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["CenterHsp"]);
                int centerDepId = int.Parse(System.Configuration.ConfigurationManager.AppSettings["CenterDep"]);
                // The Year, Month and Day of the display data start at -1 and keep that value
                // wherever no branch below sets them.
                Data.Common.Util.AgeDisplayData ageDisplayData = new Data.Common.Util.AgeDisplayData();
                ageDisplayData.Day = -1;
                ageDisplayData.Month = -1;
                ageDisplayData.Year = -1;
                //判断年龄情况1、出生日期，2，年龄单位、年龄，3、年、月、日组合
                if (info.Year > -1 && info.Month > -1 && info.Day > -1)
                {
                    ageDisplayData.Day = info.Day;
                    ageDisplayData.Month = info.Month;
                    ageDisplayData.Year = info.Year;
                    Date = Date.AddYears(-ageDisplayData.Year);
                    Date = Date.AddMonths(-ageDisplayData.Month);
                    Date = Date.AddDays(-ageDisplayData.Day);
                    PatientAge age = Util.GetAge(Date, centerHspId);
                    if (age.Age <= 0)
                    {
                        // A computed age of zero or less is replaced by 200 with unit 3.
                        age.Age = 200;
                        age.AgeUnit = 3;
                    }
                    inspApply.Age = age.Age;
                    inspApply.AgeUnit = age.AgeUnit;
                }
                else if (info.AgeNum > 0)
                {
                    // A blank unit counts as years. The unit codes follow this switch: 0 hours, 1
                    // days, 2 months, 3 years. Any unrecognised text also falls to years.
                    string unit = string.IsNullOrWhiteSpace(info.AgeUnit) ? "岁" : info.AgeUnit;
                    short ageUnit = 3;
                    switch (unit)
                    {
                        case "小时":
                            // Hours leave the display data at -1 because it has no hour field.
                            ageUnit = 0;
                            break;
                        case "天":
                            ageUnit = 1;
                            ageDisplayData.Day = info.AgeNum;
                            ageDisplayData.Month = 0;
                            ageDisplayData.Year = 0;
                            break;
                        case "月":
                            ageUnit = 2;
                            ageDisplayData.Day = 0;
                            ageDisplayData.Month = info.AgeNum;
                            ageDisplayData.Year = 0;
                            break;
                        case "岁":
                            ageUnit = 3;
                            ageDisplayData.Day = 0;
                            ageDisplayData.Month = 0;
                            ageDisplayData.Year = info.AgeNum;
                            break;
                        default:
                            ageUnit = 3;
                            ageDisplayData.Day = 0;
                            ageDisplayData.Month = 0;
                            ageDisplayData.Year = info.AgeNum;
                            break;
                    }
                    // Example: AgeNum 5 with unit "月" gives unit 2, display {Year 0, Month 5, Day
                    // 0}, and the birth date from Util.GetBirthDate(2, 5).
                    Date = Util.GetBirthDate(ageUnit, info.AgeNum);
                    //获取年龄单位
                    inspApply.Age = info.AgeNum;
                    inspApply.AgeUnit = ageUnit;
                }
                else if (!string.IsNullOrWhiteSpace(info.BirthDate) && DateTime.TryParse(info.BirthDate.Trim(), out Date))
                {
                    // A birth date given this way is only reached when neither the triple nor a
                    // positive AgeNum was supplied.
                    PatientAge agedata = Util.GetAge(Date, centerHspId);
                    if (agedata.Age <= 0)
                    {
                        // A non-positive age is stored as -1 in years, and the display data stays
                        // at -1.
                        agedata.Age = -1;
                        agedata.AgeUnit = 3;
                    }
                    inspApply.Age = agedata.Age;
                    inspApply.AgeUnit = agedata.AgeUnit;
                    // Only units 1, 2 and 3 fill the display data, so an age in hours leaves it at
                    // -1.
                    if (agedata.Age > 0)
                    {
                        if (agedata.AgeUnit == 3)
                        {
                            ageDisplayData.Day = 0;
                            ageDisplayData.Month = 0;
                            ageDisplayData.Year = agedata.Age;
                        }
                        else if (agedata.AgeUnit == 2)
                        {
                            ageDisplayData.Day = 0;
                            ageDisplayData.Month = agedata.Age;
                            ageDisplayData.Year = 0;
                        }
                        else if (agedata.AgeUnit == 1)
                        {
                            ageDisplayData.Day = agedata.Age;
                            ageDisplayData.Month = 0;
                            ageDisplayData.Year = 0;
                        }
                    }
                }
                else
                {
                    // With no usable age input, the birth date is the current time and the age is
                    // -1 in years.
                    Date = DateTime.Now;
                    inspApply.Age = -1;
                    inspApply.AgeUnit = 3;
                }
                inspApply.BedNo = "";
                inspApply.BirthDate = Date;
                inspApply.CardType = -1;
                inspApply.Diagnosis = info.Diagnosis == null ? string.Empty : info.Diagnosis;
                inspApply.History = "";
                // This one serial id also becomes the id of the animal and pathology apply records
                // and the IdHspOut of the apply and the barcode, which ties the records together.
                inspApply.Id = Data.Common.BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspApply);
                inspApply.IdCard = "";
                inspApply.IdHspOut = inspApply.Id.ToString();
                inspApply.PatientDep = depList[0].Id;
                inspApply.PatientId = "";
                inspApply.PatientIdCard = info.PatientIdCard == null ? string.Empty : info.PatientIdCard;
                inspApply.PatientName = info.PatientName;
                inspApply.PatientPhone = info.PatientPhone == null ? string.Empty : info.PatientPhone;
                inspApply.PatientType = 1;
                inspApply.Remarks = info.Remarks == null ? string.Empty : info.Remarks;
                inspApply.Sex = info.Sex;
                inspApply.UpdateTime = Data.Common.BasCommon.GetCurrentDateTime();
                inspApply.FlagAccurateDiagnosis = info.FlagAccurateDiagnosis;
                inspApply.AccurateDiagnosisDetail = info.AccurateDiagnosisDetail == null ? string.Empty : info.AccurateDiagnosisDetail;
                //动物检验
                animalApply.AgeDisplay = JsonConvert.SerializeObject(ageDisplayData);
                animalApply.Email = info.Email;
                animalApply.Phone = info.Phone;
                animalApply.BreedType = info.BreedTypeId;
                animalApply.FlagNeuter = info.FlagNeuter;
                // The request carries no stone data, so every stone field is always set to the
                // fixed values below.
                animalApply.FlagStone = -1;
                animalApply.Id = inspApply.Id;
                animalApply.PetType = info.PetType;
                animalApply.StoneDiseaseIngredient = string.Empty;
                animalApply.StoneDiseaseTime = DateTime.Parse("2000-01-01 00:00");
                animalApply.FlagStoneHistory = -1;
                animalApply.StoneNumber = string.Empty;
                animalApply.StonePosition = string.Empty;
                animalApply.StoneSize = string.Empty;
                animalApply.PetOwnerName = info.PetOwnerName;
                if (info.FlagMediHistory == 1)
                {
                    animalApply.FlagMediHistory = 1;
                    // A null medication history is stored as an empty JSON array.
                    animalApply.MediHistory = info.MediHistory == null ? "[]" : GetMediValueData(info.MediHistory);
                    DateTime MediStop = DateTime.Parse("2000-01-01 00:00");
                    // A failed TryParse resets MediStop to DateTime.MinValue, so the else branch
                    // has to assign the 2000-01-01 value again.
                    if (!string.IsNullOrWhiteSpace(info.MediStop) && DateTime.TryParse(info.MediStop, out MediStop))
                    {
                        animalApply.MediStop = MediStop;
                    }
                    else
                    {
                        animalApply.MediStop = DateTime.Parse("2000-01-01 00:00");
                    }
                }
                else
                {
                    animalApply.FlagMediHistory = 0;
                    // Serialising an empty list yields "[]", the same empty form used for the
                    // pathology fields below.
                    animalApply.MediHistory = JsonConvert.SerializeObject(new List<int>());
                    animalApply.MediStop = DateTime.Parse("2000-01-01 00:00");
                }
                List<string> recieve = new List<string>();
                //颜色信息
                if (info.ColorInfo != null && info.ColorInfo.Trim() != string.Empty)
                {
                    // GetPathIdInfo must yield exactly two strings: the first goes to the code
                    // field and the second to its Info field. Any other count rejects the request
                    // and names the field at fault. The five descriptor blocks after this one
                    // follow the same pattern, and a blank input stores "[]" in both fields.
                    recieve = GetPathIdInfo(info.ColorInfo.Trim(), PathColorSet);
                    if (recieve.Count == 2)
                    {
                        pathologyApply.Color = recieve[0];
                        pathologyApply.ColorInfo = recieve[1];
                    }
                    else
                    {
                        Result.State = -1;
                        Result.Message = "ColorInfo参数有误，请修改后重试。";
                        return Result;
                    }
                }
                else
                {
                    pathologyApply.Color = "[]";
                    pathologyApply.ColorInfo = "[]";
                }
                //数量信息
                if (info.NumberInfo != null && info.NumberInfo.Trim() != string.Empty)
                {
                    recieve = GetPathIdInfo(info.NumberInfo.Trim(), PathNumberSet);
                    if (recieve.Count == 2)
                    {
                        pathologyApply.Number = recieve[0];
                        pathologyApply.NumberInfo = recieve[1];
                    }
                    else
                    {
                        Result.State = -1;
                        Result.Message = "NumberInfo参数有误，请修改后重试。";
                        return Result;
                    }
                }
                else
                {
                    pathologyApply.Number = "[]";
                    pathologyApply.NumberInfo = "[]";
                }
                //大体信息
                if (info.GrosInfo != null && info.GrosInfo.Trim() != string.Empty)
                {
                    recieve = GetPathIdInfo(info.GrosInfo.Trim(), PathGrosSet);
                    if (recieve.Count == 2)
                    {
                        pathologyApply.Gros = recieve[0];
                        pathologyApply.GrosInfo = recieve[1];
                    }
                    else
                    {
                        Result.State = -1;
                        Result.Message = "GrosInfo参数有误，请修改后重试。";
                        return Result;
                    }
                }
                else
                {
                    pathologyApply.Gros = "[]";
                    pathologyApply.GrosInfo = "[]";
                }
                //生长信息
                if (info.GrowtInfo != null && info.GrowtInfo.Trim() != string.Empty)
                {
                    recieve = GetPathIdInfo(info.GrowtInfo.Trim(), PathGrowtSet);
                    if (recieve.Count == 2)
                    {
                        pathologyApply.Growt = recieve[0];
                        pathologyApply.GrowtInfo = recieve[1];
                    }
                    else
                    {
                        Result.State = -1;
                        Result.Message = "GrowtInfo参数有误，请修改后重试。";
                        return Result;
                    }
                }
                else
                {
                    pathologyApply.Growt = "[]";
                    pathologyApply.GrowtInfo = "[]";
                }
                //性状信息
                if (info.TextureInfo != null && info.TextureInfo.Trim() != string.Empty)
                {
                    recieve = GetPathIdInfo(info.TextureInfo.Trim(), PathTextureSet);
                    if (recieve.Count == 2)
                    {
                        pathologyApply.Texture = recieve[0];
                        pathologyApply.TextureInfo = recieve[1];
                    }
                    else
                    {
                        Result.State = -1;
                        Result.Message = "TextureInfo参数有误，请修改后重试。";
                        return Result;
                    }
                }
                else
                {
                    pathologyApply.Texture = "[]";
                    pathologyApply.TextureInfo = "[]";
                }
                //质地信息
                if (info.SpeedInfo != null && info.SpeedInfo.Trim() != string.Empty)
                {
                    recieve = GetPathIdInfo(info.SpeedInfo.Trim(), PathSpeedSet);
                    if (recieve.Count == 2)
                    {
                        pathologyApply.Speed = recieve[0];
                        pathologyApply.SpeedInfo = recieve[1];
                    }
                    else
                    {
                        Result.State = -1;
                        Result.Message = "SpeedInfo参数有误，请修改后重试。";
                        return Result;
                    }
                }
                else
                {
                    pathologyApply.Speed = "[]";
                    pathologyApply.SpeedInfo = "[]";
                }
                // Pathology type 1 fills Fomart from CellInfo and rejects a bad value. Every other
                // type merges the nine organ-system strings, and a result without exactly two
                // parts silently falls back to "[]".
                if (info.PathologyType == 1)
                {
                    //电镜信息只有电镜才有可能
                    if (info.CellInfo != null && info.CellInfo.Trim() != string.Empty)
                    {
                        recieve = GetPathIdInfo(info.CellInfo.Trim(), PathCellSet);
                        if (recieve.Count == 2)
                        {
                            pathologyApply.Fomart = recieve[0];
                            pathologyApply.FomartInfo = recieve[1];
                        }
                        else
                        {
                            Result.State = -1;
                            Result.Message = "CellInfo参数有误，请修改后重试。";
                            return Result;
                        }
                    }
                    else
                    {
                        pathologyApply.Fomart = "[]";
                        pathologyApply.FomartInfo = "[]";
                    }
                }
                else
                {
                    // Each organ-system string is trimmed, and a null becomes empty before the
                    // merge.
                    string ReproductiveInfo = info.ReproductiveInfo == null ? string.Empty : info.ReproductiveInfo.Trim();
                    string LymphInfo = info.LymphInfo == null ? string.Empty : info.LymphInfo.Trim();
                    string DigestiveInfo = info.DigestiveInfo == null ? string.Empty : info.DigestiveInfo.Trim();
                    string UrinaryInfo = info.UrinaryInfo == null ? string.Empty : info.UrinaryInfo.Trim();
                    string BonesInfo = info.BonesInfo == null ? string.Empty : info.BonesInfo.Trim();
                    string NervousInfo = info.NervousInfo == null ? string.Empty : info.NervousInfo.Trim();
                    string RespiratoryInfo = info.RespiratoryInfo == null ? string.Empty : info.RespiratoryInfo.Trim();
                    string SkinInfo = info.SkinInfo == null ? string.Empty : info.SkinInfo.Trim();
                    string OtherInfo = info.OtherInfo == null ? string.Empty : info.OtherInfo.Trim();
                    recieve = GetPathIdInfo(ReproductiveInfo, LymphInfo, DigestiveInfo, UrinaryInfo, BonesInfo, NervousInfo, RespiratoryInfo, SkinInfo, OtherInfo);
                    if (recieve.Count == 2)
                    {
                        pathologyApply.Fomart = recieve[0];
                        pathologyApply.FomartInfo = recieve[1];
                    }
                    else
                    {
                        pathologyApply.Fomart = "[]";
                        pathologyApply.FomartInfo = "[]";
                    }
                }
                pathologyApply.Id = inspApply.Id;
                pathologyApply.Count = info.Count;
                pathologyApply.LegendData = info.LegendData == null ? "[]" : info.LegendData.Trim();
                pathologyApply.LegendId = 1;
                pathologyApply.Lesions = info.Lesions;
                pathologyApply.LesionsDetail = info.LesionsDetail == null ? string.Empty : info.LesionsDetail.Trim();
                pathologyApply.PathologyType = info.PathologyType;
                pathologyApply.Size = info.Size == null ? string.Empty : info.Size.Trim();
                pathologyApply.Diagnosis = info.SDiagnosis == null ? string.Empty : info.SDiagnosis.Trim();
                pathologyApply.Symptoms = info.Symptoms == null ? string.Empty : info.Symptoms.Trim();
                pathologyApply.Medication = info.Medication == null ? string.Empty : info.Medication.Trim();
                pathologyApply.Sdescription = info.Sdescription == null ? string.Empty : info.Sdescription.Trim();
                pathologyApply.DiseaseTime = info.DiseaseTime == null ? string.Empty : info.DiseaseTime.Trim();
                // Default barcode: "-" followed by a 17-digit millisecond timestamp. It is
                // replaced by a dealer-specific barcode when the institution has a dealer.
                string FormBarcode = "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff");

                if (dealerList.Count > 0)
                {
                    FormBarcode = Data.Common.BasCommon.GetDealersBarcode(dealerList[0].DealersId, (int)Data.Common.BasCommon.InspObjectType.Insp);
                }

                DateTime CollectTime = DateTime.Now;
                // A missing or unparseable collection time rejects the request before anything is
                // written to the database.
                if (!string.IsNullOrWhiteSpace(info.CollectTime) && DateTime.TryParse(info.CollectTime, out CollectTime))
                {

                    inspBarcode.CollectTime = CollectTime;
                }
                else
                {
                    Result.State = -1;
                    Result.Message = "采集时间有误，请修改后重试。";
                    return Result;
                }
                InspCollectLog inspCollectLog = new InspCollectLog();
                inspCollectLog.BarcodeId = inspBarcode.Id;
                inspCollectLog.CollectType = (int)Data.Common.BasCommon.CollectType.Register;
                inspCollectLog.Content = "";
                inspCollectLog.CreateTime = inspBarcode.CollectTime;
                inspCollectLog.DepId = depList[0].Id;
                inspCollectLog.Id = Data.Common.BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspCollectLog);
                inspCollectLog.OperId = info.CollectDocId;
                inspCollectLog.OperName = info.CollectDoc;
                inspBarcode.CollectLogId = inspCollectLog.Id;
                inspBarcode.Barcode = FormBarcode;
                inspBarcode.DeliverLogId = -1;
                inspBarcode.ExcuteDep = centerDepId;
                inspBarcode.Id = Data.Common.BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspBarcode);
                inspBarcode.IdHspOut = inspApply.Id.ToString();
                inspBarcode.PatientType = (int)Data.Common.BasCommon.PatientType.Proper;
                inspBarcode.PrintFlag = (int)Data.Common.BasCommon.PrintFlag.Yes;
                inspBarcode.SampleFomartId = 0;
                // The sample id is the dictionary description parsed as an int: the XAAnimalPath
                // entry for pathology type 2, otherwise XAAnimal. A non-numeric description makes
                // int.Parse throw.
                inspBarcode.SampleId = info.PathologyType==2? int.Parse(new BasDictDAO().GetDescribeByClassNoSubClassNo((int)Data.Common.BasCommon.BasDictClass.Sample, (int)Data.Common.BasCommon.SampleBreed.XAAnimalPath)): int.Parse(new BasDictDAO().GetDescribeByClassNoSubClassNo((int)Data.Common.BasCommon.BasDictClass.Sample, (int)Data.Common.BasCommon.SampleBreed.XAAnimal));
                inspBarcode.SignDep = -1;
                inspBarcode.SignLogId = -1;
                inspBarcode.SignTime = Data.Common.BasCommon.GetCurrentDateTime();
                inspBarcode.Status = (int)Data.Common.BasCommon.InspBarcodeStatus.Register;
                inspBarcode.CollectTime = CollectTime;
                centerRegister.ApplyId = inspApply.Id;
                centerRegister.BarcodeId = inspBarcode.Id;
                centerRegister.CenterHspId = centerHspId;
                centerRegister.CreateId = info.OpenDocId;
                centerRegister.DepId = depList[0].Id;
                centerRegister.CreateName = info.OpenName;
                centerRegister.CreateTime = Data.Common.BasCommon.GetCurrentDateTime();
                centerRegister.DiseasesId = -1;
                centerRegister.HspId = info.ApplyHspId;
                centerRegister.Id = Data.Common.BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.CenterRegister);
                centerRegister.PreGenerate = (int)Data.Common.BasCommon.PreGenerateBarcode.No;
                centerRegister.RelBarcode = "";
                centerRegister.Status = (int)Data.Common.BasCommon.Technological.RegisterNoConfirm;
                centerRegister.ChargeMethod = (int)Data.Common.BasCommon.ChargeMethod.Normal;
                centerRegister.NeedApproval = (int)Data.Common.BasCommon.NeedApproval.No;
                centerRegister.RecordId = info.OpenDocId;
                centerRegister.ApplyDoc = info.OpenName;
                centerRegister.ApplyDocId = info.OpenDocId;

                string err = "";

                // Only the first order detail is used here and later, so info.OrderDetail needs at
                // least one entry. A fee with no sharing configuration for the center is rejected
                // before the transaction starts.
                IList<GetShareFeeSimpleInfo> shareFeeInfo = new SampleShareFeeDAO().GetShareFeeSimpleInfo(-1, new List<long>() { info.OrderDetail[0].FeeId }, centerHspId, -1);
                if (shareFeeInfo.Count.Equals(0))
                {
                    Result.State = -1;
                    Result.Message = "医嘱未配置共管信息，请修改后重试。";
                    return Result;
                }
                //登记至提交成功为同一事务，未提交的在返回时回滚
                using ISqlMapSession session = centerRegisterDao.SqlMapper.BeginTransaction();
                // Inserts the register, the barcode and the inspection, pathology and animal apply
                // records inside the session. The register id read next is the one assigned above.
                int result = centerRegisterDao.AddRegister(centerRegister, inspBarcode, inspApply, pathologyApply, animalApply);
                long RegisterId = centerRegister.Id;
                if (result < 1)
                {
                    Result.State = -1;
                    Result.Message = "登记信息失败，请修改后重试。";
                    return Result;
                }
                long FeeId = info.OrderDetail[0].FeeId;
                string LimitStr = Util.GetTimeLimit(RegisterId);
                //获取登记下的医嘱
                IList<GetInspFeeByRegisterId> inspApplyGroup = centerRegisterDao.GetInspFeeByRegisterId(RegisterId, LimitStr, "", "");
                // The first configured share id is taken as this order's sharing group. It is also
                // written onto the barcode later.
                long tempShareId = shareFeeInfo.Select(key => key.ShareId).First();
                SampleShare shareInfo = new SampleShareDAO().SearchSingleSampleShare(tempShareId);
                //加快开医嘱需要判断该登记是否为共管
                if (shareInfo.OnlySingle.Equals((short)Data.Common.BasCommon.ReceiptOnlySingle.Yes))
                {
                    //判断是否为单申请
                    if (inspApplyGroup.Count > 0)
                    {
                        Result.State = -1;
                        Result.Message = "此医嘱不参与共管";
                        return Result;
                    }
                }
                IEnumerable<long> tempCheckFee = inspApplyGroup.Select(key => key.FeeId);
                // Collects share ids of configured rows whose fee is already on the register but
                // which belong to a group other than the chosen one. Example: chosen group 5 with
                // an existing fee configured under group 7 yields 7, so the order is rejected.
                IEnumerable<long> tempShareId2 = shareFeeInfo.Where(key => tempCheckFee.Contains(key.FeeId)).Where(key => !key.ShareId.Equals(tempShareId)).Select(key => key.ShareId);

                if (!tempShareId2.Count().Equals(0))
                {
                    Result.State = -1;
                    Result.Message = "此医嘱不参与共管";
                    return Result;
                }
                //遍历医嘱判断项目号是已存在
                inspApplyGroup = inspApplyGroup.Where(key => key.FeeId.Equals(FeeId)).ToList();
                if (inspApplyGroup.Count > 0)
                {
                    session.CommitTransaction(false);
                    Result.State = 1;
                    Result.Message = "医嘱重复";
                    return Result;
                }
                //前面判断重复然后添加项目
                CenterRegister registerInfo = centerRegisterDao.GetCenterRegisterInfo(RegisterId, -1L, null, null, -1, -1, null, null, "Cache", "", "", "", -1).FirstOrDefault();
                InspFeeDAO inspFeeDao = new InspFeeDAO();
                SearchSingleInspFee inspFeeInfo = inspFeeDao.SearchSingleInspFee(FeeId);
                //查询项目是否存在
                if (inspFeeInfo == null)
                {
                    Result.Message = "医嘱未找到";
                    return Result;
                }
                InspApplyGroup applyGroupInfo = new InspApplyGroup();
                InspBarcodeGroup barcodeGroupInfo = new InspBarcodeGroup();
                InspOpenLog openerLogInfo = new InspOpenLog();
                CenterApplyPrice centerPriceInfo = new CenterApplyPrice();
                //申请组合
                applyGroupInfo.ApplyId = registerInfo.ApplyId;
                applyGroupInfo.BrightMorning = System.DateTime.Parse("2000-01-01");
                applyGroupInfo.ExcuteLogId = -1;
                applyGroupInfo.ExcuteTime = Data.Common.BasCommon.GetCurrentDateTime();
                applyGroupInfo.FastFlag = (int)Data.Common.BasCommon.FastFlag.Normal;
                applyGroupInfo.FeeId = FeeId;
                applyGroupInfo.FeeLogId = -1;
                applyGroupInfo.FeeName = inspFeeInfo.FeeName;
                // The apply group's serial id links the barcode group, open log, fee log and price
                // record created below.
                applyGroupInfo.Id = Data.Common.BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspApplyGroup);
                applyGroupInfo.ScienceFlag = (int)Data.Common.BasCommon.ScienceFlag.Normal;
                applyGroupInfo.InspPrice = inspFeeInfo.InspPrice;
                applyGroupInfo.NosignLogId = -1;
                applyGroupInfo.OpenerLogId = -1;
                applyGroupInfo.Status = (int)Data.Common.BasCommon.InspApplyGroupStatus.NoSingIn;
                applyGroupInfo.SupportFree = (int)Data.Common.BasCommon.SupportFree.Normal;
                applyGroupInfo.Remarks = "";
                //条码组合信息
                barcodeGroupInfo.ApplyGroupId = applyGroupInfo.Id;
                barcodeGroupInfo.BarcodeId = registerInfo.BarcodeId;
                barcodeGroupInfo.DepId = depList[0].Id;
                barcodeGroupInfo.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspBarcodeGroup);
                barcodeGroupInfo.OperateId = info.OpenDocId;
                barcodeGroupInfo.OperateName = info.OpenName;
                barcodeGroupInfo.OperateStatus = (int)Data.Common.BasCommon.ApplyGroupOperateStatus.WaitExecute;
                barcodeGroupInfo.Status = (int)Data.Common.BasCommon.StatusTrue.Normal;
                //开单日志
                openerLogInfo.ApplyGroupId = applyGroupInfo.Id;
                openerLogInfo.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.InspOpenLog);
                openerLogInfo.OpenType = (int)Data.Common.BasCommon.OpenType.Normal;
                openerLogInfo.Content = "";
                openerLogInfo.DepId = depList[0].Id;
                openerLogInfo.ExternalId = "";
                openerLogInfo.OpenId = info.OpenDocId;
                openerLogInfo.OpenName = info.OpenName;
                // Links the open log to the group before AddApplyGroup writes them together.
                applyGroupInfo.OpenerLogId = openerLogInfo.Id;
                //费用日志
                HisFeeLog hisFeeLogInfo = new HisFeeLog();
                hisFeeLogInfo.Id = Data.Common.BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.HisFeeLog);
                DateTime OpenTime = DateTime.Now;
                // An unparseable open time rejects the request after the register is already in
                // the uncommitted session.
                if (!string.IsNullOrWhiteSpace(info.OpenTime) && DateTime.TryParse(info.OpenTime, out OpenTime))
                {
                    openerLogInfo.OpenTime = OpenTime;
                }
                else
                {
                    Result.State = -1;
                    Result.Message = "申请时间有误，请修改后重试。";
                    return Result;
                }
                hisFeeLogInfo.ApplyGroupId = applyGroupInfo.Id;
                hisFeeLogInfo.Content = "";
                // The fee log time equals the parsed open time, so it can only be set after that
                // check.
                hisFeeLogInfo.CreateTime = openerLogInfo.OpenTime;
                hisFeeLogInfo.DepId = info.ConfirmDeptId;
                hisFeeLogInfo.ExternalId = "";
                hisFeeLogInfo.FeeType = (int)Data.Common.BasCommon.FeeType.Default;
                hisFeeLogInfo.InvoiceNo = info.InvoiceNo == null ? string.Empty : info.InvoiceNo;
                hisFeeLogInfo.OperId = -1;
                // With no confirming name, the operator name is "第三方支付".
                hisFeeLogInfo.OperName = info.ConfirmName == null ? "第三方支付" : info.ConfirmName;
                applyGroupInfo.FeeLogId = hisFeeLogInfo.Id;
                //申请价格
                IList<short> status = new List<short>() { 1 };
                IList<int> StatusType = new List<int>();
                //开单的中心只允许是当前中心
                StatusType.Add(HspId);
                // Looks up the enabled (status 1) center-fee row for this fee, limited to the
                // applying institution.
                IList<CenterHspFee> centerHspFeeList = new CenterHspFeeDAO().GetCenterHspFeeInfo(-1, FeeId, status, StatusType, -1);
                // The price record is filled only when exactly one center-fee row matches.
                // Otherwise centerPriceInfo keeps its default field values and is still passed to
                // AddApplyGroup.
                if (centerHspFeeList.Count.Equals(1))
                {
                    long tempDictFeeId = centerHspFeeList[0].DictFeeId;
                    centerPriceInfo.ApplyGroupId = applyGroupInfo.Id;
                    centerPriceInfo.CenterHspId = HspId;
                    centerPriceInfo.DictFeeId = tempDictFeeId;
                    centerPriceInfo.HspId = HspId;
                    centerPriceInfo.Id = Data.Common.BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.CenterApplyPrice);
                    // Price comes from the request, while InspPrice is the dictionary price copied
                    // onto the apply group.
                    centerPriceInfo.Price = info.OrderDetail[0].InspPrice;
                    centerPriceInfo.Count = (short)Data.Common.BasCommon.FeeCount.One;
                    centerPriceInfo.Status = (int)Data.Common.BasCommon.StatusTrue.Normal;
                    centerPriceInfo.InspPrice = applyGroupInfo.InspPrice;
                }
                // Writes the apply group, barcode group, open log and price record. A result below
                // 1 returns without commit.
                result = centerRegisterDao.AddApplyGroup(applyGroupInfo, barcodeGroupInfo, openerLogInfo, centerPriceInfo);
                if (result < 1)
                {
                    Result.State = -1;
                    Result.Message = "添加医嘱失败，请修改后重试。";
                    return Result;
                }
                //添加日志
                new HisFeeLogDAO().InsertHisFeeLog(hisFeeLogInfo);
                InspBarcodeDAO barcodeDao = new InspBarcodeDAO();
                CenterApplyPriceDAO centerApplyPriceDao = new CenterApplyPriceDAO();
                IList<InspApplyGroup> inspApplyGroupList = new List<InspApplyGroup>();
                IList<InspOpenLog> inspOpenLogList = new List<InspOpenLog>();
                IList<CenterApplyPrice> centerApplyPriceList = new List<CenterApplyPrice>();
                InspApplyGroupDAO inspApplyGroupDao = new InspApplyGroupDAO();
                // Reloads the register and barcode from the cache so their status, barcode and
                // share id can be updated together.
                CenterRegister centerRegisterInfo = centerRegisterDao.SearchSingleCenterRegister(RegisterId, "Cache", "", null, -1);
                InspBarcode inspBarcodeInfo = new InspBarcodeDAO().SearchSingleInspBarcode(centerRegisterInfo.BarcodeId, "", "Cache");
                centerRegisterInfo.Status = (int)Data.Common.BasCommon.Technological.RegisterSignU;
                inspBarcodeInfo.PrintFlag = (int)Data.Common.BasCommon.PrintFlag.Yes;
                inspBarcodeInfo.Status = (int)Data.Common.BasCommon.InspBarcodeStatus.Register;
                // The barcode has just been cleared, so the first branch below always runs and a
                // fresh barcode from GetBarcode replaces the initial FormBarcode. That new barcode
                // is the one returned to the caller.
                inspBarcodeInfo.Barcode = string.Empty;
                //修改检验条码上的共管关系
                inspBarcodeInfo.SampleShareId = tempShareId;
                if (string.IsNullOrEmpty(inspBarcodeInfo.Barcode))
                {
                    inspBarcodeInfo.Barcode = Data.Common.BasCommon.GetBarcode(centerHspId, 0, (int)Data.Common.BasCommon.InspObjectType.Insp, -1, -1);
                }
                else if (inspBarcodeInfo.Barcode.Substring(0, 1).Equals("-"))
                {
                    inspBarcodeInfo.Barcode = Data.Common.BasCommon.GetBarcode(centerHspId, 0, (int)Data.Common.BasCommon.InspObjectType.Insp, -1, -1);
                }
                //single表示单项目
                short multi = (short)Data.Common.BasCommon.ApplyMulti.Single;
                //单项目按单项目送检
                IList<GetInspFeeByRegisterId> registerFeeList = centerRegisterDao.GetInspFeeByRegisterId(RegisterId, "Cache", "", "");
                // For every fee now on the register, including the new one, builds minimal update
                // records: the group id with the ApplyMulti value as its Status, and an open log
                // reusing the group's existing OpenerLogId with the current time.
                foreach (GetInspFeeByRegisterId gift in registerFeeList)
                {
                    long tempApplyGroupId = gift.Id;
                    InspApplyGroup tempApplyGroup = new InspApplyGroup();
                    tempApplyGroup = inspApplyGroupDao.SearchSingleInspApplyGroup(tempApplyGroupId, "Cache");
                    InspApplyGroup tempApplyGroup2 = new InspApplyGroup();
                    inspApplyGroupList.Add(tempApplyGroup2);
                    tempApplyGroup2.Id = tempApplyGroupId;
                    tempApplyGroup2.Status = multi;
                    InspOpenLog tempOpenLog = new InspOpenLog();
                    tempOpenLog.DepId = depList[0].Id;
                    tempOpenLog.OpenId = info.OpenDocId;
                    tempOpenLog.OpenName = info.OpenName;
                    tempOpenLog.OpenType = (int)Data.Common.BasCommon.OpenType.Normal;
                    tempOpenLog.Id = tempApplyGroup.OpenerLogId;
                    tempOpenLog.OpenTime = Data.Common.BasCommon.GetCurrentDateTime();
                    inspOpenLogList.Add(tempOpenLog);
                }
                // Applies the register, group, open-log and barcode updates. Only a -1 result
                // counts as failure, and in that case the session is not committed.
                result = centerRegisterDao.UpdateRegister(inspApplyGroupList, centerRegisterInfo, inspOpenLogList, inspBarcodeInfo, null, centerApplyPriceList, null, null, null, null, -1L, out err);
                //条码返回
                if (!result.Equals(-1))
                {
                    long ApplyId = centerRegisterInfo.ApplyId;
                    IList<DomFileApply> fileApplyList = new List<DomFileApply>();
                    IList<DomFileApply> updateFileApplyList = new List<DomFileApply>();
                    int UploadFolderId = -1;
                    DomFileDAO domFileDAO = new DomFileDAO();
                    //初始化list
                    IList<DomFile> fileList = new List<DomFile>();
                    IList<DomFileLog> fileLogList = new List<DomFileLog>();
                    IList<DomFileUser> fileUserList = new List<DomFileUser>();
                    // Images go under the configured Upload root, in a folder per month and then a
                    // subfolder per day, created when missing.
                    String Upload = System.Configuration.ConfigurationManager.AppSettings["Upload"];
                    Upload = Path.Combine(Upload, BasCommon.GetCurrentDateTime().ToString("yyyy-MM"), BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd"));
                    if (!System.IO.Directory.Exists(Upload))
                    {
                        System.IO.Directory.CreateDirectory(Upload);
                    }
                    //图片信息
                    for (int i = 0; i < info.FileList.Count; i++)
                    {
                        //文件名
                        String file_name = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + i.ToString() + ".jpg";
                        String file_base64 = info.FileList[i];
                        // Convert.FromBase64String throws a FormatException for text that is not
                        // valid base64, and that exception is not caught here.
                        byte[] File = Convert.FromBase64String(file_base64);
                        Stream file_ = new MemoryStream(File);
                        using (FileStream fileStream = System.IO.File.Create(Path.Combine(Upload, file_name)))
                        {
                            file_.Seek(0, SeekOrigin.Begin);
                            file_.CopyTo(fileStream);
                            fileStream.Flush();
                            fileStream.Close();
                        }
                        //判断文件是否已经存在
                        long fileCode = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFile);
                        // A previous file whose name equals the file name plus the register id,
                        // found exactly once, supplies its FileCode for reuse. Otherwise the new
                        // serial number stays.
                        IList<DomFile> fileListCheck = domFileDAO.GetDomFileInfo(-1L, null, null, -1L, file_name + RegisterId.ToString(), LimitStr);
                        if (fileListCheck.Count.Equals(1))
                        {
                            fileCode = fileListCheck[0].FileCode;
                        }
                        var File_ = new DomFile();
                        File_.DepId = depList[0].Id;
                        File_.FileCode = fileCode;
                        File_.FolderId = UploadFolderId;
                        // The record id is a separate serial number from FileCode, even when the
                        // FileCode is newly generated.
                        File_.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFile);
                        File_.Location = Path.Combine(Upload, file_name);
                        File_.Name = file_name;
                        File_.Note = "";
                        PyWbCode code = PyWbCode.GetPYWBCode(file_name);
                        File_.PyName = code.PYCode;
                        File_.WbCode = code.WBCode;
                        File_.Version = "";
                        fileList.Add(File_);
                        //插入日志
                        var fileLog = new DomFileLog();
                        fileLog.FileId = File_.Id;
                        fileLog.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFileLog);
                        fileLog.OperaDepId = depList[0].Id;
                        fileLog.OperaId = info.OpenDocId;
                        fileLog.OperaName = info.OpenName;
                        fileLog.OperaTime = BasCommon.GetCurrentDateTime();
                        fileLog.Status = (int)Data.Common.BasCommon.StatusTrue.Normal;
                        fileLog.Type = (int)Data.Common.BasCommon.FileLogType.Add;
                        fileLogList.Add(fileLog);
                        //创建信息
                        var logInfo = new DomFileUser();
                        logInfo.FileCode = File_.FileCode;
                        logInfo.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFileUser);
                        logInfo.RelId = File_.Id;
                        logInfo.Status = (int)Data.Common.BasCommon.StatusTrue.Normal;
                        logInfo.Type = (int)Data.Common.BasCommon.UserType.Operate;
                        logInfo.UserId = info.OpenDocId;
                        logInfo.CreateTime = BasCommon.GetCurrentDateTime();
                        fileUserList.Add(logInfo);
                        //判断是否已经存在原来的申请信息
                        IList<ComparerM> FileOld = new DomFileApplyDAO().GetDomFileApplyInfo(-1, fileCode, ApplyId, null, LimitStr).Select(key => new ComparerM(ApplyId, key.Status, key.Id)).ToList();
                        IList<ComparerM> FileNew = new List<ComparerM>();
                        FileNew.Add(new ComparerM(ApplyId, (int)Data.Common.BasCommon.StatusTrue.Normal, -1));
                        //文件取消关联
                        IList<ComparerM> cancelFile = FileNew.Except(FileOld, new ComparerMethod()).ToList();
                        //文件建立关联
                        IList<ComparerM> addFile = FileOld.Except(FileNew, new ComparerMethod()).ToList();
                        //不变部分
                        IList<ComparerM> noChange = FileOld.Intersect(FileNew, new ComparerMethod()).ToList();
                        int FileCount = 0;
                        //文件取消关联
                        foreach (ComparerM ca in cancelFile)
                        {
                            updateFileApplyList.Add(
                                    new DomFileApply
                                    {
                                        Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFileApply),
                                        ApplyId = ca.Key,
                                        Status = (int)Data.Common.BasCommon.StatusTrue.Normal,
                                        FileCode = fileCode
                                    }
                                    );
                            FileCount++;
                        }
                        FileCount = 0;
                        //文件建立关联
                        foreach (ComparerM ad in addFile)
                        {
                            fileApplyList.Add(
                                   new DomFileApply
                                   {
                                       Id = ad.Id,
                                       Status = (int)Data.Common.BasCommon.StatusTrue.Delete,
                                   }
                               );
                            FileCount++;
                        }
                        FileCount = 0;
                        //不变部分
                        foreach (ComparerM nc in noChange)
                        {
                            fileApplyList.Add(
                                new DomFileApply
                                {
                                    Id = nc.Id,
                                    Status = (int)Data.Common.BasCommon.StatusTrue.Normal,
                                }
                            );
                            FileCount++;
                        }
                    }
                    err = "";
                    // All file, log, user and link lists for every image are saved in one call. On
                    // failure, err is appended to the message and nothing is committed.
                    result = domFileDAO.UploadFileByApply(fileList, fileLogList, fileUserList, fileApplyList, updateFileApplyList, out err);
                    if (result < 1)
                    {
                        Result.State = -1;
                        Result.Message = "图片保存失败：" + err;
                        return Result;
                    }
                    
                    //返回的条码信息
                    List<BarcodeDetail> sendData = new List<BarcodeDetail>();

                    // Only the first order detail's RelLisId is used.
                    string relId = info.OrderDetail[0].RelLisId == null || info.OrderDetail[0].RelLisId == string.Empty ? string.Empty : info.OrderDetail[0].RelLisId;

                    BarcodeDetail inspData = new BarcodeDetail();

                    inspData.Barcode = inspBarcodeInfo.Barcode;
                    // A blank RelLisId is replaced by the barcode, so the caller always gets a
                    // non-empty id.
                    inspData.RelLisId = relId.Trim() == string.Empty ? inspBarcodeInfo.Barcode : relId;

                    sendData.Add(inspData);

                    // This commit persists every write made in this call since the session began.
                    session.CommitTransaction(false);
                    Result.Obj = sendData;
                    Result.State = 1;
                    Result.Message = "提交成功";
                }
                else
                {
                    Result.State = -1;
                    Result.Message = "提交失败";
                }
                // Reached after the final success or after UpdateRegister returned -1.
                return Result;
            }




        }
    }
}
