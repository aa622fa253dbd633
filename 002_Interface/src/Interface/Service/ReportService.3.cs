using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Data.DAO;
using Data.Common;
using Data.Model;
using Interface.Utility;
using Ref;
namespace Interface.Service
{
    //报告相关操作
    public partial class ReportService
    {
        //撤销发送，业务库没有数据则拉回历史库
        public static ReturnDTO CancelReportPdfInfo(int HspId,string Barcode, int SoftId)
        {
            ReturnDTO TReturnDTO = new ReturnDTO();
            ReportTemplateLogDAO TReportTemplateLogDAO = new ReportTemplateLogDAO();
            List<string> TSend_SampleConfig = CacheInfo.GetHspConfig().Where(key => key.Key.Equals("SEND_SAMPLE_CONFIG")).Where(key => key.HspId.Equals(HspId)).Select(key => key.Description).ToList();
            List<SendSampleConfig> TSendSampleConfig_Item = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SendSampleConfig>>(TSend_SampleConfig[0]);
            List<SendSampleConfig> BarcodeMachineSoft_Record = TSendSampleConfig_Item.Where(key => key.SoftId.Equals(SoftId)).ToList();
            int machineid = BarcodeMachineSoft_Record[0].MachineId;
            IList<long> templateIds = TReportTemplateLogDAO.GetTemplateIdByMachineIdBarcode(Barcode, "Month", machineid, new List<short>{(short)(Enums.ReportBarcodeStatus.Confirn).GetHashCode(),(short)(Enums.ReportBarcodeStatus.Send)});
            if (templateIds.Count.Equals(0))
            {
                IList<long> templateIdT = TReportTemplateLogDAO.GetTemplateIdByMachineIdBarcode(Barcode, "Month", machineid, new List<short>{(short)(Enums.ReportBarcodeStatus.Audit).GetHashCode()});
                if (!templateIdT.Count.Equals(0))
                {
                    TReturnDTO.State = 1;
                    TReturnDTO.Message = "操作成功";
                    return TReturnDTO;
                }
                else
                {
                    TReturnDTO.State = -1;
                    TReturnDTO.Message = "不存在报告";
                    return TReturnDTO;
                }
            }
            long templateId = templateIds[0];

            IList<ReportSendLog> TReportSendLog_Opt_Insert = new List<ReportSendLog>();
            IList<ReportBarcode> TReportBarcode_Opt_Update = new List<ReportBarcode>();
            IList<ReportBarcodeLog> TReportBarcodeLog_Opt_Insert = new List<ReportBarcodeLog>();
            IList<ReportConfirmLog> TReportConfirmLog_Opt_Insert = new List<ReportConfirmLog>();
            IList<ReportDelay> TReportDelay_Opt_Insert = new List<ReportDelay>();
            ReportMark TReportMark_Opt_Insert = null;
            ReportBarcodeDAO TReportBarcodeDAO = new ReportBarcodeDAO();
            ReportBarcodeLogDAO TReportBarcodeLogDAO = new ReportBarcodeLogDAO();
            string selTime="20"+templateId.ToString().Substring(0,2)+"-"+templateId.ToString().Substring(2,2)+"-"+templateId.ToString().Substring(4,2)+" 00:00";

            string Table="Cache";
            Table = Util.GetTimeLimit(selTime);
            long barcodeId = TReportBarcodeDAO.GetBarcodeIdByTempldateIdTime(templateId, Table);
            int backResult = TReportBarcodeLogDAO.PDbaBackBusinessTables(templateId, barcodeId);
            if (!backResult.Equals(1))
            {
                TReturnDTO.State = -1;
                TReturnDTO.Message = "未能从历史库拉回到业务库";
                return TReturnDTO;
            }

            ReportBarcode TReportBarcode = TReportBarcodeDAO.SearchSingleReportBarcode(templateId, "Cache");
            ReportBarcode TReportBarcodeItem = new ReportBarcode();
            TReportBarcodeItem.GroupIdAll = "null"; TReportBarcodeItem.GroupNameAll = "null"; TReportBarcodeItem.OldGroupIdAll = "null"; TReportBarcodeItem.OldGroupNameAll = "null"; TReportBarcodeItem.Purpose = "null";
            TReportBarcodeItem.Id = templateId;
            TReportBarcodeItem.Status = (short)Enums.ReportBarcodeStatus.Confirn;
            TReportBarcodeItem.HelpPrintFlag = (short)Enums.HelpPrintFlag.noStatus;
            TReportBarcodeItem.PrintFlag = 0;
            
            TReportBarcodeItem.Status = (short)Enums.ReportBarcodeStatus.Audit;
            TReportBarcode_Opt_Update.Add(TReportBarcodeItem);

            ReportBarcodeLog TReportBarcodeLog_Item_1 = new ReportBarcodeLog();
            TReportBarcodeLog_Item_1.Id = BasCommon.GetSerialNumber((short)Enums.ColumnNo.DbReportBarcodeLog);
            TReportBarcodeLog_Item_1.Content = "";
            TReportBarcodeLog_Item_1.OperaDepId = (int)Constant.InvalidId;
            TReportBarcodeLog_Item_1.OperaId = Constant.InvalidId;
            TReportBarcodeLog_Item_1.OperaName = "";
            TReportBarcodeLog_Item_1.OperaTime = BasCommon.GetCurrentDateTime();
            TReportBarcodeLog_Item_1.ReportBarcodeId = TReportBarcodeItem.Id;
            TReportBarcodeLog_Item_1.Type = (short)Enums.ReportBarcodeLogType.SafetyAlarm;


            TReportBarcodeLog_Item_1.Type = (short)Enums.ReportBarcodeLogType.Unforward;


            TReportBarcodeItem.DangerSure = (short)Constant.InvalidId;//是否能够危急值强制令牌

            TReportBarcodeLog_Opt_Insert.Add(TReportBarcodeLog_Item_1);

            if (TReportBarcode.Status.Equals((short)Enums.ReportBarcodeStatus.Send)) 
            {
                ReportSendLog TReportSendLog_Item_1 = new ReportSendLog();
                TReportSendLog_Item_1.Id = BasCommon.GetSerialNumber((short)Enums.ColumnNo.DbReportSendLog);
                TReportSendLog_Item_1.Type = (short)Enums.ReportSendType.Cancel;
                TReportSendLog_Item_1.CreateTime = BasCommon.GetCurrentDateTime();
                TReportSendLog_Item_1.OperId = Constant.InvalidId;
                TReportSendLog_Item_1.OperName = "";
                TReportSendLog_Item_1.ReportBarcodeId = TReportBarcodeItem.Id;
                TReportSendLog_Item_1.Content = "";
                TReportSendLog_Item_1.DepId = (int)Constant.InvalidId;
                TReportSendLog_Item_1.OperaId = Constant.InvalidId;
                TReportSendLog_Item_1.OperaName = "";
                TReportSendLog_Item_1.OperaTime = BasCommon.GetCurrentDateTime();
                TReportBarcodeItem.SendLogId = TReportSendLog_Item_1.Id;

                TReportSendLog_Opt_Insert.Add(TReportSendLog_Item_1);
            }
            if (true) 
            {
                ReportConfirmLog TReportConfirmLog_Item_1 = new ReportConfirmLog();
                TReportConfirmLog_Item_1.Id = BasCommon.GetSerialNumber((short)Enums.ColumnNo.DbReportConfirmLog);
                TReportConfirmLog_Item_1.ConfirmType = (short)Enums.ReportConfirmType.Cancel;
                TReportConfirmLog_Item_1.CreateTime = BasCommon.GetCurrentDateTime();
                TReportConfirmLog_Item_1.OperId = Constant.InvalidId;
                TReportConfirmLog_Item_1.OperName = "";
                TReportConfirmLog_Item_1.ReportBarcodeId = TReportBarcodeItem.Id;
                TReportConfirmLog_Item_1.Content = "";
                TReportConfirmLog_Item_1.DepId = (int)Constant.InvalidId;
                TReportConfirmLog_Item_1.OperaId = Constant.InvalidId;
                TReportConfirmLog_Item_1.OperaName = "";
                TReportConfirmLog_Item_1.OperaTime = BasCommon.GetCurrentDateTime();
                TReportBarcodeItem.ConfirmLogId = TReportConfirmLog_Item_1.Id;

                TReportConfirmLog_Opt_Insert.Add(TReportConfirmLog_Item_1);
            }
            if (TReportBarcode.DangerSure.Equals((short)Enums.ReportDangerSure.WaitSure))
            { 
                //危急值处理信息，
                TReportMark_Opt_Insert = new ReportMark();
                TReportMark_Opt_Insert.Content = "";
                TReportMark_Opt_Insert.Id = BasCommon.GetSerialNumber((short)Enums.ColumnNo.DbReportMark);
                TReportMark_Opt_Insert.OperaDepId = (int)Constant.InvalidId;
                TReportMark_Opt_Insert.OperaId = Constant.InvalidId;
                TReportMark_Opt_Insert.OperaName = "";
                TReportMark_Opt_Insert.OperaTime = BasCommon.GetCurrentDateTime();
                TReportMark_Opt_Insert.ReportBarcodeId = templateId;
                TReportMark_Opt_Insert.Status = (short)Enums.ReportMarkStatus.Enable;
                TReportMark_Opt_Insert.Type = (short)Enums.ReportMarkType.DangerAction;

                TReportBarcodeItem.DangerSure = (short)Enums.ReportDangerSure.Cancel;//无效
            }

            TReturnDTO.State = TReportBarcodeDAO.CancelSend(TReportBarcode_Opt_Update,
                TReportBarcodeLog_Opt_Insert,
                TReportSendLog_Opt_Insert,
                TReportConfirmLog_Opt_Insert,
                TReportDelay_Opt_Insert,
                templateId,
                TReportMark_Opt_Insert);

            return TReturnDTO;
        }

        //检验机取样
        public static ReturnDTO RegisterOutReportInfo(string Barcode,int SoftId,int HspId) 
        {
            ReturnDTO TReturnDTO = new ReturnDTO();
            InspBarcodeGroupDAO TInspBarcodeGroupDAO = new InspBarcodeGroupDAO();
            //只有审核、打印、发送、领取了才能登记
            int state = TInspBarcodeGroupDAO.CheckBarcodeFeeStatus(new List<short>{(short)Enums.FeeStatus.Audit, (short)Enums.FeeStatus.Printed, 
                (short)Enums.FeeStatus.Send, (short)Enums.FeeStatus.Received, (short)Enums.FeeStatus.Check,(short)Enums.FeeStatus.WaitRegister}, Barcode);
            if (state.Equals(0))
            {
                TReturnDTO.Message = "当前条码不存可以登记的信息";
                return TReturnDTO;
            }
            
            List<string> TSend_SampleConfig = CacheInfo.GetHspConfig().Where(key => key.Key.Equals("SEND_SAMPLE_CONFIG")).Where(key => key.HspId.Equals(HspId)).Select(key => key.Description).ToList();
            
            
            List<SendSampleConfig> TSendSampleConfig_Item = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SendSampleConfig>>(TSend_SampleConfig[0]);
            List<SendSampleConfig> BarcodeMachineSoft_Record = TSendSampleConfig_Item.Where(key => key.SoftId.Equals(SoftId)).ToList();
            int machineid = BarcodeMachineSoft_Record[0].MachineId;

            
            //检验机主表记录
            InfoMachineDAO TInfoMachineDAO = new InfoMachineDAO();
            InfoMachine TInfoMachine = TInfoMachineDAO.SearchSingleInfoMachine(machineid);
            //获取机器等相关信息
            int tmuid = TInfoMachine.DepId;
            int machinehspId = TInfoMachine.HspId;

            InspBarcodeDAO TInspBarcodeDAO = new InspBarcodeDAO();

            long templateId = -1;
            long BarcodeId = TInspBarcodeDAO.SearchSingleInspBarcode(Constant.InvalidId, Barcode, "Cache").Id;

            ReturnDTO Tmu_Register_Return=MachineSample(BarcodeId,machineid, Constant.InvalidId, (int)Constant.InvalidId, tmuid, machinehspId, out templateId, Constant.InvalidId, "auto", "", "", "", "", (int)Enums.PrintWarningStauts.Print, (int)Enums.MachineStatus.Auto);
            if (Tmu_Register_Return.State.Equals(1))
            {
                TReturnDTO.State = 1; TReturnDTO.Message = "登记成功";
                return TReturnDTO;
            }
            else
            {
                TReturnDTO.State = -1;
                TReturnDTO.Message = Tmu_Register_Return.Message + Tmu_Register_Return.State.ToString();
                return TReturnDTO;
            }
        }

        //检验机结果回传报告修改，只是审核阶段
        public static ReturnDTO UpdateReportInfo(Example.RequestOutReportInfo RequestOutReportInfo, int SoftId)
        {
            ReturnDTO TReturnDTO = new ReturnDTO();
            ReportTemplateLogDAO templateLog = new ReportTemplateLogDAO();
            //获取接收报告的设备编号
            List<string> TSend_SampleConfig = CacheInfo.GetHspConfig().Where(key => key.Key.Equals("SEND_SAMPLE_CONFIG")).Where(key => key.HspId.Equals(RequestOutReportInfo.HspId)).Select(key => key.Description).ToList();
            List<SendSampleConfig> TSendSampleConfig_Item = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SendSampleConfig>>(TSend_SampleConfig[0]);
            List<SendSampleConfig> BarcodeMachineSoft_Record = TSendSampleConfig_Item.Where(key => key.SoftId.Equals(SoftId)).ToList();
            int machineid = BarcodeMachineSoft_Record[0].MachineId;

            IList<long> templateIds = templateLog.GetTemplateIdByNumBarcode(RequestOutReportInfo.Barcode, machineid, (short)Enums.InspBarcodeStatus.Apply, "", "", null,"");
            if (templateIds.Count.Equals(0))
            {
                TReturnDTO.State = -1;
                TReturnDTO.Message = "不存在报告";
                return TReturnDTO;
            }
            long templateId = templateIds[0];

            ReportBarcodeDAO TReportBarcodeDAO = new ReportBarcodeDAO();
            ReportSampleDAO TReportSampleDAO = new ReportSampleDAO();
            ReportImgeResultDAO TReportImgeResultDAO = new ReportImgeResultDAO();
            ReportItemResultLogDAO TReportItemResultLogDAO = new ReportItemResultLogDAO();
            ReportMarkDAO TReportMarkDAO = new ReportMarkDAO();

            ReportSample TReportSample_Opt_Update = new ReportSample(); 
            ReportBarcode TReportBarcode_Opt_Update = new ReportBarcode(); 
            ReportSendLog TReportSendLog_Opt_Insert = new ReportSendLog(); 
            ReportConfirmLog TReportConfirmLog_Opt_Insert = new ReportConfirmLog();
            IList<long> TReportItemResultLogId_Opt_Delete = new List<long>();
            IList<ReportItemResultLog> TReportItemResultLog_Opt_Insert = new List<ReportItemResultLog>();
            IList<ReportItemResult> TReportItemResult_Opt_Insert = new List<ReportItemResult>();
            IList<long> TReportImgeResultId_Opt_Delete = new List<long>();
            IList<ReportImgeResultLog> TReportImgeResultLog_Opt_Insert = new List<ReportImgeResultLog>();
            IList<ReportImgeResult> TReportImgeResult_Opt_Insert = new List<ReportImgeResult>();
            IList<ReportBarcodeLog> TReportBarcodeLog_Opt_Insert = new List<ReportBarcodeLog>();

            IList<long> TUpdateApplyIds = new List<long>();
            Boolean bflagError=false;
            IList<InterfaceReturnMessage> Tmessages = new List<InterfaceReturnMessage>();//返回串
            ReportSample TReportSampleOri = new ReportSample();
            //先更新报告样本数据
            TReportSampleOri = TReportSampleDAO.SearchReportSampleByReport(templateId, "Cache");
            TReportSample_Opt_Update = TReportSampleOri;
            TReportSample_Opt_Update.CommentContent = RequestOutReportInfo.Comment;
            TReportSample_Opt_Update.OperaName = RequestOutReportInfo.InspDoc;

            IList<long> ReportImgeResult0Id = TReportImgeResultDAO.GetRelationIdByReportBarcodeId(templateId);//删除数据库内原有的图像数据
            //保存新的图像数据
            foreach (string image in RequestOutReportInfo.Image)
            {
                ImgResultUpdate(templateId,image, machineid, (int)Enums.OperType.NoName, Constant.InvalidId,
                    ref TReportImgeResultLog_Opt_Insert, ref TReportImgeResult_Opt_Insert,"");
            }

            ReturnDTO Ret = new ReturnDTO();
            IList<ReportItemResultLog> TReportItemResultLog_Old = TReportItemResultLogDAO.GetReportItemResultLogAllByReport(templateId,"Cache");
            //逐个结果项进行处理
            for (int i = 0; i < RequestOutReportInfo.Result.Count; i++)
            {
                Example.ResultData resultdata=RequestOutReportInfo.Result[i];
                Ret = SingleItemResultUpdateOut(templateId,resultdata.ItemId,resultdata.Result,
                    resultdata.ResultStatus, resultdata.Bound, resultdata.RemindFlag, resultdata.Unit,
                    ref TReportItemResultLogId_Opt_Delete,
                    ref TReportItemResultLog_Opt_Insert,
                    ref TReportItemResult_Opt_Insert,
                    ref TReportItemResultLog_Old);
                if (Ret.State.Equals(-1))
                {
                    bflagError = true;
                    InterfaceReturnMessage Messages = new InterfaceReturnMessage();
                    Messages.DCBarcode = RequestOutReportInfo.Barcode;
                    Messages.DCSample = "";
                    Messages.Message = Ret.Message;
                    Tmessages.Add(Messages);
                }
                else 
                {

                }
            }
            if (BarcodeMachineSoft_Record[0].Send.Equals((short)Enums.SendSoftMachine.Yes))
            {
                long inspId=Constant.InvalidId;
                if (long.TryParse(RequestOutReportInfo.InspDoc, out inspId))
                {
                    RequestOutReportInfo.InspDoc = (new InfoUserExtendDAO()).GetUserNameByUserId(inspId);
                }
                TReportBarcode_Opt_Update.Id = templateId;
                TReportBarcode_Opt_Update.GroupIdAll = "null"; TReportBarcode_Opt_Update.GroupNameAll = "null"; TReportBarcode_Opt_Update.OldGroupIdAll = "null"; TReportBarcode_Opt_Update.OldGroupNameAll = "null"; TReportBarcode_Opt_Update.Purpose = "null";
                TReportBarcode_Opt_Update.Status = (short)Enums.ReportBarcodeStatus.Send;
                TReportBarcode_Opt_Update.OperName = RequestOutReportInfo.InspDoc;
                long confirmId = Constant.InvalidId;
                if (long.TryParse(RequestOutReportInfo.ConfirmDoc, out confirmId)) 
                {
                    RequestOutReportInfo.ConfirmDoc = (new InfoUserExtendDAO()).GetUserNameByUserId(confirmId);
                }
                TReportConfirmLog_Opt_Insert.Id = BasCommon.GetSerialNumber((short)Enums.ColumnNo.DbReportConfirmLog);
                TReportConfirmLog_Opt_Insert.ConfirmType = (short)Enums.ReportConfirmType.CheckSend;
                TReportConfirmLog_Opt_Insert.CreateTime = BasCommon.GetCurrentDateTime();
                TReportConfirmLog_Opt_Insert.OperId = confirmId;
                TReportConfirmLog_Opt_Insert.OperName = RequestOutReportInfo.ConfirmDoc;
                TReportConfirmLog_Opt_Insert.ReportBarcodeId = TReportBarcode_Opt_Update.Id;
                TReportConfirmLog_Opt_Insert.Content = "";
                TReportConfirmLog_Opt_Insert.DepId = (int)Constant.InvalidId;
                TReportConfirmLog_Opt_Insert.OperaId = Constant.InvalidId;
                TReportConfirmLog_Opt_Insert.OperaName = "auto";
                TReportConfirmLog_Opt_Insert.OperaTime = BasCommon.GetCurrentDateTime();

                TReportBarcode_Opt_Update.ConfirmLogId = TReportConfirmLog_Opt_Insert.Id;

                long sendId = Constant.InvalidId;
                if (long.TryParse(RequestOutReportInfo.SendDoc, out sendId))
                {
                    RequestOutReportInfo.SendDoc = (new InfoUserExtendDAO()).GetUserNameByUserId(sendId);
                }
                TReportSendLog_Opt_Insert.Id = BasCommon.GetSerialNumber((short)Enums.ColumnNo.DbReportSendLog);
                TReportSendLog_Opt_Insert.CreateTime = BasCommon.GetCurrentDateTime();
                TReportSendLog_Opt_Insert.OperId = sendId;
                TReportSendLog_Opt_Insert.OperName = RequestOutReportInfo.SendDoc;
                TReportSendLog_Opt_Insert.ReportBarcodeId = TReportBarcode_Opt_Update.Id;
                TReportSendLog_Opt_Insert.Type = (short)Enums.ReportSendType.Out;
                TReportSendLog_Opt_Insert.Content = "";
                TReportSendLog_Opt_Insert.DepId = (int)Constant.InvalidId;
                TReportSendLog_Opt_Insert.OperaId = Constant.InvalidId;
                TReportSendLog_Opt_Insert.OperaName = "";
                TReportSendLog_Opt_Insert.OperaTime = BasCommon.GetCurrentDateTime();
                
                TReportBarcode_Opt_Update.SendLogId = TReportSendLog_Opt_Insert.Id;

                ReportBarcodeLog TReportBarcodeLog_Item_Insert = new ReportBarcodeLog();
                TReportBarcodeLog_Item_Insert.Id = BasCommon.GetSerialNumber((short)Enums.ColumnNo.DbReportBarcodeLog);
                TReportBarcodeLog_Item_Insert.Content = "审核";
                TReportBarcodeLog_Item_Insert.OperaDepId = (int)Constant.InvalidId;
                TReportBarcodeLog_Item_Insert.OperaId = Constant.InvalidId;
                TReportBarcodeLog_Item_Insert.OperaName = "auto";
                TReportBarcodeLog_Item_Insert.OperaTime = BasCommon.GetCurrentDateTime();
                TReportBarcodeLog_Item_Insert.ReportBarcodeId = templateId;
                TReportBarcodeLog_Item_Insert.Type = (short)Enums.ReportBarcodeLogType.Confirm;
                ReportBarcodeLog TReportBarcodeLog_Item_Insert2 = new ReportBarcodeLog();
                TReportBarcodeLog_Item_Insert2.Id = BasCommon.GetSerialNumber((short)Enums.ColumnNo.DbReportBarcodeLog);
                TReportBarcodeLog_Item_Insert2.Content = "发送";
                TReportBarcodeLog_Item_Insert2.OperaDepId = (int)Constant.InvalidId;
                TReportBarcodeLog_Item_Insert2.OperaId = Constant.InvalidId;
                TReportBarcodeLog_Item_Insert2.OperaName = "auto";
                TReportBarcodeLog_Item_Insert2.OperaTime = BasCommon.GetCurrentDateTime();
                TReportBarcodeLog_Item_Insert2.ReportBarcodeId = templateId;
                TReportBarcodeLog_Item_Insert2.Type = (short)Enums.ReportBarcodeLogType.Send;
                TReportBarcodeLog_Opt_Insert.Add(TReportBarcodeLog_Item_Insert);
                TReportBarcodeLog_Opt_Insert.Add(TReportBarcodeLog_Item_Insert2);

                //更改检验单状态
                IList<short> TUpdateApplyStatus_List = new List<short>();
                TUpdateApplyStatus_List.Add((short)Enums.InspApplyGroupStatus.Audit);
                TUpdateApplyStatus_List.Add((short)Enums.InspApplyGroupStatus.Send);
                IList<long> TReportBarcodeId_list = new List<long>();
                TReportBarcodeId_list.Add(templateId);
                TUpdateApplyIds = new InspApplyGroupDAO().GetInspApplyGroupByReport(TReportBarcodeId_list, TUpdateApplyStatus_List);
            }
            else 
            {
                TReportBarcode_Opt_Update = null;
                TReportConfirmLog_Opt_Insert = null;
                TReportSendLog_Opt_Insert = null;
            }

            //更新所有相关数据
            string operStatusName = "";
            short updateState = TReportBarcodeDAO.UpdateReportInfo(templateId, TReportSample_Opt_Update, TReportBarcode_Opt_Update,
                TReportItemResultLogId_Opt_Delete,
                TReportItemResultLog_Opt_Insert,
                TReportItemResult_Opt_Insert,
                ReportImgeResult0Id,
                TReportImgeResultLog_Opt_Insert,
                TReportImgeResult_Opt_Insert,
                TReportConfirmLog_Opt_Insert,
                TReportSendLog_Opt_Insert,
                TReportBarcodeLog_Opt_Insert,
                TUpdateApplyIds, ref operStatusName);
            if(updateState.Equals((short)Enums.FeeUpdateStatus.Update)){
                if (bflagError)
                {
                    TReturnDTO.State = 1; TReturnDTO.Message = "部分标本检验结果更新成功,详细信息" + Newtonsoft.Json.JsonConvert.SerializeObject(Tmessages);
                    
                }
                else 
                {
                    TReturnDTO.State = 1; TReturnDTO.Message = "更新成功";
                }

                short dangContent_int = (short)Enums.DangerContent.noVaule;
                short dangValue_int = (short)Enums.DangerValue.noVaule;
                TReportItemResultLog_Old = TReportItemResultLogDAO.GetReportItemResultLogAllByReport(templateId, "Cache");
                ReortTools.FlagErrorDanger(machineid, ref TReportItemResultLog_Old, ref templateId, ref TReportItemResultLogDAO, (int)Enums.OperType.NoName, Constant.InvalidId, "auto", ref dangValue_int, ref dangContent_int);
            }
            else 
            {
                TReturnDTO.State = -1; TReturnDTO.Message = "更新失败,详细信息" + Newtonsoft.Json.JsonConvert.SerializeObject(Tmessages);
            }
            return TReturnDTO;
        }

        //（有标记使用）获取样本接收表中不在报告表中的条码
        public static IList<string> GetNeedRegisterSampleInfo(int HspId, string BeginTime, int SoftId) 
        {
            IList<string> item = new List<string>();

            List<string> TSend_SampleConfig = CacheInfo.GetHspConfig().Where(key => key.Key.Equals("SEND_SAMPLE_CONFIG")).Where(key => key.HspId.Equals(HspId)).Select(key => key.Description).ToList();
            List<SendSampleConfig> TSendSampleConfig_Item = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SendSampleConfig>>(TSend_SampleConfig[0]);
            List<SendSampleConfig> BarcodeMachineSoft_Record = TSendSampleConfig_Item.Where(key => key.SoftId.Equals(SoftId)).ToList();
            int machineid = BarcodeMachineSoft_Record[0].MachineId;
            if (string.IsNullOrEmpty(BeginTime)) 
            {
                DateTime hisTime = DateTime.Now;
                hisTime = hisTime.AddDays(-30);
                BeginTime = hisTime.ToString("yyyy-MM-dd 00:00");
            }

            item = new InspBarcodeGroupDAO().GetNeedRegisterBarcode(machineid, BeginTime);

            return item;
        }

        //通过类型查询报告基本信息列表
        public static IList<ReportList> GetReportList(int Soft, string PatientIdCard, string PatientPhone, string PatientName, string PatientId, string IdCard, int CardType, string IdHspOut,
           int PatientType, string BeginTime, string EndTime, string RelHspId, short PrintFlag, short DangerSure, string RelApplyDepId, IList<short> Status, short FlagRecently)
        {
            int RelRealHspId = (int)Constant.InvalidId;
            int ApplyDepRealId = (int)Constant.InvalidId;
            long ApplyDoctorIdDoc = 0;
            string ApplyDoctorNameDoc = "";
            if (RelHspId == null) 
            {
                RelHspId = "";
            }
            if (RelApplyDepId == null) 
            {
                RelApplyDepId = "-1";
            }
            if (RelApplyDepId.Equals("")) 
            {
                RelApplyDepId = "-1";
            }
            if (!RelHspId.Equals(""))
            {
                BasCommon.GetBasRealId(Soft, RelApplyDepId, ref ApplyDepRealId, "-1", ref ApplyDoctorIdDoc, "-1", ref ApplyDoctorNameDoc, RelHspId, ref RelRealHspId);
            }

            ReportBarcodeDAO TReportBarcodeDAO = new ReportBarcodeDAO();
            IList<ReportList> TReportList_Item = new List<ReportList>();
            string Table = "All";

            DateTime staTime = DateTime.Parse(BeginTime);
            DateTime endTime = DateTime.Parse(EndTime);
            TimeSpan tsTime = BasCommon.GetCurrentDateTime() - staTime;
            if (tsTime.TotalDays < 1)
            {
                Table = "Cache";//查找缓存表
            }
            else if (tsTime.TotalDays < 7)
            {
                Table = "Week";//查找周分表
            }
            else if (tsTime.TotalDays < 30)
            {
                Table = "Month";//查找月分表
            }
            else if (tsTime.TotalDays < 90)
            {
                Table = "3Month";//查找月分表
            }
            else if (tsTime.TotalDays < 365)
            {
                Table = "3Month";//查找月分表
            }

            //先搜索近期关联就诊信息
            if (FlagRecently.Equals((short)Enums.ReportVisitType.Recently))
            {
                if (string.IsNullOrEmpty(IdHspOut))
                {
                    bool flagIdhspOut = false;
                    if (PatientId != null)
                    {
                        if (!PatientId.Equals(""))
                        {
                            flagIdhspOut = true;
                        }
                    }
                    if (IdCard != null)
                    {
                        if (!IdCard.Equals(""))
                        {
                            flagIdhspOut = true;
                        }
                    }
                    if (PatientIdCard != null)
                    {
                        if (!PatientIdCard.Equals(""))
                        {
                            flagIdhspOut = true;
                        }
                    }
                    if (PatientPhone != null)
                    {
                        if (!PatientPhone.Equals(""))
                        {
                            flagIdhspOut = true;
                        }
                    }
                    if (flagIdhspOut)
                    {
                        IdHspOut = new ReportSampleDAO().GetIdHspOutByIdCard(Table, PatientId, IdCard, PatientIdCard, PatientType, BeginTime, EndTime, RelRealHspId, ApplyDepRealId,
                            PatientName, PatientPhone);
                    }
                }
            }

            
            IList<GetReportInfoByInterFace> TInspBarcode_List = TReportBarcodeDAO.GetReportInfoByInterFace(Table, BeginTime, EndTime, IdCard, CardType, PatientId, IdHspOut, PatientType, null, RelRealHspId,
                PatientIdCard, PatientPhone, PatientName, null, null, PrintFlag, DangerSure, ApplyDepRealId, Status, null, null, null, null);
            foreach (GetReportInfoByInterFace item in TInspBarcode_List)
            {
                ReportList TReportList_Item_1 = new ReportList();

                //短，转化为字符串
                TReportList_Item_1.ApplyNo = "";
                //时间
                TReportList_Item_1.ApplyTime= item.ApplyTime.ToString("yyyy-MM-dd HH:mm");
                TReportList_Item_1.InspTime= item.InspTime.ToString("yyyy-MM-dd HH:mm");
                TReportList_Item_1.ReportTime = item.ReportTime.ToString("yyyy-MM-dd HH:mm");
                //基本信息
                TReportList_Item_1.IdCard = item.IdCard;
                TReportList_Item_1.Sex = item.Sex;
                TReportList_Item_1.PatientName = item.PatientName;
                TReportList_Item_1.Diagnosis = item.Diagnosis;
                TReportList_Item_1.History = item.History;
                TReportList_Item_1.HspName = item.HspName;
                TReportList_Item_1.HspRelId = RelHspId;
                TReportList_Item_1.Age = item.Age;
                TReportList_Item_1.AgeUnit = item.AgeUnit;
                TReportList_Item_1.SampleName = item.SampleName;
                TReportList_Item_1.Fee = item.Fee;
                TReportList_Item_1.ReportId = item.Id;
                TReportList_Item_1.ReportType = item.ReportType;
                TReportList_Item_1.ApplyDep = item.ApplyDep;
                TReportList_Item_1.StatusName = item.StatusName;
                TReportList_Item_1.PrintFlag = item.PrintFlag;
                TReportList_Item_1.ApplyDepName = item.ApplyDepName;
                TReportList_Item_1.BedNo = item.BedNo;
                TReportList_Item_1.IdHspOut = item.IdHspOut;
                TReportList_Item_1.PatientType = item.PatientType;
                //字典转化
                string RelApplyDep = "";
                BasCommon.GetBasRelId(Soft, (short)Enums.ColumnConstantNo.Department.GetHashCode(), TReportList_Item_1.ApplyDep, ref RelApplyDep);//申请科室
                TReportList_Item_1.RelApplyDep = RelApplyDep;
                
                TReportList_Item_1.InspName = item.InspName;
                TReportList_Item_1.ReportName = item.ReportName;
                TReportList_Item_1.SendName = item.SendName;
                TReportList_Item_1.ApplyName = item.ApplyName;

                TReportList_Item_1.InspNameId = item.InspNameId;
                string RelInspNameId = "";
                BasCommon.GetBasRelId(Soft, (short)Enums.ColumnConstantNo.Dictionary.GetHashCode(), TReportList_Item_1.InspNameId, ref RelInspNameId);//检验者id
                TReportList_Item_1.RelInspNameId = RelInspNameId;

                TReportList_Item_1.ReportNameId = item.ReportNameId;
                string RelReportNameId = "";
                BasCommon.GetBasRelId(Soft, (short)Enums.ColumnConstantNo.Dictionary.GetHashCode(), TReportList_Item_1.ReportNameId, ref RelReportNameId);//报告，审核id
                TReportList_Item_1.RelReportNameId = RelReportNameId;

                TReportList_Item_1.ApplyNameId = item.ApplyNameId;
                string RelApplyNameId = "";
                BasCommon.GetBasRelId(Soft, (short)Enums.ColumnConstantNo.Dictionary.GetHashCode(), TReportList_Item_1.ApplyNameId, ref RelApplyNameId);//申请医生
                TReportList_Item_1.RelApplyNameId = RelApplyNameId;


                TReportList_Item_1.HelpPrintFlag = item.HelpPrintFlag;
                TReportList_Item_1.InspDepName = item.InspDepName;
                TReportList_Item_1.SignTime =  item.SignTime.ToString("yyyy-MM-dd HH:mm");

                TReportList_Item_1.Barcode = item.Barcode;
                TReportList_Item_1.RelBarcode = item.RelBarcode;
                //样本类型ID
                string RelSampleId = "";
                BasCommon.GetDictRelId(Soft, (short)Enums.ColumnConstantNo.Department.GetHashCode(), item.SampleId, ref RelSampleId);
                TReportList_Item_1.RelSampleId = RelSampleId;

                TReportList_Item_1.CollectTime = item.CollectTime.ToString("yyyy-MM-dd HH:mm"); //采样时间
                TReportList_Item_1.MachineName = new InfoMachineDAO().SearchSingleInfoMachineNameById(item.MachineId); //仪器名称
                TReportList_Item_1.TemplateNo = item.TemplateNumber;

                TReportList_Item.Add(TReportList_Item_1);
            }
            return TReportList_Item;
        }

        //根据条码号查询报告Id包括条码，条码Id，报告Id
        public static IList<ReportIdList> GetReportIdList(string Barcode)
        {
            IList<string> BarcodeArray = new List<string>();
            if (Barcode.IndexOf(',') > 0)
            {
                BarcodeArray = Barcode.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            else
            {
                BarcodeArray.Add(Barcode);
            }
            InspBarcodeDAO TInspBarcodeDAO = new InspBarcodeDAO();
            IList<long> BarcodeIdArray = TInspBarcodeDAO.GetIdByBarcode(BarcodeArray,"Cache");
            IList<GetBarcodeEasyInfo> TBarcodeEasyInfo = TInspBarcodeDAO.GetBarcodeEasyInfo(BarcodeIdArray, new List<long> { });
            List<ReportIdList> result = new List<ReportIdList>();
            foreach (var item in TBarcodeEasyInfo)
            {
                IList<long> templatedIds = new ReportBarcodeDAO().GetTempldateIdByBarcodeId(new List<long> { item.Id }, new List<short> { (short)Enums.ReportBarcodeStatus.Send }, "Cache", (int)Constant.InvalidId, (short)Enums.ReportVisitType.NoStatus, (short)Enums.ReportEmergencySelect.No);
                foreach (var templateid in templatedIds)
                {
                    result.Add(new ReportIdList { Barcode = item.Barcode, BarcodeId = item.Id, ReportId = templateid.ToString() });
                }
            }
            return result;
        }
    }
}
