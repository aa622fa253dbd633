/*
 * Edits an existing animal test application. The barcode in the first order detail is used to find
 * its InspApply and AnimalApply rows. The request fields are copied onto both loaded objects, and
 * each object is written back with its own update call. Validation runs first and returns State -1
 * with a message at the first failure: a missing barcode or one in an unsupported state, a missing
 * apply or animal record, or an institution that is unknown or has no departments. Age is taken
 * from whichever input is present, and the same step fills an age display object stored as JSON on
 * the animal record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Configuration;
using Newtonsoft.Json;
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;

namespace Interface.Service
{
    public partial class CenterRegisterService
    {
        /// <summary>
        /// 修改动物检测申请单
        /// </summary>
        /// <param name="Soft">标识 Soft=0动物 Soft=1人</param>
        /// <param name="info">修改后的条码对象信息</param>
        /// <returns></returns>
        public static ReturnDTO EditAnimalOrder(int Soft, RequestSubmitAnimalOrder info)
        {
            ReturnDTO result = new ReturnDTO();
            InspBarcodeDAO pbDAO = new InspBarcodeDAO();
            AnimalApplyDAO anDAO = new AnimalApplyDAO();
            InspApplyDAO inspApplyDAO = new InspApplyDAO();
            InfoDepDAO depDAO = new InfoDepDAO();
            InfoHspDAO hspDAO = new InfoHspDAO();
            InspBarcode barcode = new InspBarcode();

            InspApply inspApply = new InspApply();
            AnimalApply anapply = new AnimalApply();

            // Convert.ToInt32 turns a missing CenterHsp into 0, while int.Parse throws when
            // CenterDep is missing or not numeric. CenterHsp is passed to Util.GetAge below.
            int CenterHsp = Convert.ToInt32(ConfigurationManager.AppSettings["CenterHsp"]);//省中心单位id
            int CenterDep = int.Parse(ConfigurationManager.AppSettings["CenterDep"]);//省中心科室默认id

            #region 核验条码是否存在
            // Only the first order detail is examined. A null or empty list, or a blank barcode in
            // it, is rejected as a parameter error.
            if (info.OrderDetail != null && info.OrderDetail.Count > 0)
            {
                if (info.OrderDetail[0].Barcode != null && info.OrderDetail[0].Barcode.Trim() != string.Empty)
                {
                    // The barcode is trimmed before the cached lookup.
                    barcode = pbDAO.SearchSingleInspBarcode(-1, info.OrderDetail[0].Barcode.Trim(), "Cache");
                    if (barcode == null)
                    {
                        result.State = -1;
                        result.Message = "条码不存在，请修改后重试。";
                        return result;
                    }

                    // Only barcodes whose Status is 0, 1 or 2 may be edited, and any other status
                    // is refused.
                    if (!(new short[] { 0, 1, 2 }).Contains(barcode.Status))
                    {
                        result.State = -1;
                        result.Message = "条码当前状态不支持修改。";
                        return result;
                    }

                    // The apply is found from the barcode id, and the animal record from the apply
                    // id. Both objects loaded here are the ones modified and written back below.
                    inspApply = inspApplyDAO.SearchSingleInspApplyByBarcodeId(barcode.Id);
                    if (inspApply == null)
                    {
                        result.State = -1;
                        result.Message = "条码申请不存在，请修改后重试。";
                        return result;
                    }

                    anapply = anDAO.SearchSingleAnimalApply(inspApply.Id, "Cache");

                    //检验条码信息完善
                    if (anapply == null)
                    {
                        result.State = -1;
                        result.Message = "申请信息丢失，请联系管理员。";
                        return result;
                    }
                }
                else
                {
                    result.State = -1;
                    result.Message = "条码参数异常，请修改后重试。";
                    return result;
                }
            }
            else
            {
                result.State = -1;
                result.Message = "条码参数异常，请修改后重试。";
                return result;
            }
            #endregion

            #region  需要的对象信息
            //机构是否存在
            if (hspDAO.SearchSingleInfoHsp(info.ApplyHspId) == null)
            {
                result.State = -1;
                result.Message = "机构不存在，请修改后重试。";
                return result;
            }

            //校验机构
            int nCheckHspId = info.ApplyHspId;
            IList<BasDealersHsp> LisDealersHsp = new Data.DAO.BasDealersHspDAO().GetBasDealersHspInfo(-1, -1, new List<int>() { nCheckHspId }, new List<short>() { 1 }, null, null);

            IList<InfoDepName> LstInfoDepName = depDAO.SearchDeptByHspId(nCheckHspId, -1, -1);
            if (LstInfoDepName.Count.Equals(0))
            {
                result.State = -1;
                result.Message = "机构下属科室不存在，请联系管理员修改后重试。";
                return result;
            }

            #endregion
            #region 年龄
            // BirthDate starts as the current time and keeps that value unless an age branch
            // changes it.
            DateTime BirthDate = DateTime.Now;
            // displayData starts with -1 in day, month and year. Each age branch may fill it, and
            // it is later serialised for AgeDisplay.
            Util.AgeDisplayData displayData = new Util.AgeDisplayData();
            displayData.Day = -1;
            displayData.Month = -1;
            displayData.Year = -1;
            // Age inputs are tried in this order: Year, Month and Day all at least 0; then a
            // positive AgeNum with its unit; then a parsable BirthDate string. When none applies,
            // Age is stored as -1 with unit 3.
            if (info.Year > -1 && info.Month > -1 && info.Day > -1)
            {
                displayData.Day = info.Day;
                displayData.Month = info.Month;
                displayData.Year = info.Year;

                // Example: Year 2, Month 3 and Day 10 move the current time back 2 years, then 3
                // months, then 10 days, and GetAge then derives Age and AgeUnit from that date.
                BirthDate = BirthDate.AddYears(-displayData.Year);
                BirthDate = BirthDate.AddMonths(-displayData.Month);
                BirthDate = BirthDate.AddDays(-displayData.Day);

                PatientAge patientAge = Util.GetAge(BirthDate, CenterHsp);
                // A non-positive computed age is replaced by fixed values here, which differ from
                // the -1 used in the birth-date branch.
                if (patientAge.Age <= 0)
                {
                    patientAge.Age = 200;
                    patientAge.AgeUnit = 3;
                }

                inspApply.Age = patientAge.Age;
                inspApply.AgeUnit = patientAge.AgeUnit;
            }
            else if (info.AgeNum > 0)
            {
                // A blank unit counts as 岁. Units map 小时 to 0, 天 to 1, 月 to 2, and 岁 or anything
                // else to 3. For example, AgeNum 6 with 月 gives unit 2 and display Month 6, with
                // Day and Year 0.
                string unit = info.AgeUnit == null || info.AgeUnit.Trim() == string.Empty ? "岁" : info.AgeUnit;
                short unitType = 3;
                switch (unit)
                {
                    case "小时":
                        // Hours leave displayData at its starting -1 values.
                        unitType = 0;
                        break;
                    case "天":
                        unitType = 1;
                        displayData.Day = info.AgeNum;
                        displayData.Month = 0;
                        displayData.Year = 0;
                        break;
                    case "月":
                        unitType = 2;
                        displayData.Day = 0;
                        displayData.Month = info.AgeNum;
                        displayData.Year = 0;
                        break;
                    case "岁":
                        unitType = 3;
                        displayData.Day = 0;
                        displayData.Month = 0;
                        displayData.Year = info.AgeNum;
                        break;
                    default:
                        unitType = 3;
                        displayData.Day = 0;
                        displayData.Month = 0;
                        displayData.Year = info.AgeNum;
                        break;
                }

                // The birth date is computed back from the unit and number, while the entered
                // AgeNum and unit are stored unchanged.
                BirthDate = Util.GetBirthDate(unitType, info.AgeNum);
                inspApply.Age = info.AgeNum;
                inspApply.AgeUnit = unitType;
            }
            else if (info.BirthDate != null && DateTime.TryParse(info.BirthDate.Trim(), out BirthDate))
            {
                PatientAge patientAge = Util.GetAge(BirthDate, CenterHsp);
                // DateTime.TryParse writes DateTime.MinValue to BirthDate when parsing fails. An
                // unparsable string therefore reaches the last branch with BirthDate no longer
                // holding the current time, and that value is stored below.
                if (patientAge.Age <= 0)
                {
                    patientAge.Age = -1;
                    patientAge.AgeUnit = 3;
                }

                inspApply.Age = patientAge.Age;
                inspApply.AgeUnit = patientAge.AgeUnit;

                // displayData is filled only for units 3, 2 and 1. Any other unit, such as hours,
                // leaves it at -1.
                if (patientAge.Age > 0)
                {
                    if (patientAge.AgeUnit == 3)
                    {
                        displayData.Day = 0;
                        displayData.Month = 0;
                        displayData.Year = patientAge.Age;
                    }
                    else if (patientAge.AgeUnit == 2)
                    {
                        displayData.Day = 0;
                        displayData.Month = patientAge.Age;
                        displayData.Year = 0;
                    }
                    else if (patientAge.AgeUnit == 1)
                    {
                        displayData.Day = patientAge.Age;
                        displayData.Month = 0;
                        displayData.Year = 0;
                    }
                }
            }
            else
            {
                inspApply.Age = -1;
                inspApply.AgeUnit = 3;//未知
            }

            inspApply.BedNo = "";
            inspApply.BirthDate = BirthDate;
            inspApply.Diagnosis = info.Diagnosis == null ? string.Empty : info.Diagnosis;
            inspApply.History = "";
            inspApply.IdCard = "";
            // IdHspOut is set to the loaded apply's own Id as text.
            inspApply.IdHspOut = inspApply.Id.ToString();
            inspApply.PatientId = "";
            inspApply.PatientIdCard = info.PatientIdCard == null ? string.Empty : info.PatientIdCard;
            inspApply.PatientName = info.PatientName;
            inspApply.PatientPhone = info.PatientPhone == null ? string.Empty : info.PatientPhone;
            // PatientDep is the first department returned for the institution.
            inspApply.PatientDep = LstInfoDepName[0].Id;
            inspApply.Remarks = info.Remarks == null ? string.Empty : info.Remarks;
            inspApply.Sex = info.Sex;
            inspApply.UpdateTime = BasCommon.GetCurrentDateTime();
            #endregion

            #region 动物
            anapply.AgeDisplay = JsonConvert.SerializeObject(displayData);
            anapply.BreedType = info.BreedTypeId;
            anapply.FlagNeuter = info.FlagNeuter;
            anapply.PetType = info.PetType;
            anapply.Email = info.Email;
            anapply.Phone = info.Phone;
            anapply.PetOwnerName = info.PetOwnerName;

            #region 用药史
            if (info.FlagMediHistory == 1)
            {
                anapply.FlagMediHistory = 1;
                // A null MediHistory is stored as "[]", and any other value is converted by
                // GetMediValueData. An absent or unparsable stop time falls back to the same fixed
                // default used when there is no history.
                anapply.MediHistory = info.MediHistory == null ? "[]" : GetMediValueData(info.MediHistory);

                DateTime MediStopTime = DateTime.Parse("2000-01-01 00:00");
                if (info.MediStop != null && DateTime.TryParse(info.MediStop, out MediStopTime))
                {
                    anapply.MediStop = MediStopTime;
                }
                else
                {
                    anapply.MediStop = DateTime.Parse("2000-01-01 00:00");
                }
            }
            else
            {
                anapply.FlagMediHistory = 0;
                // The JSON of an empty list is "[]", matching the stored value for a null history
                // above.
                anapply.MediHistory = JsonConvert.SerializeObject(new List<int>());
                anapply.MediStop = DateTime.Parse("2000-01-01 00:00");
            }
            #endregion

            #region 结石信息
            // Stone fields are copied only when FlagStone is 1, with nulls turned into empty
            // strings. Any other flag value clears them.
            if (info.FlagStone == 1)
            {
                anapply.FlagStone = 1;
                anapply.StoneNumber = info.StoneNumber == null ? string.Empty : info.StoneNumber;
                anapply.StonePosition = info.StonePosition == null ? string.Empty : info.StonePosition;
                anapply.StoneSize = info.StoneSize == null ? string.Empty : info.StoneSize;
            }
            else
            {
                anapply.FlagStone = 0;
                anapply.StoneNumber = "";
                anapply.StonePosition = "";
                anapply.StoneSize = "";
            }
            #endregion

            #region 病史
            // Any FlagStoneHistory other than 1 clears the ingredient and resets the time to the
            // fixed default. With a flag of 1, an unparsable time also falls back to that default.
            if (info.FlagStoneHistory == 1)
            {
                anapply.FlagStoneHistory = 1;
                anapply.StoneDiseaseIngredient = info.StoneDiseaseIngredient == null ? string.Empty : info.StoneDiseaseIngredient;

                DateTime StoneDiseaseTime = DateTime.Parse("2000-01-01 00:00");
                if (info.StoneDiseaseTime != null && DateTime.TryParse(info.StoneDiseaseTime, out StoneDiseaseTime))
                {
                    anapply.StoneDiseaseTime = StoneDiseaseTime;
                }
                else
                {
                    anapply.StoneDiseaseTime = DateTime.Parse("2000-01-01 00:00");
                }
            }
            else
            {
                anapply.FlagStoneHistory = 0;
                anapply.StoneDiseaseTime = DateTime.Parse("2000-01-01 00:00");
                anapply.StoneDiseaseIngredient = "";
            }
            #endregion
            #endregion

            string sErr = string.Empty;
            // Both updates run regardless of each other's result, so one can succeed while the
            // other fails.
            int id1 = inspApplyDAO.UpdateInspApply(inspApply);
            int id2 = anDAO.UpdateAnimalApply(anapply);
            
            // Each non-positive return adds a message fragment ending in a comma.
            if (id1 <= 0)
                sErr += "申请单信息修改失败,";
            if (id2 <= 0)
                sErr += "动物申请单信息修改失败,";

            if (sErr.Trim() == string.Empty)
            {
                result.State = 1;
                result.Message = "修改成功";
            }
            else
            {
                result.State = 0;
                // State 0 marks a failed update, and the trailing comma of the last fragment is
                // cut. For example, two failures give both messages joined by a single comma.
                result.Message = sErr.Substring(0, sErr.Length - 1);
            }

            return result;
        }
    }
}
