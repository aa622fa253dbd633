/*
 * Handles a specimen's center registration after it is created: marking it deleted, reading it
 * back for display or editing, cancelling a delivery, and grouping specimens into transport
 * batches. Each method reads current rows through DAOs, builds new or changed model objects in
 * memory, and hands them all to a single DAO call at the end, so a failed check returns before
 * that call is made. DeliverByBarcode and Deliver follow the same flow. They look up each
 * specimen's registration, group specimens by the registering institution, and create one batch
 * per institution. They then collect the register, barcode, log, batch-link and apply-group
 * changes. CancelDeliver runs that transition backwards: barcodes return to NewBorn, registrations
 * to signed and apply groups to InspTubesGenerated.
 */
using Barcode;
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.UI;

namespace Interface.Service
{
    public partial class CenterRegisterService
    {
        /// <summary>
        /// 删除标本
        ///     1.取消送检登记(登记时送检机构做) 需要检验中心取消登记
        /// </summary>
        /// <param name="Barcode">条码</param>
        /// <returns></returns>
        public static ReturnDTO DeleteSample(string Barcode)
        {
            ReturnDTO Rto = new ReturnDTO();
            // Collects the ids of every apply group tied to the barcode, so that DeleteRegister
            // receives them together with the barcode and the register.
            IList<long> GroupIdList = new List<long>();
            InspBarcode tempBarcode = new InspBarcode();
            CenterRegister tempRegister = new CenterRegister();
            CenterRegisterDAO dao = new CenterRegisterDAO();
            //通过barcode获取barcodeId
            InspBarcode tempBarcodeByCacheNo = new InspBarcodeDAO().SearchSingleInspBarcode(-1L, Barcode, "Cache");
            // When no cached barcode row matches, the whole block is skipped and Rto comes back
            // without this method setting State or Message.
            if (tempBarcodeByCacheNo != null)
            {
                //删除时做判断 如果已核收就不许删除
                if (tempBarcodeByCacheNo.Status.Equals(BasCommon.InspBarcodeState.AcceptSuccess))
                {
                    // A barcode that has already been accepted (AcceptSuccess) cannot be deleted,
                    // and this check runs before any object is modified.
                    Rto.State = -1;
                    Rto.Message = "状态已变,不可修改";
                    return Rto;
                }
                // tempBarcode now refers to the object returned by the lookup. The next line
                // rewrites its Barcode as a dash, the current time and the old value in brackets,
                // so ABC123 becomes -<time>[ABC123] and the original code no longer stays in that
                // field.
                tempBarcode = tempBarcodeByCacheNo;
                //先添加删除标识（回收）
                tempBarcode.Barcode = "-" + DateTime.Now.ToString("yyMMddHHmmsss") + "[" + tempBarcodeByCacheNo.Barcode + "]";
                //通过条码Id获取登记信息
                IList<CenterRegister> registerInfo =
                    dao.GetCenterRegisterInfo(-1L, tempBarcode.Id, null, null, -1L, -1L, null, null, "Cache", "", "", "", -1);
                // Exactly one cached registration is required. Zero matches and several matches
                // both stop here with an error, before anything reaches the DAO.
                if (!registerInfo.Count.Equals(1))
                {
                    Rto.State = -1;
                    Rto.Message = "请联系管理员";
                    return Rto;
                }
                // Only the status is changed on the loaded register, and all its other fields go
                // to DeleteRegister as they were read.
                tempRegister = registerInfo[0];
                tempRegister.Status = BasCommon.CenterRegisterState.Deleted;
                //取得组条码Id
                IList<InspApplyGroup> InspApplyGroupList =
                    new InspApplyGroupDAO().GetInspApplyGroupByFeeIdBarcodeId(-1L, tempBarcode.Id);
                // Only each group's Id is kept for the delete call.
                foreach (InspApplyGroup inspGroup in InspApplyGroupList)
                {
                    GroupIdList.Add(inspGroup.Id);
                }

                // The DAO's return value becomes State directly, and Message stays unset on this
                // path.
                Rto.State = dao.DeleteRegister(tempBarcode, tempRegister, GroupIdList);
            }
            return Rto;
        }

        /// <summary>
        /// 获取标本信息
        /// </summary>
        /// <param name="Barcode">条码</param>
        /// <param name="SignUserId">登录Id</param>
        /// <param name="Resigter">是否是修改登记 0是正常修改,1是临时修改</param>
        /// <returns></returns>
        public static ReturnDTO<SampleInfoData> GetSampleInfo(string Barcode, long SignUserId, short Resigter = 0)
        {
            // The two dictionary lists loaded next serve only as lookup tables for the
            // ChargeMethod and barcode Status display names near the end.
            CenterRegister tempRegister = new CenterRegister();
            InspBarcode tempBarcode = new InspBarcode();
            ReturnDTO<SampleInfoData> Rto = new ReturnDTO<SampleInfoData>();
            CenterRegisterDAO dao = new CenterRegisterDAO();
            //获取检验方式
            IList<SearchBasDictByClassNoM> InspMethodDict = new BasDictDAO().SearchBasDictByClassNo(1174, 1);
            //获取条码状态
            IList<SearchBasDictByClassNoM> BarcodeStatus = new BasDictDAO().SearchBasDictByClassNo(1031, 1);

            // "All" is passed to every lookup in this method, whereas the other methods in this
            // class read with "Cache".
            string CacheOrFormal = "All";
            tempRegister = dao.SearchSingleCenterRegister(-1L, CacheOrFormal, "", new List<string>() { Barcode });
            if (tempRegister == null)
            {
                // With Resigter 0 a missing register is not an error. State is still 1 and Obj is
                // null, and only the message says the specimen was never registered.
                if (Resigter.Equals(0))
                {
                    Rto.State = 1;
                    Rto.Message = "未登记过";
                    Rto.Obj = null;
                    return Rto;
                }
                else
                {
                    // Any Resigter other than 0 falls back to GetGroupSampleInfo. Its result
                    // becomes Obj even when null, and the not-registered message is added only
                    // when it is null.
                    SampleInfoData tempDate = GetGroupSampleInfo(Barcode);
                    Rto.State = 1;
                    if (tempDate == null)
                    {
                        Rto.Message = "未登记过";
                    }
                    Rto.Obj = tempDate;
                    return Rto;
                }

            }
            else
            {
                // From here on, the register's BarcodeId and ApplyId drive the barcode and apply
                // lookups. Both results are read below without a null check, so both rows are
                // expected to exist.
                InspBarcodeDAO insBarcodeDAO = new InspBarcodeDAO();
                tempBarcode = insBarcodeDAO.SearchSingleInspBarcode(tempRegister.BarcodeId, "", CacheOrFormal);
                InspApplyDAO insApplyDAO = new InspApplyDAO();
                InspApply tempApply = insApplyDAO.SearchSingleInspApply(tempRegister.ApplyId, CacheOrFormal);
                SampleInfoData sampleInfoData = new SampleInfoData();
                sampleInfoData.ApplyHspId = tempRegister.HspId;
                sampleInfoData.Barcode = Barcode;
                sampleInfoData.BedNo = tempApply.BedNo;
                // Date values are returned as strings in year-month-day hour:minute form.
                sampleInfoData.BirthDate = tempApply.BirthDate.ToString("yyyy-MM-dd HH:mm");
                sampleInfoData.CenterHspId = tempRegister.CenterHspId;
                sampleInfoData.CollectTime = tempBarcode.CollectTime.ToString("yyyy-MM-dd HH:mm");
                sampleInfoData.Diagnosis = tempApply.Diagnosis;
                // FeeInfo is attached before it is filled, and the loop appends to that same list
                // instance.
                List<SampleFeeData> FeeInfo = new List<SampleFeeData>();
                sampleInfoData.FeeInfo = FeeInfo;
                // One SampleFeeData is built per fee row of the register, copying its id, name,
                // price, discounted price and count.
                IList<GetInspFeeByRegisterId> tempSearchFeeInfo = dao.GetInspFeeByRegisterId(tempRegister.Id, CacheOrFormal, "", "");
                foreach (GetInspFeeByRegisterId tempInspFee in tempSearchFeeInfo)
                {
                    SampleFeeData tempData = new SampleFeeData();
                    tempData.FeeId = tempInspFee.FeeId;
                    tempData.FeeName = tempInspFee.FeeName;
                    tempData.Price = tempInspFee.InspPrice;
                    tempData.DisPrice = tempInspFee.DisPrice;
                    tempData.Count = tempInspFee.Count;
                    FeeInfo.Add(tempData);
                }
                sampleInfoData.IdHspOut = tempApply.IdHspOut;
                sampleInfoData.OpenDepId = tempRegister.ApplyDep;
                sampleInfoData.OpenDepName = new InfoDepDAO().SearchSingleInfoDep(tempRegister.ApplyDep).Name;
                // A department or doctor name equal to the placeholder 未知 is blanked, so the
                // caller receives an empty string instead.
                sampleInfoData.OpenDepName = sampleInfoData.OpenDepName.Equals("未知") ? "" : sampleInfoData.OpenDepName;
                sampleInfoData.OpenId = tempRegister.ApplyDocId;
                sampleInfoData.OpenName = tempRegister.ApplyDoc.Equals("未知") ? "" : tempRegister.ApplyDoc;
                sampleInfoData.PatientIdCard = tempApply.PatientIdCard;
                sampleInfoData.PatientName = tempApply.PatientName;
                sampleInfoData.PatientPhone = tempApply.PatientPhone;
                sampleInfoData.PatientType = tempApply.PatientType;
                sampleInfoData.RelBarcode = tempRegister.RelBarcode;
                sampleInfoData.Remarks = tempApply.Remarks;
                sampleInfoData.SampleId = tempBarcode.SampleId;
                // The sample name is resolved separately from the barcode's SampleId.
                sampleInfoData.SampleName = new DictSampleDAO().SearchSingleInfoSampleNameById(tempBarcode.SampleId);
                sampleInfoData.Sex = tempApply.Sex;
                sampleInfoData.ChargeMethod = tempRegister.ChargeMethod;
                sampleInfoData.CreateId = tempRegister.CreateId;
                sampleInfoData.CreateName = tempRegister.CreateName;
                sampleInfoData.RecordId = tempRegister.RecordId;
                // RecordName is looked up in the user table by RecordId, while CreateName is
                // copied straight from the register.
                sampleInfoData.RecordName = new InfoUserExtendDAO().GetUserNameByUserId(tempRegister.RecordId);
                // Only Resigter 1 returns image contents. Every other value returns image ids
                // instead, so the caller picks the mode it needs through this argument.
                if (Resigter.Equals(1))
                {
                    IList<string> tempList = new List<string>();
                    tempList = new CenterRegisterImgeDAO().GetCenterRegisterImgeInfo(-1, tempRegister.Id, CacheOrFormal).Select(key=>key.ImgeContent).ToList();
                    // When no image is stored under the register id, the images are looked up by
                    // the barcode text instead.
                    if (tempList.Count.Equals(0))
                    {
                        tempList = new CenterRegisterImgeDAO().GetCenterRegisterImgeInfoByBarcode(CacheOrFormal, Barcode);
                    }
                    sampleInfoData.ImgeContent = tempList;
                }
                else
                {
                    // ImgeContentId is created only on this branch, so on the content branch it
                    // keeps whatever SampleInfoData starts with.
                    sampleInfoData.ImgeContentId = new List<long>();
                    foreach (CenterRegisterImge imgM in new CenterRegisterImgeDAO().GetCenterRegisterImgeInfo(-1, tempRegister.Id, CacheOrFormal))
                    {
                        sampleInfoData.ImgeContentId.Add(imgM.Id);
                    }

                }
                // FirstOrDefault yields null when no dictionary entry matches the code, so a name
                // field can be null while its code is set.
                sampleInfoData.ChargeMethodName = (from key in InspMethodDict where key.SubClassNo.Equals(tempRegister.ChargeMethod) select key.SubClassName).FirstOrDefault();
                sampleInfoData.ApplyHspName = new InfoHspDAO().SearchSingleInfoHsp(tempRegister.HspId).Name;
                sampleInfoData.BarcodeStatus = tempBarcode.Status;
                sampleInfoData.BarcodeStatusName = (from key in BarcodeStatus where key.SubClassNo.Equals(tempBarcode.Status) select key.SubClassName).FirstOrDefault();
                sampleInfoData.Age = tempApply.Age;
                sampleInfoData.AgeUnit = tempApply.AgeUnit;
                sampleInfoData.NeedApproval = tempRegister.NeedApproval;
                Rto.Obj = sampleInfoData;
                // State 1 is returned on every path of this method, whether or not the specimen is
                // found. Callers tell the cases apart by Obj and Message.
                Rto.State = 1;
                return Rto;
            }

        }

        /// <summary>
        /// 取消送检单
        /// </summary>
        /// <param name="BarcodeIds">标本Id  加逗号组合</param>
        /// <returns></returns>
        public static ReturnDTO CancelDeliver(string BarcodeIds)
        {
            // All changes are gathered in these lists and passed to RemoveDeliver in one call at
            // the end, and any failed lookup returns before that call.
            ReturnDTO Rto = new ReturnDTO();
            IList<InspBarcode> InspBarcodeList = new List<InspBarcode>();
            IList<InspDeliverLog> InspDeliverList = new List<InspDeliverLog>();
            IList<InspApplyGroup> InspApplyGroupList = new List<InspApplyGroup>();
            IList<CenterRegister> CenterRegisterList = new List<CenterRegister>();
            CenterRegisterDAO registerDAO = new CenterRegisterDAO();
            InspBatchDAO inspBatchDAO = new InspBatchDAO();
            InspBarcodeDAO barcodeDao = new InspBarcodeDAO();
            InspApplyGroupDAO applyGroupDAO = new InspApplyGroupDAO();
            IList<long> BarcodeIdList = new List<long>();
            // A string with no comma is parsed as a single id, and otherwise each comma-separated
            // part is parsed. long.Parse throws on an empty or non-numeric part, so "12,,13" fails
            // on the empty middle part.
            if (BarcodeIds.IndexOf(',').Equals(-1))
            {
                BarcodeIdList.Add(long.Parse(BarcodeIds));
            }
            else
            {
                BarcodeIdList = BarcodeIds.Split(',').Select(key => long.Parse(key)).ToList();
            }
            // Only registrations currently in the deliver state qualify for cancellation.
            IList<short> regState = new List<short>();
            regState.Add(BasCommon.CenterRegisterState.deliver);
            foreach (long barcodeId in BarcodeIdList)
            {
                // Each id must have a cached registration in that state. The first id without one
                // aborts the whole request, so the ids before it are not cancelled either.
                IList<CenterRegister> registerList = registerDAO.GetCenterRegisterInfo(-1L, barcodeId, null, null, -1L, -1L, regState, null, "Cache", "", "", "", -1);
                if (registerList.Count().Equals(0))
                {
                    Rto.State = -1;
                    Rto.Message = "未找到登记信息";
                    return Rto;
                }
                // Department and operator for the log come from the matching registration's
                // department and creator.
                int depId = registerList[0].DepId;
                long operId = registerList[0].CreateId;
                string operName = registerList[0].CreateName;
                InspBarcode tempBarcode = new InspBarcode();
                tempBarcode.Id = barcodeId;
                // The barcode update carries only Id, Status and DeliverLogId, and it returns the
                // barcode to NewBorn.
                tempBarcode.Status = BasCommon.InspBarcodeState.NewBorn;
                InspDeliverLog tempLog = new InspDeliverLog();
                tempLog.BarcodeId = barcodeId;
                tempLog.DeliverType = BasCommon.DeliverType.Cancel;
                // Each cancel log gets its own serial number, and the barcode's DeliverLogId
                // points at it to link the two rows.
                tempLog.Id = BasCommon.GetSerialNumber(BasCommon.DeliverLog);
                tempLog.DepId = depId;
                // CreateTime is a fixed constant here, whereas the delivery methods use the
                // current time.
                tempLog.CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
                tempLog.OperId = operId;
                tempLog.OperName = operName;
                tempLog.Content = "";
                InspDeliverList.Add(tempLog);
                tempBarcode.DeliverLogId = tempLog.Id;
                InspBarcodeList.Add(tempBarcode);
                CenterRegister tempRegister = new CenterRegister();
                // The loaded register object replaces the new instance above, and its status is
                // set back to signed.
                tempRegister = registerList[0];
                tempRegister.Status = BasCommon.CenterRegisterState.signed;
                CenterRegisterList.Add(tempRegister);
            }
            // The Delivering filter is passed to the group lookup, so only groups still in transit
            // are considered.
            IList<short> applyGroupState = new List<short>();
            applyGroupState.Add(BasCommon.InspApplyGroupState.Delivering);

            //群组条码
            IList<long> GroupId = new InspBarcodeGroupDAO().GetApplyGroupIdByBarcode(BarcodeIdList, applyGroupState);
            // Each group is re-read from the cache and its status checked again before it is added
            // for reverting.
            foreach (long groupBarcode in GroupId)
            {
                InspApplyGroup tempLog = applyGroupDAO.SearchSingleInspApplyGroup(groupBarcode, "Cache");
                if (tempLog.Status.Equals(BasCommon.InspApplyGroupState.Delivering))
                {
                    // A fresh InspApplyGroup carries just Id and the new status. It is added to
                    // the list before its fields are set, and this works because the list holds
                    // the reference.
                    InspApplyGroup tempInsp = new InspApplyGroup();
                    InspApplyGroupList.Add(tempInsp);
                    tempInsp.Id = groupBarcode;
                    tempInsp.Status = BasCommon.InspApplyGroupState.InspTubesGenerated;
                }
            }
            //取消送检单
            Rto.State = inspBatchDAO.RemoveDeliver(InspBarcodeList, InspDeliverList, InspApplyGroupList, CenterRegisterList);
            // State is whatever RemoveDeliver returns, and no Message is set after that call.
            return Rto;
        }

        /// <summary>
        ///  按号转运 
        /// </summary>
        /// <param name="BarcodeList">标本条码</param>
        /// <returns></returns>
        public static ReturnDTO DeliverByBarcode(IList<string> BarcodeList)
        {
            // Follows the same flow as Deliver, with three differences: it starts from barcode
            // strings, creates no freezer link, and accepts wider sets of barcode and apply-group
            // states.
            ReturnDTO Rto = new ReturnDTO();
            InspBarcodeDAO insBarcodeDAO = new InspBarcodeDAO();
            CenterRegisterDAO centerRegisterDSO = new CenterRegisterDAO();
            InspApplyGroupDAO inspApplyGroupDAO = new InspApplyGroupDAO();
            InspBarcodeDAO inspBatchBarcodeDAO = new InspBarcodeDAO();
            IList<InspBatch> InspbatchList = new List<InspBatch>();
            IList<ColdBatchRel> rel = new List<ColdBatchRel>();
            IList<InspBarcode> barcodeList = new List<InspBarcode>();
            IList<InspBatchBarcode> batchBarcodeList = new List<InspBatchBarcode>();
            IList<InspDeliverLog> LogList = new List<InspDeliverLog>();
            IList<InspApplyGroup> applyGroupList = new List<InspApplyGroup>();
            IList<CenterRegister> centerRegisterList = new List<CenterRegister>();
            //检查传入的标本条码是否为空
            if(BarcodeList.Count().Equals(0))
            {
                // An empty list is rejected before any lookup.
                Rto.State = -1;
                Rto.Message = "转运信息不能为空";
                return Rto;
            }
            //查询是否达到扫码条件
            IList<short> state = new List<short>();
            // Registrations in the signed or deliver state qualify, so specimens that are already
            // delivered can be placed in a new batch.
            state.Add(BasCommon.CenterRegisterState.signed);
            state.Add(BasCommon.CenterRegisterState.deliver);
            // Maps the registering institution's HspId, as a string key, to its specimens, and
            // each key later becomes one batch.
            IDictionary<string, IList<DeliverInfo>> tempDict = new Dictionary<string, IList<DeliverInfo>>();
            // These four values are filled from the first specimen's registration only, then
            // applied to every batch and log built below.
            int senderHspId = 0;
            int depId = 0;
            long operId = 0;
            string operName = "";
            int i = 0;
            // Barcode text is translated to ids first. If none come back, the loops below do
            // nothing and the DAO receives empty lists.
            IList<long> ids = insBarcodeDAO.GetIdByBarcode(BarcodeList, "Cache").ToList();
            foreach (long barcodeId in ids)
            {
                // A missing registration for any id aborts the whole request before any batch is
                // built.
                IList<CenterRegister> registerList = centerRegisterDSO.GetCenterRegisterInfo(-1L, barcodeId, null, null, -1L, -1L, state, null, "Cache", "", "", "", -1);
                if (registerList.Count().Equals(0))
                {
                    Rto.State = -1;
                    Rto.Message = "未找到登记信息";
                    return Rto;
                }
                //一转运单对应多机构
                int hspId = registerList[0].HspId;
                // Grouping example: ids A, B and C with HspId 5, 5 and 7 give the keys "5" → [A,
                // B] and "7" → [C], hence two batches.
                if (!tempDict.Keys.Contains(hspId.ToString()))
                {
                    DeliverInfo tempinfo = new DeliverInfo();
                    tempinfo.BarcodeId = barcodeId;
                    tempinfo.RegisterId = registerList[0].Id;
                    tempDict[hspId.ToString()] = new List<DeliverInfo>() { tempinfo };
                }
                else
                {
                    DeliverInfo tempinfo = new DeliverInfo();
                    tempinfo.BarcodeId = barcodeId;
                    tempinfo.RegisterId = registerList[0].Id;
                    tempDict[hspId.ToString()].Add(tempinfo);
                }
                // i counts the processed ids, so this block runs only for the first one.
                if (i.Equals(0))
                {
                    depId = registerList[0].DepId;
                    operId = registerList[0].CreateId;
                    operName = registerList[0].CreateName;
                    senderHspId = registerList[0].CenterHspId;
                }
                i++;
            }
            //开始循环将标本分入转运单
            foreach (KeyValuePair<string, IList<DeliverInfo>> tempList in tempDict)
            {
                // The string key is turned back into the institution id, which is stored as the
                // batch's HspId.
                int strId = Convert.ToInt32(tempList.Key);
                //标本Id
                IList<long> listBarcodeId = tempList.Value.Select(key => key.BarcodeId).ToList();
                //登记Id
                IList<long> listRegisterId = tempList.Value.Select(key => key.RegisterId).ToList();
                //创建转运单
                InspBatch batch = new InspBatch();
                // The batch is added to the list first and filled afterwards, because the list
                // holds the same reference.
                InspbatchList.Add(batch);
                // Each batch gets a fresh serial Id, used below as BatchId on every batch-barcode
                // link. Its barcode is generated from the first specimen's CenterHspId.
                batch.Id = BasCommon.GetSerialNumber(BasCommon.InspBatch);
                batch.Barcode = BasCommon.GetBarcode(senderHspId, HospitalStat.BarcodeText.InspBatch, 0);
                batch.DeliverDepId = depId;
                batch.DeliverOperId = operId;
                batch.DeliverOperName = operName;
                batch.DeliverTime = BasCommon.GetCurrentDateTime();
                batch.Description = "";
                batch.GenerateType = BasCommon.EnumInspBatch.GenerateType.ByInspBarcode;
                batch.Type = BasCommon.InspBatchState.Generated;
                batch.SignCreateTime = BasCommon.GetCurrentDateTime();
                batch.SignDepId = depId;
                // The batch has no sign-off operator yet, shown as -1 with an empty name.
                batch.SignOperId = -1L;
                batch.SignOperName = "";
                batch.HspId = strId;

                //循环标本的  登记表=》已做送检 检验机构转运单=》新增 
                foreach (long tempRegisterId in listRegisterId)
                {
                    long tempId = tempRegisterId;
                    CenterRegister tempState = centerRegisterDSO.SearchSingleCenterRegister(tempId, "Cache");
                    // Only registrations that are still signed are moved to deliver. Those already
                    // in deliver are re-read but not added, while their barcodes still get a log
                    // and a batch link.
                    if (tempState.Status.Equals(BasCommon.CenterRegisterState.signed))
                    {
                        CenterRegister temp = tempState;
                        temp.Id = tempId;
                        temp.Status = BasCommon.CenterRegisterState.deliver;
                        temp.RelBarcode = "null";
                        centerRegisterList.Add(temp);
                    }
                }
                // Three records are built for each specimen: a Deliver log with the current time,
                // a barcode update linked to that log, and a link row tying the barcode to this
                // batch.
                for (int count = 0; count < listBarcodeId.Count; count++)
                {
                    //送检登记信息日志
                    long barcodeId = listBarcodeId[count];
                    // The current barcode row is read only to decide whether its status changes.
                    InspBarcode temBarcode = insBarcodeDAO.SearchSingleInspBarcode(barcodeId, "", "Cache");
                    InspDeliverLog tempLog = new InspDeliverLog();
                    tempLog.BarcodeId = barcodeId;
                    tempLog.DeliverType = BasCommon.DeliverType.Deliver;
                    tempLog.Id = BasCommon.GetSerialNumber(BasCommon.DeliverLog);
                    tempLog.DepId = depId;
                    tempLog.CreateTime = BasCommon.GetCurrentDateTime();
                    tempLog.OperId = operId;
                    tempLog.OperName = operName;
                    tempLog.Content = "";
                    LogList.Add(tempLog);
                    //标本信息
                    InspBarcode tempBarcodeModel = new InspBarcode();
                    tempBarcodeModel.DeliverLogId = tempLog.Id;
                    tempBarcodeModel.Id = barcodeId;
                    // NewBorn or Canceled barcodes become Delivering. For any other status, the
                    // update object gets no Status assignment here.
                    if (temBarcode.Status.Equals(BasCommon.InspBarcodeState.NewBorn) || temBarcode.Status.Equals(BasCommon.InspBarcodeState.Canceled))
                    {
                        tempBarcodeModel.Status = BasCommon.InspBarcodeState.Delivering;
                    }
                    barcodeList.Add(tempBarcodeModel);
                    //标本信息转运单
                    InspBatchBarcode inspBatchBarcode = new InspBatchBarcode();
                    inspBatchBarcode.BarcodeId = barcodeId;
                    inspBatchBarcode.BatchId = batch.Id;
                    inspBatchBarcode.Description = "";
                    // Each link row gets its own serial Id.
                    inspBatchBarcode.Id = BasCommon.GetSerialNumber(BasCommon.InspBatchBarcode);
                    inspBatchBarcode.Status = BasCommon.EnumInspBatchBarcode.GenerateType.ByInspBarcode;
                    batchBarcodeList.Add(inspBatchBarcode);
                }

                //查询条码对应申请组条码
                IList<long> applyInfo = new InspBarcodeGroupDAO().GetApplyGroupIdByBarcode(listBarcodeId);
                // Apply groups for this batch's barcodes are fetched without a state filter, then
                // re-read one by one and checked.
                foreach (long applyId in applyInfo)
                {
                    InspApplyGroup tempState = inspApplyGroupDAO.SearchSingleInspApplyGroup(applyId, "Cache");
                    // Groups in the InspTubesGenerated or barcodeToEnd status move to Delivering,
                    // and all others are left out of the update.
                    if (tempState.Status.Equals(BasCommon.InspApplyGroupState.InspTubesGenerated)||tempState.Status.Equals(BasCommon.InspApplyGroupState.barcodeToEnd))
                    {
                        InspApplyGroup tempApply = new InspApplyGroup();
                        applyGroupList.Add(tempApply);
                        tempApply.Id = applyId;
                        tempApply.Status = BasCommon.InspApplyGroupState.Delivering;
                    }
                }
            }
            //按号转运
            Rto.State = new InspBarcodeDAO().DeliverByBarcode(barcodeList, LogList, applyGroupList, batchBarcodeList, InspbatchList, rel, centerRegisterList, new List<InspCollectLog>());
            // State comes from DeliverByBarcode, which received the empty ColdBatchRel list and an
            // empty collect-log list.
            return Rto;
        }

        /// <summary>
        /// 送检
        /// </summary>
        /// <param name="ListBarcodeId">标本Id</param>
        /// <param name="ColdId">冰柜Id</param>
        /// <returns></returns>
        public static ReturnDTO Deliver(IList<long> ListBarcodeId, string ColdId)
        {
            // A null ColdId is turned into an empty string, so the later check needs only one
            // comparison. An empty ColdId means no freezer link is created.
            if (ColdId == null)
            {
                ColdId = "";
            }
            // Groups and batches specimens the same way as DeliverByBarcode, starting from barcode
            // ids directly. Only NewBorn barcodes and InspTubesGenerated groups change status
            // here.
            ReturnDTO Rto = new ReturnDTO();
            InspBarcodeDAO insBarcodeDAO = new InspBarcodeDAO();
            CenterRegisterDAO centerRegisterDSO = new CenterRegisterDAO();
            InspApplyGroupDAO inspApplyGroupDAO = new InspApplyGroupDAO();
            InspBarcodeDAO inspBatchBarcodeDAO = new InspBarcodeDAO();
            IList<InspBatch> InspbatchList = new List<InspBatch>();
            IList<ColdBatchRel> rel = new List<ColdBatchRel>();
            IList<InspBarcode> barcodeList = new List<InspBarcode>();
            IList<InspBatchBarcode> batchBarcodeList = new List<InspBatchBarcode>();
            IList<InspDeliverLog> LogList = new List<InspDeliverLog>();
            IList<InspApplyGroup> applyGroupList = new List<InspApplyGroup>();
            IList<CenterRegister> centerRegisterList = new List<CenterRegister>();
            //检查传入的标本Id是否为空
            if (ListBarcodeId.Count().Equals(0))
            {
                Rto.State = -1;
                Rto.Message = "转运信息不能为空";
                return Rto;
            }


            //查询是否达到送检条件
            IList<short> state = new List<short>();
            state.Add(BasCommon.CenterRegisterState.signed);
            state.Add(BasCommon.CenterRegisterState.deliver);
            IDictionary<string, IList<DeliverInfo>> tempDict = new Dictionary<string, IList<DeliverInfo>>();
            int senderHspId = 0;
            int depId = 0;
            long operId = 0;
            string operName = "";
            int i = 0;
            // depoId holds a barcode id. Each one must have a cached registration in the signed or
            // deliver state, or the whole request is rejected.
            foreach (long depoId in ListBarcodeId)
            {
                IList<CenterRegister> registerList = centerRegisterDSO.GetCenterRegisterInfo(-1L, depoId, null, null, -1L, -1L, state, null, "Cache", "", "", "", -1);
                if (registerList.Count().Equals(0))
                {
                    Rto.State = -1;
                    Rto.Message = "未找到登记信息";
                    return Rto;
                }
                //一转运单对应多机构
                int hspId = registerList[0].HspId;
                if (!tempDict.Keys.Contains(hspId.ToString()))
                {
                    DeliverInfo tempinfo = new DeliverInfo();
                    tempinfo.BarcodeId = depoId;
                    tempinfo.RegisterId = registerList[0].Id;
                    tempDict[hspId.ToString()] = new List<DeliverInfo>() { tempinfo };
                }
                else
                {
                    DeliverInfo tempinfo = new DeliverInfo();
                    tempinfo.BarcodeId = depoId;
                    tempinfo.RegisterId = registerList[0].Id;
                    tempDict[hspId.ToString()].Add(tempinfo);
                }
                // Department, operator and sending center come from the first id's registration
                // and are shared by every batch.
                if (i.Equals(0))
                {
                    depId = registerList[0].DepId;
                    operId = registerList[0].CreateId;
                    operName = registerList[0].CreateName;
                    senderHspId = registerList[0].CenterHspId;
                }
                i++;
            }

            //开始循环将标本分入转运单
            foreach (KeyValuePair<string, IList<DeliverInfo>> tempList in tempDict)
            {
                int strId = Convert.ToInt32(tempList.Key);
                //标本Id
                IList<long> listBarcodeId = tempList.Value.Select(key => key.BarcodeId).ToList();
                //登记Id
                IList<long> listRegisterId = tempList.Value.Select(key => key.RegisterId).ToList();
                //创建转运单
                InspBatch batch = new InspBatch();
                InspbatchList.Add(batch);
                batch.Id = BasCommon.GetSerialNumber(BasCommon.InspBatch);
                batch.Barcode = BasCommon.GetBarcode(senderHspId, HospitalStat.BarcodeText.InspBatch, 0);
                batch.DeliverDepId = depId;
                batch.DeliverOperId = operId;
                batch.DeliverOperName = operName;
                batch.DeliverTime = BasCommon.GetCurrentDateTime();
                batch.Description = "";
                batch.GenerateType = BasCommon.EnumInspBatch.GenerateType.ByInspBarcode;
                batch.Type = BasCommon.InspBatchState.Generated;
                batch.SignCreateTime = BasCommon.GetCurrentDateTime();
                batch.SignDepId = depId;
                batch.SignOperId = -1L;
                batch.SignOperName = "";
                batch.HspId = strId;
                //生成转运单冰柜数据
                if (ColdId != "")
                {
                    // When a ColdId is given, each batch gets one ColdBatchRel with its own serial
                    // Id. It links the batch id to that freezer number in the New status.
                    ColdBatchRel tempCold = new ColdBatchRel();
                    rel.Add(tempCold);
                    tempCold.BatchId = batch.Id;
                    tempCold.ColdNumber = ColdId;
                    tempCold.Id = BasCommon.GetSerialNumber(BasCommon.ColdBatchRel);
                    tempCold.Status = BasCommon.ColdBatchRelState.New;
                }
                //循环标本的  登记表=》已做送检 检验机构转运单=》新增 
                foreach (long tempRegisterId in listRegisterId)
                {
                    long tempId = tempRegisterId;
                    CenterRegister tempState = centerRegisterDSO.SearchSingleCenterRegister(tempId, "Cache");
                    // As in DeliverByBarcode, only signed registrations are moved to deliver.
                    if (tempState.Status.Equals(BasCommon.CenterRegisterState.signed))
                    {
                        CenterRegister temp = tempState;
                        temp.Id = tempId;
                        temp.Status = BasCommon.CenterRegisterState.deliver;
                        temp.RelBarcode = "null";
                        centerRegisterList.Add(temp);
                    }
                }
                for (int count = 0; count < listBarcodeId.Count; count++)
                {
                    //送检登记信息日志
                    long barcodeId = listBarcodeId[count];
                    InspBarcode temBarcode = insBarcodeDAO.SearchSingleInspBarcode(barcodeId, "", "Cache");
                    InspDeliverLog tempLog = new InspDeliverLog();
                    tempLog.BarcodeId = barcodeId;
                    tempLog.DeliverType = BasCommon.DeliverType.Deliver;
                    tempLog.Id = BasCommon.GetSerialNumber(BasCommon.DeliverLog);
                    tempLog.DepId = depId;
                    tempLog.CreateTime = BasCommon.GetCurrentDateTime();
                    tempLog.OperId = operId;
                    tempLog.OperName = operName;
                    tempLog.Content = "";
                    LogList.Add(tempLog);
                    //标本信息
                    InspBarcode tempBarcodeModel = new InspBarcode();
                    tempBarcodeModel.DeliverLogId = tempLog.Id;
                    tempBarcodeModel.Id = barcodeId;
                    // A Canceled barcode is not moved to Delivering here, unlike in
                    // DeliverByBarcode. Only NewBorn is.
                    if (temBarcode.Status.Equals(BasCommon.InspBarcodeState.NewBorn))
                    {
                        tempBarcodeModel.Status = BasCommon.InspBarcodeState.Delivering;
                    }
                    barcodeList.Add(tempBarcodeModel);
                    //标本信息转运单
                    InspBatchBarcode inspBatchBarcode = new InspBatchBarcode();
                    inspBatchBarcode.BarcodeId = barcodeId;
                    inspBatchBarcode.BatchId = batch.Id;
                    inspBatchBarcode.Description = "";
                    inspBatchBarcode.Id = BasCommon.GetSerialNumber(BasCommon.InspBatchBarcode);
                    inspBatchBarcode.Status = BasCommon.EnumInspBatchBarcode.GenerateType.ByInspBarcode;
                    batchBarcodeList.Add(inspBatchBarcode);
                }

                //查询条码对应申请组条码
                IList<long> applyInfo = new InspBarcodeGroupDAO().GetApplyGroupIdByBarcode(listBarcodeId);
                foreach (long applyId in applyInfo)
                {
                    InspApplyGroup tempState = inspApplyGroupDAO.SearchSingleInspApplyGroup(applyId, "Cache");
                    // Only InspTubesGenerated groups are moved to Delivering here.
                    if (tempState.Status.Equals(BasCommon.InspApplyGroupState.InspTubesGenerated))
                    {
                        InspApplyGroup tempApply = new InspApplyGroup();
                        applyGroupList.Add(tempApply);
                        tempApply.Id = applyId;
                        tempApply.Status = BasCommon.InspApplyGroupState.Delivering;
                    }
                }
            }
            
            //送检处理
            Rto.State = new InspBarcodeDAO().Deliver(barcodeList, LogList, applyGroupList, batchBarcodeList, InspbatchList, rel, centerRegisterList, new List<InspCollectLog>());
            // State is the result of InspBarcodeDAO.Deliver, which also receives the ColdBatchRel
            // list filled above.
            return Rto;
        }
    }
}
