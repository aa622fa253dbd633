/*
 * These methods answer lookups for a testing center that receives samples from an applying
 * institution. Most of them first check that the two are linked by querying the center barcode
 * rules for that applicant and center with status 1. If no rule matches, they return a ReturnDTO
 * holding only a Message. After that they read fee items through SearchInspDisFeeInfo, flag
 * NeedRemark from the center's CENTER_NEED_REMARK config, and attach default samples, allowed
 * samples and share group data. No state is kept between calls, since each call builds its own DAO
 * objects, and two methods take the center id from the CenterHsp app setting instead of a
 * parameter.
 */
using Data.DAO;
using Data.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Interface.Example;
using Interface.Utility;
using Data.Common;
using System.Configuration;

namespace Interface.Service
{
    public partial class CenterRegisterService
    {
        /// <summary>
        /// 获取检验中心送检申请机构信息
        /// </summary>
        /// <param name="CenterHspId">检验中心Id</param>
        /// <param name="ApplyHspId">申请机构Id</param>
        /// <returns></returns>
        public static ReturnDTO<GetApplyHspInfo> GetApplyHspInfo(int CenterHspId, int ApplyHspId)
        {
            ReturnDTO<GetApplyHspInfo> result = new ReturnDTO<GetApplyHspInfo>();
            GetApplyHspInfo item = new GetApplyHspInfo();

            SampleShareDAO sampleshare = new SampleShareDAO();
            InspFeeSampleDAO inspfeesample = new InspFeeSampleDAO();
            CenterBarcodeRulesDAO centerbarcoderules = new CenterBarcodeRulesDAO();
            InfoHspSalesmanDAO infohspsalesman = new InfoHspSalesmanDAO();
            InfoUserExtendDAO infouserextend = new InfoUserExtendDAO();
            InspFeeDAO inspfee = new InspFeeDAO();

            // Rules are filtered by applicant id, center id and status 1. Only the first row
            // returned is used below, so if several rules match, Max, Rule and PatientType come
            // from whichever one the DAO lists first.
            IList<CenterBarcodeRules> ApplyHspIdCenterCbr = centerbarcoderules.GetCenterBarcodeRulesInfo(null, new List<int>() { ApplyHspId }, -1, new List<int>() { CenterHspId }, null, new List<short>() { 1 }, "", 1);
            // With no link the method returns straight away: Message is set, while Obj and State
            // are never assigned here.
            if (ApplyHspIdCenterCbr.Count.Equals(0))
            {
                result.Message = "检验中心和申请机构未关联";
                return result;
            }

            // Max is the rule's Number converted to text.
            item.Max = ApplyHspIdCenterCbr[0].Number.ToString();
            item.Rule = ApplyHspIdCenterCbr[0].Rule;
            item.PatientType = ApplyHspIdCenterCbr[0].PatientType;

            // BusinessInfo is created before the salesman query so that an applicant with no
            // salesmen gets an empty list rather than a missing one.
            item.BusinessInfo = new List<GetBusinessInfo>();
            IList<GetInfoHspSalesmanInfo> ApplyHspIdSalesman = infohspsalesman.GetInfoHspSalesmanInfo(-1, new List<short>() { 1 }, new List<int>() { ApplyHspId }, -1, "", "", "");
            if (ApplyHspIdSalesman.Count > 0)
            {
                foreach (GetInfoHspSalesmanInfo users in ApplyHspIdSalesman)
                {
                    // Each salesman row only supplies a UserId; name, WbCode and PyCode come from
                    // a separate per-user lookup, so the number of queries grows with the number
                    // of salesmen.
                    InfoUserExtend ApplyHspIdSalesmanExtend = infouserextend.SearchSingleInfoUserExtend(users.UserId);
                    GetBusinessInfo ubi = new GetBusinessInfo();
                    ubi.UserId = ApplyHspIdSalesmanExtend.UserId;
                    ubi.UserName = ApplyHspIdSalesmanExtend.Name;
                    ubi.WbCode = ApplyHspIdSalesmanExtend.WbCode;
                    ubi.PyCode = ApplyHspIdSalesmanExtend.PyCode;
                    item.BusinessInfo.Add(ubi);
                }
            }

            IList<GetApplyDepInfo> gadiList = new List<GetApplyDepInfo>();
            InfoDepDAO infodep = new InfoDepDAO();
            // Every department of the applicant with status 1 is read. Each department that is
            // kept becomes one GetApplyDepInfo entry, even when it ends up with no doctors.
            IList<InfoDep> ApplyHspIdAllDep = infodep.GetInfoDepInfo(null, new List<short>() { 1 }, new List<int>() { ApplyHspId }, -1, 1);
            foreach (InfoDep d in ApplyHspIdAllDep)
            {
                // Departments whose DepType is 6 are left out entirely, so their users are never
                // queried.
                if (d.DepType.Equals(6))
                {
                    continue;
                }
                // Users are read per department with the fixed arguments 1 and 11, and a new
                // BasDepUserDAO is created on each pass.
                IList<BasDepUsers> dep = new BasDepUserDAO().GetUserInfoByHspId(ApplyHspId, 1, d.Id, 11);

                GetApplyDepInfo ItemDep = new GetApplyDepInfo();
                ItemDep.DepId = d.Id;
                ItemDep.DepName = d.Name;
                ItemDep.DocInfo = new List<GetApplyDocInfo>();

                foreach (BasDepUsers users in dep)
                {
                    // Users whose name is exactly "未知" are dropped from the doctor list. Every
                    // other user of the department is copied as a doctor entry.
                    if (users.Name.Equals("未知"))
                    {
                        continue;
                    }
                    GetApplyDocInfo ItemDocInfo = new GetApplyDocInfo();
                    ItemDocInfo.DocId = users.UserId;
                    ItemDocInfo.DocName = users.Name;
                    ItemDocInfo.DocPyCode = users.PyCode;
                    ItemDocInfo.DocWbCode = users.WbCode;
                    ItemDep.DocInfo.Add(ItemDocInfo);
                }

                gadiList.Add(ItemDep);
            }
            item.DepDocInfo = gadiList;

            // State is set to 1 only on this path, so callers can use State to tell a full result
            // from the early return above.
            result.Obj = item;
            result.State = 1;
            return result;
        }
        /// <summary>
        /// 根据送检机构、中心机构或医嘱名称搜索医嘱
        /// </summary>
        /// <param name="CenterHspId">检验中心Id</param>
        /// <param name="ApplyHspId">申请机构Id</param>
        /// <param name="InspType">检验类型Id</param>
        /// <param name="FeeName">医嘱名称</param>
        /// <param name="NotFeeId">不包含的医嘱Id</param>
        /// <param name="PyFeeName">医嘱名称拼音缩写</param>
        /// <param name="WbFeeName">医嘱名称五笔缩写</param>
        /// <param name="ShareId">样本分享组Id</param>
        /// <returns></returns>
        public static ReturnDTO<IList<GetSearchApplyFeeInfo>> GetApplyFeeInfo(int CenterHspId, int ApplyHspId, List<int> InspType, string FeeName, IList<long> NotFeeId, string PyFeeName, string WbFeeName, long ShareId)
        {
            ReturnDTO<IList<GetSearchApplyFeeInfo>> result = new ReturnDTO<IList<GetSearchApplyFeeInfo>>();

            SampleShareDAO sampleshare = new SampleShareDAO();
            InspFeeSampleDAO inspfeesample = new InspFeeSampleDAO();
            CenterBarcodeRulesDAO centerbarcoderules = new CenterBarcodeRulesDAO();
            InspFeeDAO inspfee = new InspFeeDAO();

            // This is the same applicant-to-center link check as in GetApplyHspInfo; without a
            // matching active rule the search is not run at all.
            IList<CenterBarcodeRules> ApplyHspIdCenterCbr = centerbarcoderules.GetCenterBarcodeRulesInfo(null, new List<int>() { ApplyHspId }, -1, new List<int>() { CenterHspId }, null, new List<short>() { 1 }, "", 1);
            if (ApplyHspIdCenterCbr.Count.Equals(0))
            {
                result.Message = "检验中心和申请机构未关联";
                return result;
            }

            // The list starts empty so that, when the center has no CENTER_NEED_REMARK config,
            // Contains below returns false and no fee needs a remark.
            IList<short> ApplyFeeNeedRemark = new List<short>();

            // The config Description is parsed as a JSON array of inspection type ids. For
            // example, "[2,5]" makes every fee whose InspType is 2 or 5 report NeedRemark true.
            GetHspConfig InspFeeNeedRemark = BasCommon.GetFirstHspConfig("CENTER_NEED_REMARK", CenterHspId);
            if (InspFeeNeedRemark != null)
            {
                ApplyFeeNeedRemark = JsonConvert.DeserializeObject<List<short>>(InspFeeNeedRemark.Description);
            }

            IList<GetSearchApplyFeeInfo> ApplyFeeInfo = new List<GetSearchApplyFeeInfo>();
            // The search is narrowed by inspection types, fee name, its pinyin and wubi
            // abbreviations, and excludes the ids in NotFeeId, scoped to this applicant and
            // center.
            IList<SearchInspDisFeeInfo> inspDisFee = inspfee.SearchInspDisFeeInfo(InspType, null, ApplyHspId, CenterHspId, null, FeeName, NotFeeId, PyFeeName, WbFeeName, -1, null, "", "");
            foreach (SearchInspDisFeeInfo item in inspDisFee)
            {
                GetSearchApplyFeeInfo insFee = new GetSearchApplyFeeInfo();
                insFee.DefaultSampleName = item.SampleName;
                insFee.DefaultSampleId = item.SampleId;
                insFee.FeeId = item.FeeId;
                insFee.FeeName = item.FeeName;
                insFee.Price = item.InspPrice;
                insFee.DisPrice = item.DisPrice;
                insFee.InspTypeName = item.InspTypeName;
                insFee.FeePyCode = item.PyCode;
                insFee.FeeWbCode = item.WbCode;

                insFee.NeedRemark = false;
                if (ApplyFeeNeedRemark.Contains(item.InspType))
                {
                    insFee.NeedRemark = true;
                }

                // A ShareId of -1 disables every returned fee. Otherwise only fees in the same
                // share group are disabled: with ShareId 7, a fee whose ShareId is 7 gets Disabled
                // true and a fee in group 3 gets false.
                if (ShareId.Equals(-1))
                {
                    insFee.Disabled = true;
                }
                else
                {
                    if (item.ShareId.Equals(ShareId))
                    {
                        insFee.Disabled = true;
                    }
                    else
                    {
                        insFee.Disabled = false;
                    }
                }
                ApplyFeeInfo.Add(insFee);
            }
            // An empty search is reported as an error ("未关联医嘱") with no Obj, rather than as a
            // success with an empty list.
            if (ApplyFeeInfo.Count.Equals(0))
            {
                result.Message = "未关联医嘱";
                return result;
            }
            // Disabled fees get sort key 0 and are placed first. OrderBy is stable, so the search
            // order is kept within each group: [A(enabled), B(disabled), C(enabled)] becomes [B,
            // A, C].
            result.Obj = ApplyFeeInfo.OrderBy(key => key.Disabled ? 0 : 1).ToList();
            result.State = 1;
            return result;
        }
        /// <summary>
        /// 根据医嘱Id获取医嘱对应该检验中心的信息
        /// </summary>
        /// <param name="CenterHspId">检验中心Id</param>
        /// <param name="ApplyHspId">申请机构Id</param>
        /// <param name="FeeId">中心医嘱Id</param>
        /// <returns></returns>
        public static ReturnDTO<GetApplyFeeInfo> GetSingleApplyFeeInfo(int CenterHspId, int ApplyHspId, long FeeId)
        {
            ReturnDTO<GetApplyFeeInfo> result = new ReturnDTO<GetApplyFeeInfo>();

            SampleShareDAO sampleshare = new SampleShareDAO();
            InspFeeSampleDAO inspfeesample = new InspFeeSampleDAO();
            CenterBarcodeRulesDAO centerbarcoderules = new CenterBarcodeRulesDAO();
            InspFeeDAO inspfee = new InspFeeDAO();

            IList<CenterBarcodeRules> ApplyHspIdCenterCbr = centerbarcoderules.GetCenterBarcodeRulesInfo(null, new List<int>() { ApplyHspId }, -1, new List<int>() { CenterHspId }, null, new List<short>() { 1 }, "", 1);
            if (ApplyHspIdCenterCbr.Count.Equals(0))
            {
                result.Message = "检验中心和申请机构未关联";
                return result;
            }
            // The remark config is read before the fee lookup, so it is fetched even when the fee
            // turns out not to exist.
            GetHspConfig InspFeeNeedRemark = BasCommon.GetFirstHspConfig("CENTER_NEED_REMARK", CenterHspId);

            List<short> ApplyFeeNeedRemark = new List<short>();
            if (InspFeeNeedRemark != null)
            {
                ApplyFeeNeedRemark = JsonConvert.DeserializeObject<List<short>>(InspFeeNeedRemark.Description);
            }
            GetApplyFeeInfo ApplyFeeInfo = new GetApplyFeeInfo();
            // The search is narrowed to the single FeeId for this applicant and center. Only the
            // first returned row is used for every field that follows.
            IList<SearchInspDisFeeInfo> inspDisFee = inspfee.SearchInspDisFeeInfo(null, null, ApplyHspId, CenterHspId, new List<long>() { FeeId }, "", null, "", "", -1, null, "", "");
            if (inspDisFee.Count.Equals(0))
            {
                result.Message = "未找到该医嘱";
                return result;
            }

            ApplyFeeInfo.DefaultSampleId = inspDisFee[0].SampleId;
            ApplyFeeInfo.DefaultSampleName = inspDisFee[0].SampleName;
            ApplyFeeInfo.FeeId = inspDisFee[0].FeeId;
            ApplyFeeInfo.FeeName = inspDisFee[0].FeeName;
            ApplyFeeInfo.Price = inspDisFee[0].InspPrice;
            ApplyFeeInfo.FeePyCode = inspDisFee[0].PyCode;
            ApplyFeeInfo.FeeWbCode = inspDisFee[0].WbCode;
            ApplyFeeInfo.DisPrice = inspDisFee[0].DisPrice;
            // The fee id is mapped through GetCenterFeeId for this center before its sample links
            // with status 1 are read. SampleId then lists every allowed sample, while
            // DefaultSampleId comes from the search row.
            IList<InspFeeSample> feesample = inspfeesample.GetInspFeeSampleInfo(-1, BasCommon.GetCenterFeeId(inspDisFee[0].FeeId, CenterHspId), new List<short>() { 1 }, null);
            ApplyFeeInfo.SampleId = feesample.Select(key => key.SampleId).ToList();

            ApplyFeeInfo.ShareId = inspDisFee[0].ShareId;
            // ShareSingle is copied from the OnlySingle flag of the fee's share group, which is
            // looked up by the row's ShareId.
            ApplyFeeInfo.ShareSingle = sampleshare.SearchSingleSampleShare(inspDisFee[0].ShareId).OnlySingle;
            ApplyFeeInfo.NeedRemark = false;
            if (ApplyFeeNeedRemark.Contains(inspDisFee[0].InspType))
            {
                ApplyFeeInfo.NeedRemark = true;
            }
            result.Obj = ApplyFeeInfo;
            result.State = 1;
            return result;
        }
        /// <summary>
        /// 根据医嘱Id数组获取医嘱对应该检验中心的信息
        /// </summary>
        /// <param name="CenterHspId">检验中心Id</param>
        /// <param name="ApplyHspId">申请机构Id</param>
        /// <param name="FeeId">中心医嘱Id数组</param>
        /// <returns></returns>
        public static ReturnDTO<IList<GetApplyFeeInfo>> GetMultipleApplyFeeInfo(int CenterHspId, int ApplyHspId, IList<long> FeeId)
        {
            ReturnDTO<IList<GetApplyFeeInfo>> result = new ReturnDTO<IList<GetApplyFeeInfo>>();

            SampleShareDAO sampleshare = new SampleShareDAO();
            InspFeeSampleDAO inspfeesample = new InspFeeSampleDAO();
            CenterBarcodeRulesDAO centerbarcoderules = new CenterBarcodeRulesDAO();
            InspFeeDAO inspfee = new InspFeeDAO();

            IList<CenterBarcodeRules> ApplyHspIdCenterCbr = centerbarcoderules.GetCenterBarcodeRulesInfo(null, new List<int>() { ApplyHspId }, -1, new List<int>() { CenterHspId }, null, new List<short>() { 1 }, "", 1);
            if (ApplyHspIdCenterCbr.Count.Equals(0))
            {
                result.Message = "检验中心和申请机构未关联";
                return result;
            }
            IList<short> ApplyFeeNeedRemark = new List<short>();
            GetHspConfig InspFeeNeedRemark = BasCommon.GetFirstHspConfig("CENTER_NEED_REMARK", CenterHspId);
            if (InspFeeNeedRemark != null)
            {
                ApplyFeeNeedRemark = JsonConvert.DeserializeObject<List<short>>(InspFeeNeedRemark.Description);
            }
            // All requested ids are searched in one call. Ids with no match are simply absent from
            // the result, and the method reports "未找到该医嘱" only when none of them match.
            IList<SearchInspDisFeeInfo> inspDisFee = inspfee.SearchInspDisFeeInfo(null, null, ApplyHspId, CenterHspId, FeeId, "", null, "", "", -1, null, "", "");
            if (inspDisFee.Count.Equals(0))
            {
                result.Message = "未找到该医嘱";
                return result;
            }
            result.Obj = new List<GetApplyFeeInfo>();
            foreach (SearchInspDisFeeInfo item in inspDisFee)
            {
                GetApplyFeeInfo detail = new GetApplyFeeInfo();
                detail.DefaultSampleId = item.SampleId;
                detail.DefaultSampleName = item.SampleName;
                detail.FeeId = item.FeeId;
                detail.FeeName = item.FeeName;
                detail.Price = item.InspPrice;
                detail.FeePyCode = item.PyCode;
                detail.FeeWbCode = item.WbCode;
                detail.DisPrice = item.DisPrice;
                // The sample and share group lookups run once per fee, so a request for n fees
                // issues about 2n extra queries.
                IList<InspFeeSample> feesample = inspfeesample.GetInspFeeSampleInfo(-1, BasCommon.GetCenterFeeId(item.FeeId, CenterHspId), new List<short>() { 1 }, null);
                detail.SampleId = feesample.Select(key => key.SampleId).ToList();
                detail.ShareId = item.ShareId;
                detail.ShareSingle = sampleshare.SearchSingleSampleShare(detail.ShareId).OnlySingle;
                detail.NeedRemark = false;
                if (ApplyFeeNeedRemark.Contains(item.InspType))
                {
                    detail.NeedRemark = true;
                }
                result.Obj.Add(detail);
            }
            // The result is grouped by ShareId in ascending order, then by ShareSingle within each
            // group. For example, fees in groups 3, 1 and 3 come back as 1, 3, 3.
            result.Obj = result.Obj.OrderBy(key => key.ShareId).ThenBy(key=>key.ShareSingle).ToList();
            result.State = 1;
            return result;
        }
        /// <summary>
        /// 根据中心医嘱名称和类型搜索医嘱（30件包收费项目用）
        /// </summary>
        /// <param name="ApplyHspId">申请机构Id</param>
        /// <param name="InspType">检验类型Id</param>
        /// <param name="FeeName">医嘱名称</param>
        /// <returns></returns>
        public static ReturnDTO<IList<GetApplyFeeInfo>> GetMultipleApplyFeeInfoByTypeAndName(int ApplyHspId, List<int> InspType, string FeeName)
        {
            // The center id comes from the CenterHsp app setting. Convert.ToInt32 yields 0 when
            // the setting is absent and throws FormatException when it is not numeric.
            int CenterHspId = Convert.ToInt32(ConfigurationManager.AppSettings["CenterHsp"]);

            ReturnDTO<IList<GetApplyFeeInfo>> result = new ReturnDTO<IList<GetApplyFeeInfo>>();

            SampleShareDAO sampleshare = new SampleShareDAO();
            InspFeeSampleDAO inspfeesample = new InspFeeSampleDAO();
            CenterBarcodeRulesDAO centerbarcoderules = new CenterBarcodeRulesDAO();
            InspFeeDAO inspfee = new InspFeeDAO();
            // When the applicant is the center itself, the link check is skipped, so the center
            // can search its own fees without a barcode rule.
            if(ApplyHspId != CenterHspId)
            {
                if(centerbarcoderules.GetCenterBarcodeRulesInfo(null, new List<int>() { ApplyHspId }, -1, new List<int>() { CenterHspId }, null, new List<short>() { 1 }, "", 1).Count.Equals(0))
                {
                    result.Message = "检验中心和申请机构未关联";
                    return result;
                }
            }

            IList<short> ApplyFeeNeedRemark = new List<short>();
            GetHspConfig InspFeeNeedRemark = BasCommon.GetFirstHspConfig("CENTER_NEED_REMARK", CenterHspId);
            if (InspFeeNeedRemark != null)
            {
                ApplyFeeNeedRemark = JsonConvert.DeserializeObject<List<short>>(InspFeeNeedRemark.Description);
            }
            // Compared with GetApplyFeeInfo, this search filters only by inspection types and fee
            // name. No excluded ids or pinyin and wubi filters are passed, and no Disabled flag is
            // computed.
            IList<SearchInspDisFeeInfo> inspDisFee = inspfee.SearchInspDisFeeInfo(InspType, null, ApplyHspId, CenterHspId, null, FeeName, null, "", "", -1, null, "", "");
            if (inspDisFee.Count.Equals(0))
            {
                result.Message = "未找到该医嘱";
                return result;
            }
            result.Obj = new List<GetApplyFeeInfo>();
            foreach (SearchInspDisFeeInfo item in inspDisFee)
            {
                GetApplyFeeInfo detail = new GetApplyFeeInfo();
                detail.DefaultSampleId = item.SampleId;
                detail.DefaultSampleName = item.SampleName;
                detail.FeeId = item.FeeId;
                detail.FeeName = item.FeeName;
                detail.Price = item.InspPrice;
                detail.FeePyCode = item.PyCode;
                detail.FeeWbCode = item.WbCode;
                detail.DisPrice = item.DisPrice;
                IList<InspFeeSample> feesample = inspfeesample.GetInspFeeSampleInfo(-1, BasCommon.GetCenterFeeId(item.FeeId, CenterHspId), new List<short>() { 1 }, null);
                detail.SampleId = feesample.Select(key => key.SampleId).ToList();
                detail.ShareId = item.ShareId;
                detail.ShareSingle = sampleshare.SearchSingleSampleShare(detail.ShareId).OnlySingle;
                detail.NeedRemark = false;
                if (ApplyFeeNeedRemark.Contains(item.InspType))
                {
                    detail.NeedRemark = true;
                }
                result.Obj.Add(detail);
            }
            // The sort matches GetMultipleApplyFeeInfo: ascending ShareId, then ShareSingle.
            result.Obj = result.Obj.OrderBy(key => key.ShareId).ThenBy(key => key.ShareSingle).ToList();
            result.State = 1;
            return result;
        }
        /// <summary>
        /// 根据申请机构Id获取申请机构和中心医嘱关联信息
        /// </summary>
        /// <param name="ApplyHspId">申请机构Id</param>
        /// <param name="FeeId">申请机构医嘱Id数组</param>
        /// <returns></returns>
        public static ReturnDTO<IList<GetCenterFeeId>> GetHspCenterFeeRelations(int ApplyHspId, List<long> FeeId)
        {
            int CenterHspId = Convert.ToInt32(ConfigurationManager.AppSettings["CenterHsp"]);

            ReturnDTO<IList<GetCenterFeeId>> Res = new ReturnDTO<IList<GetCenterFeeId>>();
            CenterHspFeeDAO chfee = new CenterHspFeeDAO();
            // Each returned row pairs one of the applicant's fee ids with the center fee id it
            // maps to. Ids with no mapping produce no row.
            List<GetCenterFeeId> FeeInfo = chfee.GetCenterFeeId(ApplyHspId, FeeId).ToList();
            // A count mismatch sets State 0 and a warning, but Obj is still filled with the
            // mappings that were found. For example, 3 ids in and 2 mappings found gives State 0
            // and 2 entries.
            if (FeeInfo.Count != FeeId.Count)
            {
                Res.State = 0;
                Res.Message = "请注意，入参中有无效医嘱。";
            }
            else
            {
                Res.State = 1;
            }
            List<GetCenterFeeId> returnValue = new List<GetCenterFeeId>();
            foreach (GetCenterFeeId item in FeeInfo)
            {
                // The two ids are swapped on output: FeeId carries the center fee id and
                // CenterFeeId carries the applicant's fee id.
                returnValue.Add(new GetCenterFeeId { FeeId = item.CenterFeeId, CenterFeeId = item.FeeId });
            }
            Res.Obj = returnValue;
            return Res;
        }
        /// <summary>
        /// 获取该检验中心下的所有标本编码规则
        /// </summary>
        /// <param name="CenterHspId">检验中心Id</param>
        /// <returns></returns>
        public static IList<GetApplyRuleInfo> GetBarcodeRuleInfo(int CenterHspId)
        {
            IList<GetApplyRuleInfo> AllHspId = new List<GetApplyRuleInfo>();
            InfoHspDAO infohsp = new InfoHspDAO();
            // Rules are read for this center with status 1 and no applicant filter, so every
            // linked applicant's rules are included.
            IList<CenterBarcodeRules> AllCenterId = new CenterBarcodeRulesDAO().GetCenterBarcodeRulesInfo(null, null, -1, new List<int>() { CenterHspId }, null, new List<short>() { 1 }, "", 1);

            foreach (CenterBarcodeRules item in AllCenterId)
            {
                // Rules with an empty Rule string are skipped, so applicants without a barcode
                // rule do not appear in the list.
                if (item.Rule.Equals(""))
                {
                    continue;
                }
                // The applicant hospital is looked up once per rule to fill its name, PyCode and
                // WbCode. An applicant with several non-empty rules therefore appears once per
                // rule.
                InfoHsp Info = infohsp.SearchSingleInfoHsp(item.HspId);
                GetApplyRuleInfo data = new GetApplyRuleInfo();
                data.ApplyHspId = item.HspId;
                data.Rule = item.Rule;
                data.ApplyHspName = Info.Name;
                data.PyCode = Info.PyCode;
                data.WbCode = Info.WbCode;
                AllHspId.Add(data);
            }
            return AllHspId;
        }
    }
}
