/*
 * Serves the center sampling and delivery interface: registration maintenance, mixed-sample
 * registration, order, report and photo queries, barcode replacement, fee status and refunds, and
 * price previews and adjustments. Each call creates its own DAO objects, and no state is kept
 * between calls apart from static lookup tables. SetupDepUser resolves a department and user by
 * name within a sending institution and is shared by the sample update, mixed registration and
 * fee-status paths. GetBarcodeHsp finds the sending institution and center for a barcode, first
 * from its registration and then from barcode prefix rules. Many results signal success with State
 * 1 and put the reason for failure in Message.
 */
using Data.DAO;
using Data.Model;
using Data.Common;
using Interface.Common;
using Interface.Example;
using Interface.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Linq;

namespace Interface.Service
{
    /// <summary>
    /// 中心采样与配送接口
    /// </summary>
    public partial class CenterRegisterService
    {
        /// <summary>
        /// 获得送检条码（只获取中心采样并配送部门的条码）
        /// </summary>
        /// <param name="feeList"></param>
        /// <returns></returns>
        public static ReturnDTO<List<ApplyBarcodeShareData>> GetCenterShareInfo(List<OrderFee> feeList)
        {
            // The result starts as Fail, so an early return that does not set State still reports
            // failure.
            ReturnDTO<List<ApplyBarcodeShareData>> l_result = new ReturnDTO<List<ApplyBarcodeShareData>> { State = (int)CommonConstants.ReturnState.Fail };

            // CenterHsp is read with Convert.ToInt32, which gives 0 when the setting is missing,
            // while CenterDep is read with int.Parse, which throws when it is missing.
            int CenterHsp = Convert.ToInt32(ConfigurationManager.AppSettings["CenterHsp"]);//中心医院的部门特殊代码
            int CenterHspDep = int.Parse(ConfigurationManager.AppSettings["CenterDep"]);//中心配送部门的科室特殊代码
            SampleShareDAO l_sampleShareDAO = new SampleShareDAO();
            InspFeeDAO l_feeDAO = new InspFeeDAO();
            IList<ApplyBarcodeShareData> data = new List<ApplyBarcodeShareData>();
            // barcodeId is a local counter numbering preview tubes 0, 1, 2 and so on; no barcode
            // is created or stored.
            int barcodeId = 0;
            foreach (OrderFee item in feeList)
            {
                Data.Model.InspFee l_order = l_feeDAO.SearchSingleInspFeeById(item.FeeId);
                if (l_order == null)
                {
                    l_result.State = (int)CommonConstants.ReturnState.Fail;
                    l_result.Message = item.FeeId + "|医嘱无效";
                    return l_result;
                }
                long ShareId = 0;
                // Share groups are looked up by fee for the configured center only, and exactly
                // one is required. Otherwise the call returns ConfigurationError with no message,
                // dropping the preview built so far.
                IList<GetShareFeeSimpleInfo> result = new SampleShareFeeDAO().GetShareFeeSimpleInfo(-1, new List<long> { item.FeeId }, CenterHsp, -1);
                var com = result.Select(key => key.ShareId).ToList();
                if (!com.Count.Equals(1))
                {
                    //无配置图关系或者完全网状关系（医嘱正确性不对）
                    l_result.State = (int)CommonConstants.ReturnState.ConfigurationError;
                    return l_result;
                }
                ShareId = com[0];
                List<ApplyBarcodeShareData> ShareIdList = new List<ApplyBarcodeShareData>();
                var shareModel = l_sampleShareDAO.SearchSingleSampleShare(ShareId);
                // For a group not limited to single items, an earlier preview tube can take the
                // fee if it has the center delivery department, the same sample and share group,
                // and does not already list the fee. For example, fees 12 and 34 in one group and
                // sample give one entry ",12,34,", while fee 12 sent twice yields a second tube
                // because ",12," is already present.
                if (!shareModel.OnlySingle.Equals((short)OnlySingleType.Yes))
                {   //找到能合并的条码
                    ShareIdList = data.Where(key => key.ExcuteDepId.Equals(CenterHspDep)).Where(key => key.SampleId.Equals(item.SampleId)).Where(key => key.SampleShareId.Equals(ShareId)).Where(key => key.FeeIds.IndexOf("," + item.FeeId.ToString() + ",").Equals(-1)).ToList();
                }

                if (ShareIdList.Count > 0)
                {
                    ApplyBarcodeShareData model = ShareIdList[0];
                    model.FeeIds = model.FeeIds + item.FeeId + ",";
                }
                else
                {
                    // A new preview tube always carries the center delivery department, and fixed
                    // values for sample format, morning date, fast flag and applying department.
                    ApplyBarcodeShareData model = new ApplyBarcodeShareData
                    {
                        BarcodeId = barcodeId,
                        ExcuteDepId = CenterHspDep,
                        FeeIds = "," + item.FeeId + ",",
                        SampleFomartId = 0,
                        SampleId = item.SampleId,
                        SampleShareId = ShareId,
                        BrightMorning = "",
                        FastFlag = (short)ApplyFastFlagType.Empty,
                        ApplyDepId = -1
                    };
                    data.Add(model);
                    barcodeId++;
                }
            }
            l_result.State = (int)CommonConstants.ReturnState.Success;
            l_result.Obj = data.ToList();
            return l_result;
        }

        /// <summary>
        /// 通过医嘱条码更新价格
        /// </summary>
        /// <param name="Soft">科室ID</param>
        /// <param name="Barcode">条码</param>
        /// <param name="JiaGe">价格</param>
        /// <returns></returns>
        public static ReturnDTO YueJieTiaoJiaByBarcode(int Soft, string Barcode, string JiaGe)
        {
            ReturnDTO ret = new ReturnDTO();
            InspBarcodeDAO deal = new InspBarcodeDAO();
            InspBarcodeGroupDAO _InspBarcodeGroupDAO = new InspBarcodeGroupDAO();
            InspBarcode search = deal.SearchSingleInspBarcode(-1L, Barcode, "Cache");
            if (search != null)
            {
                IList<long> listBarcodeIds = new List<long>();
                listBarcodeIds.Add(search.Id);
                // Only the apply group linked to the barcode under the EasyApply kind is adjusted.
                // If there is none, the method returns without setting State or Message.
                InspBarcodeGroup mode = _InspBarcodeGroupDAO.GetInspBarcodeGroupByBarcodeApply(-1, search.Id, CommonVariable.EasyApply);
                if (mode != null)
                {
                    IList<long> listApplyGroupIds = new List<long>();
                    listApplyGroupIds.Add(mode.ApplyGroupId);
                    var list = new InspApplyGroupDAO().GetFeeNameBarcode(listApplyGroupIds, CommonVariable.EasyApply, "Cache");
                    // Any row returned by GetFeeNameBarcode for the group is treated as already
                    // settled and blocks the change.
                    if (list.Count > 0)
                    {
                        ret.State = -1;
                        ret.Message = "已经结算！";
                        return ret;
                    }
                    CenterApplyPriceDAO _CenterApplyPriceDAO = new CenterApplyPriceDAO();
                    IList<CenterApplyPrice> listCenterApplyPrice = _CenterApplyPriceDAO.GetCenterApplyPriceInfo(-1, mode.ApplyGroupId, null, null, -1);
                    // Each center price becomes the new unit price times its Count; for example,
                    // JiaGe "12.5" with Count 2 gives 25.0. JiaGe must be numeric text for
                    // Convert.ToDecimal.
                    foreach (CenterApplyPrice s in listCenterApplyPrice)
                    {
                        s.Price = Convert.ToDecimal(JiaGe) * s.Count;
                    }
                    EasyApplyGroupDAO _EasyApplyGroupDAO = new EasyApplyGroupDAO();
                    IList<EasyApplyGroup> listEasyApplyGroup = _EasyApplyGroupDAO.GetEasyApplyGroupInfo(-1, -1, -1, null, null, null, null, null, null, mode.ApplyGroupId, null);
                    foreach (EasyApplyGroup s in listEasyApplyGroup)
                    {
                        // Easy apply groups receive the unit price itself, not multiplied by any
                        // count.
                        s.DisPrice = Convert.ToDecimal(JiaGe);
                    }
                    string Message = "";
                    // Both changed lists are written in one DAO call whose status and message are
                    // passed straight back.
                    ret.State = deal.UpdateYueJieTiaoJiaByBarcode(listCenterApplyPrice, listEasyApplyGroup, out Message);
                    ret.Message = Message;
                }
            }
            else
            {
                ret.State = -1;
                ret.Message = "未找到该条码信息！";
            }
            return ret;
        }
        #region 登记维护、订单查询、退费、照片查询
        /// <summary>退费日志流水类别（chosen）</summary>
        const short SerialInspNosignLog = 143;

        /// <summary>
        /// 按送检机构的科室名称、人员名称取科室和人员：科室名为空或不存在取送检机构的第一个科室（无科室则失败）；人员不存在为 -1（名称照记）
        /// </summary>
        public static ReturnDTO SetupDepUser(int ApplyHspId, string DepName, string UserName, out int DepId, out long UserId)
        {
            // State keeps its default unless a department is found; callers that check the result
            // accept only 1.
            ReturnDTO ret = new ReturnDTO();
            InfoDepDAO depDAO = new InfoDepDAO();
            // An empty name skips the name lookup, and an empty or unknown name falls back to
            // whichever department SearchDeptByHspId returns first for the institution.
            // DefaultIfEmpty(-1) turns an institution with no departments into -1, the only
            // failure case.
            InfoDep dep = string.IsNullOrEmpty(DepName) ? null : depDAO.GetDepInfoByName(-1, ApplyHspId, DepName);
            DepId = dep != null ? dep.Id : depDAO.SearchDeptByHspId(ApplyHspId, -1, -1).Select(key => key.Id).DefaultIfEmpty(-1).First();
            UserId = -1;
            if (DepId.Equals(-1))
            {
                ret.Message = "送检机构无科室";
                return ret;
            }
            // The user is looked up only inside the chosen department. Any result not above 0
            // becomes -1, so callers see -1 both for "no name given" and for "name not found".
            if (!string.IsNullOrEmpty(UserName))
            {
                UserId = new InfoUserExtendDAO().GetUserIdByNameDepId(DepId, UserName);
                UserId = UserId > 0 ? UserId : -1;
            }
            ret.State = 1;
            return ret;
        }

        /// <summary>
        /// 更改标本信息：病人、开单科室医生、外部条码、标本类型、采集时间、收费方式（未给的不改）；已核收的不可改
        /// </summary>
        public static ReturnDTO UpdateSample(int Soft, RequestUpdateSample info)
        {
            // In info, null strings and -1 numbers mean "leave unchanged". Only a blank Barcode, a
            // missing or deleted registration, or an accepted sample stops the update.
            ReturnDTO ret = new ReturnDTO();
            if (string.IsNullOrEmpty(info.Barcode))
            {
                ret.Message = "条码不能为空";
                return ret;
            }
            CenterRegisterDAO dao = new CenterRegisterDAO();
            CenterRegister register = dao.SearchSingleCenterRegister(-1L, "All", "", new List<string> { info.Barcode });
            if (register == null || register.Status.Equals(BasCommon.CenterRegisterState.Deleted))
            {
                ret.Message = "未登记过";
                return ret;
            }
            InspBarcode barcode = new InspBarcodeDAO().SearchSingleInspBarcode(register.BarcodeId, "", "All");
            // Once the barcode has AcceptSuccess status nothing is changed, including patient data
            // on the application.
            if (barcode.Status.Equals(BasCommon.InspBarcodeState.AcceptSuccess))
            {
                ret.Message = "状态已变,不可修改";
                return ret;
            }
            InspApply apply = new InspApplyDAO().SearchSingleInspApply(register.ApplyId, "All");
            apply.PatientName = info.PatientName ?? apply.PatientName;
            apply.PatientPhone = info.PatientPhone ?? apply.PatientPhone;
            apply.PatientIdCard = info.PatientIdCard ?? apply.PatientIdCard;
            apply.IdHspOut = info.IdHspOut ?? apply.IdHspOut;
            apply.BedNo = info.BedNo ?? apply.BedNo;
            apply.Diagnosis = info.Diagnosis ?? apply.Diagnosis;
            apply.Remarks = info.Remarks ?? apply.Remarks;
            apply.Sex = info.Sex.Equals(-1) ? apply.Sex : info.Sex;
            DateTime time;
            // A parseable BirthDate replaces the stored one and, when Age is -1, recomputes age
            // and unit from it. An explicit Age or AgeUnit then wins, because those assignments
            // run after the recompute.
            if (DateTime.TryParse(info.BirthDate, out time))
            {
                apply.BirthDate = time;
                if (info.Age.Equals(-1))
                {
                    PatientAge age = Util.GetAge(time, register.CenterHspId);
                    apply.Age = age.Age;
                    apply.AgeUnit = age.AgeUnit;
                }
            }
            apply.Age = info.Age.Equals(-1) ? apply.Age : info.Age;
            apply.AgeUnit = info.AgeUnit.Equals(-1) ? apply.AgeUnit : info.AgeUnit;
            apply.UpdateTime = BasCommon.GetCurrentDateTime();
            // Department and doctor are resolved again only when either name is sent. Sending only
            // OpenName passes a null department name, so SetupDepUser falls back to the
            // institution's first department.
            if (info.OpenDepName != null || info.OpenName != null)
            {
                int depId;
                long docId;
                ReturnDTO depRet = SetupDepUser(register.HspId, info.OpenDepName, info.OpenName, out depId, out docId);
                if (!depRet.State.Equals(1))
                {
                    return depRet;
                }
                register.ApplyDep = depId;
                register.ApplyDocId = docId;
                register.ApplyDoc = info.OpenName ?? register.ApplyDoc;
                apply.PatientDep = depId;
            }
            // RelBarcode, charge method and approval flag follow the same keep-if-absent rule. The
            // barcode takes the patient number and sample the same way, and a collect time only
            // when it parses.
            register.RelBarcode = info.RelBarcode ?? register.RelBarcode;
            register.ChargeMethod = info.ChargeMethod.Equals(-1) ? register.ChargeMethod : info.ChargeMethod;
            register.NeedApproval = info.NeedApproval.Equals(-1) ? register.NeedApproval : info.NeedApproval;
            barcode.IdHspOut = info.IdHspOut ?? barcode.IdHspOut;
            barcode.SampleId = info.SampleId.Equals(-1) ? barcode.SampleId : info.SampleId;
            if (DateTime.TryParse(info.CollectTime, out time))
            {
                barcode.CollectTime = time;
            }
            // Registration, barcode and application are written in one UpdateRegister call, and 1
            // is reported as "修改成功".
            ret.State = dao.UpdateRegister(register, barcode, apply, null, null);
            ret.Message = ret.State.Equals(1) ? "修改成功" : "修改失败";
            return ret;
        }

        /// <summary>
        /// 条码对应的送检机构和检验中心：已登记的取登记的机构，否则按检验中心（-1 不限）条码规则的前缀（最长的）
        /// </summary>
        private static bool GetBarcodeHsp(string Barcode, int CenterHspId, out int ApplyHspId, out int CenterHsp)
        {
            // Outputs are set first, so a false return leaves ApplyHspId at -1 and CenterHsp equal
            // to the requested center.
            ApplyHspId = -1;
            CenterHsp = CenterHspId;
            if (string.IsNullOrEmpty(Barcode))
            {
                return false;
            }
            // A registration for the barcode with a positive HspId takes priority over any rule,
            // including its center.
            CenterRegister register = new CenterRegisterDAO().SearchSingleCenterRegister(-1L, "All", "", new List<string> { Barcode });
            if (register != null && register.HspId > 0)
            {
                ApplyHspId = register.HspId;
                CenterHsp = register.CenterHspId;
                return true;
            }
            // Otherwise the rules returned for the given center, or for every center when
            // CenterHspId is -1, are matched by prefix, and the longest match wins; for example,
            // rules "AB" and "ABC" against "ABC123" pick "ABC". Rules with an empty prefix are
            // skipped, since they would match every barcode.
            CenterBarcodeRules rule = new CenterBarcodeRulesDAO().GetCenterBarcodeRulesInfo(null, null, -1, CenterHspId.Equals(-1) ? null : new List<int> { CenterHspId }, null, new List<short> { 1 }, "", -1)
                .Where(key => !string.IsNullOrEmpty(key.Rule) && Barcode.StartsWith(key.Rule)).OrderByDescending(key => key.Rule.Length).FirstOrDefault();
            if (rule == null)
            {
                return false;
            }
            ApplyHspId = rule.HspId;
            CenterHsp = rule.CenterHspId;
            return true;
        }

        /// <summary>
        /// 获取申请单项目信息：条码所属送检机构在检验中心可开的医嘱（按检验类型）
        /// </summary>
        public static ReturnDTO<IList<GetSearchApplyFeeInfoByMix>> GetApplyFeeInfoByMix(string Barcode, List<int> InspType, int CenterHspId)
        {
            ReturnDTO<IList<GetSearchApplyFeeInfoByMix>> ret = new ReturnDTO<IList<GetSearchApplyFeeInfoByMix>>();
            int applyHspId, centerHsp;
            // The center used for the fee list comes from GetBarcodeHsp, so a registered barcode
            // uses its registered center even when another CenterHspId is passed.
            if (!GetBarcodeHsp(Barcode, CenterHspId, out applyHspId, out centerHsp))
            {
                ret.Message = "未找到条码对应的送检机构";
                return ret;
            }
            ReturnDTO<IList<GetSearchApplyFeeInfo>> fees = GetApplyFeeInfo(centerHsp, applyHspId, InspType, "", null, "", "", -1);
            ret.State = fees.State;
            ret.Message = fees.Message;
            // Only on State 1 is the list projected to the smaller mix shape; otherwise Obj stays
            // unset and only State and Message are copied.
            if (fees.State.Equals(1))
            {
                ret.Obj = fees.Obj.Select(key => new GetSearchApplyFeeInfoByMix { FeeId = key.FeeId, FeeName = key.FeeName, Price = key.Price, DefaultSampleName = key.DefaultSampleName, DisPrice = key.DisPrice }).ToList();
            }
            return ret;
        }

        /// <summary>
        /// 混检登记：混样条码按所选医嘱登记样本里的每个人（外部条码已登记在该条码上的改人员信息，未登记的新增申请与登记），再按配送时间、配送人送检
        /// </summary>
        public static ReturnDTO UpdateSampleByMix(int Soft, RequestUpdateSampleByMix info)
        {
            ReturnDTO ret = new ReturnDTO();
            int applyHspId, centerHspId;
            // BatchBarcode is resolved against every center (-1). Missing sample rows or no
            // matching institution stop the call before any write.
            if (info.SampleInfo == null || info.SampleInfo.Count.Equals(0) || !GetBarcodeHsp(info.BatchBarcode, -1, out applyHspId, out centerHspId))
            {
                ret.Message = "未找到条码对应的送检机构或无样本信息";
                return ret;
            }
            InspBarcodeDAO barcodeDAO = new InspBarcodeDAO();
            CenterRegisterDAO dao = new CenterRegisterDAO();
            InspBarcode barcode = barcodeDAO.SearchSingleInspBarcode(-1L, info.BatchBarcode, "All");
            // A batch barcode not yet stored is allowed and will be created; an existing one must
            // not have been accepted.
            if (barcode != null && barcode.Status.Equals(BasCommon.InspBarcodeState.AcceptSuccess))
            {
                ret.Message = "状态已变,不可修改";
                return ret;
            }
            InspFee fee = new InspFeeDAO().SearchSingleInspFeeById(info.ApplyFeeId);
            if (fee == null)
            {
                ret.Message = "医嘱无效";
                return ret;
            }
            int depId;
            long docId;
            // Only the department is resolved. docId stays -1 because no user name is passed.
            ReturnDTO depRet = SetupDepUser(applyHspId, info.OpenDepName, "", out depId, out docId);
            if (!depRet.State.Equals(1))
            {
                return depRet;
            }
            // Execute department and share group each fall back to -1 when none is configured,
            // instead of failing.
            int excuteDepId = new InfoDepGroupDAO().GetExcuteDepIdByHspId(centerHspId).DefaultIfEmpty(-1).First();
            long shareId = new SampleShareFeeDAO().GetShareFeeInfo(excuteDepId, fee.Id).Select(key => key.ShareId).DefaultIfEmpty(-1).First();
            DateTime deliverTime;
            // An unparseable DeliverTime becomes the current time, and that value also stands in
            // for each missing or unparseable CollectTime.
            deliverTime = DateTime.TryParse(info.DeliverTime, out deliverTime) ? deliverTime : BasCommon.GetCurrentDateTime();
            // Existing non-deleted registrations on the batch barcode are matched to sample rows
            // by RelBarcode, with null treated as "". When the barcode is new this list is empty,
            // so every row takes the insert path.
            IList<CenterRegister> registers = barcode == null ? new List<CenterRegister>()
                : dao.GetCenterRegisterInfo(-1L, barcode.Id, null, null, -1L, -1L, null, null, "All").Where(key => !key.Status.Equals(BasCommon.CenterRegisterState.Deleted)).ToList();
            IList<InspBarcode> newBarcode = new List<InspBarcode>();
            // A new barcode is queued in newBarcode and written together with the first inserted
            // registration. newBarcode is then replaced by an empty list, so later inserts do not
            // add the barcode again.
            if (barcode == null)
            {
                barcode = new InspBarcode { Id = BasCommon.GetSerialNumber(DataTableCode.InspBarcode), Barcode = info.BatchBarcode, PrintFlag = 0, SampleShareId = shareId, SampleId = fee.SampleId, SampleFomartId = 0,
                    ExcuteDep = excuteDepId, IdHspOut = "", PatientType = 0, CollectLogId = -1, SignLogId = -1, SignDep = -1, CollectTime = deliverTime, SignTime = deliverTime, PrintTime = deliverTime, PrintLogId = -1, HealthCode = 0 };
                newBarcode.Add(barcode);
            }
            foreach (UpdateSampleMixInfoData item in info.SampleInfo)
            {
                DateTime collectTime;
                collectTime = DateTime.TryParse(item.CollectTime, out collectTime) ? collectTime : deliverTime;
                CenterRegister register = registers.FirstOrDefault(key => key.RelBarcode.Equals(item.RelBarcode ?? ""));
                // A person without a registration gets a new application with fixed placeholder
                // values, including a 1900-01-01 birth date; patient fields are filled from the
                // row just below.
                InspApply apply = register == null ? new InspApply { Id = BasCommon.GetSerialNumber(DataTableCode.InspApply), BirthDate = DateTime.Parse("1900-01-01"), History = "", IdCard = "", PatientId = "", Address = "", BedNo = "", Diagnosis = "", Remarks = "", PatientType = 0, CardType = 0 }
                    : new InspApplyDAO().SearchSingleInspApply(register.ApplyId, "All");
                apply.PatientName = item.PatientName ?? ""; apply.PatientIdCard = item.PatientIdCard ?? ""; apply.PatientPhone = item.PatientPhone ?? ""; apply.IdHspOut = item.IdHspOut ?? "";
                apply.Sex = item.Sex; apply.Age = item.Age; apply.AgeUnit = item.AgeUnit; apply.PatientDep = depId; apply.UpdateTime = collectTime;
                // For a known person, patient fields, department, charge method and RecordId are
                // updated in place; no apply group or price is added.
                if (register != null)
                {
                    register.ApplyDep = depId;
                    register.ChargeMethod = item.ChargeMethod;
                    register.RecordId = info.RecordId;
                    ret.State = dao.UpdateRegister(register, null, apply, null, null);
                }
                else
                {
                    // A new person gets a full set of records: the application, one apply group in
                    // Delivering state for the chosen fee, an open log, a link to the batch
                    // barcode, an optional center price, and a registration with PreGenerate 0.
                    InspApplyGroup group = new InspApplyGroup { Id = BasCommon.GetSerialNumber(DataTableCode.InspApplyGroup), ApplyId = apply.Id, FeeId = fee.Id, FeeName = fee.FeeName, InspPrice = fee.InspPrice, SupportFree = 0, FastFlag = 0,
                        Status = BasCommon.InspApplyGroupState.Delivering, ExcuteLogId = -1, FeeLogId = -1, NosignLogId = -1, ScienceFlag = 0, Remarks = "", BrightMorning = DateTime.Parse("2000-01-01 00:00"), ExcuteTime = collectTime };
                    InspOpenLog openLog = new InspOpenLog { Id = BasCommon.GetSerialNumber(DataTableCode.InspOpenLog), ApplyGroupId = group.Id, ExternalId = "", OpenType = 0, Content = "", OpenTime = collectTime, OpenName = "", OpenId = -1, DepId = depId };
                    group.OpenerLogId = openLog.Id;
                    InspBarcodeGroup barcodeGroup = new InspBarcodeGroup { Id = BasCommon.GetSerialNumber(DataTableCode.InspBarcodeGroup), BarcodeId = barcode.Id, ApplyGroupId = group.Id, DepId = depId, OperateId = -1, OperateName = "", OperateStatus = (short)OperateDo.申请, Status = 1 };
                    IList<CenterApplyPrice> prices = new List<CenterApplyPrice>();
                    long centerFeeId = -1;
                    // centerHsp is copied from centerHspId on each row because GetCenterPrice may
                    // overwrite it by ref. The price row uses the possibly changed value, while
                    // the registration keeps centerHspId.
                    int centerHsp = centerHspId;
                    decimal price = CenterTool.GetCenterPrice(applyHspId, fee.Id, excuteDepId, ref centerFeeId, ref centerHsp);
                    if (!price.Equals(-1))
                    {
                        prices.Add(new CenterApplyPrice { Id = BasCommon.GetSerialNumber(DataTableCode.CenterApplyPrice), ApplyGroupId = group.Id, CenterHspId = centerHsp, DictFeeId = centerFeeId, HspId = applyHspId, Price = price, Count = 1, Status = 1, InspPrice = group.InspPrice });
                    }
                    register = new CenterRegister { Id = BasCommon.GetSerialNumber(DataTableCode.CenterRegister), BarcodeId = barcode.Id, RelBarcode = item.RelBarcode ?? "", HspId = applyHspId, CenterHspId = centerHspId, CreateTime = collectTime,
                        CreateId = info.RecordId, CreateName = "", ApplyId = apply.Id, Status = 1, DiseasesId = -1, ApplyDep = depId, ApplyDoc = "", ApplyDocId = -1, DepId = depId, ChargeMethod = item.ChargeMethod, RecordId = info.RecordId,
                        NeedApproval = 0, BarcodeGroupId = -1, PreGenerate = 0, DealersId = -1 };
                    ret.State = new InspApplyDAO().InsertInspApplyAllV2(apply, new List<InspApplyGroup> { group }, new List<InspOpenLog> { openLog }, newBarcode, new List<InspBarcodeGroup> { barcodeGroup },
                        new List<HisExcuteLog>(), new List<HisFeeLog>(), new List<InfInspRel>(), prices, new List<CenterRegister> { register });
                    newBarcode = new List<InspBarcode>();
                }
                // The first failing row stops the loop and reports its RelBarcode. Rows already
                // written stay, and the delivery step below is skipped.
                if (!ret.State.Equals(1))
                {
                    ret.Message = item.RelBarcode + "|登记失败";
                    return ret;
                }
            }
            // After all rows, one delivery log is written and the barcode is switched to
            // Delivering with that log id. The final Message reflects only this last update.
            InspDeliverLog deliverLog = new InspDeliverLog { Id = BasCommon.GetSerialNumber(BasCommon.DeliverLog), BarcodeId = barcode.Id, CreateTime = deliverTime, OperName = info.DeliverName ?? "", OperId = -1, DepId = depId, DeliverType = 0, Content = "" };
            new InspDeliverLogDAO().InsertInspDeliverLog(deliverLog);
            ret.State = barcodeDAO.UpdateInspBarcode(new InspBarcode { Id = barcode.Id, Status = BasCommon.InspBarcodeState.Delivering, DeliverLogId = deliverLog.Id });
            ret.Message = ret.State.Equals(1) ? "登记成功" : "送检失败";
            return ret;
        }

        /// <summary>
        /// 检查预打印条码是否还未使用（条码不存在或未开医嘱为未使用）
        /// </summary>
        public static ReturnDTO CheckPreBarcode(string Barcode)
        {
            ReturnDTO ret = new ReturnDTO();
            if (string.IsNullOrEmpty(Barcode))
            {
                ret.Message = "条码不能为空";
                return ret;
            }
            // A barcode that is not stored yet also counts as unused. It counts as used only when
            // at least one apply group is linked to it.
            InspBarcode barcode = new InspBarcodeDAO().SearchSingleInspBarcode(-1L, Barcode, "All");
            if (barcode != null && new InspApplyGroupDAO().GetInspApplyGroupByFeeIdBarcodeId(-1L, barcode.Id).Count > 0)
            {
                ret.Message = "条码已使用";
                return ret;
            }
            ret.State = 1;
            ret.Message = "条码未使用";
            return ret;
        }

        /// <summary>
        /// 条码替换：老条码改为新条码，Message 为错误消息（成功为空）
        /// </summary>
        public static List<BarcodeReplace> BarcodeReplace(List<BarcodeReplace> barcodeReplace)
        {
            InspBarcodeDAO dao = new InspBarcodeDAO();
            // Results go into the Message of each input item, and the same list is returned; an
            // empty Message means the replacement succeeded. Items are handled one by one, so some
            // may succeed while others fail.
            foreach (BarcodeReplace item in barcodeReplace)
            {
                InspBarcode old = string.IsNullOrEmpty(item.OldBarcode) ? null : dao.SearchSingleInspBarcode(-1L, item.OldBarcode, "All");
                if (old == null)
                {
                    item.Message = "未找到该条码信息";
                }
                else if (string.IsNullOrEmpty(item.NewBarcode) || dao.SearchSingleInspBarcode(-1L, item.NewBarcode, "All") != null)
                {
                    // An empty new code, or one that already exists, is refused, so a replacement
                    // cannot take a number another barcode already holds.
                    item.Message = "新条码为空或已存在";
                }
                else
                {
                    item.Message = dao.UpdateInspBarcodeBarcode(old.Id, item.NewBarcode).Equals(1) ? "" : "替换失败";
                }
            }
            return barcodeReplace;
        }

        /// <summary>
        /// 项目状态下发：按外部申请单记收费日志（FeeType 为下发的费用状态），已退费的不改
        /// </summary>
        public static ReturnDTO<List<ResultFeeStatus>> BatchChangeFeeStatus(int Soft, RequestBatchChangeFeeStatus info)
        {
            ReturnDTO<List<ResultFeeStatus>> ret = new ReturnDTO<List<ResultFeeStatus>>();
            int depId;
            long operId;
            // The lookup result is ignored. Whatever department and user ids it produced, -1
            // included, are written into every fee log.
            SetupDepUser(info.ApplyHspId, info.RelDepName, info.RelUserName, out depId, out operId);
            InfInspRelDAO relDAO = new InfInspRelDAO();
            ret.Obj = new List<ResultFeeStatus>();
            foreach (string relApplyId in info.RelApplyId ?? new List<string>())
            {
                // A relation id with no application (lookup result 0) reports "未找到申请单". Otherwise
                // each distinct apply group under it gets a fee log carrying FeeState.
                long applyId = relDAO.GetIdByTypeSoftRelId(6, Soft, relApplyId);
                IList<long> groupIds = applyId.Equals(0) ? new List<long>() : relDAO.GetInspRelBarcode(applyId, Soft).Select(key => key.Id).Distinct().ToList();
                string message = groupIds.Count.Equals(0) ? "未找到申请单" : "成功";
                foreach (long groupId in groupIds)
                {
                    HisFeeLog log = new HisFeeLog { Id = BasCommon.GetSerialNumber(DataTableCode.HisFeeLog), ApplyGroupId = groupId, ExternalId = info.RelFeeExecId ?? "", OperName = info.RelUserName ?? "", OperId = operId,
                        CreateTime = BasCommon.GetCurrentDateTime(), Content = "", FeeType = info.FeeState, InvoiceNo = info.InvoiceNo ?? "", DepId = depId };
                    // FeeChange receives the allowed status list 1 to 5. Any result other than 1
                    // marks the whole relation id with "状态已变,不可修改", although other groups under it
                    // may still have changed.
                    if (!new HisFeeLogDAO().FeeChange(log, new InspApplyGroup { Id = groupId, FeeLogId = log.Id }, new List<short> { 1, 2, 3, 4, 5 }).Equals(1))
                    {
                        message = "状态已变,不可修改";
                    }
                }
                ret.Obj.Add(new ResultFeeStatus { RelApplyId = relApplyId, Message = message });
            }
            // The outer State is 1 regardless of item outcomes, which are reported per application
            // in Obj.
            ret.State = 1;
            return ret;
        }

        /// <summary>
        /// 融合退费：按条码和医嘱退费（申请组置 0 并记退费日志）；已核收或已退费的不可退
        /// </summary>
        public static ReturnDTO<List<RefundResult>> RefundByBarcodeAndFeeId(List<RequestRefund> list)
        {
            ReturnDTO<List<RefundResult>> ret = new ReturnDTO<List<RefundResult>> { Obj = new List<RefundResult>() };
            InspBarcodeDAO dao = new InspBarcodeDAO();
            foreach (RequestRefund item in list)
            {
                RefundResult result = new RefundResult { Barcode = item.Barcode, FeeId = item.FeeId };
                ret.Obj.Add(result);
                InspBarcode barcode = string.IsNullOrEmpty(item.Barcode) ? null : dao.SearchSingleInspBarcode(-1L, item.Barcode, "All");
                // Only groups for that fee on that barcode whose Status is not 0 can be refunded,
                // since a refund sets Status to 0. A second refund of the same item therefore
                // reports "未找到该医嘱或已退费".
                IList<InspApplyGroup> groups = barcode == null ? new List<InspApplyGroup>()
                    : new InspApplyGroupDAO().GetInspApplyGroupByFeeIdBarcodeId(item.FeeId, barcode.Id).Where(key => !key.Status.Equals(0)).ToList();
                if (groups.Count.Equals(0))
                {
                    result.Message = barcode == null ? "未找到该条码信息" : "未找到该医嘱或已退费";
                    continue;
                }
                // barcode cannot be null here, because groups is always empty when it is.
                if (barcode.Status.Equals(BasCommon.InspBarcodeState.AcceptSuccess))
                {
                    result.Message = "已核收,不能退费";
                    continue;
                }
                // Each group gets its own refund log with a fresh serial number, plus an update
                // setting Status to 0 and pointing NosignLogId at that log. CancelFee writes these
                // together with the barcode id and the group ids.
                IList<InspNosignLog> logs = groups.Select(key => new InspNosignLog { Id = BasCommon.GetSerialNumber(SerialInspNosignLog), ApplyGroupId = key.Id, OperName = "", OperId = -1, CreateTime = BasCommon.GetCurrentDateTime(), Content = "退费", SignType = 0, RefuseType = -1, DepId = -1 }).ToList();
                IList<InspApplyGroup> updates = logs.Select(key => new InspApplyGroup { Id = key.ApplyGroupId, Status = 0, NosignLogId = key.Id }).ToList();
                result.Message = dao.CancelFee(logs, updates, new List<long> { barcode.Id }, groups.Select(key => key.Id).ToList()).Equals(1) ? "退费成功" : "退费失败";
            }
            // State is 1 overall; each item's outcome is in its own RefundResult.
            ret.State = 1;
            return ret;
        }

        /// <summary>
        /// 订单查询：本系统提交的医嘱（开单时间在范围内，可按关联 LIS 医嘱号）
        /// </summary>
        public static IList<OrderInfo> OrderList(int Soft, string BeginTime, string EndTime, string RelLisId)
        {
            InfInspRelDAO relDAO = new InfInspRelDAO();
            InspApplyGroupDAO groupDAO = new InspApplyGroupDAO();
            // Without RelLisId every type 0 relation of this Soft is scanned; with it, only the
            // relations for that RelLisId are.
            IList<SimpleInfInspRel> rels = string.IsNullOrEmpty(RelLisId)
                ? relDAO.GetInfInspRelInfo(-1L, new List<short> { 0 }, new List<int> { Soft }).Select(key => new SimpleInfInspRel { Id = key.Id, RelId = key.RelId }).ToList()
                : relDAO.GetListIdByTypeSoftRelId("All", 0, Soft, new List<string> { RelLisId });
            DateTime begin, end;
            // Unparseable bounds become DateTime.MinValue and MaxValue, so empty BeginTime and
            // EndTime mean no limit. Both ends are inclusive on the group's ExcuteTime.
            begin = DateTime.TryParse(BeginTime, out begin) ? begin : DateTime.MinValue;
            end = DateTime.TryParse(EndTime, out end) ? end : DateTime.MaxValue;
            IList<OrderInfo> result = new List<OrderInfo>();
            foreach (SimpleInfInspRel rel in rels)
            {
                InspApplyGroup group = groupDAO.SearchSingleInspApplyGroup(rel.Id, "All");
                if (group == null || group.ExcuteTime < begin || group.ExcuteTime > end)
                {
                    continue;
                }
                // The barcode is found by matching the group's Id among the barcode relations of
                // its application; no match gives "".
                string barcode = relDAO.GetInspRelBarcode(group.ApplyId, Soft).Where(key => key.Id.Equals(group.Id)).Select(key => key.Barcode).FirstOrDefault();
                result.Add(new OrderInfo { RelLisId = rel.RelId, Barcode = barcode ?? "", FeeId = group.FeeId, FeeName = group.FeeName, Status = group.Status, OpenTime = group.ExcuteTime.ToString("yyyy-MM-dd HH:mm") });
            }
            return result;
        }

        /// <summary>
        /// 订单查询(以条码查询)：条码上的医嘱
        /// </summary>
        public static IList<OrderInfoWithBarcode> OrderListByBarcode(IList<string> Barcode)
        {
            InspBarcodeDAO barcodeDAO = new InspBarcodeDAO();
            InfInspRelDAO relDAO = new InfInspRelDAO();
            IList<OrderInfoWithBarcode> result = new List<OrderInfoWithBarcode>();
            // A null list, empty codes and duplicate codes are skipped, and unknown barcodes are
            // left out rather than reported.
            foreach (string code in (Barcode ?? new List<string>()).Where(key => !string.IsNullOrEmpty(key)).Distinct())
            {
                InspBarcode barcode = barcodeDAO.SearchSingleInspBarcode(-1L, code, "All");
                if (barcode == null)
                {
                    continue;
                }
                foreach (InspApplyGroup group in new InspApplyGroupDAO().GetInspApplyGroupByFeeIdBarcodeId(-1L, barcode.Id))
                {
                    // RelLisId comes from the group's type 0 relation, with no Soft filter, and is
                    // "" when there is none.
                    string relLisId = relDAO.GetInfInspRelInfo(group.Id, new List<short> { 0 }, null).Select(key => key.RelId).FirstOrDefault();
                    result.Add(new OrderInfoWithBarcode { Barcode = code, RelLisId = relLisId ?? "", FeeId = group.FeeId, FeeName = group.FeeName, Status = group.Status });
                }
            }
            return result;
        }

        /// <summary>
        /// 申请报告查询：本系统申请单（不给则为全部）条码上已发布报告的 Id（报告时间在范围内）
        /// </summary>
        public static IList<long> ReportList(int Soft, string BeginTime, string EndTime, string RelApplyId)
        {
            InfInspRelDAO relDAO = new InfInspRelDAO();
            // Without RelApplyId every type 6 relation of this Soft is used. The key > 0 filter
            // drops the 0 returned for an unknown RelApplyId.
            IList<long> applyIds = string.IsNullOrEmpty(RelApplyId) ? relDAO.GetInfInspRelInfo(-1L, new List<short> { 6 }, new List<int> { Soft }).Select(key => key.Id).ToList()
                : new List<long> { relDAO.GetIdByTypeSoftRelId(6, Soft, RelApplyId) };
            IList<string> barcodes = applyIds.Where(key => key > 0).SelectMany(key => relDAO.GetInspRelBarcode(key, Soft).Select(code => code.Barcode)).Distinct().ToList();
            // When no barcodes are found, an empty list is returned without querying reports.
            if (barcodes.Count.Equals(0))
            {
                return new List<long>();
            }
            DateTime begin, end;
            begin = DateTime.TryParse(BeginTime, out begin) ? begin : DateTime.MinValue;
            end = DateTime.TryParse(EndTime, out end) ? end : DateTime.MaxValue;
            ReportBarcodeDAO reportDAO = new ReportBarcodeDAO();
            // Barcode text is turned into ids and the report ids with Send status are fetched.
            // Each report is then loaded one by one, and only those whose CreateTime lies in the
            // inclusive range are kept.
            return reportDAO.GetTempldateIdByBarcodeId(new InspBarcodeDAO().GetIdByBarcode(barcodes, "All"), new List<short> { (short)Ref.Enums.ReportBarcodeStatus.Send }, "All")
                .Where(key => { ReportBarcode report = reportDAO.SearchSingleReportBarcode(key, "All"); return report.CreateTime >= begin && report.CreateTime <= end; }).ToList();
        }

        /// <summary>
        /// 照片查询：送检机构在检验中心按病人身份证号登记的带照片的标本
        /// </summary>
        public static ReturnDTO<List<SearchSampleData>> SearchSampleInfo(int Soft, string PatientIdCard, int ApplyHspId, int CenterHspId)
        {
            ReturnDTO<List<SearchSampleData>> ret = new ReturnDTO<List<SearchSampleData>>();
            if (string.IsNullOrEmpty(PatientIdCard))
            {
                ret.Message = "身份证号不能为空";
                return ret;
            }
            // Rows come back one per barcode and fee. Grouped by Barcode, the first row supplies
            // patient and sample fields, and all non-empty FeeName values form the list. For
            // example, three rows for one barcode with fees "A", "" and "B" give one entry with
            // FeeName ["A","B"].
            IList<GetTempRegister> list = new CenterRegisterDAO().GetTempRegister(CenterHspId, ApplyHspId, PatientIdCard);
            ret.Obj = list.GroupBy(key => key.Barcode).Select(key => new { First = key.First(), Fees = key.Select(fee => fee.FeeName).Where(fee => !fee.Equals("")).ToList() }).Select(key => new SearchSampleData
            {
                FeeName = key.Fees, SampleName = key.First.SampleName ?? "", PatientName = key.First.PatientName, Sex = key.First.Sex, IdHspOut = key.First.IdHspOut ?? "", BedNo = key.First.BedNo ?? "",
                PatientPhone = key.First.PatientPhone, PatientIdCard = key.First.PatientIdCard, CollectTime = key.First.CollectTime.ToString("yyyy-MM-dd HH:mm"), OpenName = key.First.OpenName ?? "",
                OpenDepName = key.First.OpenDepName ?? "", ChargeMethodName = key.First.ChargeMethodName ?? "", Age = key.First.Age, AgeUnit = key.First.AgeUnit, Barcode = key.First.Barcode
            }).ToList();
            // State is 1 even when nothing is found; Message then says no registration exists.
            ret.State = 1;
            ret.Message = ret.Obj.Count.Equals(0) ? "未找到登记信息" : "";
            return ret;
        }
        #endregion

        #region 科室数组map

        public class DeliverInfo
        {
            public long RegisterId { get; set; }
            public long BarcodeId { get; set; }
        }

        /// <summary>
        /// Per-barcode summary that SubmitOrder uses to decide whether a new fee can share an
        /// existing tube. FeeIds keeps fee ids wrapped in commas, such as ",12,34,", so a
        /// membership test is an IndexOf on ",id,". BrightMorning is held as "yyyy-MM-dd" text and
        /// parsed back for comparison.
        /// </summary>
        private class ApplyBarcodeData
        {
            public long BarcodeId { get; set; }
            //共取
            public long SampleShareId { get; set; }
            public int ExcuteDepId { get; set; }
            public int SampleId { get; set; }
            public int SampleFomartId { get; set; }
            public string FeeIds { get; set; }
            public string BrightMorning { get; set; }
            public short FastFlag { get; set; }
            public int ApplyDepId { get; set; }
        }
        #region 基础项目取值范围
        /// <summary>
        /// Static lookup tables from label text to codes, built once for the class. A lookup
        /// succeeds only when the label matches a key character for character.
        /// </summary>
        private static Dictionary<string, int> PathNumberSet = new Dictionary<string, int>() { { "单部位单个", 1 }, { "单部位多个", 2 }, { "多部位单个", 3 }, { "全身弥漫", 4 } };
        private static Dictionary<string, int> PathColorSet = new Dictionary<string, int>() { { "红色", 1 }, { "白色", 2 }, { "黑色", 3 }, { "", 5 } };
        private static Dictionary<string, int> PathTextureSet = new Dictionary<string, int>() { { "软", 1 }, { "适中", 2 }, { "硬", 3 }, { "软硬不均", 4 }, { "", 5 } };

        private static Dictionary<string, int> PathGrosSet = new Dictionary<string, int>() { { "息肉状", 1 }, { "乳头状", 2 }, { "结节状", 3 }, { "分叶状", 4 }, { "囊状", 5 }, { "破溃", 6 } };
        private static Dictionary<string, int> PathGrowtSet = new Dictionary<string, int>() { { "膨胀性", 1 }, { "浸润性", 2 }, { "外生性", 3 }, { "外生浸润性", 4 }, { "", 5 } };
        private static Dictionary<string, int> PathSpeedSet = new Dictionary<string, int>() { { "快", 1 }, { "一般", 2 }, { "慢", 3 } };
        private static Dictionary<string, string> PathCellSet = new Dictionary<string, string>() { { "血液", "1000000001" }, { "脑脊液", "1000000002" }, { "关节腔积液", "1000000003" }, { "胸腔积液", "1000000004" }, { "腹腔积液", "1000000005" }, { "心包积液", "1000000006" }, { "胃液", "1000000007" }, { "十二指肠引流液", "1000000008" }, { "阴道分泌物", "1000000009" }, { "肠道", "1000000010" }, {"","1000000042"} };
        private static Dictionary<string, string> PathReproductiveSet = new Dictionary<string, string>() { { "乳腺", "1000000011" }, { "子宫", "1000000012" }, { "卵巢", "1000000013" }, { "阴道", "1000000014" }, { "前列腺", "1000000015" }, { "睾丸", "1000000016" }, { "阴茎", "1000000017" }, { "多部位、组织或病灶", "1000000018" } };
        private static Dictionary<string, string> PathLymphSet = new Dictionary<string, string>() { { "骨骼", "1000000019" }, { "淋巴结", "1000000020" }, { "脾脏", "1000000021" }, { "多部位、组织或病灶", "1000000022" } };
        private static Dictionary<string, string> PathDigestiveSet = new Dictionary<string, string>() { { "口腔", "1000000023" }, { "齿", "1000000024" }, { "唇", "1000000025" }, { "舌", "1000000026" }, { "食道", "1000000027" }, { "胃", "1000000028" }, { "肠", "1000000029" }, { "肝", "1000000030" }, { "胰", "1000000031" }, { "多部位、组织或病灶", "1000000032" } };
        private static Dictionary<string, string> PathUrinarySet = new Dictionary<string, string>() { { "肾", "1000000033" }, { "输尿管", "1000000034" }, { "膀胱", "1000000035" }, { "尿道", "1000000036" }, { "多部位、组织或病灶", "1000000037" } };
        private static Dictionary<string, string> PathBonesSet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000038" } };
        private static Dictionary<string, string> PathNervousSet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000039" } };
        private static Dictionary<string, string> PathRespiratorySet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000040" } };
        private static Dictionary<string, string> PathSkinSet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000041" } };
        private static Dictionary<string, string> PathOtherSet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000043" } };
        #endregion
        #endregion

        #region 返回对象
        /// <summary>
        /// One failed item of BatchSubmitOrder: its RelLisId and the Message SubmitOrder returned.
        /// The collected list is serialized with Json.NET into the batch result's Message.
        /// </summary>
        public class ReturnMessage
        {
            public string RelLisId { get; set; }

            public string Error { get; set; }
        }
        #endregion

    }
}
