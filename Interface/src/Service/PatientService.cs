/*
 * Looks up patient and test-request data by barcode for a testing center, and stores patient data
 * uploaded by hospitals in CacheInfo. Uploaded or remotely fetched requests pass through
 * GetInspInfoData and GetFeeInfoData, which map the sender's related ids for fees, samples,
 * departments and doctors to local ids through BasCommon, with -1 for anything empty or
 * unparsable. Barcode lookups read the cache first and fall back to the hospital's remote
 * endpoint; dealer lookups call the dealer's URL and resolve the client hospital by name. Both
 * lookup paths end in GetFeeInfo, which prices each fee for the requesting hospital and the
 * center, and in GetAge, which derives age from the birth date. Methods returning ReturnDTO set
 * State to 1 on success and otherwise fill Message.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Interface.Service
{
    /// <summary>
    /// 基于病人的服务: 医院(HIS)上传的检验患者信息、住院患者信息、微生物患者信息存于缓存, 按条码取出
    /// </summary>
    public class PatientService
    {
        /// <summary>
        /// 获取招租中心(经销商)条码的申请信息
        /// </summary>
        public static ReturnDTO<GetDealersInspInfoData> GetDealersInspInfo(int DealersId, string RelBarcode, int CenterHspId)
        {
            // Each early return below sets only Message; State is set to 1 only at the end, after
            // every lookup has succeeded.
            ReturnDTO<GetDealersInspInfoData> result = new ReturnDTO<GetDealersInspInfoData>();
            InfoDealers infoDealers = new InfoDealersDAO().SearchSingleInfoDealers(DealersId);
            // A dealer with no record or an empty Url cannot be queried, so the method stops
            // before any remote call.
            if (infoDealers == null || string.IsNullOrEmpty(infoDealers.Url))
            {
                result.Message = "未找到招租中心连接信息";
                return result;
            }
            ReturnDTO<DealersInspInfo> dealersInfo = OuterInterface.GetInspFeeByDealers(infoDealers.Url, RelBarcode);
            // The remote reply counts only when State is 1 and Obj is present; otherwise the
            // dealer's own Message is passed on if it has one, else a generic not-found text.
            if (dealersInfo == null || !dealersInfo.State.Equals(1) || dealersInfo.Obj == null)
            {
                result.Message = dealersInfo == null || string.IsNullOrEmpty(dealersInfo.Message) ? "未找到该条码信息" : dealersInfo.Message;
                return result;
            }
            DealersInspInfo info = dealersInfo.Obj;

            //招租中心的客户医院(按名称)
            string ApplyName = info.HspInfo == null ? "" : info.HspInfo.ApplyName;
            // Collects the ids of hospitals linked to this dealer, filtered by the list {1} passed
            // to the DAO.
            IList<int> HspId = new BasDealersHspDAO().GetBasDealersHspInfo(-1, DealersId, null, new List<short>() { 1 }).Select(key => key.HspId).ToList();
            // The client hospital is resolved by name, and only when the dealer has linked
            // hospitals and the request carries a name. Only a row whose Name equals ApplyName
            // exactly is accepted, and the first such row wins. An empty ApplyName therefore
            // always fails the check below, and the message then shows an empty name.
            InfoHsp infoHsp = HspId.Count.Equals(0) || string.IsNullOrEmpty(ApplyName) ? null
                : new InfoHspDAO().GetInfoHspInfo(HspId, new List<short>() { 1 }, null, null, null, ApplyName).FirstOrDefault(key => ApplyName.Equals(key.Name));
            if (infoHsp == null)
            {
                result.Message = string.Format("招租中心未关联医院【{0}】", ApplyName);
                return result;
            }

            // Fee rows are mapped with Soft -1 rather than a looked-up software id, unlike
            // GetInspInfo; a null fee list becomes empty, so FeeData is then empty too.
            IList<FeeInfoData> FeeInfo = (info.FeeInfo ?? new List<DealersFeeInfo>()).Select(key => GetFeeInfoData(-1, key.RelFeeId, key.RelSampleId, key.ApplyDepName, key.ApplyDocName)).ToList();
            IList<GetFeeInfoData> FeeData = GetFeeInfo(infoHsp.Id, CenterHspId, FeeInfo);
            // GetAge yields Age -1 and AgeUnit -1 when BirthDate does not parse.
            PatientAge age = GetAge(info.BirthDate, CenterHspId);
            // GetFeeInfo returns one entry per input fee in the same order, so index i in the
            // projection lines up with info.FeeInfo[i]. When no price row matched and FeeName is
            // null, the dealer's own RelFeeName is shown. DiseasesId is parsed from the dealer's
            // related id, with -1 when it is not numeric.
            result.Obj = new GetDealersInspInfoData()
            {
                ApplyHspId = infoHsp.Id,
                RelBarcode = info.RelBarcode,
                FeeInfo = FeeData.Select((key, i) => new GetDealersFeeInfoData()
                {
                    ShareSingle = key.ShareSingle,
                    ShareId = key.ShareId,
                    FeeId = key.FeeId,
                    DepId = key.DepId,
                    ApplyDocId = key.ApplyDocId,
                    ApplyDocName = key.ApplyDocName,
                    SampleId = key.SampleId,
                    SampleFomartId = key.SampleFomartId,
                    FeeName = key.FeeName ?? info.FeeInfo[i].RelFeeName,
                    Price = key.Price,
                    DisPrice = key.DisPrice,
                    SampleName = key.SampleName
                }).ToList(),
                PatientPhone = info.PatientPhone,
                PatientName = info.PatientName,
                Sex = info.Sex,
                Diagnosis = info.Diagnosis,
                History = info.History,
                Remarks = info.Remarks,
                IdHspOut = info.IdHspOut,
                PatientType = info.PatientType,
                BedNo = info.BedNo,
                BirthDate = info.BirthDate,
                PatientIdCard = info.PatientIdCard,
                DiseasesId = GetDiseasesId(info.RelDiseasesId),
                CollectTime = info.CollectTime,
                Age = age.Age,
                AgeUnit = age.AgeUnit
            };
            result.State = 1;
            return result;
        }

        /// <summary>
        /// 根据条码获取病人信息(医院上传的缓存; 没有时到医院平台接口取)
        /// </summary>
        public static ReturnDTO<GetInspInfoData> GetInspInfo(int ApplyHspId, string RelBarcode, int CenterHspId)
        {
            ReturnDTO<GetInspInfoData> result = new ReturnDTO<GetInspInfoData>();
            // The cached entry for this hospital and barcode is tried first; an empty RelBarcode
            // on it is treated as a cache miss.
            InspInfoData info = CacheInfo.GetInspInfo(ApplyHspId, RelBarcode);
            if (string.IsNullOrEmpty(info.RelBarcode))
            {
                // On a miss the hospital's CenterUrl is queried, but only if the hospital exists
                // and has that URL set.
                InfoHsp infoHsp = new InfoHspDAO().SearchSingleInfoHsp(ApplyHspId);
                if (infoHsp != null && !string.IsNullOrEmpty(infoHsp.CenterUrl))
                {
                    ReturnDTO<InspInfo> outInfo = OuterInterface.GetInspFee(infoHsp.CenterUrl, RelBarcode);
                    if (outInfo != null && outInfo.State.Equals(1) && outInfo.Obj != null)
                    {
                        // The software id used for id mapping is the first InfSoft entry whose
                        // HspId is this hospital, or -1 when none exists; the fetched request is
                        // converted but not written back to the cache here.
                        GetHspSoftInfo hspSoft = new InfSoftDAO().GetHspSoftInfo().FirstOrDefault(key => key.HspId.Equals(ApplyHspId));
                        info = GetInspInfoData(hspSoft == null ? -1 : hspSoft.Id, outInfo.Obj);
                    }
                }
            }
            // Checked again because the fallback may be skipped or may fail, which leaves info
            // still empty.
            if (string.IsNullOrEmpty(info.RelBarcode))
            {
                result.Message = "未找到该条码信息";
                return result;
            }
            PatientAge age = GetAge(info.BirthDate, CenterHspId);
            // Cached fee entries already hold local ids; GetFeeInfo adds names, prices, sample
            // names and share data for this hospital and center.
            result.Obj = new GetInspInfoData()
            {
                RelBarcode = info.RelBarcode,
                FeeInfo = GetFeeInfo(ApplyHspId, CenterHspId, info.FeeInfo),
                PatientPhone = info.PatientPhone,
                PatientName = info.PatientName,
                Sex = info.Sex,
                Diagnosis = info.Diagnosis,
                History = info.History,
                Remarks = info.Remarks,
                IdHspOut = info.IdHspOut,
                PatientType = info.PatientType,
                BedNo = info.BedNo,
                BirthDate = info.BirthDate,
                PatientIdCard = info.PatientIdCard,
                DiseasesId = info.DiseasesId,
                CollectTime = info.CollectTime,
                Age = age.Age,
                AgeUnit = age.AgeUnit
            };
            result.State = 1;
            return result;
        }

        /// <summary>
        /// 上传检验患者信息(存入缓存)
        /// </summary>
        public static ReturnDTO UpdateInspInfo(int Soft, int HspId, List<InspInfo> Info)
        {
            ReturnDTO result = new ReturnDTO();
            // Every uploaded request is mapped to local ids with the hospital's Soft, and the
            // whole list is then stored under HspId in one call.
            List<InspInfoData> listInspInfoData = Info.Select(key => GetInspInfoData(Soft, key)).ToList();
            // State becomes 1 only when the cache write reports success.
            if (CacheInfo.SetInspInfo(HspId, listInspInfoData))
            {
                result.State = 1;
            }
            else
            {
                result.Message = "保存失败";
            }
            return result;
        }

        /// <summary>
        /// 审核记录 - 获取条码
        /// </summary>
        public static IList<string> GetInspBarcodeInfo(int ApplyHspId)
        {
            return CacheInfo.GetInspBarcodeInfo(ApplyHspId);
        }

        /// <summary>
        /// 审核记录 - 重置条码标志状态(清空缓存的条码)
        /// </summary>
        public static ReturnDTO ResetInspBarcodeInfo(int ApplyHspId)
        {
            // State is 1 whatever the delete does, since its outcome is not checked.
            CacheInfo.DeleteInspBarcodeInfo(ApplyHspId);
            return new ReturnDTO() { State = 1 };
        }

        /// <summary>
        /// 获取微生物患者信息
        /// </summary>
        public static IList<string> GetMicrobePatientInfo(int HspId)
        {
            return CacheInfo.GetMicrobePatientInfo(HspId);
        }

        /// <summary>
        /// 更新微生物患者信息
        /// </summary>
        public static ReturnDTO UpdateMicrobePatientInfo(int HspId, List<string> Info)
        {
            ReturnDTO result = new ReturnDTO();
            // A null upload is stored as an empty list rather than skipped.
            if (CacheInfo.SetMicrobePatientInfo(HspId, Info ?? new List<string>()))
            {
                result.State = 1;
            }
            else
            {
                result.Message = "保存失败";
            }
            return result;
        }

        /// <summary>
        /// 更新住院患者基本信息(按科室存入缓存)
        /// </summary>
        public static ReturnDTO UpdateHospitalInfo(int Soft, int HspId, List<UpdateHospitalInfo> Info)
        {
            ReturnDTO result = new ReturnDTO();
            IList<HospitalInfoData> listHospitalInfoData = new List<HospitalInfoData>();
            foreach (UpdateHospitalInfo item in Info)
            {
                // Age is computed here with the uploading HspId as the second argument, whereas
                // the barcode lookups pass the center's id.
                PatientAge age = GetAge(item.BirthDate, HspId);
                // PatientDep is mapped from the hospital's department code to a local id; an empty
                // code yields -1, so such patients are grouped under -1 below.
                listHospitalInfoData.Add(new HospitalInfoData()
                {
                    IdCard = item.IdCard,
                    CardType = item.CardType,
                    PatientId = item.PatientId,
                    PatientName = item.PatientName,
                    Sex = item.Sex,
                    Age = age.Age,
                    AgeUnit = age.AgeUnit,
                    PatientDep = GetRealId(infBasRelType.dept, Soft, item.PatientDep),
                    BedNo = item.BedNo,
                    IdHspOut = item.IdHspOut,
                    PatientPhone = item.PatientPhone,
                    Address = item.Address,
                    PatientIdCard = item.PatientIdCard,
                    Nation = item.Nation,
                    HospitalDate = item.HospitalDate,
                    Diagnosis = item.Diagnosis
                });
            }
            // The cache holds one patient list per department plus an index of department ids for
            // the hospital. The existing index is read first so that new departments are appended
            // to it rather than replacing it.
            IList<int> DepId = CacheInfo.GetHospitalDepInfo(HspId);
            // Example: patients in departments 5, 5 and 7 with an existing index of [5] give two
            // SetHospitalInfo calls (dept 5 with two patients, dept 7 with one) and an index of
            // [5, 7]. Departments absent from this upload are not written.
            foreach (IGrouping<int, HospitalInfoData> dep in listHospitalInfoData.GroupBy(key => key.PatientDep))
            {
                CacheInfo.SetHospitalInfo(HspId, dep.Key, dep.ToList());
                if (!DepId.Contains(dep.Key)) DepId.Add(dep.Key);
            }
            // The index is written only after all department lists.
            CacheInfo.SetHospitalDepInfo(HspId, DepId);
            // No cache write result is checked, so State is always 1 here.
            result.State = 1;
            return result;
        }

        /// <summary>
        /// 接口申请信息转为缓存信息(关联Id转为本系统Id)
        /// </summary>
        private static InspInfoData GetInspInfoData(int Soft, InspInfo item)
        {
            // RelBarcode is copied as sent, and GetInspInfo treats an empty value as not found; a
            // null FeeInfo becomes an empty list.
            return new InspInfoData()
            {
                RelBarcode = item.RelBarcode,
                FeeInfo = (item.FeeInfo ?? new List<FeeInfo>()).Select(key => GetFeeInfoData(Soft, key.RelFeeId, key.RelSampleId, key.ApplyDepName, key.ApplyDocName)).ToList(),
                PatientPhone = item.PatientPhone,
                PatientName = item.PatientName,
                Sex = item.Sex,
                Diagnosis = item.Diagnosis,
                History = item.History,
                Remarks = item.Remarks,
                IdHspOut = item.IdHspOut,
                PatientType = item.PatientType,
                BedNo = item.BedNo,
                BirthDate = item.BirthDate,
                PatientIdCard = item.PatientIdCard,
                DiseasesId = GetDiseasesId(item.RelDiseasesId),
                CollectTime = item.CollectTime
            };
        }

        /// <summary>
        /// Builds one fee entry from related codes. FeeId, SampleId and SampleFomartId come from
        /// BasCommon lookups, and DepId and ApplyDocId come from GetRealId. Name, price and share
        /// details are left for GetFeeInfo to fill.
        /// </summary>
        private static FeeInfoData GetFeeInfoData(int Soft, string RelFeeId, string RelSampleId, string ApplyDepName, string ApplyDocName)
        {
            FeeInfoData fee = new FeeInfoData();
            long FeeId;
            int SampleId, SampleFomartId;
            // Null codes are passed as empty strings, so the lookup always receives a string.
            BasCommon.GetBasRealId(Soft, RelFeeId ?? "", out FeeId);
            BasCommon.GetDictRealId(Soft, RelSampleId ?? "", out SampleId, out SampleFomartId);
            fee.FeeId = FeeId;
            fee.SampleId = SampleId;
            fee.SampleFomartId = SampleFomartId;
            fee.DepId = GetRealId(infBasRelType.dept, Soft, ApplyDepName);
            fee.ApplyDocId = GetRealId(infBasRelType.user, Soft, ApplyDocName);
            fee.ApplyDocName = ApplyDocName;
            // -1 means no share group until GetFeeInfo finds a price row carrying its own ShareId.
            fee.ShareId = -1;
            return fee;
        }

        /// <summary>
        /// 按关联表取本系统Id (BasCommon.GetBasRealId), 空时-1
        /// </summary>
        private static int GetRealId(infBasRelType Type, int Soft, string RelId)
        {
            // The -1 start value survives only when RelId is empty and the lookup is skipped,
            // because the callee always assigns an out argument.
            long Id = -1;
            if (!string.IsNullOrEmpty(RelId)) BasCommon.GetBasRealId(Soft, (short)Type, RelId, out Id);
            // The long id is narrowed to int with Convert.ToInt32.
            return Convert.ToInt32(Id);
        }

        /// <summary>
        /// Example: "12" gives 12, while null, "" or "A1" give -1.
        /// </summary>
        private static int GetDiseasesId(string RelDiseasesId)
        {
            int DiseasesId;
            return int.TryParse(RelDiseasesId, out DiseasesId) ? DiseasesId : -1;
        }

        private static PatientAge GetAge(string BirthDate, int CenterHspId)
        {
            DateTime Date;
            // Parsing uses DateTime.TryParse with the current culture; e.g. null or "unknown"
            // yields Age -1 and AgeUnit -1 without calling Util.GetAge.
            if (DateTime.TryParse(BirthDate, out Date)) return Util.GetAge(Date, CenterHspId);
            return new PatientAge() { Age = -1, AgeUnit = -1 };
        }

        /// <summary>
        /// 项目的名称、价格、样本名称、分管信息(检验中心为申请医院做的项目)
        /// </summary>
        private static IList<GetFeeInfoData> GetFeeInfo(int ApplyHspId, int CenterHspId, IList<FeeInfoData> FeeInfo)
        {
            IList<GetFeeInfoData> result = new List<GetFeeInfoData>();
            // Null or empty input returns an empty list without querying.
            if (FeeInfo == null || FeeInfo.Count.Equals(0)) return result;
            // One price query covers all distinct fee ids; e.g. fees [101, 101, 205] query [101,
            // 205] yet still produce three output entries in input order.
            IList<SearchInspDisFeeInfo> inspDisFee = new InspFeeDAO().SearchInspDisFeeInfo(null, null, ApplyHspId, CenterHspId, FeeInfo.Select(key => key.FeeId).Distinct().ToList(), "", null, "", "", -1, null, "", "");
            SampleShareDAO sampleshare = new SampleShareDAO();
            DictSampleDAO dictsample = new DictSampleDAO();
            foreach (FeeInfoData item in FeeInfo)
            {
                GetFeeInfoData fee = new GetFeeInfoData()
                {
                    FeeId = item.FeeId,
                    DepId = item.DepId,
                    ApplyDocId = item.ApplyDocId,
                    ApplyDocName = item.ApplyDocName,
                    SampleId = item.SampleId,
                    SampleFomartId = item.SampleFomartId,
                    ShareId = item.ShareId,
                    ShareSingle = item.ShareSingle
                };
                // Only the first price row for each FeeId is used; without one, the entry keeps
                // its mapped ids, ShareId -1, and a null name and prices.
                SearchInspDisFeeInfo disFee = inspDisFee.FirstOrDefault(key => key.FeeId.Equals(item.FeeId));
                if (disFee != null)
                {
                    fee.FeeName = disFee.FeeName;
                    fee.Price = disFee.InspPrice;
                    fee.DisPrice = disFee.DisPrice;
                    fee.ShareId = disFee.ShareId;
                    // The request's own sample takes priority; the price row's sample is used only
                    // when the mapped SampleId is not positive.
                    if (fee.SampleId <= 0) fee.SampleId = disFee.SampleId;
                    // OnlySingle is read from the share group only when the row has a positive
                    // ShareId.
                    if (disFee.ShareId > 0) fee.ShareSingle = sampleshare.SearchSingleSampleShare(disFee.ShareId).OnlySingle;
                }
                // The sample name is looked up only for a positive id, after the fallback above
                // may have supplied one.
                if (fee.SampleId > 0) fee.SampleName = dictsample.SearchSingleInfoSampleNameById(fee.SampleId);
                result.Add(fee);
            }
            return result;
        }
    }
}
