/*
 * Updates an existing animal pathology order found through the first barcode in the request, then
 * attaches uploaded images to it. EditAnimalPathologyOrder follows barcode → inspection apply →
 * animal and pathology records, checks the hospital and its departments, rewrites the three
 * records from the request and saves each one; a failed save is noted and the run continues. It
 * then logs and links the attachment records already on the order, writes each base64 entry of
 * FileList to a dated upload folder, and sends the new file, log, user and apply-link rows in one
 * UploadFileByApply call. GetMediValueData turns comma-separated medication names into a JSON
 * array of dictionary ids and adds any unknown name to the dictionary. A failed check returns
 * State -1; a finished run returns 1 on full success, or 0 with the collected failure text.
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
using System.IO;

namespace Interface.Service
{
    public partial class CenterRegisterService
    {
        /// <summary>
        /// 修改病理单
        /// </summary>
        /// <param name="Soft"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static Interface.Utility.ReturnDTO EditAnimalPathologyOrder(int Soft, Interface.Example.RequestSubmitPathologyOrder info)
        {
            // Receives the error text from UploadFileByApply near the end.
            string ErrorMessage = string.Empty;
            // Filled from the center register record and used as the apply key when reading and
            // linking attachment rows.
            long ApplyId = 0;
            // Result object for every exit. State is -1 on a failed check, 1 on full success and 0
            // when any save failed.
            Interface.Utility.ReturnDTO idto = new Interface.Utility.ReturnDTO();
            Data.DAO.InspBarcodeDAO InspBarcodeCol = new Data.DAO.InspBarcodeDAO();
            Data.DAO.AnimalApplyDAO AnimalCol = new Data.DAO.AnimalApplyDAO();
            Data.DAO.PathologyApplyDAO PathologyCol = new Data.DAO.PathologyApplyDAO();
            Data.DAO.InspApplyDAO InspApplyCol = new Data.DAO.InspApplyDAO();
            Data.DAO.InfoDepDAO InfoDepDAO = new Data.DAO.InfoDepDAO();
            Data.Model.PathologyApply PathologyItem = new Data.Model.PathologyApply();
            // Convert.ToInt32 yields 0 for a missing key. The value is passed to Util.GetAge.
            int CenterHsp = Convert.ToInt32(ConfigurationManager.AppSettings["CenterHsp"]);
            int DepId = int.Parse(ConfigurationManager.AppSettings["CenterDep"]);
            Data.DAO.InfoHspDAO infohspcol = new Data.DAO.InfoHspDAO();
            Data.Model.InspBarcode barcodeinfo = new Data.Model.InspBarcode();
            Data.Model.InspApply inspapplymodel = new Data.Model.InspApply();
            // These three models start as empty objects and are replaced by the lookups below.
            // Every later step works on the loaded instances.
            Data.Model.AnimalApply animalaplymodel = new Data.Model.AnimalApply();
            //1条码
            if (info.OrderDetail != null && info.OrderDetail.Count > 0 && info.OrderDetail[0].Barcode != null && info.OrderDetail[0].Barcode.Trim() != string.Empty)
            {//具体某个条码申请单据修改 ， 条码参数--》条码id--》条码表，申请id，（动物申请表，病理申请表）
                //1.2查询条码
                barcodeinfo = InspBarcodeCol.SearchSingleInspBarcode(-1, info.OrderDetail[0].Barcode.Trim(), "Cache");
                // Only the first OrderDetail entry is read. Its trimmed barcode must match an
                // existing barcode row, or the method stops here.
                if (barcodeinfo == null)
                {
                    idto.State = -1;
                    idto.Message = "条码不存在，请修改后重试。";
                    return idto;
                }
                else
                {
                    // The barcode status must be 0, 1 or 2. Any other status rejects the edit
                    // before anything is read or written.
                    if (!new short[3] { 0, 1, 2 }.Contains(barcodeinfo.Status))
                    {
                        idto.State = -1;
                        idto.Message = "条码当前状态不支持修改。";
                        return idto;
                    }
                }

                //1.3查询检验申请明细
                inspapplymodel = InspApplyCol.SearchSingleInspApplyByBarcodeId(barcodeinfo.Id);
                // The inspection apply is found by barcode id. Its Id then keys both the animal
                // and the pathology records.
                if (inspapplymodel == null)
                {
                    idto.State = -1;
                    idto.Message = "条码申请不存在，请修改后重试。";
                    return idto;
                }
                else
                {//查询动物，病理申请表信息
                    animalaplymodel = AnimalCol.SearchSingleAnimalApply(inspapplymodel.Id, "Cache");
                    PathologyItem = PathologyCol.SearchSinglePathologyApply(inspapplymodel.Id, "Cache");
                    // Both child records must exist. They are updated unconditionally later, so a
                    // missing one stops the method here.
                    if (animalaplymodel == null || PathologyItem == null)
                    {
                        idto.State = -1;
                        idto.Message = "申请信息丢失，请联系管理员。";
                        return idto;
                    }
                }

            }
            else
            {
                // Reached when OrderDetail is null or empty, or when the first barcode is null or
                // blank.
                idto.State = -1;
                idto.Message = "条码参数异常，请修改后重试。";
                return idto;
            }
            //判断机构
            var infohspinfo = infohspcol.SearchSingleInfoHsp(info.ApplyHspId);
            // ApplyHspId must name an existing hospital.
            if (infohspinfo == null)
            {
                idto.State = -1;
                idto.Message = "机构不存在，请修改后重试。";
                return idto;
            }
            int HspId = info.ApplyHspId;
            var bhinfo = new Data.DAO.BasDealersHspDAO().GetBasDealersHspInfo(-1, -1, new List<int> { HspId }, new List<short> { 1 }, null, null);
            //根据医院信息查询该医院下的科室信息
            var idlist = InfoDepDAO.SearchDeptByHspId(HspId, -1, -1);
            if (idlist.Count.Equals(0))
            {
                idto.State = -1;
                idto.Message = "机构下属科室不存在，请联系管理员修改后重试。";
                return idto;
            }
            //判断年龄新加两个参数ageNum、ageUnit
            DateTime birthday = DateTime.Now;

            // Every part starts at -1. The parts stay at -1 unless a branch below fills them, so
            // the serialized AgeDisplay can show that no breakdown was set.
            Data.Common.Util.AgeDisplayData userDateInfo = new Data.Common.Util.AgeDisplayData();
            userDateInfo.Day = -1;
            userDateInfo.Month = -1;
            userDateInfo.Year = -1;

            // Age is taken from the first source that applies: an explicit Year/Month/Day triple
            // (each above -1), then a positive AgeNum with a unit, then a parseable BirthDate, and
            // otherwise -1 in unit 3.
            if (info.Year > -1 && info.Month > -1 && info.Day > -1)
            {
                userDateInfo.Day = info.Day;
                userDateInfo.Month = info.Month;
                userDateInfo.Year = info.Year;
                // The birthday is counted back from the current time. For Year 1, Month 2, Day 3
                // it is now minus 1 year, then 2 months, then 3 days, and GetAge derives Age and
                // AgeUnit from that date.
                birthday = birthday.AddYears(-userDateInfo.Year);
                birthday = birthday.AddMonths(-userDateInfo.Month);
                birthday = birthday.AddDays(-userDateInfo.Day);
                Data.Common.PatientAge pat = Data.Common.Util.GetAge(birthday, CenterHsp);

                // In this branch a non-positive computed age is stored as 200 in unit 3.
                if (pat.Age <= 0)
                {
                    pat.Age = 200;
                    pat.AgeUnit = 3;
                }

                inspapplymodel.Age = pat.Age;
                inspapplymodel.AgeUnit = pat.AgeUnit;
            }
            else
            {
                if (info.AgeNum > 0)
                {
                    // A null or blank unit counts as "岁". The switch maps "小时"→0, "天"→1, "月"→2 and
                    // anything else→3, the same codes GetAge reports.
                    string AgeUnit = info.AgeUnit == null || info.AgeUnit.Trim() == string.Empty ? "岁" : info.AgeUnit;
                    short AgeUnitID = 3;
                    switch (AgeUnit)
                    {
                        // For the hour unit the day, month and year parts stay at -1.
                        case "小时":
                            AgeUnitID = 0;
                            break;
                        case "天":
                            AgeUnitID = 1;
                            userDateInfo.Day = info.AgeNum;
                            userDateInfo.Month = 0;
                            userDateInfo.Year = 0;
                            break;
                        case "月":
                            AgeUnitID = 2;
                            userDateInfo.Day = 0;
                            userDateInfo.Month = info.AgeNum;
                            userDateInfo.Year = 0;
                            break;
                        case "岁":
                        default:
                            AgeUnitID = 3;
                            userDateInfo.Day = 0;
                            userDateInfo.Month = 0;
                            userDateInfo.Year = info.AgeNum;
                            break;
                    }

                    // Example: AgeNum 5 with unit "月" gives AgeUnitID 2, parts {Day 0, Month 5,
                    // Year 0}, Age 5, and a birthday from GetBirthDate(2, 5).
                    birthday = Data.Common.Util.GetBirthDate(AgeUnitID, info.AgeNum);
                    inspapplymodel.Age = info.AgeNum;
                    inspapplymodel.AgeUnit = AgeUnitID;
                }
                else if (info.BirthDate != null && DateTime.TryParse(info.BirthDate.Trim(), out birthday))
                {
                    // When BirthDate is non-null but does not parse, TryParse has already set
                    // birthday to DateTime.MinValue before control reaches the final else. A null
                    // BirthDate leaves birthday at the current time.
                    Data.Common.PatientAge pat = Data.Common.Util.GetAge(birthday, CenterHsp);
                    // In this branch a non-positive age becomes -1 in unit 3, and the parts stay
                    // at -1.
                    if (pat.Age <= 0)
                    {
                        pat.Age = -1;
                        pat.AgeUnit = 3;
                    }

                    inspapplymodel.Age = pat.Age;
                    inspapplymodel.AgeUnit = pat.AgeUnit;

                    if (pat.Age > 0)
                    {
                        // Only the part matching the unit is set. For unit 0 (hours) the parts
                        // stay at -1.
                        if (pat.AgeUnit == 3)
                        {
                            userDateInfo.Day = 0;
                            userDateInfo.Month = 0;
                            userDateInfo.Year = pat.Age;
                        }
                        else if (pat.AgeUnit == 2)
                        {
                            userDateInfo.Day = 0;
                            userDateInfo.Month = pat.Age;
                            userDateInfo.Year = 0;
                        }
                        else if (pat.AgeUnit == 1)
                        {
                            userDateInfo.Day = pat.Age;
                            userDateInfo.Month = 0;
                            userDateInfo.Year = 0;
                        }
                    }
                }
                else
                {
                    inspapplymodel.Age = -1;
                    inspapplymodel.AgeUnit = 3;
                }
            }
            // Patient identity fields are overwritten on every edit. Fields not taken from the
            // request are reset to blanks or fixed codes.
            inspapplymodel.BedNo = "";
            inspapplymodel.BirthDate = birthday;
            inspapplymodel.CardType = -1;
            inspapplymodel.Diagnosis = info.Diagnosis == null ? string.Empty : info.Diagnosis;
            inspapplymodel.History = "";
            inspapplymodel.IdCard = "";
            // IdHspOut is set to the apply's own Id as text.
            inspapplymodel.IdHspOut = inspapplymodel.Id.ToString();
            // idlist cannot be empty here, because the department check above returns early
            // otherwise.
            inspapplymodel.PatientDep = idlist[0].Id;
            inspapplymodel.PatientId = "";
            inspapplymodel.PatientIdCard = info.PatientIdCard == null ? string.Empty : info.PatientIdCard;
            inspapplymodel.PatientName = info.PatientName;
            inspapplymodel.PatientPhone = info.PatientPhone == null ? string.Empty : info.PatientPhone;
            inspapplymodel.PatientType = 1;
            inspapplymodel.Remarks = info.Remarks == null ? string.Empty : info.Remarks;
            inspapplymodel.Sex = info.Sex;
            // The update time comes from BasCommon, not from DateTime.Now.
            inspapplymodel.UpdateTime = Data.Common.BasCommon.GetCurrentDateTime();

            /*动物申请表*/
            if (animalaplymodel != null)
            {
                // Both child records are non-null at this point because of the earlier guard, so
                // this block always runs.
                inspapplymodel.FlagAccurateDiagnosis = info.FlagAccurateDiagnosis;
                inspapplymodel.AccurateDiagnosisDetail = info.AccurateDiagnosisDetail == null ? string.Empty : info.AccurateDiagnosisDetail;
                // The age parts worked out above are stored as JSON, including any -1 parts that
                // no branch filled.
                animalaplymodel.AgeDisplay = Newtonsoft.Json.JsonConvert.SerializeObject(userDateInfo);
                animalaplymodel.Email = info.Email;
                animalaplymodel.Phone = info.Phone;
                animalaplymodel.BreedType = info.BreedTypeId;
                animalaplymodel.FlagNeuter = info.FlagNeuter;
                // Stone fields are reset to fixed defaults on every edit: -1 flags, empty strings
                // and the placeholder date used elsewhere in this method.
                animalaplymodel.FlagStone = -1;
                animalaplymodel.PetType = info.PetType;
                animalaplymodel.StoneDiseaseIngredient = string.Empty;
                animalaplymodel.StoneDiseaseTime = DateTime.Parse("2000-01-01 00:00");
                animalaplymodel.FlagStoneHistory = -1;
                animalaplymodel.StoneNumber = string.Empty;
                animalaplymodel.StonePosition = string.Empty;
                animalaplymodel.StoneSize = string.Empty;
                animalaplymodel.PetOwnerName = info.PetOwnerName;

                if (info.FlagMediHistory == 1)
                {//有用药病史

                    animalaplymodel.FlagMediHistory = 1;
                    // A null MediHistory is stored as "[]". Otherwise the names become a JSON
                    // array of dictionary ids, and this can add new dictionary rows.
                    animalaplymodel.MediHistory = info.MediHistory == null ? "[]" : GetMediValueData(info.MediHistory);
                    //停用药时间
                    DateTime mediStop = DateTime.Parse("2000-01-01 00:00");
                    // An unparseable or missing stop date falls back to the placeholder date.
                    if (info.MediStop != null && DateTime.TryParse(info.MediStop, out mediStop))
                    {
                        animalaplymodel.MediStop = mediStop;
                    }
                    else
                    {
                        animalaplymodel.MediStop = DateTime.Parse("2000-01-01 00:00");
                    }
                }
                else
                {
                    animalaplymodel.FlagMediHistory = 0;
                    // An empty List<int> serializes to "[]", the same empty value used elsewhere.
                    animalaplymodel.MediHistory = Newtonsoft.Json.JsonConvert.SerializeObject(new List<int>());
                    animalaplymodel.MediStop = DateTime.Parse("2000-01-01 00:00");
                }

            }
            /*动物申请表*/
            /*病理申请表*/
            if (PathologyItem != null)
            {
                List<string> Gross_Appearance = new List<string>();
                // Each gross-appearance input follows the same rule. A blank input stores "[]" in
                // both fields. A non-blank input goes through GetPathIdInfo with its set, and the
                // result is used only when it holds exactly two strings: the first goes to the
                // value field and the second to the Info field. Any other count returns State -1.
                if (info.ColorInfo != null && info.ColorInfo.Trim() != string.Empty)
                {
                    Gross_Appearance = GetPathIdInfo(info.ColorInfo.Trim(), PathColorSet);
                    if (Gross_Appearance.Count == 2)
                    {
                        PathologyItem.Color = Gross_Appearance[0];
                        PathologyItem.ColorInfo = Gross_Appearance[1];
                    }
                    else
                    {
                        // This return happens before any save. The inspection, animal and
                        // pathology records are left as they were in storage.
                        idto.State = -1;
                        idto.Message = "ColorInfo参数有误，请修改后重试。";
                        return idto;
                    }

                }
                else
                {
                    PathologyItem.Color = "[]";
                    PathologyItem.ColorInfo = "[]";
                }

                if (info.NumberInfo != null && info.NumberInfo.Trim() != string.Empty)
                {
                    Gross_Appearance = GetPathIdInfo(info.NumberInfo.Trim(), PathNumberSet);
                    if (Gross_Appearance.Count == 2)
                    {
                        PathologyItem.Number = Gross_Appearance[0];
                        PathologyItem.NumberInfo = Gross_Appearance[1];
                    }
                    else
                    {
                        idto.State = -1;
                        idto.Message = "NumberInfo参数有误，请修改后重试。";
                        return idto;
                    }
                }
                else
                {
                    PathologyItem.Number = "[]";
                    PathologyItem.NumberInfo = "[]";
                }

                if (info.GrosInfo != null && info.GrosInfo.Trim() != string.Empty)
                {
                    Gross_Appearance = GetPathIdInfo(info.GrosInfo.Trim(), PathGrosSet);
                    if (Gross_Appearance.Count == 2)
                    {
                        PathologyItem.Gros = Gross_Appearance[0];
                        PathologyItem.GrosInfo = Gross_Appearance[1];
                    }
                    else
                    {
                        idto.State = -1;
                        idto.Message = "GrosInfo参数有误，请修改后重试。";
                        return idto;
                    }
                }
                else
                {
                    PathologyItem.Gros = "[]";
                    PathologyItem.GrosInfo = "[]";
                }

                if (info.GrowtInfo != null && info.GrowtInfo.Trim() != string.Empty)
                {
                    Gross_Appearance = GetPathIdInfo(info.GrowtInfo.Trim(), PathGrowtSet);
                    if (Gross_Appearance.Count == 2)
                    {
                        PathologyItem.Growt = Gross_Appearance[0];
                        PathologyItem.GrowtInfo = Gross_Appearance[1];
                    }
                    else
                    {
                        idto.State = -1;
                        idto.Message = "GrowtInfo参数有误，请修改后重试。";
                        return idto;
                    }

                }
                else
                {
                    PathologyItem.Growt = "[]";
                    PathologyItem.GrowtInfo = "[]";
                }

                if (info.TextureInfo != null && info.TextureInfo.Trim() != string.Empty)
                {
                    Gross_Appearance = GetPathIdInfo(info.TextureInfo.Trim(), PathTextureSet);
                    if (Gross_Appearance.Count == 2)
                    {
                        PathologyItem.Texture = Gross_Appearance[0];
                        PathologyItem.TextureInfo = Gross_Appearance[1];
                    }
                    else
                    {
                        idto.State = -1;
                        idto.Message = "TextureInfo参数有误，请修改后重试。";
                        return idto;
                    }

                }
                else
                {
                    PathologyItem.Texture = "[]";
                    PathologyItem.TextureInfo = "[]";
                }

                if (info.SpeedInfo != null && info.SpeedInfo.Trim() != string.Empty)
                {
                    Gross_Appearance = GetPathIdInfo(info.SpeedInfo.Trim(), PathSpeedSet);
                    if (Gross_Appearance.Count == 2)
                    {
                        PathologyItem.Speed = Gross_Appearance[0];
                        PathologyItem.SpeedInfo = Gross_Appearance[1];
                    }
                    else
                    {
                        idto.State = -1;
                        idto.Message = "SpeedInfo参数有误，请修改后重试。";
                        return idto;
                    }

                }
                else
                {
                    PathologyItem.Speed = "[]";
                    PathologyItem.SpeedInfo = "[]";
                }

                // PathologyType 1 uses CellInfo for the Fomart fields. Any other type builds them
                // from the nine organ-system inputs.
                if (info.PathologyType == 1)
                {//数字病理

                    if (info.CellInfo != null && info.CellInfo.Trim() != string.Empty)
                    {
                        Gross_Appearance = GetPathIdInfo(info.CellInfo.Trim(), PathCellSet);
                        if (Gross_Appearance.Count == 2)
                        {
                            PathologyItem.Fomart = Gross_Appearance[0];
                            PathologyItem.FomartInfo = Gross_Appearance[1];
                        }
                        else
                        {
                            idto.State = -1;
                            idto.Message = "CellInfo参数有误，请修改后重试。";
                            return idto;
                        }
                    }
                    else
                    {
                        PathologyItem.Fomart = "[]";
                        PathologyItem.FomartInfo = "[]";
                    }
                }
                else
                {//脏器病理
                    string Reproductive = info.ReproductiveInfo == null ? string.Empty : info.ReproductiveInfo.Trim();
                    string Lymph = info.LymphInfo == null ? string.Empty : info.LymphInfo.Trim();
                    string Digestive = info.DigestiveInfo == null ? string.Empty : info.DigestiveInfo.Trim();
                    string Urinary = info.UrinaryInfo == null ? string.Empty : info.UrinaryInfo.Trim();
                    string Bones = info.BonesInfo == null ? string.Empty : info.BonesInfo.Trim();
                    string Nervous = info.NervousInfo == null ? string.Empty : info.NervousInfo.Trim();
                    string Respiratory = info.RespiratoryInfo == null ? string.Empty : info.RespiratoryInfo.Trim();
                    string Skin = info.SkinInfo == null ? string.Empty : info.SkinInfo.Trim();
                    string Other = info.OtherInfo == null ? string.Empty : info.OtherInfo.Trim();

                    // Null organ inputs become empty strings before the call. Unlike the other
                    // inputs, a result without exactly two strings falls back to "[]" and does not
                    // fail the request.
                    Gross_Appearance = GetPathIdInfo(Reproductive, Lymph, Digestive, Urinary, Bones, Nervous, Respiratory, Skin, Other);
                    if (Gross_Appearance.Count == 2)
                    {
                        PathologyItem.Fomart = Gross_Appearance[0];
                        PathologyItem.FomartInfo = Gross_Appearance[1];
                    }
                    else
                    {
                        PathologyItem.Fomart = "[]";
                        PathologyItem.FomartInfo = "[]";
                    }



                }
                PathologyItem.Count = info.Count;
                // A null LegendData is stored as "[]". LegendId is always set to 1.
                PathologyItem.LegendData = info.LegendData == null ? "[]" : info.LegendData.Trim();
                PathologyItem.LegendId = 1;
                PathologyItem.Lesions = info.Lesions;
                PathologyItem.LesionsDetail = info.LesionsDetail == null ? string.Empty : info.LesionsDetail.Trim();
                PathologyItem.PathologyType = info.PathologyType;
                PathologyItem.Size = info.Size == null ? string.Empty : info.Size.Trim();


                // The pathology Diagnosis comes from SDiagnosis. The inspection apply's Diagnosis
                // came from info.Diagnosis.
                PathologyItem.Diagnosis = info.SDiagnosis == null ? string.Empty : info.SDiagnosis.Trim();
                PathologyItem.Symptoms = info.Symptoms == null ? string.Empty : info.Symptoms.Trim();
                PathologyItem.Medication = info.Medication == null ? string.Empty : info.Medication.Trim();
                PathologyItem.Sdescription = info.Sdescription == null ? string.Empty : info.Sdescription.Trim();


                PathologyItem.DiseaseTime = info.DiseaseTime == null ? string.Empty : info.DiseaseTime.Trim();
            }
            string BackMessage = string.Empty;
            // The three updates run one after another whatever the earlier results were. A result
            // of 0 or less adds a message ending in a comma, and the saves are not rolled back.
            if (InspApplyCol.UpdateInspApply(inspapplymodel) <= 0)
            {
                BackMessage += "申请单信息修改失败,";
            }
            if (AnimalCol.UpdateAnimalApply(animalaplymodel) <= 0)
            {
                BackMessage += "动物申请单信息修改失败,";
            }
            if (PathologyCol.UpdatePathologyApply(PathologyItem) <= 0)
            {
                BackMessage += "动物病理申请单信息修改失败,";
            }
            // The center register row is found by barcode id. It supplies CenterId for the time
            // limit and file-name lookup, and ApplyId for the attachment links.
            var cinfo = new Data.DAO.CenterRegisterDAO().SearchSingleCenterRegister(-1, "Cache", "", null, barcodeinfo.Id);
            long CenterId = cinfo.Id;
            ApplyId = cinfo.ApplyId;
            //附件申请单，文件操作
            String timelimit = Data.Common.Util.GetTimeLimit(CenterId);
            Data.DAO.DomFileApplyDAO domfileapplycol = new Data.DAO.DomFileApplyDAO();
            Data.DAO.DomFileLogDAO domfilelogcol = new Data.DAO.DomFileLogDAO();
            Data.DAO.DomFileUserDAO domfileusercol = new Data.DAO.DomFileUserDAO();

            // Each attachment-apply record already on this ApplyId gets a log row with Type 2 and
            // Status 0.
            var dfainfo = domfileapplycol.GetDomFileApplyAllInfo(new List<long> { ApplyId }, timelimit);
            foreach (var item in dfainfo)
            {//添加归档记录


                Data.Model.DomFileLog domlog = new Data.Model.DomFileLog();
                domlog.FileId = item.FileId;
                domlog.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFileLog);
                domlog.OperaDepId = idlist[0].Id;
                domlog.OperaId = info.OpenDocId;
                domlog.OperaName = info.OpenName;
                domlog.OperaTime = BasCommon.GetCurrentDateTime();
                domlog.Status = 0;
                domlog.Type = 2;

                // A user link with Type 4 is added only when the log insert returns exactly 1. The
                // State set here is overwritten by the final result block.
                if (domfilelogcol.InsertDomFileLog(item.FileId, domlog).Equals(1))
                {
                    idto.State = 1;

                    // The file row is read to copy its FileCode onto the new user link.
                    Data.Model.DomFile dfiles = new Data.DAO.DomFileDAO().SearchSingleDomFile(item.FileId);

                    //添加用户联系表
                    Data.Model.DomFileUser dfu = new Data.Model.DomFileUser();
                    dfu.FileCode = dfiles.FileCode;
                    dfu.Id = Data.Common.BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFileUser);
                    dfu.RelId = item.FileId;
                    dfu.Status = 1;
                    dfu.Type = 4;
                    dfu.UserId = info.OpenDocId;
                    dfu.CreateTime = Data.Common.BasCommon.GetCurrentDateTime();
                    domfileusercol.InsertDomFileUser(dfu);
                }
            }

            /********添加附件***********/
            IList<Data.Model.DomFileApply> edmainsert = new List<Data.Model.DomFileApply>();
            // These lists gather rows across the upload loop and are saved together by
            // UploadFileByApply.
            IList<Data.Model.DomFileApply> edmaupdate = new List<Data.Model.DomFileApply>();
            int FolderId = -1;
            Data.DAO.DomFileDAO domfilecol = new Data.DAO.DomFileDAO();
            IList<Data.Model.DomFile> domfilelist = new List<Data.Model.DomFile>();
            IList<Data.Model.DomFileLog> domfilelog = new List<Data.Model.DomFileLog>();
            IList<Data.Model.DomFileUser> domfileuser = new List<Data.Model.DomFileUser>();
            //隔日文件夹


            //1.3上传文件
            string Newfolder = ConfigurationManager.AppSettings["Upload"];
            // Files go under the Upload setting, in a month folder and then a day folder, both
            // taken from BasCommon's current time.
            Newfolder += Path.DirectorySeparatorChar + BasCommon.GetCurrentDateTime().ToString("yyyy-MM");
            Newfolder += Path.DirectorySeparatorChar + BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd");
            // CreateDirectory also creates the month folder when it is missing.
            if (!System.IO.Directory.Exists(Newfolder))
            {//文件夹不存在
                System.IO.Directory.CreateDirectory(Newfolder);
            }
            // Each FileList entry is base64 image data and is always saved with a .jpg name.
            // Convert.FromBase64String throws on invalid text, and that exception leaves the
            // method after the record updates above have already been saved.
            for (int i = 0; i < info.FileList.Count; i++)
            {
                // The millisecond timestamp plus the loop index keeps names distinct within one
                // call. Index 2, for example, gives a name ending in "_2.jpg".
                string FileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + i.ToString() + ".jpg";
                string imgdata = info.FileList[i];
                byte[] arr = Convert.FromBase64String(imgdata);
                Stream ms = new MemoryStream(arr);
                using (FileStream fs = System.IO.File.Create(Newfolder + Path.DirectorySeparatorChar + FileName))
                {
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    ms.CopyTo(fs);
                }

                long FileCode = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFile);
                // The lookup searches by file name with CenterId appended. When exactly one match
                // exists, its FileCode replaces the freshly issued serial, and the file row still
                // gets its own new Id.
                var dfis = domfilecol.GetDomFileInfo(-1, null, null, -1, FileName + CenterId.ToString(), timelimit);
                if (dfis.Count.Equals(1))
                {
                    FileCode = dfis[0].FileCode;
                }

                Data.Model.DomFile dfile = new Data.Model.DomFile();
                dfile.DepId = idlist[0].Id;
                dfile.FileCode = FileCode;
                dfile.FolderId = FolderId;
                dfile.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFile);
                dfile.Location = Newfolder + Path.DirectorySeparatorChar + FileName;
                dfile.Name = FileName;
                dfile.Note = "";
                Data.Common.PyWbCode pywb = Data.Common.PyWbCode.GetPYWBCode(FileName);
                dfile.PyName = pywb.PYCode;
                dfile.WbCode = pywb.WBCode;
                dfile.Version = "";
                domfilelist.Add(dfile);

                // A creation log row (Status 1, Type 0) and a user link (Type 1) are built for
                // each new file and refer to it by dfile.Id.
                Data.Model.DomFileLog dlog = new Data.Model.DomFileLog();
                dlog.FileId = dfile.Id;
                dlog.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFileLog);
                dlog.OperaDepId = idlist[0].Id;
                dlog.OperaId = info.OpenDocId;
                dlog.OperaName = info.OpenName;
                dlog.OperaTime = BasCommon.GetCurrentDateTime();
                dlog.Status = 1;//创建
                dlog.Type = 0;
                domfilelog.Add(dlog);

                Data.Model.DomFileUser duser = new Data.Model.DomFileUser();
                duser.FileCode = dfile.FileCode;
                duser.Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFileUser);
                duser.RelId = dfile.Id;
                duser.Status = 1;//自有文件夹
                duser.Type = 1;
                duser.UserId = info.OpenDocId;
                duser.CreateTime = BasCommon.GetCurrentDateTime();
                domfileuser.Add(duser);

                //已有附件申请与本次申请比对
                IList<Data.Common.ComparerM> oldApply = new Data.DAO.DomFileApplyDAO().GetDomFileApplyInfo(-1, FileCode, ApplyId, null, timelimit).Select(key => new Data.Common.ComparerM(ApplyId, key.Status, key.Id)).ToList();
                // Existing apply links for this FileCode and ApplyId are compared with one desired
                // link (ApplyId, status 1, id -1) using ComparerMethod. With no existing links,
                // addApply holds that one entry and the other two lists are empty, so one insert
                // is queued.
                IList<Data.Common.ComparerM> newApply = new List<Data.Common.ComparerM>();
                newApply.Add(new Data.Common.ComparerM(ApplyId, 1, -1));
                IList<Data.Common.ComparerM> addApply = newApply.Except(oldApply, new Data.Common.ComparerMethod()).ToList();
                IList<Data.Common.ComparerM> removeApply = oldApply.Except(newApply, new Data.Common.ComparerMethod()).ToList();
                IList<Data.Common.ComparerM> keepApply = oldApply.Intersect(newApply, new Data.Common.ComparerMethod()).ToList();

                // New links get fresh serial ids and Status 1. Links only in the old set are
                // updated to Status 0, and links in both sets are updated to Status 1.
                foreach (var item in addApply)
                {
                    edmainsert.Add(new Data.Model.DomFileApply() { Id = BasCommon.GetSerialNumber((short)BasCommon.SerialNumType.DomFileApply), ApplyId = item.Key, Status = 1, FileCode = FileCode });
                }
                foreach (var item in removeApply)
                {
                    edmaupdate.Add(new Data.Model.DomFileApply() { Id = item.Id, Status = 0 });
                }
                foreach (var item in keepApply)
                {
                    edmaupdate.Add(new Data.Model.DomFileApply() { Id = item.Id, Status = 1 });
                }
            }
            // All queued rows are saved in a single call, which reports failure through its return
            // value and ErrorMessage.
            int result = domfilecol.UploadFileByApply(domfilelist, domfilelog, domfileuser, edmaupdate, edmainsert, out ErrorMessage);
            // The save result counts only when at least one file was built. With an empty
            // FileList, the call's outcome is ignored.
            if (domfilelist.Count > 0 && (result <= 0 || !string.IsNullOrEmpty(ErrorMessage)))
            {
                BackMessage += "附件信息保存失败,";
            }

            // Example: if only the animal update failed, BackMessage holds that one message with
            // its trailing comma. Substring removes the last character, leaving the message
            // without the comma, and State is 0.
            if (BackMessage.Trim() == string.Empty)
            {
                idto.State = 1;
                idto.Message = "修改成功";
            }
            else
            {
                idto.State = 0;
                idto.Message = BackMessage.Substring(0, BackMessage.Length - 1);
            }
            return idto;
        }

        //获取用药病史药品id数据

        public static string GetMediValueData(string shownData)
        {
            // Returns "[]" when the input has no non-empty comma-separated names. shownData must
            // be non-null, and the caller checks this first.
            string info = "[]";
            // RemoveEmptyEntries drops blanks between commas, so "A,,B" yields two names. Names
            // are not trimmed one by one, so a space after a comma stays part of the name.
            string[] vs = shownData.Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (vs.Length > 0)
            {

                Data.DAO.DictAnimalMediDAO mediDAO = new Data.DAO.DictAnimalMediDAO();
                List<string> mediIdList = new List<string>();

                for (int i = 0; i < vs.Length; i++)
                {

                    // Each name is looked up among dictionary entries with status 1. The first
                    // match's Id is used, and duplicate names in the input produce duplicate ids.
                    var mediInfo = mediDAO.GetDictAnimalMediInfo(null, new List<short>() { 1 }, vs[i], -1);

                    if (mediInfo.Count > 0)
                    {
                        mediIdList.Add(mediInfo[0].Id.ToString());
                    }
                    else
                    {
                        // An unknown name is inserted as a new active entry, with codes from
                        // PyWbCode and an id from GetSerialNumberSmall. Its id is used whether or
                        // not the insert succeeded.
                        Data.Model.DictAnimalMedi mediItem = new Data.Model.DictAnimalMedi();
                        mediItem.Name = vs[i];
                        Data.Common.PyWbCode mediPW = Data.Common.PyWbCode.GetPYWBCode(vs[i]);
                        mediItem.PyCode = mediPW.PYCode;
                        mediItem.WbCode = mediPW.WBCode;
                        mediItem.Id = Convert.ToInt32(Data.Common.BasCommon.GetSerialNumberSmall(451));
                        mediItem.Status = 1;
                        mediDAO.InsertDictAnimalMedi(mediItem);

                        mediIdList.Add(mediItem.Id.ToString());
                    }
                }

                if (mediIdList.Count > 0)
                {
                    // The ids are kept as strings, so the JSON array holds quoted values such as
                    // ["12","15"].
                    info = JsonConvert.SerializeObject(mediIdList);
                }
            }
            return info;
        }
    }
}
