/*
 * Turns an external order submission into laboratory application records written in a single
 * database call, and expands a batch submission into one such call per ordered item. A single
 * submission first resolves the opening and confirming department and user. It then reuses or
 * creates the application keyed by RelApplyId and checks the fee and its sample-share group.
 * Finally it either attaches the item to an existing barcode of the same application that can
 * share a tube, or creates a new barcode with a center registration. All records are gathered in
 * local lists and passed together to InsertInspApplyAllV2. Batch items share nothing in memory;
 * later items see the application and barcodes written by earlier ones only by reading them back
 * from the database.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Interface.Service
{
    public partial class CenterRegisterService
    {
        /// <summary>
        /// 中心端提交医嘱信息
        /// </summary>
        public static ReturnDTO SubmitOrder(int Soft, RequestSubmitOrder requestSubmitOrder)
        {
            
            // Optional text fields are turned into empty strings on the request object itself, so
            // later tests such as FeeName.Equals("") and the values copied into the records never
            // meet null.
            if (requestSubmitOrder.Remarks == null)
            {
                requestSubmitOrder.Remarks = "";
            }
            if (requestSubmitOrder.Diagnosis == null)
            {
                requestSubmitOrder.Diagnosis = "";
            }
            if (requestSubmitOrder.PatientPhone == null)
            {
                requestSubmitOrder.PatientPhone = "";
            }
            if (requestSubmitOrder.PatientIdCard == null)
            {
                requestSubmitOrder.PatientIdCard = "";
            }
            if (requestSubmitOrder.OpenName == null)
            {
                requestSubmitOrder.OpenName = "";
            }
            if (requestSubmitOrder.ConfirmName == null)
            {
                requestSubmitOrder.ConfirmName = "";
            }
            if (requestSubmitOrder.FeeName == null)
            {
                requestSubmitOrder.FeeName = "";
            }
            if (requestSubmitOrder.Address == null)
            {
                requestSubmitOrder.Address = "";
            }
            int ExcuteDepId;
            int SampleId;
            int SampleFomartId;
            long ShareId;
            InspApplyGroup _InspApplyGroup;
            long FeeId;
            int OpenDepId;            
            // ret is filled only on the duplicate, unknown-fee and share-group exits and from the
            // final insert; every other early exit returns the DTO produced by SetupDepUser
            // instead.
            ReturnDTO ret = new ReturnDTO();
            InfInspRelDAO dao_InfInspRel = new InfInspRelDAO();
            // The duplicate test asks whether a type 0 relation for this Soft already carries
            // RelLisId; type 0 rows are the ones this method later writes from the new apply group
            // Id to RelLisId.
            IList<short> types = new List<short>();
            types.Add(0);
            IList<int> sofeIds = new List<int>();
            sofeIds.Add(Soft);
            IList<string> rels = new List<string>();
            rels.Add(requestSubmitOrder.RelLisId);

            //重复鉴验证
            if (!dao_InfInspRel.CheckInfInspRelExists(-1, types, sofeIds, rels).Equals(0))
            {
                // A RelLisId that is already recorded is answered with success and nothing is
                // written, so resending the same item does not create a second apply group.
                ret.State = 1;
                ret.Message = "提交成功";
                return ret;
            }
            rels.Clear();
            rels.Add(requestSubmitOrder.RelApplyId);
            // Type 6 relations map RelApplyId to an InspApply Id and are added below when a new
            // application is built. A result of 0 means none exists yet and is changed to -1,
            // which the rest of the method treats as the "create a new application" marker; the
            // same value is passed to ShareBarcode.
            long id = dao_InfInspRel.GetIdByTypeSoftRelId(6, Soft, requestSubmitOrder.RelApplyId);
            if (id.Equals(0))
            {
                id = -1;
            }
            //申明必要变量
            InfBasRelDAO dao_InfBasRel = new InfBasRelDAO();
            SampleShareDAO dao_SampleShare = new SampleShareDAO();
            InspBarcodeDAO dao_InspBarcode = new InspBarcodeDAO();
            InspFeeDAO dao_InspFee = new InspFeeDAO();
            InspApplyDAO dao_InspApply = new InspApplyDAO();


            InspApply _InspApply = new InspApply();
            IList<CenterApplyPrice> _CenterApplyPrices = new List<CenterApplyPrice>();
            IList<InspApplyGroup> _InspApplyGroups = new List<InspApplyGroup>();
            IList<InspOpenLog> _InspOpenLogs = new List<InspOpenLog>();
            IList<InspBarcode> _InspBarcodes = new List<InspBarcode>();
            IList<CenterRegister> _CenterRegisters = new List<CenterRegister>();
            IList<InspBarcodeGroup> _InspBarcodeGroups = new List<InspBarcodeGroup>();
            IList<HisExcuteLog> _HisExcuteLogs = new List<HisExcuteLog>();
            IList<HisFeeLog> _HisFeeLogs = new List<HisFeeLog>();
            IList<InfInspRel> _InfInspRels = new List<InfInspRel>();
            int CenterHspId = requestSubmitOrder.CenterHspId;
            int ApplyHspId = requestSubmitOrder.ApplyHspId;
            //设置开单信息
            OpenDepId = 0;
            long OpenId = 0;
            // The opening department and user are looked up within ApplyHspId, and a State other
            // than 1 is handed back unchanged. OpenId may be -1 when the name is unknown, and that
            // -1 is stored as is on the logs and registration.
            ReturnDTO openDepUserRet = SetupDepUser(ApplyHspId, requestSubmitOrder.OpenDepName, requestSubmitOrder.OpenName, out OpenDepId, out OpenId);
            if (!openDepUserRet.State.Equals(1))
            {
                return openDepUserRet;
            }
            //设置确认信息
            int ConfirmDepId = 0;
            long ConfirmId = 0;
            // The confirming side is resolved the same way; ConfirmDepId and ConfirmId end up only
            // on the execute log or the fee log.
            ReturnDTO confirmDepUserRet = SetupDepUser(ApplyHspId, requestSubmitOrder.ConfirmDepName, requestSubmitOrder.ConfirmName, out ConfirmDepId, out ConfirmId);
            if (!confirmDepUserRet.State.Equals(1))
            {
                return confirmDepUserRet;
            }
            List<long> barcodeIds = new List<long>();
            // Existing barcodes for this patient and application arrive as one row per barcode and
            // fee pair. The loop folds them into one ApplyBarcodeData per BarcodeId whose FeeIds
            // lists every fee wrapped in commas. For example, rows (barcode 5, fee 12) and
            // (barcode 5, fee 34) give a single entry with FeeIds ",12,34,". All other columns
            // come from the first row seen for that barcode.
            IList<ShareBarcode> shareBarcodes = dao_InspBarcode.ShareBarcode(requestSubmitOrder.IdHspOut, requestSubmitOrder.PatientType, null, id);
            IList<ApplyBarcodeData> applyBarcodeData = new List<ApplyBarcodeData>();
            foreach (ShareBarcode key in shareBarcodes)
            {
                bool temp = false;
                for (int i = 0; i < applyBarcodeData.Count; i++)
                {
                    ApplyBarcodeData barcode = applyBarcodeData[i];
                    if (barcode.BarcodeId.Equals(key.BarcodeId))
                    {
                        temp = true;
                        ApplyBarcodeData objectTemp = applyBarcodeData[i];
                        // Appending the fee followed by a comma keeps the
                        // leading-and-trailing-comma form, so a later search for ",34," cannot
                        // match inside ",134,".
                        objectTemp.FeeIds += key.FeeId+",";
                        break;
                    }
                }
                if (!temp)
                {
                    ApplyBarcodeData objectTemp=new ApplyBarcodeData();
                    objectTemp.BarcodeId=key.BarcodeId;
                    objectTemp.ExcuteDepId= key.ExcuteDepId;
                    objectTemp.FeeIds = ","+key.FeeId + ",";
                    objectTemp.SampleFomartId= key.SampleFomartId;
                    objectTemp.SampleId= key.SampleId;
                    objectTemp.SampleShareId= key.SampleShareId;
                    objectTemp.BrightMorning=key.BrightMorning.ToString("yyyy-MM-dd");
                    objectTemp.FastFlag=key.FastFlag;
                    objectTemp.ApplyDepId= key.ApplyDepId;
                    applyBarcodeData.Add(objectTemp);
                }
            }
            if (id.Equals(-1))
            {
                // New application: age and age unit are computed from BirthDate for the center.
                // BirthDate and OpenTime go through DateTime.Parse, so both must be parseable text
                // before anything is written.
                PatientAge ageJ = Util.GetAge(DateTime.Parse(requestSubmitOrder.BirthDate), CenterHspId);
                _InspApply.Age = ageJ.Age;
                _InspApply.AgeUnit = ageJ.AgeUnit;
                _InspApply.BedNo = requestSubmitOrder.BedNo;
                _InspApply.BirthDate = DateTime.Parse(requestSubmitOrder.BirthDate);
                _InspApply.Diagnosis = requestSubmitOrder.Diagnosis;
                _InspApply.History = "";
                _InspApply.Id = BasCommon.GetSerialNumber(DataTableCode.InspApply);
                _InspApply.IdCard = requestSubmitOrder.IdCard;
                _InspApply.IdHspOut = requestSubmitOrder.IdHspOut;
                _InspApply.PatientId = requestSubmitOrder.PatientId;
                _InspApply.CardType = requestSubmitOrder.CardType;
                _InspApply.PatientDep = OpenDepId;
                _InspApply.PatientName = requestSubmitOrder.PatientName;
                _InspApply.PatientType = requestSubmitOrder.PatientType;
                _InspApply.Remarks = requestSubmitOrder.Remarks;
                _InspApply.Sex = requestSubmitOrder.Sex;
                _InspApply.UpdateTime = DateTime.Parse(requestSubmitOrder.OpenTime);
                _InspApply.PatientPhone = requestSubmitOrder.PatientPhone;
                _InspApply.PatientIdCard = requestSubmitOrder.PatientIdCard;
                _InspApply.CardType = requestSubmitOrder.CardType;
                _InspApply.PatientId = requestSubmitOrder.PatientId;
                _InspApply.Address = requestSubmitOrder.Address;
                //医嘱关系
                _InfInspRels.Add(new InfInspRel() { Id=_InspApply.Id, RelId= requestSubmitOrder.RelApplyId, Type=6, SoftId= Soft });
            }
            else
            {
                // An existing application is only loaded here. It is later passed to the insert as
                // null, so only the new group-level records are written for it.
                _InspApply = dao_InspApply.SearchSingleInspApply(id);
            }
            FeeId = requestSubmitOrder.FeeId;
            SampleId = requestSubmitOrder.SampleId;
            SampleFomartId = 0;
            ExcuteDepId = 0;
            // An ExcuteDepId of -1 means the first execute department configured for the center
            // hospital is used.
            if (requestSubmitOrder.ExcuteDepId.Equals(-1))
            {
                ExcuteDepId = new InfoDepGroupDAO().GetExcuteDepIdByHspId(CenterHspId)[0];
            }
            else
            {
                ExcuteDepId = requestSubmitOrder.ExcuteDepId;
            }
            // An unknown FeeId ends the call with State -1 and "医嘱无效" before any record is built
            // from the fee.
            InspFee _InspFee = dao_InspFee.SearchSingleInspFeeById(FeeId);
            if (_InspFee == null)
            {
                ret.State = -1;
                ret.Message = "医嘱无效";
                return ret;
            }
            // A single submission always produces one apply group and one open log. The relation
            // list holds the type 0 row, plus the type 6 row when the application is new.
            _InspApplyGroup = new InspApplyGroup();
            _InspApplyGroups.Add(_InspApplyGroup);
            InspOpenLog _InspOpenLog = new InspOpenLog();
            _InspOpenLogs.Add(_InspOpenLog);
            _InspOpenLog.Id = BasCommon.GetSerialNumber(DataTableCode.InspOpenLog);
            InfInspRel _InspRel = new InfInspRel();
            _InfInspRels.Add(_InspRel);
            //新增执行关系
            HisExcuteLog _HisExcuteLog = new HisExcuteLog();
            HisFeeLog _HisFeeLog = new HisFeeLog();
            // PatientType 2 gets an execute log and group status 3; every other type gets a fee
            // log and status 2. On the group, the id field for the log kind not created is set to
            // -1.
            if (requestSubmitOrder.PatientType.Equals(2))
            {
                _HisExcuteLog.Id = BasCommon.GetSerialNumber(DataTableCode.HisExcuteLog);
                _HisExcuteLogs.Add(_HisExcuteLog);
            }
            else
            {
                _HisFeeLog.Id = BasCommon.GetSerialNumber(DataTableCode.HisFeeLog);
                _HisFeeLogs.Add(_HisFeeLog);
            }
            _InspApplyGroup.ApplyId = _InspApply.Id;
            _InspApplyGroup.ExcuteLogId = (requestSubmitOrder.PatientType.Equals(2)?_HisExcuteLog.Id: -1);
            _InspApplyGroup.FastFlag = requestSubmitOrder.Fast;
            _InspApplyGroup.FeeId = FeeId;
            _InspApplyGroup.FeeLogId =(!requestSubmitOrder.PatientType.Equals(2)?_HisFeeLog.Id:-1);
            // An empty FeeName (null was already turned into "") or an InspPrice of -1 falls back
            // to the name and price from the fee dictionary.
            _InspApplyGroup.FeeName = requestSubmitOrder.FeeName.Equals("")? _InspFee.FeeName : requestSubmitOrder.FeeName;
            _InspApplyGroup.Id = BasCommon.GetSerialNumber(DataTableCode.InspApplyGroup);
            _InspApplyGroup.ScienceFlag = 0;
            _InspApplyGroup.InspPrice = requestSubmitOrder.InspPrice.Equals(-1) ? _InspFee.InspPrice : requestSubmitOrder.InspPrice;
            _InspApplyGroup.NosignLogId = -1;
            _InspApplyGroup.OpenerLogId = _InspOpenLog.Id;
            _InspApplyGroup.Status = (requestSubmitOrder.PatientType.Equals(2) ? (short)3 : (short)2);
            _InspApplyGroup.Remarks = requestSubmitOrder.Remarks;
            // BrightMorning is fixed to 2000-01-01 midnight. The merge filter below parses each
            // candidate's stored "yyyy-MM-dd" text back and compares it with this value, so only
            // barcodes with that same date can be joined; "2000-01-01" parses to exactly this
            // instant.
            _InspApplyGroup.BrightMorning = DateTime.Parse("2000-01-01 00:00");
            _InspApplyGroup.SupportFree = 0;
            _InspApplyGroup.ExcuteTime = DateTime.Parse(requestSubmitOrder.OpenTime);
            long centerFeeId = -1;
            // GetCenterPrice returns -1 when no center price applies, and then no CenterApplyPrice
            // row is made. CenterHspId is passed by ref, so it may come back changed. The changed
            // value is what the price row, the new barcode number and the center registration then
            // use.
            decimal price = CenterTool.GetCenterPrice(ApplyHspId, FeeId, ExcuteDepId, ref centerFeeId, ref CenterHspId);
            if (!price.Equals(-1))
            {
                CenterApplyPrice cenpric = new CenterApplyPrice();
                cenpric.ApplyGroupId = _InspApplyGroup.Id;
                cenpric.CenterHspId = CenterHspId;
                cenpric.DictFeeId = centerFeeId;
                cenpric.HspId = ApplyHspId;
                cenpric.Id = BasCommon.GetSerialNumber(DataTableCode.CenterApplyPrice);
                cenpric.Price = price;
                cenpric.Count = 1;
                cenpric.Status = 1;
                cenpric.InspPrice = _InspApplyGroup.InspPrice;
                _CenterApplyPrices.Add(cenpric);
            }
            _InspOpenLog.ApplyGroupId = _InspApplyGroup.Id;
            _InspOpenLog.Content = "";
            _InspOpenLog.DepId = OpenDepId;
            _InspOpenLog.ExternalId = "";
            _InspOpenLog.OpenId = OpenId;
            _InspOpenLog.OpenName = requestSubmitOrder.OpenName;
            _InspOpenLog.OpenTime = DateTime.Parse(requestSubmitOrder.OpenTime);
            _InspOpenLog.OpenType = 0;
            if (requestSubmitOrder.PatientType.Equals(2))
            {
                _HisExcuteLog.ApplyGroupId = _InspApplyGroup.Id;
                _HisExcuteLog.Content = "";
                _HisExcuteLog.CreateTime = DateTime.Parse(requestSubmitOrder.OpenTime);
                _HisExcuteLog.DepId = ConfirmDepId;
                _HisExcuteLog.ExcuteType = 0;
                _HisExcuteLog.ExternalId = "";
                _HisExcuteLog.OperId = ConfirmId;
                _HisExcuteLog.OperName = requestSubmitOrder.ConfirmName;
            }
            else
            {
                _HisFeeLog.ApplyGroupId = _InspApplyGroup.Id;
                _HisFeeLog.Content = "";
                _HisFeeLog.CreateTime = DateTime.Parse(requestSubmitOrder.OpenTime);
                _HisFeeLog.DepId = ConfirmDepId;
                _HisFeeLog.ExternalId = "";
                _HisFeeLog.FeeType = 0;
                _HisFeeLog.InvoiceNo = requestSubmitOrder.InvoiceNo;
                _HisFeeLog.OperId = ConfirmId;
                _HisFeeLog.OperName = requestSubmitOrder.ConfirmName;
            }
            // This type 0 relation ties the new apply group to RelLisId, and it is the row the
            // duplicate test at the start of the method looks for on a resend.
            _InspRel.Id = _InspApplyGroup.Id;
            _InspRel.RelId = requestSubmitOrder.RelLisId;
            _InspRel.SoftId = Soft;
            _InspRel.Type = 0;
            ShareId = 0;
            //查找分管
            SampleShareFeeDAO dao_SampleShareFee = new SampleShareFeeDAO();
            // The fee must belong to exactly one sample-share group for this execute department;
            // zero or several matches stop with State -3, before any barcode is chosen.
            IList<long> ids = dao_SampleShareFee.GetShareFeeInfo(ExcuteDepId, FeeId).Select(key => key.ShareId).ToList();
            if (!ids.Count.Equals(1))
            {
                ret.State = -3;
                ret.Message = "无共管信息或者无对应的组合项目";
                return ret;
            }
            ShareId = ids[0];
            //判断是否可合并
            IList<ApplyBarcodeData> applyBarcodeData1 = new List<ApplyBarcodeData>();
            SampleShare _SampleShare = dao_SampleShare.SearchSingleSampleShare(ShareId);
            // A share group with OnlySingle equal to 1 leaves the candidate list empty, so its
            // items always get a barcode of their own.
            if (!_SampleShare.OnlySingle.Equals(1))
            {
                // A candidate must match the execute department, sample, sample format (always 0
                // here), share group, fast flag and the fixed BrightMorning, and must not already
                // list this fee. For PatientType 2 its applying department must also equal the
                // opening department.
                if (requestSubmitOrder.PatientType.Equals(2))
                {
                    applyBarcodeData1 = applyBarcodeData.Where(key => key.ExcuteDepId.Equals(ExcuteDepId)).Where(key => key.SampleId.Equals(SampleId)).Where(key => key.SampleFomartId.Equals(SampleFomartId)).Where(key => key.SampleShareId.Equals(ShareId)).Where(key => key.FastFlag.Equals(requestSubmitOrder.Fast)).Where(key => DateTime.Parse(key.BrightMorning).Equals(_InspApplyGroup.BrightMorning)).Where(key => key.FeeIds.IndexOf("," + FeeId.ToString() + ",").Equals(-1)).Where(key => key.ApplyDepId.Equals(OpenDepId)).ToList();
                }
                else
                {
                    applyBarcodeData1 = applyBarcodeData.Where(key => key.ExcuteDepId.Equals(ExcuteDepId)).Where(key => key.SampleId.Equals(SampleId)).Where(key => key.SampleFomartId.Equals(SampleFomartId)).Where(key => key.SampleShareId.Equals(ShareId)).Where(key => key.FastFlag.Equals(requestSubmitOrder.Fast)).Where(key => DateTime.Parse(key.BrightMorning).Equals(_InspApplyGroup.BrightMorning)).Where(key => key.FeeIds.IndexOf("," + FeeId.ToString() + ",").Equals(-1)).ToList();
                }
            }
            // The first candidate wins. The new group is linked to that barcode and the fee is
            // appended to its FeeIds; for example, ",12," with FeeId 34 becomes ",12,34,".
            if (applyBarcodeData1.Count > 0)
            {
                long BarcodeId = applyBarcodeData1[0].BarcodeId;
                InspBarcodeGroup _InspBarcodeGroup = new InspBarcodeGroup();
                _InspBarcodeGroups.Add(_InspBarcodeGroup);
                _InspBarcodeGroup.ApplyGroupId = _InspApplyGroup.Id;
                _InspBarcodeGroup.BarcodeId = BarcodeId;
                _InspBarcodeGroup.DepId = OpenDepId;
                _InspBarcodeGroup.Id = BasCommon.GetSerialNumber(DataTableCode.InspBarcodeGroup);
                _InspBarcodeGroup.OperateId = OpenId;
                _InspBarcodeGroup.OperateName = requestSubmitOrder.OpenName;
                _InspBarcodeGroup.OperateStatus = (short)OperateDo.申请;
                _InspBarcodeGroup.Status = 1;
                applyBarcodeData1[0].FeeIds += FeeId.ToString() + ",";
                barcodeIds.Add(BarcodeId);
            }
            else
            {
                InspBarcode _InspBarcode = new InspBarcode();
                _InspBarcodes.Add(_InspBarcode);
                // CollectMethod 1 draws a number from the center barcode numbering for this
                // institution and center. Any other value makes a placeholder: a dash followed by
                // fifteen digits of the current two-digit year, month, day, hour, minute, second
                // and milliseconds.
                _InspBarcode.Barcode = requestSubmitOrder.CollectMethod.Equals(1) ? BasCommon.GetCenterBarcode(ApplyHspId, CenterHspId, 0) : "-" + DateTime.Now.ToString("yyMMddHHmmssfff");
                _InspBarcode.CollectLogId = -1;
                _InspBarcode.CollectTime = BasCommon.GetCurrentDateTime();
                _InspBarcode.DeliverLogId = -1;
                _InspBarcode.ExcuteDep = ExcuteDepId;
                _InspBarcode.Id = BasCommon.GetSerialNumber(DataTableCode.InspBarcode);
                _InspBarcode.IdHspOut = requestSubmitOrder.IdHspOut;
                _InspBarcode.PatientType = requestSubmitOrder.PatientType;
                _InspBarcode.PrintFlag = 0;
                _InspBarcode.SampleFomartId = SampleFomartId;
                _InspBarcode.SampleId = SampleId;
                _InspBarcode.SampleShareId = ShareId;
                _InspBarcode.SignDep = -1;
                _InspBarcode.SignLogId = -1;
                _InspBarcode.SignTime = BasCommon.GetCurrentDateTime();
                _InspBarcode.Status = (short)BarcodeStatus.已生成;
                _InspBarcode.PrintFlag = 0;
                barcodeIds.Add(_InspBarcode.Id);
                // Only a newly created barcode gets a CenterRegister row. Joining an existing
                // barcode adds just the barcode-group link.
                CenterRegister _CenterRegister = new CenterRegister();
                _CenterRegister.ApplyDep = _InspApply.PatientDep;
                _CenterRegister.ApplyDoc = requestSubmitOrder.OpenName;
                _CenterRegister.ApplyDocId = OpenId;
                _CenterRegister.ApplyId = _InspApply.Id;
                _CenterRegister.BarcodeGroupId = -1;
                _CenterRegister.BarcodeId = _InspBarcode.Id;
                _CenterRegister.CenterHspId = CenterHspId;
                _CenterRegister.ChargeMethod = 0;
                _CenterRegister.CreateId = OpenId;
                _CenterRegister.CreateName = requestSubmitOrder.OpenName;
                _CenterRegister.CreateTime = DateTime.Parse(requestSubmitOrder.OpenTime);
                _CenterRegister.DepId = OpenDepId;
                _CenterRegister.DiseasesId = -1;
                _CenterRegister.HspId = ApplyHspId;
                _CenterRegister.Id = BasCommon.GetSerialNumber(DataTableCode.CenterRegister);
                _CenterRegister.NeedApproval = 0;
                _CenterRegister.PreGenerate = 1;
                _CenterRegister.RecordId = -1;
                _CenterRegister.RelBarcode = "";
                _CenterRegister.Status = 1;
                _CenterRegisters.Add(_CenterRegister);
                InspBarcodeGroup _InspBarcodeGroup = new InspBarcodeGroup();
                _InspBarcodeGroups.Add(_InspBarcodeGroup);
                _InspBarcodeGroup.ApplyGroupId = _InspApplyGroup.Id;
                _InspBarcodeGroup.BarcodeId = _InspBarcode.Id;
                _InspBarcodeGroup.DepId = OpenDepId;
                _InspBarcodeGroup.Id = BasCommon.GetSerialNumber(DataTableCode.InspBarcodeGroup);
                _InspBarcodeGroup.OperateId = OpenId;
                _InspBarcodeGroup.OperateName = requestSubmitOrder.OpenName;
                _InspBarcodeGroup.OperateStatus = (short)OperateDo.申请;
                _InspBarcodeGroup.Status = 1;
                ShareBarcode _ShareBarcode = new ShareBarcode();
                shareBarcodes.Add(_ShareBarcode);
                _ShareBarcode.BarcodeId = _InspBarcode.Id;
                _ShareBarcode.ExcuteDepId = ExcuteDepId;
                _ShareBarcode.FeeId = FeeId;
                _ShareBarcode.SampleFomartId = SampleFomartId;
                _ShareBarcode.SampleId = SampleId;
                _ShareBarcode.BrightMorning = _InspApplyGroup.BrightMorning;
                _ShareBarcode.FastFlag = _InspApplyGroup.FastFlag;
                _ShareBarcode.ApplyDepId = OpenDepId;
                ApplyBarcodeData ApplyBarcodeData = new ApplyBarcodeData();
                ApplyBarcodeData.BarcodeId = _InspBarcode.Id;
                ApplyBarcodeData.ExcuteDepId=_InspBarcode.ExcuteDep;
                ApplyBarcodeData.FeeIds = ","+ FeeId.ToString() + ",";
                ApplyBarcodeData.SampleFomartId=_InspBarcode.SampleFomartId;
                ApplyBarcodeData.SampleId= _InspBarcode.SampleId;
                ApplyBarcodeData.SampleShareId= _InspBarcode.SampleShareId;
                ApplyBarcodeData.BrightMorning=_InspApplyGroup.BrightMorning.ToString("yyyy-MM-dd");
                ApplyBarcodeData.FastFlag = _InspApplyGroup.FastFlag;
                ApplyBarcodeData.ApplyDepId= OpenDepId;
                applyBarcodeData.Add(ApplyBarcodeData);
            }
            // A new application is inserted together with all the collected lists, and an existing
            // one is replaced by null. The insert's result becomes State, which BatchSubmitOrder
            // reads as success only when it is 1.
            ret.State = dao_InspApply.InsertInspApplyAllV2(id.Equals(-1) ? _InspApply : null, _InspApplyGroups, _InspOpenLogs, _InspBarcodes, _InspBarcodeGroups, _HisExcuteLogs, _HisFeeLogs, _InfInspRels, _CenterApplyPrices, _CenterRegisters);
            return ret;
        }

        /// <summary>
        /// 合单提交接口
        /// </summary>
        public static ReturnDTO<List<BarcodeDetail>> BatchSubmitOrder(int Soft, RequestBatchSubmitOrder requestBatchSubmitOrder)
        {
            ReturnDTO<List<BarcodeDetail>> ret = new ReturnDTO<List<BarcodeDetail>>();
            IList<ReturnMessage> returnMessages = new List<ReturnMessage>();
            // Each OrderFee becomes a full single submission. Fee id, fee name, price, RelLisId
            // and sample come from the item, and every other field comes from the batch header. A
            // failure is recorded and the loop goes on, so items that succeeded before it stay
            // written.
            foreach (OrderFee orderFee in requestBatchSubmitOrder.OrderDetail)
            {
                RequestSubmitOrder requestSubmitOrder = new RequestSubmitOrder();
                requestSubmitOrder.Address = requestBatchSubmitOrder.Address;
                requestSubmitOrder.ApplyHspId = requestBatchSubmitOrder.ApplyHspId;
                requestSubmitOrder.BedNo = requestBatchSubmitOrder.BedNo;
                requestSubmitOrder.BirthDate = requestBatchSubmitOrder.BirthDate;
                requestSubmitOrder.CardType = requestBatchSubmitOrder.CardType;
                requestSubmitOrder.CenterHspId = requestBatchSubmitOrder.CenterHspId;
                requestSubmitOrder.CollectMethod = requestBatchSubmitOrder.CollectMethod;
                requestSubmitOrder.ConfirmDepName = requestBatchSubmitOrder.ConfirmDepName;
                requestSubmitOrder.ConfirmName = requestBatchSubmitOrder.ConfirmName;
                requestSubmitOrder.Diagnosis = requestBatchSubmitOrder.Diagnosis;
                requestSubmitOrder.ExcuteDepId = requestBatchSubmitOrder.ExcuteDepId;
                requestSubmitOrder.Fast = requestBatchSubmitOrder.Fast;
                requestSubmitOrder.FeeId =orderFee.FeeId;
                requestSubmitOrder.FeeName = orderFee.FeeName;
                requestSubmitOrder.IdCard = requestBatchSubmitOrder.IdCard;
                requestSubmitOrder.IdHspOut = requestBatchSubmitOrder.IdHspOut;
                requestSubmitOrder.InspPrice =orderFee.InspPrice;
                requestSubmitOrder.InvoiceNo = requestBatchSubmitOrder.InvoiceNo;
                requestSubmitOrder.OpenDepName = requestBatchSubmitOrder.OpenDepName;
                requestSubmitOrder.OpenName = requestBatchSubmitOrder.OpenName;
                requestSubmitOrder.OpenTime = requestBatchSubmitOrder.OpenTime;
                requestSubmitOrder.PatientId = requestBatchSubmitOrder.PatientId;
                requestSubmitOrder.PatientIdCard = requestBatchSubmitOrder.PatientIdCard;
                requestSubmitOrder.PatientName = requestBatchSubmitOrder.PatientName;
                requestSubmitOrder.PatientPhone = requestBatchSubmitOrder.PatientPhone;
                requestSubmitOrder.PatientType = requestBatchSubmitOrder.PatientType;
                requestSubmitOrder.RelApplyId = requestBatchSubmitOrder.RelApplyId;
                requestSubmitOrder.RelLisId = orderFee.RelLisId;
                requestSubmitOrder.Remarks = requestBatchSubmitOrder.Remarks;
                requestSubmitOrder.SampleId = orderFee.SampleId;
                requestSubmitOrder.Sex = requestBatchSubmitOrder.Sex;
                // The first successful item creates the application under RelApplyId. Later items
                // find it through the type 6 relation, and because SubmitOrder rereads that
                // application's barcodes from the database, they can share tubes with earlier
                // items.
                ReturnDTO jResult = SubmitOrder(Soft, requestSubmitOrder);
                if (!jResult.State.Equals(1))
                {
                    returnMessages.Add(new ReturnMessage() { RelLisId= orderFee.RelLisId, Error= jResult.Message });
                    continue;
                }
            }
            ReturnDTO<List<BarcodeDetail>> retbarcode = new ReturnDTO<List<BarcodeDetail>>();
            // Barcodes are read back by application from the database rather than collected from
            // the individual calls.
            long applyId = new InfInspRelDAO().GetIdByTypeSoftRelId(6, Soft, requestBatchSubmitOrder.RelApplyId);
            IList<GetInspRelBarcode> getInspRelBarcode = new InfInspRelDAO().GetInspRelBarcode(applyId, Soft);
            List<BarcodeDetail> barcodeDetail = new List<BarcodeDetail>();
            foreach (GetInspRelBarcode key in getInspRelBarcode)
            {
                BarcodeDetail detail = new BarcodeDetail();
                detail.Barcode = key.Barcode;
                detail.RelLisId = key.RelId;
                barcodeDetail.Add(detail);
            }
            retbarcode.Obj = barcodeDetail;
            // State is always 1. Per-item failures travel as a JSON array of ReturnMessage objects
            // in Message, for example [{"RelLisId":"A1","Error":"医嘱无效"}], or "[]" when none
            // failed.
            retbarcode.State = 1;
            retbarcode.Message = JsonConvert.SerializeObject(returnMessages);
            return retbarcode;
        }
    }
}
