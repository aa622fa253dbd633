/*
 * Runs a COVID-19 (新冠) test booking flow as static service calls, mixing a cache with database
 * queries. A pending booking is held in CacheInfo under a contagion id plus ID-card number.
 * AddContagion checks and writes that entry, GetContagion reads it back and fills in the hospital
 * name and a default fee, and DelContagion clears it. ReportList lists stored registrations and
 * adds the cached entry after them. The remaining methods use DAO classes for paged report
 * searches, institution and fee dictionaries, mapping external ids to internal fees and apply
 * groups, and a per-hospital verification flag.
 */
using Data;
using Data.Common;
using Data.Model;
using Data.DAO;
using Interface.Example;
using Interface.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Interface.Service
{
    /// <summary>
    /// Declares no fields, so shared state lives only in CacheInfo, the database behind the DAOs
    /// and the "CenterHsp" app setting, which several methods parse with int.Parse.
    /// </summary>
    public class ContagionService
    {
        /// <summary>
        /// 获取新冠报告列表
        /// </summary>
        /// <param name="ContagionId"></param>
        /// <param name="PatientIdCard"></param>
        /// <returns></returns>
        public static ContagionInfo ReportList(int ContagionId, string PatientIdCard)
        {
            CenterRegisterDAO centerRegisterDAO = new CenterRegisterDAO();
            ContagionInfo contagionInfo = new ContagionInfo();
            // Loads this card's stored registrations, passing "Month" as the time-limit argument;
            // every row becomes one entry in ListReport.
            IList<GetCenterRegisterInfoByIdCard> _info = centerRegisterDAO.GetCenterRegisterInfoByIdCard("Month", PatientIdCard, ContagionId);
            contagionInfo.ListReport = new List<ContagionReportData>();
            if (_info.Count > 0)
            {
                // Remove(0, Length - 4) keeps only the last four characters, so an 18-character
                // card keeps characters 14 to 17; the card must have at least four characters or
                // Remove throws.
                contagionInfo.IdCard = PatientIdCard.Remove(0, PatientIdCard.Length - 4);
                // The display name comes from the first registration row only.
                contagionInfo.Name = _info[0].PatientName;
                foreach (var item in _info)
                {
                    ContagionReportData list = new ContagionReportData();
                    list.RegisterId = item.Id;
                    list.RegisterTime = item.ReserTime.ToString("yyyy-MM-dd HH:mm");
                    // The booking text is the fallback for any fee status that is neither Report
                    // nor one of the three in-progress values, and ReportId is then left unset.
                    var status = "预约中";
                    // Only reported registrations expose their report barcode id, which a caller
                    // can use to open the report.
                    if (item.FeeStatus.Equals((short)FeeStatus.Report))
                    {
                        status = "已报告";
                        list.ReportId = item.ReportBarcodeId;
                    }
                    else if (new List<short> { (short)FeeStatus.Charging, (short)FeeStatus.Reserve, (short)FeeStatus.Verify}.Contains(item.FeeStatus))
                    {
                        status = "核酸检测中";
                        list.ReportId = 0;
                    }
                    list.StatusName = status;
                    contagionInfo.ListReport.Add(list);
                }
            }
            // The cached pending booking, if any, is appended after the database rows, so it
            // always comes last in ListReport.
            var contagion = CacheInfo.GetContagionInfo(ContagionId, PatientIdCard);
            if (contagion != null)
            {
                // When Name is not the empty string, the masked card and the name are overwritten,
                // and the name is taken from the cache entry.
                if (contagionInfo.Name != "")
                {
                    contagionInfo.IdCard = PatientIdCard.Remove(0, PatientIdCard.Length - 4);
                    contagionInfo.Name = contagion.PatientName;
                }
                ContagionReportData ContagionList = new ContagionReportData();
                ContagionList.RegisterId = contagion.Number;
                ContagionList.RegisterTime = contagion.ReserTime;
                ContagionList.StatusName = "预约中";
                // The cached entry is marked with ReportId 1. Unlike the database rows, it also
                // carries the full ID card and the applying hospital id.
                ContagionList.ReportId = 1;
                ContagionList.IdCard = contagion.PatientIdCard;
                ContagionList.ApplyHspId = contagion.ApplyHspId;
                 contagionInfo.ListReport.Add(ContagionList);
            }
            return contagionInfo;
        }

        /// <summary>
        /// 添加新冠信息
        /// </summary>
        /// <param name="requestAddContagionData"></param>
        /// <returns></returns>
        public static ReturnDTO AddContagion(RequestAddContagionData requestAddContagionData)
        {
            var result = new ReturnDTO();
            DateTime outTime = DateTime.Now;
            // A BirthDate that cannot be parsed is rejected with State -1 before anything is
            // cached; the parsed outTime is not used afterwards.
            if (!DateTime.TryParse(requestAddContagionData.BirthDate, out outTime))
            {
                result.State = -1;
                result.Message = "身份证号输入有误";
                return result;
            }
            // Turning a null escort bed number into "" lets the Equals check below run without a
            // null reference and skips the inpatient lookup.
            if (requestAddContagionData.EscortBedNo == null)
            {
                requestAddContagionData.EscortBedNo = "";
            }
            if (!requestAddContagionData.EscortBedNo.Equals(""))
            {
                // A non-empty escort bed number must match an inpatient of the centre hospital by
                // PatientId or IdHspOut; the scan stops at the first match.
                var hsp = int.Parse(ConfigurationManager.AppSettings["CenterHsp"]);
                Data.Common.HospitalInfoData hospitalInfo = null;
                var patientInfo = CacheInfo.GetHospitalInfo(hsp);
                foreach (var info in patientInfo)
                {
                    if (info.PatientId.Equals(requestAddContagionData.EscortBedNo) || info.IdHspOut.Equals(requestAddContagionData.EscortBedNo))
                    {
                        hospitalInfo = info;
                        break;
                    }
                }
                if (hospitalInfo == null)
                {
                    result.State = -1;
                    result.Message = "住院病人不存在";
                    return result;
                }
            }
            // Any existing cache entry for the same contagion id and card is cleared before the
            // new one is written, so each pair holds at most one booking.
            var cacheData = CacheInfo.GetContagionInfo(requestAddContagionData.ContagionId, requestAddContagionData.PatientIdCard);
            if (cacheData != null)
            {
                CacheInfo.SetContagionInfo(requestAddContagionData.ContagionId, requestAddContagionData.PatientIdCard, null);
            }
            // The JSON round trip copies properties with matching names from the request into the
            // cache type; request properties without a counterpart are dropped.
            var json = JsonConvert.DeserializeObject<Data.Common.CacheInfo.AddContagionData>(JsonConvert.SerializeObject(requestAddContagionData));
            // Each call draws a new serial number, so resubmitting a booking replaces its number.
            json.Number = BasCommon.GetSerialNumber((short)BasSerialNumberEnum.Contagion);
            var res = CacheInfo.SetContagionInfo(json.ContagionId, json.PatientIdCard, json);
            // If the cache write fails, State keeps the ReturnDTO default.
            if (res)
            {
                result.State = 1;
            }
            return result;
        }

        /// <summary>
        /// 获取新冠信息
        /// </summary>
        /// <param name="ContagionId"></param>
        /// <param name="PatientIdCard"></param>
        /// <returns></returns>
        public static RequestAddContagionData GetContagion(int ContagionId, string PatientIdCard)
        {
            var result = CacheInfo.GetContagionInfo(ContagionId, PatientIdCard);
            if (result != null)
            {

                // Converts the cache entry back into request shape with a JSON round trip; a null
                // TransportType is then normalised to "".
                var res = JsonConvert.DeserializeObject<RequestAddContagionData>(JsonConvert.SerializeObject(result));
                res.TransportType = res.TransportType == null ? "" : res.TransportType;
                // A missing or non-positive ApplyHspId falls back to the centre hospital before
                // the hospital name is looked up.
                if (!(res.ApplyHspId > 0))
                {
                    res.ApplyHspId = int.Parse(ConfigurationManager.AppSettings["CenterHsp"]);
                }
                res.ApplyHsp = new InfoHspDAO().SearchSingleInfoHsp(res.ApplyHspId).Name;
                // When no fee has been chosen, the first fee whose Type list contains the
                // booking's Type is picked. If SampleType is positive the fee must also match that
                // sample; with SampleType 0 only the type filter applies.
                if (!(res.FeeId > 0))
                {
                    List<FeeList> FeeLists = new List<FeeList>();
                    if (!(res.SampleType > 0))
                    {
                        FeeLists = FeeList(ContagionId, res.ApplyHspId).Where(key => key.Type.Contains(res.Type)).ToList();
                    }
                    else
                    {
                        FeeLists = FeeList(ContagionId, res.ApplyHspId).Where(key => key.Type.Contains(res.Type)).Where(key => key.SampleId.Equals(res.SampleType)).ToList();
                    }
                    // With no matching fee, FeeId and FeeSName stay as they were.
                    if (FeeLists.Count > 0)
                    {
                        res.FeeId = FeeLists[0].FeeId;
                        res.FeeSName = FeeLists[0].FeeSName;
                    }
                }
                return res;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 删除新冠信息
        /// </summary>
        /// <param name="ContagionId"></param>
        /// <param name="PatientIdCard"></param>
        /// <returns></returns>
        public static ReturnDTO DelContagion(int ContagionId, string PatientIdCard)
        {
            var result = new ReturnDTO();
            // Writing null to the cache removes the entry; State is 1 if the write succeeded,
            // otherwise 0.
            var res = CacheInfo.SetContagionInfo(ContagionId, PatientIdCard, null);
            result.State = res ? 1 : 0;
            return result;
        }

        /// <summary>
        /// 新冠公共场所报告列表
        /// </summary>
        /// <param name="SearchData"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public static PageContent SeachReportList(string SearchData, int PageSize, int PageIndex)
        {
            // SearchData is JSON in the shape of the nested SearchData class below.
            SearchData _ReqDto = JsonConvert.DeserializeObject<SearchData>(SearchData);
            PageContent result = new PageContent();
            ContagionRegisterDAO contagionRegisterDAO = new ContagionRegisterDAO();
            var timeLimit = "All";
            // The time limit comes from BeginTime and replaces the "All" initial value.
            timeLimit = Util.GetTimeLimit(_ReqDto.BeginTime);
            IList<long> list = new List<long>();
            // First pass filters by the requested ApplyHspId, with no list of extra codes.
            list = contagionRegisterDAO.SearchContagionRegisterWhere(_ReqDto.ContagionId, timeLimit, _ReqDto.PatientIdCard, _ReqDto.PatientName, null, _ReqDto.Type, _ReqDto.SampleType, _ReqDto.BeginTime, _ReqDto.EndTime, _ReqDto.ApplyHspId);
            IList<short> list1 = new List<short>();
            // Some ApplyHspId values map to one or two extra short codes used for a second query;
            // any id not listed leaves list1 empty, and the second query is skipped.
            switch (_ReqDto.ApplyHspId)
            {
                case 2101101001:
                    list1.Add((short)11);
                    break;
                case 2101101002:
                    list1.Add((short)12);
                    break;
                case 2101101003:
                    list1.Add((short)13);
                    list1.Add((short)23);
                    break;
                case 2101101004:
                    list1.Add((short)14);
                    list1.Add((short)24);
                    break;
                case 2101101005:
                    list1.Add((short)15);
                    list1.Add((short)25);
                    break;
                case 2101101006:
                    list1.Add((short)16);
                    list1.Add((short)26);
                    break;
                case 2101101007:
                    list1.Add((short)17);
                    list1.Add((short)27);
                    break;
                case 2101101008:
                    list1.Add((short)18);
                    list1.Add((short)28);
                    break;
                case 2101101009:
                    list1.Add((short)19);
                    list1.Add((short)29);
                    break;
                case 2101101010:
                    list1.Add((short)20);
                    list1.Add((short)30);
                    break;
                case 2101101011:
                    list1.Add((short)21);
                    break;
                case 2101101012:
                    list1.Add((short)22);
                    break;
                case 2101101013:
                    list1.Add((short)33);
                    break;
                case 2101101014:
                    list1.Add((short)34);
                    break;
                case 2101101015:
                    list1.Add((short)35);
                    list1.Add((short)38);
                    break;
                case 2101101016:
                    list1.Add((short)36);
                    break;
                case 2101101017:
                    list1.Add((short)37);
                    break;
                case 2101101018:
                    list1.Add((short)39);
                    break;
                case 2101101019:
                    list1.Add((short)40);
                    break;
                case 2101101020:
                    list1.Add((short)41);
                    break;
                case 2101101021:
                    list1.Add((short)42);
                    break;
            }
            if (list1.Count > 0)
            {
                // The second query passes the codes with hospital -1. Union drops ids found by
                // both queries, and the merged list is sorted newest id first. Without this step
                // the list keeps the DAO's order.
                list = list.Union(contagionRegisterDAO.SearchContagionRegisterWhere(_ReqDto.ContagionId, timeLimit, _ReqDto.PatientIdCard, _ReqDto.PatientName, list1, _ReqDto.Type, _ReqDto.SampleType, _ReqDto.BeginTime, _ReqDto.EndTime, -1)).OrderByDescending(c => c).ToList();
            }
            // PageIndex is 1-based: PageIndex 3 with PageSize 20 skips 40 ids and takes the next
            // 20.
            IList<long> ReportIds = (list).Skip((PageIndex - 1) * PageSize).Take(PageSize).ToList();
            if (!(ReportIds.Count.Equals(0)))
            {
                // Detail rows are loaded only for the ids on the current page.
                IList<Data.Model.SearchContagionRegisterInfo> list2 = contagionRegisterDAO.SearchContagionRegisterInfo(ReportIds, timeLimit);
                foreach (var item in list2)
                {
                    // Report ids are looked up one row at a time by barcode, so a page costs one
                    // extra query per row.
                    IList<long> ReportBarcodeId = new InspReportGroupDAO().GetReportBarcodeId(-1, new List<string> { item.Barcode }, timeLimit);
                    item.ReportId = ReportBarcodeId;
                }
                result.rows = list2;
                // total counts every matched id, not just this page.
                result.total = list.Count;
            }
            else
            {
                // An empty page, including one past the end of the results, reports total 0.
                result.rows = new List<Data.Model.SearchContagionRegisterInfo>();
                result.total = 0;
            }
            return result;
        }

        /// <summary>
        /// Request shape for SeachReportList. ApplyHspId also chooses the extra codes in that
        /// method's switch.
        /// </summary>
        public class SearchData
        {
            public string BeginTime { get; set; }
            public string EndTime { get; set; }
            public string PatientIdCard { get; set; }
            public string PatientName { get; set; }
            public int ApplyHspId { get; set; }
            public short Type { get; set; }
            public int SampleType { get; set; }
            public int ContagionId { get; set; }
        }

        /// <summary>
        /// 申请机构字典
        /// </summary>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        public static object ApplyHsp(int ApplyHspId)
        {
            var hid = int.Parse(ConfigurationManager.AppSettings["CenterHsp"]);
            IList<short> Types = new List<short>() { (short)ExecType.COVID19 };
            IList<int> ApplyHspIds = new List<int>() { hid };
            IList<int> SearchHspId = new List<int>();
            // -1 means no institution filter. Any other id limits the barcode rules to that
            // institution.
            if (!ApplyHspId.Equals(-1))
            {
                SearchHspId.Add(ApplyHspId);
            }
            // Loads the enabled barcode rules whose applying-hospital list is the centre hospital.
            IList<CenterBarcodeRules> CenterBarcodeRules = new CenterBarcodeRulesDAO().GetCenterBarcodeRulesInfo(null, SearchHspId, -1, ApplyHspIds, null, null, "", (int)CenterBarcodeRuleStatus.Enable);
            var HspIds = CenterBarcodeRules.Select(key => key.HspId).ToList();
            if (ApplyHspId.Equals(-1))
            {
                // When listing all institutions, the centre hospital is added so it appears even
                // if it has no rule of its own.
                HspIds.Add(hid);
            }
            // Only hospitals of the COVID-19 exec type are returned.
            IList<InfoHsp> InfoHsps = new InfoHspDAO().GetInfoHspInfo(HspIds, Types, null, null, null);
            // Left outer join. A hospital gives one row per matching rule, or one row with
            // RuleName "" if it has none, so a hospital with two rules appears twice. The result
            // is a deferred LINQ query that runs when the caller enumerates it.
            var EAUList = InfoHsps.GroupJoin(CenterBarcodeRules, key3 => key3.Id, key1 => key1.HspId, (key3, temp) => new { key3, temp }).SelectMany(a => a.temp.DefaultIfEmpty(), (a, tt) => new
            {
                Id = a.key3.Id,
                Name = a.key3.Name,
                WbCode = a.key3.WbCode,
                PyCode = a.key3.PyCode,
                RuleName = tt == null ? "" : tt.Rule,
            });
            return EAUList;
        }

        /// <summary>
        /// 获取新冠医嘱列表
        /// </summary>
        /// <param name="ContagionId"></param>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        public static IList<FeeList> FeeList(int ContagionId, int ApplyHspId)
        {
            IList<FeeList> result = new List<FeeList>();
            var HspIdExt = ApplyHspId;
            var HspId = int.Parse(ConfigurationManager.AppSettings["CenterHsp"]);
            // When the applying hospital is the centre hospital itself, the second hospital
            // argument becomes -1 in the fee search.
            if (HspIdExt.Equals(HspId))
            {
                HspId = -1;
            }
            InspFeeDAO redFeeDao = new InspFeeDAO();
            ContagionTypeFeeDAO contagionTypeFeeDAO = new ContagionTypeFeeDAO();
            ContagionTypeDAO contagionTypeDAO = new ContagionTypeDAO();
            // Gets the sample-type dictionary's SubClassNo values as shorts; the loop runs one set
            // of queries per sample type.
            IList<short> SubClassNo = new BasDictDAO().SearchBasDictByClassNo((short)GeneralEnum.Category.SampleType, 1, null).Select(key => Convert.ToInt16(key.SubClassNo)).ToList();
            foreach (short SampleId in SubClassNo)
            {
                // Gets the fee ids linked to this contagion id and sample type for COVID-19.
                IList<ContagionTypeFee> ContagionTypeFeeInfo = contagionTypeFeeDAO.GetContagionTypeFeeInfo(-1, new List<short> { (short)BaseEnum.Soft.COVID19 }, new List<int> { ContagionId }, new List<short> { SampleId }, -1);
                var FeeIds = ContagionTypeFeeInfo.Select(key => key.DictFeeId).ToList();
                IList<SearchInspFeeInfo> InspFeeInfos = redFeeDao.SearchInspFeeInfo(null, null, null, HspIdExt, HspId, (int)RecordStatusEnum.Disable, null, "", null, "", "", FeeIds, "", "");
                IList<ContagionType> ContagionTypeInfo = contagionTypeDAO.GetContagionTypeInfo(-1, new List<short> { (short)RecordStatusEnum.Enable }, null, new List<int> { ContagionId }, new List<short> { SampleId });
                // Every fee of this sample type gets the same list of enabled contagion types;
                // GetContagion matches a booking's Type against this list.
                var Type = ContagionTypeInfo.Select(key => key.Type).ToList();
                foreach (var item in InspFeeInfos)
                {
                    // FeeSName is filled with the full FeeName, and the sample name costs one DAO
                    // lookup per fee.
                    result.Add(new FeeList()
                    {
                        FeeId = item.FeeId,
                        FeeName = item.FeeName,
                        FeeSName = item.FeeName,
                        InspPrice = item.InspPrice,
                        Type = Type,
                        SampleId = item.SampleId,
                        SampleName = new DictSampleDAO().SearchSingleInfoSampleNameById(item.SampleId)
                    });
                }
            }
            return result;
        }
        /// <summary>
        /// 外部申请ID查询检验医嘱
        /// </summary>
        /// <param name="FeeId"></param>
        /// <param name="SampleId"></param>
        /// <param name="Soft"></param>
        /// <returns></returns>
        public static ReturnDTO<RelFeeInfoData> FeeInfo(long FeeId, int SampleId, int Soft)
        {
            ReturnDTO<RelFeeInfoData> res = new ReturnDTO<RelFeeInfoData>();
            var ff = new InspFeeDAO().SearchSingleInspFeeById(FeeId);
            // An unknown fee id is rejected with State -1.
            if (ff == null)
            {
                res.State = -1;
                res.Message = "医嘱无效";
                return res;
            }
            var RelFeeId = "";
            // First tries the direct fee relation for the given Soft.
            RelFeeId = new InfBasRelDAO().GetRelIdByTypeSoftId((short)RelType.InspFee, Soft, FeeId);
            if (String.IsNullOrEmpty(RelFeeId))
            {
               // As a fallback, looks up a composite key "feeId|sampleId", for example fee 123
               // with sample 4 gives "123|4". It is used only when exactly one relation matches;
               // otherwise RelFeeId stays empty and State is still 1.
               var infComplexRel = new InfComplexRelDAO().GetInfComplexRelInfo(-1, new List<short> { (short)0 }, new List<int> { Soft }, ff.Id + "|" + ff.SampleId, "");
                if (infComplexRel.Count.Equals(1))
                {
                    RelFeeId = infComplexRel[0].RelId;
                }
            }
            res.Obj = new RelFeeInfoData()
            {
                RelFeeId = RelFeeId,
                Price = ff.InspPrice
            };
            res.State = 1;
            return res;
        }

        /// <summary>
        /// 外部申请ID查询体检确认单
        /// </summary>
        /// <param name="RelApplyGroupId"></param>
        /// <param name="Soft"></param>
        /// <returns></returns>
        public static ReturnDTO<ApplyGroupInfoData> ApplyGroupInfo(string RelApplyGroupId, int Soft)
        {
            ReturnDTO<ApplyGroupInfoData> res = new ReturnDTO<ApplyGroupInfoData>();
            // Maps the external apply id to an internal apply group id, with "Cache" as the last
            // argument; 0 means no mapping.
            var ApplyGroupId = new InfInspRelDAO().GetIdByTypeSoftRelIdByTime((short)ExtApplyType.VerifyApply, Soft, RelApplyGroupId, "Cache");
            if (ApplyGroupId.Equals(0))
            {
                res.State = -1;
                res.Message = "外部申请医嘱Id无效";
                return res;
            }
            // The time limit is worked out from the apply group id itself.
            var TimeLimit = Data.Common.Util.GetTimeLimit(ApplyGroupId);
            var _InspApplyGroup = new InspApplyGroupDAO().SearchSingleInspApplyGroup(ApplyGroupId, TimeLimit);
            if (_InspApplyGroup == null)
            {
                res.State = -1;
                res.Message = "申请医嘱Id未找到";
                return res;
            }
            string ReportBarcodeId = "";
            // Report ids are looked up only for reported groups, limited to FirstSign report
            // status, and joined with commas, for example "101,102"; otherwise ReportBarcodeId
            // stays "".
            if (_InspApplyGroup.Status.Equals((short)FeeStatus.Report))
            {
                var ReportIds = new InspReportGroupDAO().GetReportBarcodeId(_InspApplyGroup.Id, null, TimeLimit, null, -1, new List<short> { (short)ReportGroupStatus.FirstSign });
                if (ReportIds.Count > 0)
                {
                    ReportBarcodeId = string.Join(",", ReportIds);
                }
            }
            // A fresh DTO replaces the one used for the error paths before the success fields are
            // set.
            res = new ReturnDTO<ApplyGroupInfoData>();
            res.State = 1;
            res.Obj = new ApplyGroupInfoData()
            {
                ApplyGroupId = _InspApplyGroup.Id,
                Status = _InspApplyGroup.Status,
                ReportBarcodeId = ReportBarcodeId
            };
            return res;
        }

        /// <summary>
        /// 根据医嘱id列表返回信息
        /// </summary>
        /// <param name="FeeId"></param>
        /// <returns></returns>
        public static IList<ContagionFeeData> FeeListById(string FeeId)
        {
            IList<ContagionFeeData> result = new List<ContagionFeeData>();
            // FeeId is comma-separated numbers wrapped in brackets and parsed as a JSON array, so
            // "5,7" gives [5,7]. An empty string gives an empty list, and anything that is not a
            // number makes the parse throw.
            IList<long> ParameterList = JsonConvert.DeserializeObject<List<long>>("[" + FeeId + "]");
            if (ParameterList.Count > 0)
            {
                // Only fees with the status value 1 are returned; fees not found are omitted.
                IList<Data.Model.InspFee> InspFees = new InspFeeDAO().GetInspFeeInfo(ParameterList, null, null, new List<short> { (short)1 }, null, null, null, null, null, -1, -1, "");
                foreach (var item in InspFees)
                {
                    ContagionFeeData contagionFeeData = new ContagionFeeData();
                    contagionFeeData.FeeId = item.Id;
                    // Uses the short name when it is present, otherwise the full fee name.
                    contagionFeeData.FeeName = string.IsNullOrEmpty(item.FeeSname) ? item.FeeName : item.FeeSname;
                    contagionFeeData.Price = item.InspPrice;
                    result.Add(contagionFeeData);
                }
            }
            return result;
        }

        /// <summary>
        /// 验证身份证号与手机号
        /// </summary>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        public static bool GetVerify(int ApplyHspId)
        {
            bool Verify = false;
            // Returns true when the hospital's COVID19_VERIFY config is enabled, the flag that
            // decides whether ID card and phone number must be verified.
            Verify = BasCommon.CheckHspConfig("COVID19_VERIFY", ApplyHspId, (short)ConfigParamStatus.Enable);
            return Verify;
        }
    }
}
