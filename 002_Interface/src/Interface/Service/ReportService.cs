using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Data.DAO;
using Interface.Utility;
using Code128Convert;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Data.Common;
using Newtonsoft.Json.Linq;
using System.Globalization;
using Data.Model;

namespace Interface.Service
{
    public partial class ReportService
    {

        /// <summary>
        /// 获取单标本包含通道项目信息(适用样本分析仪)
        /// </summary>
        /// <param name="DCMachCode">仪器编码</param>
        /// <param name="DCBarcode">条码号</param>
        /// <param name="DCSample">样本号</param>
        /// <param name="OperId">操作员Id</param>
        /// <param name="OperName">操作员名称</param>
        public static ReturnDTO<ItemChannelData> ItemChannel(string DCMachCode,string DCBarcode,string DCSample,long OperId,string OperName)
        {
            ReturnDTO<ItemChannelData> output = new ReturnDTO<ItemChannelData>();

            ReportTemplateLogDAO reportTemplateLogDAO = new ReportTemplateLogDAO();
            InspBarcodeDAO inspBarcodeDAO = new InspBarcodeDAO();
            InfoProfDAO infoProfDAO = new InfoProfDAO();
            ReportBarcodeDAO reportBarcodeDAO = new ReportBarcodeDAO();
            ReportItemResultDAO reportItemResultDAO = new ReportItemResultDAO();
            ReportSampleDAO reportSampleDAO = new ReportSampleDAO();
            int machCode = Convert.ToInt32(DCMachCode);
            GetDepHspByMachineId depHspByMachineId = infoProfDAO.GetDepHspByMachineId(machCode);
            if (depHspByMachineId == null)
            {
                output.State = -1;
                output.Message = "仪器编码不存在";
                return output;
            }

            long ReportBarcodeId = -1L, ProcessorId = -1;
            string machEquationalExpression = "";
            string machEquationalExpressionM = "";
            IList<InterfaceReturnMessage> returnMessage = new List<InterfaceReturnMessage>();
            int flag = SetTemplate(depHspByMachineId, machCode, DCSample, DCBarcode, out ReportBarcodeId, out ProcessorId, out machEquationalExpression, out machEquationalExpressionM, ref returnMessage, "", OperId, OperName, "", "", "", 0, 0);
            if (flag.Equals(0))
            {
                output.Message = returnMessage[0].Message;
                return output;
            }

            ReportBarcode reportBarcodeData = reportBarcodeDAO.SearchSingleReportBarcode(ReportBarcodeId, "Cache");
            ReportTemplateLog templateLog = reportTemplateLogDAO.SearchSingleReportTemplateLog(ReportBarcodeId);            
            string templateNumber = templateLog.TemplateNumber.ToString();
            string barcode = inspBarcodeDAO.SearchSingleInspBarcode(reportBarcodeData.BarcodeId).Barcode;
            ReportSample sampleReal = reportSampleDAO.SearchSingleReportSample(reportBarcodeData.SampleLogId);           
            int FlagFast = sampleReal.FastFlag;
            string sampleType = new DictSampleDAO().SearchSingleInfoSampleNameById(sampleReal.SampleId);//样本类型
            string applicationDepartment = new InfoDepDAO().SearchSingleInfoDep((long)sampleReal.ApplyDep).Name;//申请科室
            string applyDoc = sampleReal.ApplyDoc;//申请医生
            string applyTime = sampleReal.ApplyTime.ToString("yyyy-MM-dd HH:mm");
            string enrollTime = sampleReal.SignTime.ToString("yyyy-MM-dd HH:mm");
            string recordTime = sampleReal.CreateTime.ToString("yyyy-MM-dd HH:mm");
            IList<GetChannelItemName> riranalysislog = reportItemResultDAO.GetChannelItemName(ReportBarcodeId);
            ItemChannelData _out = new ItemChannelData(riranalysislog, FlagFast, barcode, templateNumber, templateLog.Location, templateLog.Shelf, sampleType, applicationDepartment, applyDoc, 
                applyTime, enrollTime, sampleReal.PatientName, sampleReal.OperaName, recordTime, sampleReal.Sex, sampleReal.AgeUnit, sampleReal.Age, sampleReal.PatientId, sampleReal.PatientType, sampleReal.BedNo, sampleReal.Diagnosis,
                sampleReal.IdHspOut);

            output.State = 1;
            output.Message = "操作成功";
            output.Obj = _out;
            return output;
        }

        /// <summary>
        /// 返回分组通道消息(适用菌培养仪)
        /// </summary>
        /// <param name="MachineId">仪器Id</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="TemplateNumber">模板号</param>
        public static ReturnDTO<List<GroupChannelData>> GroupChannel(int MachineId, string BeginTime, string EndTime, IList<int> TemplateNumber)
        {
            ReportItemResultDAO reportItemResultDAO = new ReportItemResultDAO();
            ReportMicrobeLogDAO reportMicrobeLogDAO = new ReportMicrobeLogDAO();
            ReturnDTO<List<GroupChannelData>> output = new ReturnDTO<List<GroupChannelData>>();

            BeginTime = BeginTime ?? "";
            if (BeginTime.Equals(""))
            {
                output.State = -1;
                output.Message = "开始时间不能为空";
                return output;
            }

            EndTime = EndTime ?? "";
            if (EndTime.Equals(""))
            {
                output.State = -1;
                output.Message = "结束时间不能为空";
                return output;
            }

            string isValid = "Cache";
            string machineName = new InfoMachineDAO().SearchSingleInfoMachineNameById(MachineId);
            if (machineName.Equals(""))
            {
                output.State = -1;
                output.Message = "仪器编号无效";
                return output;
            }

            InfoMachine machineInfo = new InfoMachineDAO().SearchSingleInfoMachine((long)MachineId);
            DictMachineType dictMachineType = new DictMachineTypeDAO().SearchSingleDictMachineType((long)machineInfo.MachineType);
            IList<short> MachineType = new List<short>() { 1, 4 };
            List<GroupChannelData> list = new List<GroupChannelData>();
            IList<GetReportInfoByInterFace> reportBarcodeSampleInspType = new ReportBarcodeDAO().GetReportInfoByInterFace(isValid, BeginTime, EndTime, "", -1, "", "", -1, null, -1, "", "", "", null, null, -1, -1, -1, new List<short>() { 0 }, null, null, TemplateNumber, new List<int>() { MachineId });
            if (MachineType.Contains(dictMachineType.Type))
            {
                IList<SearchMachineGroupPurpose> machineGroupPurpose = CacheInfo.GetMachineGroupPurpose();
                foreach (GetReportInfoByInterFace reportBarcodeSampleInspTypeSingle in reportBarcodeSampleInspType)
                {
                    SearchReportMicrobeLogInfo MicrobeLog = reportMicrobeLogDAO.SearchReportMicrobeLogInfo(reportBarcodeSampleInspTypeSingle.Id, isValid, -1, -1);
                    if (MicrobeLog != null)
                    {
                        List<SearchMachineGroupPurpose> SearchMachineGroupPurpose = machineGroupPurpose.Where(key => key.GroupId.Equals(MicrobeLog.GroupId)).Where(key => key.SampleId.Equals(MicrobeLog.SampleId)).ToList();
                        if (SearchMachineGroupPurpose.Count.Equals(1))
                        {
                            SearchMachineGroupPurpose SearchMachineGroupPurposeSingle = SearchMachineGroupPurpose[0];
                            GroupChannelData data = new GroupChannelData();
                            data.Age = reportBarcodeSampleInspTypeSingle.Age;
                            data.AgeUnit = reportBarcodeSampleInspTypeSingle.AgeUnit;
                            data.ApplyDepName = reportBarcodeSampleInspTypeSingle.ApplyDepName;
                            data.ApplyName = reportBarcodeSampleInspTypeSingle.ApplyName;
                            data.Barcode = reportBarcodeSampleInspTypeSingle.Barcode;
                            data.BedNo = reportBarcodeSampleInspTypeSingle.BedNo;
                            data.Diagnosis = reportBarcodeSampleInspTypeSingle.Diagnosis;
                            data.InspName = reportBarcodeSampleInspTypeSingle.InspName;
                            IList<ChannelGroupData> allChannel = new List<ChannelGroupData>();
                            ChannelGroupData channel = new ChannelGroupData();
                            channel.ChannelNumber = "";
                            channel.GroupId = SearchMachineGroupPurposeSingle.PurposeId;
                            channel.GroupName = MicrobeLog.MicrobePurpose;
                            allChannel.Add(channel);
                            data.listChannelGroupData = allChannel;
                            data.MachineId = MachineId;
                            data.MachineName = machineName;
                            data.MachineTime = reportBarcodeSampleInspTypeSingle.InspTime.ToString("yyyy-MM-dd HH:mm");
                            data.PatientId = reportBarcodeSampleInspTypeSingle.PatientId;
                            data.PatientName = reportBarcodeSampleInspTypeSingle.PatientName;
                            data.PatientType = reportBarcodeSampleInspTypeSingle.PatientType;
                            data.SampleName = reportBarcodeSampleInspTypeSingle.SampleName;
                            data.Sex = reportBarcodeSampleInspTypeSingle.Sex;
                            data.TemplateNumber = reportBarcodeSampleInspTypeSingle.TemplateNumber;
                            list.Add(data);
                        }
                    }
                }
            }
            else
            {
                IList<GetMachineGroupChannel> machineInfoNumber = new MachineGroupDAO().GetMachineGroupChannel(MachineId);
                foreach (GetReportInfoByInterFace reportBarcodeSampleInspTypeSingle in reportBarcodeSampleInspType)
                {
                    IList<GetChannelItemName> list2 = reportItemResultDAO.GetChannelItemName(reportBarcodeSampleInspTypeSingle.Id);
                    if (list2.Count > 0)
                    {
                        GroupChannelData data = new GroupChannelData();
                        data.Age = reportBarcodeSampleInspTypeSingle.Age;
                        data.AgeUnit = reportBarcodeSampleInspTypeSingle.AgeUnit;
                        data.ApplyDepName = reportBarcodeSampleInspTypeSingle.ApplyDepName;
                        data.ApplyName = reportBarcodeSampleInspTypeSingle.ApplyName;
                        data.Barcode = reportBarcodeSampleInspTypeSingle.Barcode;
                        data.BedNo = reportBarcodeSampleInspTypeSingle.BedNo;
                        data.Diagnosis = reportBarcodeSampleInspTypeSingle.Diagnosis;
                        data.InspName = reportBarcodeSampleInspTypeSingle.InspName;
                        IList<ChannelGroupData> listChannelGroupData = new List<ChannelGroupData>();
                        IEnumerable<int> singleChannels = list2.Select(key => key.GroupId).Distinct();
                        foreach (int singleChannel in singleChannels)
                        {
                            ChannelGroupData channelGroupData = new ChannelGroupData();
                            List<GetMachineGroupChannel> exist = machineInfoNumber.Where(key => key.GroupId.Equals(singleChannel)).ToList();
                            if (exist.Count.Equals(1))
                            {
                                channelGroupData.ChannelNumber = exist[0].ChannelNumber;
                                channelGroupData.GroupId = exist[0].GroupId;
                                channelGroupData.GroupName = exist[0].GroupAlias;
                                listChannelGroupData.Add(channelGroupData);
                            }
                        }
                        data.listChannelGroupData = listChannelGroupData;
                        data.MachineId = MachineId;
                        data.MachineName = machineName;
                        data.MachineTime = reportBarcodeSampleInspTypeSingle.InspTime.ToString("yyyy-MM-dd HH:mm");
                        data.PatientId = reportBarcodeSampleInspTypeSingle.PatientId;
                        data.PatientName = reportBarcodeSampleInspTypeSingle.PatientName;
                        data.PatientType = reportBarcodeSampleInspTypeSingle.PatientType;
                        data.SampleName = reportBarcodeSampleInspTypeSingle.SampleName;
                        data.Sex = reportBarcodeSampleInspTypeSingle.Sex;
                        data.TemplateNumber = reportBarcodeSampleInspTypeSingle.TemplateNumber;
                        list.Add(data);
                    }
                }
            }
            output.State = 1;
            output.Obj = list;
            return output;
        }

        /// <summary>
        /// 图片结果更新(适用样本分析仪)
        /// </summary>
        /// <param name="DCMachCode">仪器编码</param>
        /// <param name="DCSample">样本号</param>
        /// <param name="DCBarcode">条码号</param>
        /// <param name="MachineImgData">图片数据</param>
        public static ReturnDTO ImgResultUpdateOut(string DCMachCode, string DCSample, string DCBarcode,IList<Interface.Example.MachineImg> MachineImgData)
        {
            DCSample = DCSample ?? "";
            DCBarcode = DCBarcode ?? "";
            ReturnDTO returnMessage = new ReturnDTO();
            IList<ReportImgeResultLog> ReportImgeResultLogInsertArray = new List<ReportImgeResultLog>();
            IList<ReportImgeResult> ReportImgeWordResultInsertArray = new List<ReportImgeResult>();
            InfoProfDAO infoProfDAO = new InfoProfDAO();
            ReportTemplateLogDAO reportTemplateLogDAO = new ReportTemplateLogDAO();
            InspBarcodeDAO inspBarcodeDAO = new InspBarcodeDAO();
            ReportImgeResultDAO reportImgeResultDAO = new ReportImgeResultDAO();
            ReportImgeResultLogDAO reportImgeResultLogDAO = new ReportImgeResultLogDAO();


            int machCode = Convert.ToInt32(DCMachCode);
            GetDepHspByMachineId depHspByMachineId = infoProfDAO.GetDepHspByMachineId(machCode);
            if (depHspByMachineId == null)
            {
                returnMessage.State = -1;
                returnMessage.Message = "仪器编码不存在";
                return returnMessage;
            }

            long ReportBarcodeId = -1L, ProcessorId = -1;
            string machEquationalExpression = "";
            string machEquationalExpressionM = "";
            IList<InterfaceReturnMessage> templateReturn = new List<InterfaceReturnMessage>();
            int flag = SetTemplate(depHspByMachineId, machCode, DCSample, DCBarcode, out ReportBarcodeId, out ProcessorId, out machEquationalExpression, out machEquationalExpressionM, ref templateReturn, "", -1L, "auto", "", "", "", 0, 0);
            if (flag.Equals(0))
            {
                returnMessage.Message = templateReturn[0].Message;
                return returnMessage;
            }
            IList<long> imgArr = new List<long>();
            if (MachineImgData != null)
            {
                if (MachineImgData.Count > 0)
                {
                    foreach (Interface.Example.MachineImg item in MachineImgData)
                    {
                        IList<long> imageIds = reportImgeResultDAO.GetImageIdByReportBarcodeId(ReportBarcodeId, item.Name);
                        imgArr = imgArr.Union(imageIds).ToList();
                        ImgResultUpdate(ReportBarcodeId, item.Data, machCode, depHspByMachineId.DepId, -1L, ref ReportImgeResultLogInsertArray, ref ReportImgeWordResultInsertArray, item.Name);
                    }
                }
            }
            short state = reportImgeResultLogDAO.UpdateImage(ReportImgeResultLogInsertArray, ReportImgeWordResultInsertArray, imgArr);
            returnMessage.State = state;
            return returnMessage;
        }

        /// <summary>
        /// 按正则从仪器数据中获取时间并按分钟调整
        /// </summary>
        /// <param name="MachineData">仪器数据</param>
        /// <param name="RegexDcTime">时间正则</param>
        /// <param name="AdjustInsp">调整分钟数</param>
        private static string GetMachineDcTime(string MachineData, string RegexDcTime, int AdjustInsp)
        {
            string dcTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            if (!String.IsNullOrEmpty(RegexDcTime))
            {
                dcTime = Util.GetValueByRegex(MachineData, RegexDcTime);
                DateTime parsedTime = default(DateTime);
                if (DateTime.TryParse(dcTime, out parsedTime))
                {
                    if (!AdjustInsp.Equals(0))
                    {
                        dcTime = parsedTime.AddMinutes((double)AdjustInsp).ToString("yyyy-MM-dd HH:mm");
                    }
                    else
                    {
                        dcTime = parsedTime.ToString("yyyy-MM-dd HH:mm");
                    }
                }
                else if (DateTime.TryParseExact(dcTime, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedTime))
                {
                    if (!AdjustInsp.Equals(0))
                    {
                        dcTime = parsedTime.AddMinutes((double)AdjustInsp).ToString("yyyy-MM-dd HH:mm");
                    }
                    else
                    {
                        dcTime = parsedTime.ToString("yyyy-MM-dd HH:mm");
                    }
                }
                else
                {
                    dcTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                }
            }
            return dcTime;
        }

        /// <summary>
        /// 解析仪器数据并更新项目结果
        /// </summary>
        /// <param name="MachineData">仪器数据</param>
        /// <param name="DCMachCode">仪器编码</param>
        /// <param name="Assign">解码标识</param>
        public static ReturnDTO ItemResultAnalysisOut(string MachineData, string DCMachCode, short Assign)
        {
            ReturnDTO returnMessage = new ReturnDTO();
            MachineNewsletterDAO machineNewsletterDAO = new MachineNewsletterDAO();
            InterfaceMachineItemData interfaceMachineItemData = new InterfaceMachineItemData();
            IList<InterfaceItemData> listDCCode = new List<InterfaceItemData>();
            InterfaceItemData interfaceItemData = new InterfaceItemData();
            listDCCode.Add(interfaceItemData);

            List<MachineNewsletter> newsletters = machineNewsletterDAO.SearchSingleMachineNewsletter(long.Parse(DCMachCode)).Where(key => key.Assign.Equals(Assign)).ToList();
            if (!newsletters.Count.Equals(1))
            {
                returnMessage.State = -1;
                returnMessage.Message = "服务器上未配置解码";
                return returnMessage;
            }
            MachineNewsletter newsletter = newsletters[0];

            #region 通道匹配
            string sampleNumberChannel = "";
            for (int i = 1; i <= 12; i++)
            {
                switch (i)
                {
                    case 1:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel1))
                        {
                            Regex regexQcLevel1 = new Regex(newsletter.QcLevel1, RegexOptions.Multiline);
                            if (regexQcLevel1.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9001";
                            }
                        }
                        break;
                    case 2:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel2))
                        {
                            Regex regexQcLevel2 = new Regex(newsletter.QcLevel2, RegexOptions.Multiline);
                            if (regexQcLevel2.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9002";
                            }
                        }
                        break;
                    case 3:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel3))
                        {
                            Regex regexQcLevel3 = new Regex(newsletter.QcLevel3, RegexOptions.Multiline);
                            if (regexQcLevel3.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9003";
                            }
                        }
                        break;
                    case 4:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel4))
                        {
                            Regex regexQcLevel4 = new Regex(newsletter.QcLevel4, RegexOptions.Multiline);
                            if (regexQcLevel4.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9004";
                            }
                        }
                        break;
                    case 5:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel5))
                        {
                            Regex regexQcLevel5 = new Regex(newsletter.QcLevel5, RegexOptions.Multiline);
                            if (regexQcLevel5.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9005";
                            }
                        }
                        break;
                    case 6:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel6))
                        {
                            Regex regexQcLevel6 = new Regex(newsletter.QcLevel6, RegexOptions.Multiline);
                            if (regexQcLevel6.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9006";
                            }
                        }
                        break;
                    case 7:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel7))
                        {
                            Regex regexQcLevel7 = new Regex(newsletter.QcLevel7, RegexOptions.Multiline);
                            if (regexQcLevel7.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9007";
                            }
                        }
                        break;
                    case 8:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel8))
                        {
                            Regex regexQcLevel8 = new Regex(newsletter.QcLevel8, RegexOptions.Multiline);
                            if (regexQcLevel8.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9008";
                            }
                        }
                        break;
                    case 9:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel9))
                        {
                            Regex regexQcLevel9 = new Regex(newsletter.QcLevel9, RegexOptions.Multiline);
                            if (regexQcLevel9.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9009";
                            }
                        }
                        break;
                    case 10:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel10))
                        {
                            Regex regexQcLevel10 = new Regex(newsletter.QcLevel10, RegexOptions.Multiline);
                            if (regexQcLevel10.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9010";
                            }
                        }
                        break;
                    case 11:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel11))
                        {
                            Regex regexQcLevel11 = new Regex(newsletter.QcLevel11, RegexOptions.Multiline);
                            if (regexQcLevel11.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9011";
                            }
                        }
                        break;
                    case 12:
                        if (!String.IsNullOrEmpty(newsletter.QcLevel12))
                        {
                            Regex regexQcLevel12 = new Regex(newsletter.QcLevel12, RegexOptions.Multiline);
                            if (regexQcLevel12.IsMatch(MachineData))
                            {
                                sampleNumberChannel = "9012";
                            }
                        }
                        break;
                }
            }
            #endregion
            if (sampleNumberChannel.Equals(""))
            {
                string DCBarcode = "";
                if (!newsletter.DcBarcode.Equals(""))
                {
                    DCBarcode = Util.GetValueByRegex(MachineData, newsletter.DcBarcode);
                }
                interfaceItemData.DCBarcode = DCBarcode;
                string DCSample = "";
                if (!newsletter.DcSample.Equals(""))
                {
                    DCSample = Util.GetValueByRegex(MachineData, newsletter.DcSample);
                }
                interfaceItemData.DCSample = DCSample;
                if (DCSample.Equals("") && DCBarcode.Equals(""))
                {
                    returnMessage.State = -1;
                    returnMessage.Message = "未能获取样本号/条码号";
                    return returnMessage;
                }
            }
            else { interfaceItemData.DCBarcode = ""; interfaceItemData.DCSample = sampleNumberChannel; }

            interfaceItemData.FlagSampleTime = 0;
            if (!String.IsNullOrEmpty(newsletter.DcSignTime) && !String.IsNullOrEmpty(newsletter.DcCollectTime) && !String.IsNullOrEmpty(newsletter.DcApplyTime))
            {
                interfaceItemData.FlagSampleTime = 1;
            }
            interfaceItemData.FlagInspTime = 0;
            if (!String.IsNullOrEmpty(newsletter.DcInspTime))
            {
                interfaceItemData.FlagInspTime = 1;
            }


            interfaceItemData.DCSignTime = GetMachineDcTime(MachineData, newsletter.DcSignTime, newsletter.AdjustSign);
            interfaceItemData.DCCollectTime = GetMachineDcTime(MachineData, newsletter.DcCollectTime, newsletter.AdjustCollect);
            interfaceItemData.DCApplyTime = GetMachineDcTime(MachineData, newsletter.DcApplyTime, newsletter.AdjustApply);
            interfaceItemData.DCInspTime = GetMachineDcTime(MachineData, newsletter.DcInspTime, newsletter.AdjustInsp);

            string DcLocation = "";
            if (!newsletter.DcLocation.Equals(""))
            {
                DcLocation = Util.GetValueByRegex(MachineData, newsletter.DcLocation);
            }
            interfaceItemData.DCLocation = DcLocation;

            string DcShelf = "";
            if (!newsletter.DcShelf.Equals(""))
            {
                DcShelf = Util.GetValueByRegex(MachineData, newsletter.DcShelf);
            }
            interfaceItemData.DCShelf = DcShelf;


            IList<string> DcNote = new List<string>();
            if (!newsletter.DcNote.Equals(""))
            {
                DcNote = Util.GetArryByRegex(MachineData, newsletter.DcNote);
            }
            interfaceItemData.DCNote = DcNote;

            IList<string> DcPictures = new List<string>();
            if (!newsletter.DcPictures.Equals(""))
            {
                DcPictures = Util.GetArryByRegex(MachineData, newsletter.DcPictures);
            }
            interfaceItemData.DCPictures = DcPictures;
            IList<string> DcResult = new List<string>();
            if (!newsletter.DcResult.Equals(""))
            {
                DcResult = Util.GetArryByRegex(MachineData, newsletter.DcResult);
            }
            IList<string> DcSigns = new List<string>();
            if (newsletter.DcType.Equals((short)0))
            {
                if (!newsletter.DcSigns.Equals(""))
                {
                    DcSigns = Util.GetArryByRegex(MachineData, newsletter.DcSigns);
                }
            }
            else
            {
                if (!newsletter.DcSigns.Equals(""))
                {
                    DcSigns = JsonConvert.DeserializeObject<List<string>>(newsletter.DcSigns);
                }
                else
                {
                    returnMessage.State = -1;
                    returnMessage.Message = "未能获取通道信息";
                    return returnMessage;
                }
            }
            #region 通道处理
            if (!DcResult.Count.Equals(DcSigns.Count))
            {
                returnMessage.State = -1;
                returnMessage.Message = "通道号与结果不一致";
                return returnMessage;
            }
            IList<string> DcResultDistinct = new List<string>();
            IList<string> DcSignsDistinct = new List<string>();
            for (int i = 0; i < DcSigns.Count; i++)
            {
                bool exist = false;
                int existIndex = 0;
                for (int j = 0; j < DcSignsDistinct.Count; j++)
                {
                    if (DcSignsDistinct[j].Equals(DcSigns[i]))
                    {
                        existIndex = j;
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    DcSignsDistinct.Add(DcSigns[i]);
                    DcResultDistinct.Add(DcResult[i]);
                }
                else
                {
                    DcResultDistinct[existIndex] = DcResult[i];
                }
            }
            interfaceItemData.DCResult = DcResultDistinct;
            interfaceItemData.DCSigns = DcSignsDistinct;
            interfaceMachineItemData.dcMachine = new InterfaceMachineData() { DCMachCode = DCMachCode };
            interfaceMachineItemData.listDCCode = listDCCode;
            returnMessage = ItemResultUpdateOut(interfaceMachineItemData);
            return returnMessage;
            #endregion
        }
    }
}
