/*
 * Reads and writes registration groups inside a pre-made center batch. A group holds scanned
 * barcodes, each barcode holds fee items, and images can be attached to the group. The two read
 * methods walk group → barcodes → fees through the DAOs. They scope each query with a time-limit
 * string built from the first six digits of a batch or group id, read as yyMMdd.
 * UpdateCenterGroupInfo checks the whole request, builds every new row in memory, and hands them
 * all to one DAO call at the end. A batch whose BatchId is -1 is the state in which these methods
 * treat groups as editable and deletable.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace Interface.Service
{
    public partial class CenterRegisterService
    {
        /// <summary>
        /// 获取当前批次登记预览信息
        /// </summary>
        /// <param name="CenterBatchId"></param>
        /// <returns></returns>
        public static IList<CenterBarcodeGroupInfo> CenterBarcodeInfo(Int64 CenterBatchId)
        {
            // The id's leading decimal digits are read as yyMMdd and turned into "20yy-MM-dd
            // 00:00", so an id starting with digits YYMMDD gives "20YY-MM-DD 00:00". Ids with
            // fewer than six digits, including -1, make Substring throw
            // ArgumentOutOfRangeException.
            String YearMonth = "20" + CenterBatchId.ToString().Substring(0, 2) + "-" + CenterBatchId.ToString().Substring(2, 2) + "-" + CenterBatchId.ToString().Substring(4, 2) + " 00:00";
            String DetectedTimeone = "Cache";
            // The string from GetTimeLimit replaces "Cache" before any query runs. It is passed as
            // the last argument to every DAO query below, so all lookups share one time scope.
            DetectedTimeone = Util.GetTimeLimit(YearMonth);
            IList<CenterBarcodeGroupInfo> returnCenterBarcodeGroupInfo = new List<CenterBarcodeGroupInfo>();

            CenterBarcodeGroupDAO temCenterBarcodeGroupDAO = new CenterBarcodeGroupDAO();
            CenterBarcodeDAO tempCenterBarcodeDAO = new CenterBarcodeDAO();
            CenterBarcodeFeeDAO tempCenterBarcodeFeeDAO = new CenterBarcodeFeeDAO();
            CenterRegisterImgeDAO tempCenterRegisterImgeDAO = new CenterRegisterImgeDAO();
            CenterBatchDAO tempCenterBatchDAO = new CenterBatchDAO();
            // Dictionary class 1174 is loaded once and serves as the lookup table that turns each
            // group's numeric ChargeMethod into a display name.
            IList<SearchBasDictByClassNoM> rtemListtype1174 = new BasDictDAO().SearchBasDictByClassNo(1174, 1, null);
            //扫描进来的条码组集合
            IList<CenterBarcodeGroup> rtemCenterBarcodeGroup = temCenterBarcodeGroupDAO.GetCenterBarcodeGroupInfo(-1, CenterBatchId, new List<short> { 1 }, null, null, DetectedTimeone);
            // The batch is read once and shared by every group entry, because EditStatus depends
            // only on the batch.
            CenterBatch tempCenterBatch = tempCenterBatchDAO.SearchSingleCenterBatch(CenterBatchId, DetectedTimeone);
            foreach (var temCenterBarcodeGroup in rtemCenterBarcodeGroup)
            {
                CenterBarcodeGroupInfo addCenterBarcodeGroupInfo = new CenterBarcodeGroupInfo();

                addCenterBarcodeGroupInfo.CenterBarcodeGroupId = temCenterBarcodeGroup.Id;
                // First() throws InvalidOperationException when no class-1174 entry has this
                // ChargeMethod as its SubClassNo. GetGroupSampleInfo uses FirstOrDefault for the
                // same lookup and gets null instead.
                addCenterBarcodeGroupInfo.ChargeMethod = rtemListtype1174.Where(key => key.SubClassNo.Equals((int)temCenterBarcodeGroup.ChargeMethod)).Select(key => key.SubClassName).First();
                addCenterBarcodeGroupInfo.NeedApproval = temCenterBarcodeGroup.NeedApproval;
                addCenterBarcodeGroupInfo.FlagPatient = temCenterBarcodeGroup.FlagPatient;
                // EditStatus is 1 while the batch's BatchId is still -1 and 0 once it has any
                // other value. This is the same condition DelCenterGroup uses to refuse deletion.
                addCenterBarcodeGroupInfo.EditStatus = Convert.ToInt16(tempCenterBatch.BatchId.Equals(-1) ? 1 : 0);
                addCenterBarcodeGroupInfo.BarcodeInfo = new List<CenterBarcodeInfo>();

                //这个条码机构 条码组 的 条码集合
                IList<GetCenterBarcodeInfo> rtemCenterBarcodeInfo = tempCenterBarcodeDAO.GetCenterBarcodeInfo(-1, temCenterBarcodeGroup.Id, -1, new List<short> { 1 }, null, DetectedTimeone);
                foreach (var temCenterBarcodeInfo in rtemCenterBarcodeInfo)
                {
                    CenterBarcodeInfo addCenterBarcodeInfo = new CenterBarcodeInfo();

                    addCenterBarcodeInfo.Barcode = temCenterBarcodeInfo.Barcode;
                    addCenterBarcodeInfo.CenterBarcodeId = temCenterBarcodeInfo.Id;
                    addCenterBarcodeInfo.SampleId = temCenterBarcodeInfo.SampleId;
                    addCenterBarcodeInfo.SampleName = temCenterBarcodeInfo.SampleName;
                    addCenterBarcodeInfo.BarcodeFeeInfo = new List<CenterBarcodeFeeInfo>();

                    // Fees are looked up per barcode id, which means one query per barcode inside
                    // the per-group loop.
                    IList<CenterBarcodeFee> rtemCenterBarcodeFee = tempCenterBarcodeFeeDAO.GetCenterBarcodeFeeInfo(-1, temCenterBarcodeInfo.Id, new List<short> { 1 }, -1, DetectedTimeone);
                    foreach (var temCenterBarcodeFee in rtemCenterBarcodeFee)
                    {
                        CenterBarcodeFeeInfo addCenterBarcodeFeeInfo = new CenterBarcodeFeeInfo();
                        // The preview copies only prices and names. GetCenterGroupInfo also copies
                        // FeeId, because its result feeds back into UpdateCenterGroupInfo.
                        addCenterBarcodeFeeInfo.DisPrice = temCenterBarcodeFee.DisPrice;
                        addCenterBarcodeFeeInfo.FeeName = temCenterBarcodeFee.FeeName;
                        addCenterBarcodeFeeInfo.InspPrice = temCenterBarcodeFee.InspPrice;
                        addCenterBarcodeInfo.BarcodeFeeInfo.Add(addCenterBarcodeFeeInfo);
                    }
                    addCenterBarcodeGroupInfo.BarcodeInfo.Add(addCenterBarcodeInfo);
                }
                returnCenterBarcodeGroupInfo.Add(addCenterBarcodeGroupInfo);
            }
            return returnCenterBarcodeGroupInfo;
        }

        /// <summary>
        /// 获取可编辑的条码组信息
        /// </summary>
        /// <param name="CenterBarcodeGroupId"></param>
        /// <returns></returns>
        public static CenterBarcodeGroupUpdateInfo GetCenterGroupInfo(Int64 CenterBarcodeGroupId)
        {
            // The group id carries the same yyMMdd prefix as a batch id, so the time scope is
            // derived the same way. An id shorter than six digits throws here.
            string YearMonth = "20" + CenterBarcodeGroupId.ToString().Substring(0, 2) + "-" + CenterBarcodeGroupId.ToString().Substring(2, 2) + "-" + CenterBarcodeGroupId.ToString().Substring(4, 2) + " 00:00";
            String DetectedTimeone = "Cache";
            DetectedTimeone = Util.GetTimeLimit(YearMonth);

            CenterBatchDAO tempCenterBatchDAO = new CenterBatchDAO();
            CenterBarcodeGroupDAO temCenterBarcodeGroupDAO = new CenterBarcodeGroupDAO();
            CenterBarcodeDAO tempCenterBarcodeDAO = new CenterBarcodeDAO();
            CenterBarcodeFeeDAO tempCenterBarcodeFeeDAO = new CenterBarcodeFeeDAO();
            CenterRegisterImgeDAO tempCenterRegisterImgeDAO = new CenterRegisterImgeDAO();
            InspBarcodeDAO tempInspBarcodeDAO = new InspBarcodeDAO();
            //扫描进来的条码组集合
            IList<CenterBarcodeGroup> rtemCenterBarcodeGroup = temCenterBarcodeGroupDAO.GetCenterBarcodeGroupInfo(CenterBarcodeGroupId, -1, new List<short> { 1 }, null, null, DetectedTimeone);
            // An unknown or non-status-1 group yields null rather than an empty object, so callers
            // must check for null.
            if (rtemCenterBarcodeGroup.Count.Equals(0))
            {
                return null;
            }
            //只会有一个条码组
            CenterBarcodeGroup temCenterBarcodeGroup = rtemCenterBarcodeGroup[0];
            CenterBarcodeGroupUpdateInfo addCenterBarcodeGroupInfo = new CenterBarcodeGroupUpdateInfo();

            addCenterBarcodeGroupInfo.CenterBarcodeGroupId = temCenterBarcodeGroup.Id;
            addCenterBarcodeGroupInfo.ChargeMethod = temCenterBarcodeGroup.ChargeMethod;
            // ImgeContent stays an empty list: only image ids are returned. UpdateCenterGroupInfo
            // uses ids alone to re-link existing images, so the image bodies need not travel back.
            addCenterBarcodeGroupInfo.ImgeContent = new List<String>();
            addCenterBarcodeGroupInfo.ImgeContentId = new List<Int64>();

            // Images are matched by group id; the two -1 filters and the time scope restrict
            // nothing else.
            IList<CenterRegisterImge> rtemCenterRegisterImge = tempCenterRegisterImgeDAO.GetCenterRegisterImgeInfo(-1, -1, DetectedTimeone, temCenterBarcodeGroup.Id);
            foreach (var temCenterRegisterImge in rtemCenterRegisterImge)
            {
                addCenterBarcodeGroupInfo.ImgeContentId.Add(temCenterRegisterImge.Id);
            }

            addCenterBarcodeGroupInfo.NeedApproval = temCenterBarcodeGroup.NeedApproval;
            addCenterBarcodeGroupInfo.FlagPatient = temCenterBarcodeGroup.FlagPatient;
            addCenterBarcodeGroupInfo.BarcodeInfo = new List<CenterBarcodeUpdateInfo>();

            addCenterBarcodeGroupInfo.CenterBatchId = temCenterBarcodeGroup.CenterBatchId;
            // EditStatus defaults to 1. It drops to 0 only when the group has barcodes and its
            // batch's BatchId is no longer -1. A group with no barcodes stays editable whatever
            // the batch state.
            addCenterBarcodeGroupInfo.EditStatus = 1;
            IList<GetCenterBarcodeInfo> rtemCenterBarcodeInfo = tempCenterBarcodeDAO.GetCenterBarcodeInfo(-1, temCenterBarcodeGroup.Id, -1, new List<short> { 1 }, null, DetectedTimeone);
            if (rtemCenterBarcodeInfo.Count.Equals(0))
            {
                addCenterBarcodeGroupInfo.EditStatus = 1;
            }
            else
            {
                // The batch is read only in the non-empty case, so an empty group never touches
                // the batch table here.
                CenterBatch rtempCenterBatch = tempCenterBatchDAO.SearchSingleCenterBatch(temCenterBarcodeGroup.CenterBatchId, DetectedTimeone);
                if (!rtempCenterBatch.BatchId.Equals(-1))
                {
                    addCenterBarcodeGroupInfo.EditStatus = 0;
                }
            }
            foreach (var temCenterBarcodeInfo in rtemCenterBarcodeInfo)
            {
                CenterBarcodeUpdateInfo addCenterBarcodeInfo = new CenterBarcodeUpdateInfo();

                addCenterBarcodeInfo.Barcode = temCenterBarcodeInfo.Barcode;
                addCenterBarcodeInfo.SampleId = temCenterBarcodeInfo.SampleId;
                addCenterBarcodeInfo.SampleName = temCenterBarcodeInfo.SampleName;
                addCenterBarcodeInfo.BarcodeFeeInfo = new List<CenterBarcodeFeeUpdateInfo>();

                IList<CenterBarcodeFee> rtemCenterBarcodeFee = tempCenterBarcodeFeeDAO.GetCenterBarcodeFeeInfo(-1, temCenterBarcodeInfo.Id, new List<short> { 1 }, -1, DetectedTimeone);
                foreach (var temCenterBarcodeFee in rtemCenterBarcodeFee)
                {
                    CenterBarcodeFeeUpdateInfo addCenterBarcodeFeeInfo = new CenterBarcodeFeeUpdateInfo();
                    addCenterBarcodeFeeInfo.DisPrice = temCenterBarcodeFee.DisPrice;
                    addCenterBarcodeFeeInfo.FeeName = temCenterBarcodeFee.FeeName;
                    addCenterBarcodeFeeInfo.InspPrice = temCenterBarcodeFee.InspPrice;
                    // FeeId is kept so the result can be sent back unchanged as the request to
                    // UpdateCenterGroupInfo, which validates and prices by FeeId.
                    addCenterBarcodeFeeInfo.FeeId = temCenterBarcodeFee.FeeId;
                    addCenterBarcodeInfo.BarcodeFeeInfo.Add(addCenterBarcodeFeeInfo);
                }
                addCenterBarcodeGroupInfo.BarcodeInfo.Add(addCenterBarcodeInfo);
            }
            return addCenterBarcodeGroupInfo;
        }

        /// <summary>
        /// 添加或者修改登记数据
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ReturnDTO UpdateCenterGroupInfo(CenterBarcodeGroupUpdateInfo req)
        {
            ReturnDTO redt = new ReturnDTO();
            // The batch must exist under the "Cache" scope; otherwise State is -1 with no message.
            CenterBatch rtemCenterBatch = new CenterBatchDAO().SearchSingleCenterBatch(req.CenterBatchId, "Cache");

            if (rtemCenterBatch == null)
            {
                redt.State = -1;
                return redt;
            }

            // The batch id's yyMMdd prefix must equal today's local date as "yyyy-MM-dd".
            // Registration is accepted only on the day the batch id encodes.
            string tempYearMonth = "20" + req.CenterBatchId.ToString().Substring(0, 2) +
                                "-" + req.CenterBatchId.ToString().Substring(2, 2) +
                                "-" + req.CenterBatchId.ToString().Substring(4, 2);
            if (!DateTime.Now.ToString("yyyy-MM-dd").Equals(tempYearMonth))
            {
                redt.State = -1;
                redt.Message = "当前批次与当前日期不符，请重新扫描预制条码匹配批次信息";
                return redt;
            }

            Int64 tempCenterBarcodeGroupId = req.CenterBarcodeGroupId;
            string tempDetectedTimeone = "Cache";
            // A group id of -1 means a new group: the time scope stays "Cache", and the id is not
            // parsed, since "-1" has too few digits. An existing group's scope comes from its own
            // id prefix, as in the read methods.
            if (!tempCenterBarcodeGroupId.Equals(-1))
            {
                string tempYearMonthone = "20" + tempCenterBarcodeGroupId.ToString().Substring(0, 2) +
                                    "-" + tempCenterBarcodeGroupId.ToString().Substring(2, 2) +
                                    "-" + tempCenterBarcodeGroupId.ToString().Substring(4, 2) + " 00:00";
                tempDetectedTimeone = Util.GetTimeLimit(tempYearMonthone);
            }

            CenterBarcodeGroupDAO temCenterBarcodeGroupDAO = new CenterBarcodeGroupDAO();
            CenterBarcodeDAO tempCenterBarcodeDAO = new CenterBarcodeDAO();
            CenterBarcodeFeeDAO tempCenterBarcodeFeeDAO = new CenterBarcodeFeeDAO();
            CenterRegisterImgeDAO tempCenterRegisterImgeDAO = new CenterRegisterImgeDAO();

            //检查重复标本（登记时 重复）
            IList<string> rtempBarcodes = req.BarcodeInfo.Select(key => key.Barcode).ToList();
            // Distinct().Count() differs from Count() exactly when some barcode appears twice. For
            // example, ["A","B","A"] gives 2 against 3 and is rejected.
            if (!rtempBarcodes.Distinct().Count().Equals(rtempBarcodes.Count()))
            {
                redt.State = -1;
                redt.Message = "标本存在重复登记记录";
                return redt;
            }
            //将 登记信息 和 原登记写入数据比较
            int tempExistsCount = tempCenterBarcodeDAO.CheckExistsCenterBarcode(req.CenterBarcodeGroupId, rtempBarcodes, "Year");
            if (tempExistsCount > 0)
            {
                redt.State = -1;
                IList<string> repeateBarcodes = new List<string>();
                foreach (var tempBarcode in rtempBarcodes)
                {
                    // Each barcode is rechecked alone so the message can name exactly the barcodes
                    // already registered, at the cost of one query per barcode.
                    if (tempCenterBarcodeDAO.CheckExistsCenterBarcode(req.CenterBarcodeGroupId, new List<string> { tempBarcode }, "Year") > 0)
                    {
                        repeateBarcodes.Add(tempBarcode);
                    }
                }
                redt.Message = "标本存在重复登记记录(" + string.Join(",", repeateBarcodes) + ")";
                return redt;
            }

            // 如果 预制批次时 选择的机构 和 登记时选择的机构不同 则报错 不允许登记
            rtemCenterBatch = new CenterBatchDAO().SearchSingleCenterBatch(req.CenterBatchId, "Cache");
            // Exactly one active rule must match the pair (the batch's ApplyHspId, the requested
            // CenterHspId). Zero or several matches both reject the request.
            IList<CenterBarcodeRules> rtemCenterBarcodeRules = new CenterBarcodeRulesDAO().GetCenterBarcodeRulesInfo(
                null, new List<int> { rtemCenterBatch .ApplyHspId}, -1, new List<int> { req.CenterHspId }, null, new List<short> { 1 }, "", 1);
            if (!rtemCenterBarcodeRules.Count.Equals(1))
            {
                redt.Message = "条码前缀与当前送检机构不匹配，请重新扫描";
                return redt;
            }
            string BarcodeRule = rtemCenterBarcodeRules[0].Rule;
            // Every barcode must begin with the rule string; the first one that does not aborts
            // the whole request.
            foreach (var rtempBarcode in rtempBarcodes)
            {
                if (!rtempBarcode.StartsWith(BarcodeRule))
                {
                    redt.Message = rtempBarcode + "条码前缀与当前送检机构不匹配，请重新扫描";
                    return redt;
                }
            }

            // tempCenterHspId is later passed by ref to CenterTool.GetCenterPrice. A value the
            // callee writes there is what the fee-sample and share checks of later barcodes
            // receive.
            Int32 tempCenterHspId = req.CenterHspId;
            IList<CenterBarcode> addCenterBarcodes = new List<CenterBarcode>();
            IList<CenterBarcodeFee> addCenterBarcodeFees = new List<CenterBarcodeFee>();
            IList<CenterRegisterImge> addCenterRegisterImges = new List<CenterRegisterImge>();
            IList<CenterRegisterImge> updateCenterRegisterImges = new List<CenterRegisterImge>();
            CenterBarcodeGroup rtemCenterBarcodeGroup = new CenterBarcodeGroup();
            // Editing an existing group is refused once any of its current barcodes has an
            // inspection barcode in status 2, 3 or 4. A new group skips this check.
            if (!tempCenterBarcodeGroupId.Equals(-1))
            {
                #region
                    InspBarcodeDAO tempInspBarcodeDAO = new InspBarcodeDAO();
                    IList<GetCenterBarcodeInfo> rgetCenterBarcodeInfo = tempCenterBarcodeDAO.GetCenterBarcodeInfo(-1, tempCenterBarcodeGroupId, -1, new List<short> { 1 }, null, tempDetectedTimeone);
                    if (!rgetCenterBarcodeInfo.Count.Equals(0))
                    {
                        int countInspBarcodes = tempInspBarcodeDAO.GetCountByBarcodeStatusTime(rgetCenterBarcodeInfo.Select(key => key.Barcode).ToList(), new List<short> { 2, 3, 4 }, tempDetectedTimeone);
                        if (countInspBarcodes > 0)
                        {
                            redt.State = -1;
                            redt.Message = "标本已登记";
                            return redt;
                        }
                    }
                #endregion
            }

            // A new group gets a fresh serial of kind 410; an edited group keeps its id, so the
            // rows built below attach to the existing group.
            rtemCenterBarcodeGroup.Id = tempCenterBarcodeGroupId.Equals(-1) ? BasCommon.GetSerialNumber((short)410) : tempCenterBarcodeGroupId;
            rtemCenterBarcodeGroup.CenterBatchId = req.CenterBatchId;
            rtemCenterBarcodeGroup.ChargeMethod = req.ChargeMethod;
            rtemCenterBarcodeGroup.NeedApproval = req.NeedApproval;
            rtemCenterBarcodeGroup.FlagPatient = req.FlagPatient;
            rtemCenterBarcodeGroup.Status = 1;

            // New image content takes precedence. Each content string becomes a new image row with
            // a kind-402 serial and RegisterId -1. When content is present, any ImgeContentId
            // values are ignored.
            if (req.ImgeContent != null && req.ImgeContent.Count > 0)
            {
                foreach (var tempImgeContent in req.ImgeContent)
                {
                    CenterRegisterImge addCenterRegisterImge = new CenterRegisterImge();
                    addCenterRegisterImge.Id = BasCommon.GetSerialNumber((short)402);
                    addCenterRegisterImge.ImgeContent = tempImgeContent;
                    addCenterRegisterImge.RegisterId = -1;

                    addCenterRegisterImge.BarcodeGroupId = rtemCenterBarcodeGroup.Id;
                    addCenterRegisterImges.Add(addCenterRegisterImge);
                }
            }
            else if (req.ImgeContentId != null && req.ImgeContentId.Count > 0)
            {
                // With no new content, the listed existing image ids become update rows that only
                // carry the new group link. When neither list has entries, no image rows are
                // produced.
                foreach (var tempImgeContentId in req.ImgeContentId)
                {
                    CenterRegisterImge updateCenterRegisterImge = new CenterRegisterImge();
                    updateCenterRegisterImge.Id = tempImgeContentId;
                    updateCenterRegisterImge.BarcodeGroupId = rtemCenterBarcodeGroup.Id;
                    updateCenterRegisterImges.Add(updateCenterRegisterImge);
                }
            }

            //遍历每个条码生成记录
            foreach (var temBarcodeInfo in req.BarcodeInfo)
            {
                CenterBarcode addCenterBarcode = new CenterBarcode();

                addCenterBarcode.BarcodeGroupId = rtemCenterBarcodeGroup.Id;
                addCenterBarcode.Barcode = temBarcodeInfo.Barcode;
                addCenterBarcode.CenterBatchId = req.CenterBatchId;
                addCenterBarcode.Id = BasCommon.GetSerialNumber((short)409);
                addCenterBarcode.SampleId = temBarcodeInfo.SampleId;
                addCenterBarcode.Status = 1;

                addCenterBarcodes.Add(addCenterBarcode);
                
                // The barcode row is already in addCenterBarcodes, but returning here drops the
                // whole list, so a barcode without fees blocks the request.
                if (temBarcodeInfo.BarcodeFeeInfo.Count.Equals(0))
                {
                    redt.Message = "请确保至少包含一个医嘱信息";
                    return redt;
                }

                #region  判断条码和feeIds共检状态
                //条码组中不会有重复的条码是进入该处准备生成的记录
                IList<long> listfeeIds = temBarcodeInfo.BarcodeFeeInfo.Select<CenterBarcodeFeeUpdateInfo, long>(key => key.FeeId).ToList();
                foreach (var tempfeeIds in listfeeIds)
                {
                    //要送检的机构
                    IList<InspFeeSample> rtempInspFeeSample = new InspFeeSampleDAO().GetInspFeeSampleInfo(-1, BasCommon.GetCenterFeeId(tempfeeIds, tempCenterHspId), new List<short> { 1 }, null);
                    List<int> sampleIds = rtempInspFeeSample.Select(key => key.SampleId).ToList();
                    if (!sampleIds.Count.Equals(0))
                    {
                        if (!sampleIds.Contains(temBarcodeInfo.SampleId))
                        {
                            redt.Message = "标本选择不正确，请确认后重新选择";
                            return redt;
                        }
                    }
                }

                //判断要送检的 登记
                IList<GetShareFeeSimpleInfo> rtempGetShareFeeSimpleInfo=new SampleShareFeeDAO().GetShareFeeSimpleInfo(rtemCenterBatch.ApplyHspId, listfeeIds,tempCenterHspId,-1);
                List<long> sampleShareids =rtempGetShareFeeSimpleInfo.Select(key=>key.ShareId).Distinct().ToList();
                if(!sampleShareids.Count.Equals(1))
                {
                    redt.Message = "当前患者登记医嘱共管配置有问题";
                    return redt;
                }
                long sampleShareId = sampleShareids[0];
                SampleShare tempSampleShare= new SampleShareDAO().SearchSingleSampleShare(sampleShareId);

                // OnlySingle 1 on that share limits the barcode to one fee. For example, two
                // FeeIds under such a share fail, while one passes.
                if(tempSampleShare.OnlySingle.Equals((short)1))
                {
                    if(!listfeeIds.Count.Equals(1))
                    {
                        redt.Message = "当前患者登记医嘱共管配置只容许单开";
                        return redt;
                    }
                }
                // The sample lookup only has to return non-null here; its value is not stored.
                var tempSample = new DictSampleDAO().SearchSingleInfoSampleNameById(temBarcodeInfo.SampleId);
                if (tempSample == null)
                {
                    redt.Message = "当前患者登记标本有问题";
                    return redt;
                }
                #endregion
                foreach (var tempBarcodeFeeInfos in temBarcodeInfo.BarcodeFeeInfo)
                {
                    //获取折扣价
                    CenterBarcodeFee addCenterBarcodeFee = new CenterBarcodeFee();
                    addCenterBarcodeFee.CenterBarcodeId = addCenterBarcode.Id;
                    long tempDictFeeId = -1;
                    // The discounted price is computed from the batch's ApplyHspId and the FeeId,
                    // with -1 signalling failure. The ref arguments let the callee write back a
                    // dict fee id (unused here) and the center hospital id.
                    decimal tempCenterPrice = CenterTool.GetCenterPrice(rtemCenterBatch.ApplyHspId, tempBarcodeFeeInfos.FeeId, -1,ref tempDictFeeId,ref tempCenterHspId);
                    if (tempCenterPrice.Equals((decimal)-1))
                    {
                        redt.Message = "折扣价格有误（" + tempBarcodeFeeInfos.FeeName + "|" + tempBarcodeFeeInfos.FeeId + "）";
                        return redt;
                    }
                    addCenterBarcodeFee.DisPrice = tempCenterPrice;
                    addCenterBarcodeFee.FeeId = tempBarcodeFeeInfos.FeeId;
                    addCenterBarcodeFee.Id = BasCommon.GetSerialNumber((short)411);
                    // The stored InspPrice and FeeName come from the fee table, not from the
                    // request. The request's FeeName only appears in the price error message.
                    InspFee tempInspFee= new InspFeeDAO().SearchSingleInspFeeById(tempBarcodeFeeInfos.FeeId);
                    if(tempInspFee==null)
                    {
                        redt.Message = "医嘱有误";
                        return redt;
                    }
                    addCenterBarcodeFee.InspPrice =tempInspFee.InspPrice;
                    addCenterBarcodeFee.FeeName = tempInspFee.FeeName;
                    addCenterBarcodeFee.Status = 1;
                    addCenterBarcodeFees.Add(addCenterBarcodeFee);
                }
            }

            string strUpdateCenterGroupInfo = "";
            // One DAO call receives the whole set: a new-group flag (request id is -1), the group,
            // its barcodes, fees, new images and image re-links. It returns the state and a
            // message through the out parameter.
            redt.State = temCenterBarcodeGroupDAO.UpdateCenterGroupInfo(req.CenterBatchId, req.CenterBarcodeGroupId.Equals(-1), tempCenterBarcodeGroupId, addCenterBarcodes, addCenterBarcodeFees, addCenterRegisterImges, rtemCenterBarcodeGroup, updateCenterRegisterImges, out strUpdateCenterGroupInfo);
            if(redt.State.Equals(1))
            {
                // On State 1 the message carries the group id, which for a new group is the
                // freshly generated serial the caller needs. On any other state it carries the
                // DAO's text.
                redt.Message = rtemCenterBarcodeGroup.Id.ToString();
            }
            else
            {
                redt.Message = strUpdateCenterGroupInfo;
            }
            return redt;
        }

        /// <summary>
        /// 删除条码组
        /// </summary>
        /// <param name="CenterBarcodeGroupId"></param>
        /// <returns></returns>
        public static ReturnDTO DelCenterGroup(Int64 CenterBarcodeGroupId)
        {
            ReturnDTO redt = new ReturnDTO();

            CenterBarcodeGroupDAO temCenterBarcodeGroupDAO = new CenterBarcodeGroupDAO();
            // Unknown groups return State -1 with no message.
            CenterBarcodeGroup rtemCenterBarcodeGroup = temCenterBarcodeGroupDAO.SearchSingleCenterBarcodeGroup(CenterBarcodeGroupId);
            if (rtemCenterBarcodeGroup == null)
            {
                redt.State = -1;
                return redt;
            }
            //获取预制批次
            CenterBatch rtempCenterBatch = new CenterBatchDAO().SearchSingleCenterBatch(rtemCenterBarcodeGroup.CenterBatchId, "Cache");
            if (rtempCenterBatch == null)
            {
                redt.State = -1;
                return redt;
            }
            //检查批次是否接收信息
            if (!rtempCenterBatch.BatchId.Equals(-1))
            {
                redt.State = -1;
                redt.Message = "当前批次已经登记";
                return redt;
            }

            string tempStrCenterGroupInfoDel = "";
            // The DAO takes a list, so this single id is wrapped. State and message come straight
            // from it.
            redt.State = temCenterBarcodeGroupDAO.DeleteCenterGroupInfo(new List<Int64> { CenterBarcodeGroupId }, out tempStrCenterGroupInfoDel);
            redt.Message = tempStrCenterGroupInfoDel;

            return redt;
        }

        /// <summary>
        /// 按条码删除登记数据
        /// </summary>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        public static ReturnDTO DelCenterGroupByBarcode(string Barcode)
        {
            ReturnDTO redt = new ReturnDTO();
            CenterBarcodeDAO temCenterBarcodeDAO = new CenterBarcodeDAO();
            // All work happens in the DAO; the returned state is passed through without a message.
            redt.State = temCenterBarcodeDAO.UpdateStatusByBarcode(Barcode);
            return redt;
        }

        /// <summary>
        /// 获取条码组对应的患者信息
        /// </summary>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        public static SampleInfoData GetGroupSampleInfo(string Barcode)
        {
            SampleInfoData rSampleInfoData = new SampleInfoData();

            IList<SearchBasDictByClassNoM> rtemListtype1174 = new BasDictDAO().SearchBasDictByClassNo(1174, 1, null);
            IList<short> StatusList = new List<short> { 1 };

            CenterBarcodeDAO rtempCenterBarcodeDAO = new CenterBarcodeDAO();
            CenterBarcodeGroupDAO rtempCenterBarcodeGroupDAO = new CenterBarcodeGroupDAO();
            CenterRegisterDAO rtempCenterRegisterDAO = new CenterRegisterDAO();
            CenterBatchDAO rtempCenterBatchDAO = new CenterBatchDAO();
            CenterBarcodeFeeDAO rtempCenterBarcodeFeeDAO = new CenterBarcodeFeeDAO();
            CenterRegisterImgeDAO rtempCenterRegisterImgeDAO = new CenterRegisterImgeDAO();

            // The barcode must exist with status 1; otherwise the method returns null instead of
            // an empty SampleInfoData.
            CenterBarcode tempCenterBarcode = rtempCenterBarcodeDAO.SearchSingleCenterBarcode(-1, Barcode, StatusList);
            if (tempCenterBarcode == null)
            {
                return null;
            }

            var tempCenterBarcodeGroup = rtempCenterBarcodeGroupDAO.SearchSingleCenterBarcodeGroup(tempCenterBarcode.BarcodeGroupId);
            CenterBatch tempCenterBatch = rtempCenterBatchDAO.SearchSingleCenterBatch(tempCenterBarcode.CenterBatchId, "Cache");

            string tempInspTime = "";
            // All status-1 barcodes of the same group are loaded, so a register record can be
            // found through any barcode in the group.
            IList<GetCenterBarcodeInfo> rtemCenterBarcodeInfo = rtempCenterBarcodeDAO.GetCenterBarcodeInfo(-1, tempCenterBarcode.BarcodeGroupId, -1, StatusList, null, "Cache");
            //当前的条码登记

            CenterRegister tempCenterRegister = new CenterRegister();
            // Patient details are looked up only for groups with FlagPatient 1. Other groups go
            // straight to the default branch with empty patient fields.
            if (tempCenterBarcodeGroup.FlagPatient.Equals((short)1))
            {
                // SearchSingleCenterRegister is queried with the "Week" scope and the group's
                // barcode list; a null result also leads to the default branch.
                tempCenterRegister = rtempCenterRegisterDAO.SearchSingleCenterRegister(-1, "Week", "", rtemCenterBarcodeInfo.Select(key => key.Barcode).ToList(), -1);
            }
            else
            {
                tempCenterRegister = null;
            }
            //条码生成的申请数据 入库时间
            if (tempCenterRegister != null)
            {
                // The collect time comes from the inspection barcode linked to the register record
                // and is formatted to the minute. It stays "" in the default branch.
                tempInspTime = new InspBarcodeDAO().SearchSingleInspBarcode(tempCenterRegister.BarcodeId).CollectTime.ToString("yyyy-MM-dd HH:mm");
                InspApply tempInspApply = new InspApplyDAO().SearchSingleInspApply(tempCenterRegister.ApplyId, "Week");

                rSampleInfoData.Age = tempInspApply.Age;
                rSampleInfoData.AgeUnit = tempInspApply.AgeUnit;
                rSampleInfoData.BedNo = tempInspApply.BedNo;
                rSampleInfoData.OpenDepId = tempInspApply.PatientDep;
                // PatientDep is cast to long for the department lookup, and the department's Name
                // is copied.
                rSampleInfoData.OpenDepName = new InfoDepDAO().SearchSingleInfoDep((long)tempInspApply.PatientDep).Name;
                rSampleInfoData.OpenId = tempCenterRegister.ApplyDocId;
                rSampleInfoData.OpenName = tempCenterRegister.ApplyDoc;
                rSampleInfoData.PatientIdCard = tempInspApply.PatientIdCard;
                rSampleInfoData.PatientName = tempInspApply.PatientName;
                rSampleInfoData.PatientPhone = tempInspApply.PatientPhone;
                rSampleInfoData.PatientType = tempInspApply.PatientType;
                rSampleInfoData.RecordId = -1;
                rSampleInfoData.RecordName = "";
                rSampleInfoData.SampleId = tempCenterBarcode.SampleId;
                rSampleInfoData.SampleName = new DictSampleDAO().SearchSingleInfoSampleNameById(tempCenterBarcode.SampleId);
                rSampleInfoData.Sex = tempInspApply.Sex;

            }
            else
            {
                // The defaults are -1 for ids and numbers, "" for text, and Sex 2. The sample
                // still comes from the scanned barcode itself.
                rSampleInfoData.Age = -1;
                rSampleInfoData.AgeUnit = -1;
                rSampleInfoData.BedNo = "";
                rSampleInfoData.OpenDepId = -1;
                rSampleInfoData.OpenDepName = "";
                rSampleInfoData.OpenId = -1;
                rSampleInfoData.OpenName = "";
                rSampleInfoData.PatientIdCard = "";
                rSampleInfoData.PatientName = "";
                rSampleInfoData.PatientPhone = "";
                rSampleInfoData.PatientType = -1;
                rSampleInfoData.RecordId = -1;
                rSampleInfoData.RecordName = "";
                rSampleInfoData.SampleId = tempCenterBarcode.SampleId;
                rSampleInfoData.SampleName = new DictSampleDAO().SearchSingleInfoSampleNameById(tempCenterBarcode.SampleId);
                rSampleInfoData.Sex = 2;
            }
            rSampleInfoData.Remarks = "";
            rSampleInfoData.Diagnosis = "";
            rSampleInfoData.IdHspOut = "";
            rSampleInfoData.RelBarcode = "";

            rSampleInfoData.ChargeMethod = tempCenterBarcodeGroup.ChargeMethod;
            // FirstOrDefault leaves ChargeMethodName null when class 1174 has no matching entry.
            // The preview method's First() throws in that case instead.
            rSampleInfoData.ChargeMethodName = rtemListtype1174.Where(key => key.SubClassNo.Equals((int)tempCenterBarcodeGroup.ChargeMethod)).Select(key => key.SubClassName).FirstOrDefault();

            rSampleInfoData.Barcode = Barcode;
            // Status 2 and its name are fixed for every barcode this method returns and are not
            // read from any record.
            rSampleInfoData.BarcodeStatus = 2;
            rSampleInfoData.BarcodeStatusName = "已转运";

            // Hospital and creator fields come from the batch read under "Cache". The batch must
            // exist, or these lines fail.
            rSampleInfoData.CenterHspId = tempCenterBatch.CenterHspId;
            rSampleInfoData.ApplyHspId = tempCenterBatch.ApplyHspId;
            rSampleInfoData.ApplyHspName = tempCenterBatch.ApplyHspName;
            rSampleInfoData.CollectTime = tempInspTime;
            rSampleInfoData.CreateId = tempCenterBatch.CreateId;
            rSampleInfoData.CreateName = tempCenterBatch.CreateName;

            rSampleInfoData.NeedApproval = tempCenterBarcodeGroup.NeedApproval;
            rSampleInfoData.FeeInfo = new List<SampleFeeData>();
            // Only the scanned barcode's own fees are listed, not those of the other barcodes in
            // the group. Each fee is reported with Count 1.
            IList<CenterBarcodeFee> rtemCenterBarcodeFeeInfo = rtempCenterBarcodeFeeDAO.GetCenterBarcodeFeeInfo(-1, tempCenterBarcode.Id, StatusList, -1, "Cache");
            foreach (CenterBarcodeFee itemCenterBarcodeFeeInfo in rtemCenterBarcodeFeeInfo)
            {
                SampleFeeData addSampleFeeData = new SampleFeeData();
                addSampleFeeData.DisPrice = itemCenterBarcodeFeeInfo.DisPrice;
                addSampleFeeData.FeeId = itemCenterBarcodeFeeInfo.FeeId;
                addSampleFeeData.FeeName = itemCenterBarcodeFeeInfo.FeeName;
                addSampleFeeData.Price = itemCenterBarcodeFeeInfo.InspPrice;
                addSampleFeeData.Count = 1;

                rSampleInfoData.FeeInfo.Add(addSampleFeeData);
            }

            // Image bodies, not ids, are returned for the whole group, in contrast to
            // GetCenterGroupInfo, which returns only image ids.
            rSampleInfoData.ImgeContent = rtempCenterRegisterImgeDAO.GetCenterRegisterImgeInfo(-1, -1, "Cache", tempCenterBarcodeGroup.Id).Select(key => key.ImgeContent).ToList();


            return rSampleInfoData;
        }
    }
}
