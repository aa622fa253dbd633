/*
 * Serves a laboratory reporting interface: it decodes instrument output, finds or creates the
 * report that a sample number or barcode belongs to, and turns channel results, images and times
 * into report rows. The public entry points check their inputs and read configuration, such as
 * instrument decoders, the hospital's SEND_SAMPLE_CONFIG JSON and code mappings. They then either
 * build lists of new log and result entities through the private helpers, or copy query rows into
 * reply objects. The helpers only read lookups and append to ref lists, which the caller hands to
 * a single DAO call at the end. Report age also selects storage: several methods pick a Cache,
 * Week, Month or 3Month table from how old a time is, and cancelling a send first pulls a report
 * back from history.
 */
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
using System.Data;
using System.Collections;
using Ref;
using Interface.Example;
using static Data.Common.CacheInfo;

namespace Interface.Service
{
    /// <summary>
    /// 报告服务(报告相关的业务逻辑抽取转入)
    /// </summary>
    //报告相关操作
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
            // Resolves the instrument and lets SetTemplate locate or create the report for the
            // given sample number or barcode. It then gathers that report's template entry, sample
            // log, requesting department and channel items into one ItemChannelData. Every lookup
            // after SetTemplate is keyed by the report id it returns through its out parameter.
            ReturnDTO<ItemChannelData> output = new ReturnDTO<ItemChannelData>();

            ReportTemplateLogDAO reportTemplateLogDAO = new ReportTemplateLogDAO();
            InspBarcodeDAO inspBarcodeDAO = new InspBarcodeDAO();
            InfoProfDAO infoProfDAO = new InfoProfDAO();
            ReportBarcodeDAO reportBarcodeDAO = new ReportBarcodeDAO();
            ReportItemResultDAO reportItemResultDAO = new ReportItemResultDAO();
            ReportSampleDAO reportSampleDAO = new ReportSampleDAO();
            // Convert.ToInt32 returns 0 for a null string and throws FormatException for
            // non-numeric text. A numeric code that no instrument uses is rejected just below with
            // State -1 and a message.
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
            // SetTemplate fills ReportBarcodeId and the other out values. A return of 0 means
            // failure, and the reply then takes the first entry of returnMessage with State left
            // as constructed. The two equation strings and ProcessorId are filled but not read in
            // this method.
            int flag = SetTemplate(depHspByMachineId, machCode, DCSample, DCBarcode, out ReportBarcodeId, out ProcessorId, out machEquationalExpression, out machEquationalExpressionM, ref returnMessage, "", OperId, OperName, "", "", "", 0, 0);
            if (flag.Equals(0))
            {
                output.Message = returnMessage[0].Message;
                return output;
            }

            // The report row is read from the Cache table. Its BarcodeId and SampleLogId lead to
            // the barcode row and the sample log version that is currently linked to the report.
            ReportBarcode reportBarcodeData = reportBarcodeDAO.SearchSingleReportBarcode(ReportBarcodeId, "Cache");
            ReportTemplateLog templateLog = reportTemplateLogDAO.SearchSingleReportTemplateLog(ReportBarcodeId);            
            string templateNumber = templateLog.TemplateNumber.ToString();
            InspBarcode inspBarcode = inspBarcodeDAO.SearchSingleInspBarcode(reportBarcodeData.BarcodeId);//无条码的样本号上机没有条码
            // When the barcode lookup returns null, the reply carries an empty barcode instead of
            // failing, so samples registered only by sample number still get channel data.
            string barcode = inspBarcode == null ? "" : inspBarcode.Barcode;
            ReportSample sampleReal = reportSampleDAO.SearchSingleReportSample(reportBarcodeData.SampleLogId);           
            int FlagFast = sampleReal.FastFlag;
            string sampleType = new DictSampleDAO().SearchSingleInfoSampleNameById(sampleReal.SampleId);//样本类型
            // ApplyDep is cast to long for the department lookup. A department id that has no row
            // yields an empty name rather than an error.
            InfoDep applyDep = new InfoDepDAO().SearchSingleInfoDep((long)sampleReal.ApplyDep);
            string applicationDepartment = applyDep == null ? "" : applyDep.Name;//申请科室
            string applyDoc = sampleReal.ApplyDoc;//申请医生
            // All three times are cut to minute precision in the yyyy-MM-dd HH:mm pattern that the
            // other reply times in this class also use.
            string applyTime = sampleReal.ApplyTime.ToString("yyyy-MM-dd HH:mm");
            string enrollTime = sampleReal.SignTime.ToString("yyyy-MM-dd HH:mm");
            string recordTime = sampleReal.CreateTime.ToString("yyyy-MM-dd HH:mm");
            // The channel item names are read only after SetTemplate has succeeded, so the report
            // id here always refers to an existing report.
            IList<GetChannelItemName> riranalysislog = reportItemResultDAO.GetChannelItemName(ReportBarcodeId);
            ItemChannelData _out = new ItemChannelData(riranalysislog, FlagFast, barcode, templateNumber, templateLog.Location, templateLog.Shelf, sampleType, applicationDepartment, applyDoc, 
                applyTime, enrollTime, sampleReal.PatientName, sampleReal.OperaName, recordTime, sampleReal.Sex, sampleReal.AgeUnit, sampleReal.Age, sampleReal.PatientId, sampleReal.PatientType, sampleReal.BedNo, sampleReal.Diagnosis,
                sampleReal.IdHspOut);

            // State 1 with the filled object marks success. Earlier exits use State -1 or leave
            // State as ReturnDTO constructs it.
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
            // Lists one instrument's reports in a time range, together with their channel groups.
            // Instruments whose DictMachineType.Type is 1 or 4 take the microbe log path, and any
            // other type takes the item result channel path. Both paths copy the same patient and
            // request fields into GroupChannelData.
            ReportItemResultDAO reportItemResultDAO = new ReportItemResultDAO();
            ReportMicrobeLogDAO reportMicrobeLogDAO = new ReportMicrobeLogDAO();
            ReturnDTO<List<GroupChannelData>> output = new ReturnDTO<List<GroupChannelData>>();

            // A null time is turned into an empty string, so one Equals check rejects both null
            // and empty with State -1 before any database access.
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

            // isValid selects the Cache table for the report query and for the microbe log lookups
            // in the loop.
            string isValid = "Cache";
            // An empty machine name means the id is unknown. The full InfoMachine row and its type
            // are read only after this check passes.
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
            // Only the time range, the status list {0}, the given template numbers and this
            // machine id are set as filters here. The remaining arguments are passed as -1, empty
            // strings or null.
            IList<GetReportInfoByInterFace> reportBarcodeSampleInspType = new ReportBarcodeDAO().GetReportInfoByInterFace(isValid, BeginTime, EndTime, "", -1, "", "", -1, null, -1, "", "", "", null, null, -1, -1, -1, new List<short>() { 0 }, null, null, TemplateNumber, new List<int>() { MachineId });
            if (MachineType.Contains(dictMachineType.Type))
            {
                // The group purpose list comes from CacheInfo and is read once before the loop,
                // not once per report.
                IList<SearchMachineGroupPurpose> machineGroupPurpose = CacheInfo.GetMachineGroupPurpose();
                foreach (GetReportInfoByInterFace reportBarcodeSampleInspTypeSingle in reportBarcodeSampleInspType)
                {
                    // Reports without a microbe log are skipped and do not appear in the list.
                    SearchReportMicrobeLogInfo MicrobeLog = reportMicrobeLogDAO.SearchReportMicrobeLogInfo(reportBarcodeSampleInspTypeSingle.Id, isValid, -1, -1);
                    if (MicrobeLog != null)
                    {
                        // A report is listed only when exactly one purpose entry matches both the
                        // log's GroupId and its SampleId. Zero matches or several matches drop the
                        // report without any message.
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
                            // This path always yields exactly one channel group per report. That
                            // group has an empty channel number, the purpose id as GroupId and the
                            // log's purpose text as its name.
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
                // The machine's group-to-channel table is read once, then matched against the
                // result groups of every report.
                IList<GetMachineGroupChannel> machineInfoNumber = new MachineGroupDAO().GetMachineGroupChannel(MachineId);
                foreach (GetReportInfoByInterFace reportBarcodeSampleInspTypeSingle in reportBarcodeSampleInspType)
                {
                    IList<GetChannelItemName> list2 = reportItemResultDAO.GetChannelItemName(reportBarcodeSampleInspTypeSingle.Id);
                    // Reports without any channel item are skipped.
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
                        // Each distinct GroupId among the report's items becomes at most one
                        // channel entry. A group is kept only when the machine table has exactly
                        // one row for it. Example: item groups 3, 3 and 7, where group 7 has no
                        // row, give one entry for group 3. A report whose groups all fail this
                        // test is still listed, with an empty channel list.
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
            // Message stays unset on success. An instrument with no matching reports returns State
            // 1 and an empty list.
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
            // Replaces the images of one report. SetTemplate resolves the report with operator -1
            // and name auto, the ids of earlier images with the same names are collected, new log
            // and result entities are built, and UpdateImage applies the inserts and removals
            // together. Null sample and barcode values become empty strings before SetTemplate
            // sees them.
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
            // On failure the reply carries SetTemplate's first message, and State is not set here.
            int flag = SetTemplate(depHspByMachineId, machCode, DCSample, DCBarcode, out ReportBarcodeId, out ProcessorId, out machEquationalExpression, out machEquationalExpressionM, ref templateReturn, "", -1L, "auto", "", "", "", 0, 0);
            if (flag.Equals(0))
            {
                returnMessage.Message = templateReturn[0].Message;
                return returnMessage;
            }
            // imgArr gathers, without duplicates through Union, the ids of stored images whose
            // name equals an incoming name. These ids are passed to UpdateImage as the third
            // argument next to the new rows.
            IList<long> imgArr = new List<long>();
            if (MachineImgData != null)
            {
                if (MachineImgData.Count > 0)
                {
                    foreach (Interface.Example.MachineImg item in MachineImgData)
                    {
                        IList<long> imageIds = reportImgeResultDAO.GetImageIdByReportBarcodeId(ReportBarcodeId, item.Name);
                        imgArr = imgArr.Union(imageIds).ToList();
                        // ImgResultUpdate only appends to the two ref lists, so nothing is stored
                        // until UpdateImage runs. The department comes from the instrument lookup,
                        // and the operator id is -1.
                        ImgResultUpdate(ReportBarcodeId, item.Data, machCode, depHspByMachineId.DepId, -1L, ref ReportImgeResultLogInsertArray, ref ReportImgeWordResultInsertArray, item.Name);
                    }
                }
            }
            // A null or empty image list still reaches UpdateImage, with three empty lists.
            // UpdateImage's short result becomes the reply State.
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
            // Returns a yyyy-MM-dd HH:mm string. When no regex is configured, or the extracted
            // text cannot be parsed, the result is the current time. Otherwise it is the extracted
            // time shifted by AdjustInsp minutes. Example: extracted text 08:15 with AdjustInsp
            // -30 gives 07:45 on the same day, and with AdjustInsp 0 it gives 08:15 unchanged.
            string dcTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            if (!String.IsNullOrEmpty(RegexDcTime))
            {
                // Util.GetValueByRegex pulls the text from the message. The general
                // DateTime.TryParse runs first and uses the current culture's date rules.
                dcTime = Util.GetValueByRegex(MachineData, RegexDcTime);
                DateTime parsedTime = default(DateTime);
                if (DateTime.TryParse(dcTime, out parsedTime))
                {
                    // The zero and non-zero branches differ only in the AddMinutes call. Both
                    // write the output in the same pattern, so seconds are always dropped.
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
                    // This branch accepts compact 14-digit stamps in the yyyyMMddHHmmss form,
                    // which the general parse rejects. They are read with the invariant culture
                    // and then adjusted exactly like the first branch.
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
                    // Text that neither parse accepts falls back to the current time. A
                    // misconfigured pattern therefore does not stop processing; it records the
                    // time of decoding instead.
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
            // Decodes one raw instrument message with the decoder configured for this machine and
            // Assign value. It fills one InterfaceItemData with sample identity, times, location,
            // notes, pictures and channel results, and hands it on to ItemResultUpdateOut. Each
            // MachineNewsletter field holds a regex, and an empty field means that value is not
            // extracted.
            ReturnDTO returnMessage = new ReturnDTO();
            MachineNewsletterDAO machineNewsletterDAO = new MachineNewsletterDAO();
            InterfaceMachineItemData interfaceMachineItemData = new InterfaceMachineItemData();
            IList<InterfaceItemData> listDCCode = new List<InterfaceItemData>();
            InterfaceItemData interfaceItemData = new InterfaceItemData();
            listDCCode.Add(interfaceItemData);

            // long.Parse throws on a non-numeric machine code. Exactly one decoder with the given
            // Assign must exist: none and several both return State -1 with the same message.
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
            // The twelve QC level patterns are tried in order against the whole message, with
            // Multiline so that ^ and $ also match at line breaks. A match sets the sample number
            // to 9001 through 9012. When several levels match, later cases overwrite earlier ones,
            // so the highest level wins. Example: if levels 2 and 5 both match,
            // sampleNumberChannel ends as 9005.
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
            // Only a non-QC message needs its own barcode and sample number. At least one of the
            // two must be extracted, otherwise processing stops with State -1. QC messages get an
            // empty barcode and the level number as sample.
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

            // FlagSampleTime is 1 only when the sign, collect and apply time patterns are all
            // configured. FlagInspTime needs only the inspection pattern. UpdateSampleTime in this
            // class writes sample times only when FlagSampleTime is 1, and the inspection time
            // only when FlagInspTime is 1.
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


            // Each of the four times falls back to the current time when its pattern is missing or
            // unreadable. All four fields therefore always hold a formatted value, even when the
            // flags are 0.
            interfaceItemData.DCSignTime = GetMachineDcTime(MachineData, newsletter.DcSignTime, newsletter.AdjustSign);
            interfaceItemData.DCCollectTime = GetMachineDcTime(MachineData, newsletter.DcCollectTime, newsletter.AdjustCollect);
            interfaceItemData.DCApplyTime = GetMachineDcTime(MachineData, newsletter.DcApplyTime, newsletter.AdjustApply);
            interfaceItemData.DCInspTime = GetMachineDcTime(MachineData, newsletter.DcInspTime, newsletter.AdjustInsp);

            // Location and shelf are single regex values and stay empty strings when their pattern
            // is not configured.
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


            // Notes, picture references and results can occur several times, so they are read with
            // GetArryByRegex. Each stays an empty list when its pattern is not configured.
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
            // With DcType 0 the channel numbers are also read from the message. Any other DcType
            // takes them from DcSigns as a JSON string array stored in the decoder, and then
            // DcSigns must not be empty. JsonConvert throws if that stored JSON is malformed.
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
            // Channels and results are parallel lists paired by index, so their counts must be
            // equal. Example: three results with two channel numbers are rejected with State -1.
            if (!DcResult.Count.Equals(DcSigns.Count))
            {
                returnMessage.State = -1;
                returnMessage.Message = "通道号与结果不一致";
                return returnMessage;
            }
            IList<string> DcResultDistinct = new List<string>();
            IList<string> DcSignsDistinct = new List<string>();
            // Removes repeated channels while keeping the order in which channels first appear. A
            // repeated channel overwrites the earlier result at its first position. Example:
            // channels A, B, A with results 1, 2, 3 give channels A, B and results 3, 2.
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
            // Only the machine code is set in the machine part. The reply from ItemResultUpdateOut
            // is returned unchanged to the caller.
            interfaceMachineItemData.dcMachine = new InterfaceMachineData() { DCMachCode = DCMachCode };
            interfaceMachineItemData.listDCCode = listDCCode;
            returnMessage = ItemResultUpdateOut(interfaceMachineItemData);
            return returnMessage;
            #endregion
        }

        #region 一.工具类函数

        /// <summary>
        /// 更新单项结果
        /// </summary>
        /// <param name="TemplateId">条码图谱表主键</param>
        /// <param name="ItemId">项目Id</param>
        /// <param name="Result">项目结果</param>
        /// <param name="ResultStatus">项目结果状态</param>
        /// <param name="Bound">项目上下限</param>
        /// <param name="RemindFlag">危急提示标识</param>
        /// <param name="Unit">单位</param>
        /// <param name="listResultLogId">占位记录</param>
        /// <param name="listReportItemResultLog">项目结果日志</param>
        /// <param name="listReportItemResult">项目结果</param>
        private static ReturnDTO SingleItemResultUpdateOut(long TemplateId, int ItemId, string Result,
                                                           short ResultStatus, string Bound, short RemindFlag, string Unit,
                                                           ref IList<long> listResultLogId,
                                                           ref IList<ReportItemResultLog> listReportItemResultLog,
                                                           ref IList<ReportItemResult> listReportItemResult,
                                                           ref IList<ReportItemResultLog> Items)
        {
            // Applies one externally supplied item result. The first entry in Items with a
            // matching ItemId gets a fresh serial Id, its old Id is added to listResultLogId, and
            // it is marked as machine input with the given status, danger flag, unit and bound. A
            // ReportItemResult row with type 2 and status 1 is added as well. When no entry
            // matches, nothing is appended and State is still 1.
            var ReturnMsg = new ReturnDTO {State = 1};
            // A null unit becomes an empty string so that MachineItemUnit is never null.
            if (Unit == null)
            {
                Unit = "";
            }
            var trDao = new ReportTemplateLogDAO();
            var bcDao = new ReportBarcodeDAO();
            var irlDao = new ReportItemResultLogDAO();

            for (int i = 0; i < Items.Count; i++)
            {
                var item = Items[i];
                if (item.ItemId.Equals(ItemId))
                {
                    // The old Id is saved before it is overwritten on the next lines.
                    // UpdateReportInfo passes this list on as TReportItemResultLogId_Opt_Delete.
                    listResultLogId.Add(item.Id);
                    var ritem = item;
                    ritem.Id = BasCommon.GetSerialNumber(BasConst.ReportItemResultLog);
                    ritem.HandFlag = 0;
                    ritem.MessageFlag = 0;
                    ritem.ReportBarcodeId = TemplateId;
                    ritem.MachineData = "";
                    ritem.Remarks = "";
                    ritem.NumberResult = "";
                    ritem.ResultStatus = ResultStatus;
                    ritem.DangerFlag = RemindFlag;
                    IList<SearchMachineScopeAgeSimple> lst = new List<SearchMachineScopeAgeSimple>();
                    // The free-text bound is wrapped as a one-element list with an empty
                    // description and -1 flag and then serialised. AddReport stores bounds in the
                    // same JSON list form.
                    lst.Add(new SearchMachineScopeAgeSimple("", (short) 0, Bound, -1, ""));
                    ritem.Bound = JsonConvert.SerializeObject(lst);
                    ritem.MachineItemUnit = Unit;
                    listReportItemResultLog.Add(ritem);

                    var rr = new ReportItemResult();
                    rr.Id = BasCommon.GetSerialNumber(BasConst.ReportItemResult);
                    rr.OperaName = "auto";
                    rr.OperaDepId = -1;
                    rr.OperaId = -1;
                    // ResultLogId links the result row to the new log Id assigned above, which is
                    // why the log is renumbered before the result is built.
                    rr.ResultLogId = ritem.Id;
                    rr.Status = 1;
                    rr.Type = 2;
                    rr.OperaTime = BasCommon.GetCurrentDateTime();
                    rr.ReportBarcodeId = TemplateId;
                    listReportItemResult.Add(rr);

                    // The entry in Items also receives the new result text. Because of break,
                    // duplicate ItemIds in Items beyond the first are left untouched.
                    item.Result = Result;
                    break;
                }
            }
            return ReturnMsg;
        }

        /// <summary>
        /// 更新单项结果(带上限、下限)
        /// </summary>
        /// <param name="TemplateId">条码图谱表主键</param>
        /// <param name="ChannelNum">通道号</param>
        /// <param name="Result">结果</param>
        /// <param name="Remarks">备注</param>
        /// <param name="MachineId">仪器Id</param>
        /// <param name="listMachineItemChannelInfo">通道缓存集合</param>
        /// <param name="BarcodeId">条码</param>
        /// <param name="DepId">科室</param>
        /// <param name="OperId">操作员</param>
        /// <param name="_InspApply">申请单</param>
        /// <param name="DictBoundType">上下限字典</param>
        /// <param name="DCInspTime">检验时间</param>
        /// <param name="listResultLogId">占位记录</param>
        /// <param name="listReportItemResultLog">项目结果日志</param>
        /// <param name="listReportItemResult">项目结果</param>
        /// <param name="DangerFlag">危急标识</param>
        /// <param name="Items">报告项目</param>
        private static ReturnDTO SingleItemResultUpdateOut(long TemplateId, string ChannelNum, string Result, string Remarks, int MachineId,
                                                    IList<MachineItemChannelInfo> listMachineItemChannelInfo, long BarcodeId,
                                                    int DepId, long OperId, InspApply _InspApply,
                                                    IList<SearchBasDictByClassNoM> DictBoundType, string DCInspTime,
                                                    ref IList<long> listResultLogId,
                                                    ref IList<ReportItemResultLog> listReportItemResultLog,
                                                    ref IList<ReportItemResult> listReportItemResult, ref bool DangerFlag,
                                                    ref IList<ReportItemResultLog> Items)
        {
            #region 1.参数准备
            // Maps one instrument channel result onto every item configured for that channel. For
            // each item, the value is converted by the item's formula, rounded or formatted by
            // scope type, classified against its bounds, and appended as a new log and result
            // pair. Any failure returns State -1 at once, and entries already appended for earlier
            // items stay in the caller's lists.
            var ReturnMsg = new ReturnDTO();
            ReturnMsg.State = 1;
            // The time is trimmed because an empty string later selects the current time for
            // OperaTime. A null DCInspTime throws here.
            DCInspTime = DCInspTime.Trim();
            var trDao = new ReportTemplateLogDAO();
            var bcDao = new ReportBarcodeDAO();
            var irlDao = new ReportItemResultLogDAO();
            // ---转换匹配运算后的数字结果
            var sExistNum = "";
            // stResult keeps the untouched instrument text. It is stored as MachineData and
            // restored before each item, so one item's conversion cannot change the input seen by
            // the next.
            var stResult = Result;
            #endregion

            #region 2.匹配通道
            // 获取该通道对应项目集合
            var list =
                listMachineItemChannelInfo.Where(key => key.Channel.Contains(ChannelNum)).ToList();
            // A channel with no configured item fails the whole call with State -1 and a
            // configuration message.
            if (list.Count.Equals(0))
            {
                ReturnMsg.State = -1;
                ReturnMsg.Message = "仪器上项目设置有误";
                return ReturnMsg;
            }
            #endregion

            #region 3.处理项目结果
            foreach (var m in list)
            {
                // ---重新执行结果
                Result = stResult;
                sExistNum = "";
                // ---标识为计算型 直接返回
                if (!m.Expression.Equals("") && m.Type.Equals(2))
                {
                    // An item that is calculated (non-empty Expression and Type 2) must not take a
                    // channel value, so such a configuration aborts the whole call rather than
                    // skipping the item.
                    ReturnMsg.State = -1;
                    ReturnMsg.Message = "仪器上项目设置有误(已设置为计算型)";
                    return ReturnMsg;
                }

                #region 根据当前通道判断转换
                // ChangeResult applies the conversion chosen by FormulaType and Formula before any
                // numeric check, so the checks below see the converted value.
                Result = BasCommon.ChangeResult(m.FormulaType, Result, m.Formula);
                // 结果有效性判断(数值类型进行数值修约或数值格式化)
                var sRe = "";
                // ScopeType 1 keeps the text as it is. Types 0, 2 and 3 try to read a number, and
                // any other value also skips numeric handling, leaving sExistNum empty.
                switch (m.ScopeType)
                {
                    case 1:
                        break;
                    case 2:
                    case 3:
                    case 0:
                        #region 数值类、版本值
                        decimal decExistNum = -1;
                        // ---得到所有的数字集合
                        var o = Regex.Matches(Result, @"(\-|\+)?\d+(\.\d+)?");
                        // ---结果集合只有一个才表示有效结果
                        if (o.Count.Equals(1))
                        {
                            // The pattern matches signed integers or decimals, and exactly one
                            // match is required. Example: >990 yields the single match 990 and is
                            // processed, while 5-10 yields 5 and -10 and stays plain text with no
                            // numeric result.
                            if (decimal.TryParse(o[0].Value, out decExistNum))
                            {
                                // ---数值进一步修约(type==true)或数值格式化(type==false)
                                var re = BasCommon.ProcessResult(decExistNum, m.ScopeType, m.Accuracy, m.AdjustNumber,
                                    true);
                                // For types 2 and 3, the text left after removing the number gets
                                // the processed number appended, so >990 keeps its > sign. Type 0
                                // replaces the whole text with the processed value.
                                if (m.ScopeType.Equals(2) || m.ScopeType.Equals(3))
                                {
                                    Result = Result.Replace(o[0].Value, "") + re["strResult"].ToString();
                                }
                                else
                                {
                                    Result = re["strResult"].ToString();
                                }
                                // sExistNum is the numeric value used for bound checks. It stays
                                // empty when no single number was found or decimal parsing failed.
                                sExistNum = re["decResult"].ToString();
                            }
                        }
                        #endregion
                        break;
                }
                // ---计算当前结果 并得到项目上下限标识 并处理上下限符号 >990 转换为991
                if (!m.ScopeType.Equals(1) && !sExistNum.Equals(""))
                {
                    // Open-ended results are moved one accuracy unit past their limit, so bound
                    // checks treat them as beyond it. Example: >990 with Accuracy 0 gives 991, and
                    // <0.5 with Accuracy 1 gives 0.4. The displayed Result keeps its sign.
                    if (Result.IndexOf('>') != -1)
                    {
                        decimal decSign = 1;
                        if (m.Accuracy > 0)
                        {
                            // The unit is taken from the last Accuracy digits of 0000000001:
                            // Accuracy 2 takes 01 and gives 0.01, Accuracy 3 takes 001 and gives
                            // 0.001. Accuracy above 10 makes Substring throw.
                            var sArray = "0000000001";
                            sArray = sArray.Substring(sArray.Length - Convert.ToInt32(m.Accuracy),
                                Convert.ToInt32(m.Accuracy));
                            decSign = Convert.ToDecimal("0." + sArray);
                        }
                        sExistNum = (Convert.ToDecimal(sExistNum) + decSign).ToString();
                    }
                    else if (Result.IndexOf('<') != -1)
                    {
                        // The same accuracy unit is subtracted when the result carries a less-than
                        // sign.
                        decimal decSign = 1;
                        if (m.Accuracy > 0)
                        {
                            var sArray = "0000000001";
                            sArray = sArray.Substring(sArray.Length - Convert.ToInt32(m.Accuracy),
                                Convert.ToInt32(m.Accuracy));
                            decSign = Convert.ToDecimal("0." + sArray);
                        }
                        sExistNum = (Convert.ToDecimal(sExistNum) - decSign).ToString();
                    }
                }

                #endregion

                // 走到这一步说明该通道结果在项目里面能找到
                for (int i = 0; i < Items.Count; i++)
                {
                    var item = Items[i];
                    // Only the first Items entry for the item is used. Its old Id goes to
                    // listResultLogId, and a fresh serial Id turns it into a new log row.
                    if (item.ItemId.Equals(m.ItemId))
                    {
                        listResultLogId.Add(item.Id);
                        var ritem = item;
                        ritem.Id = BasCommon.GetSerialNumber(BasConst.ReportItemResultLog);
                        ritem.HandFlag = 0;
                        ritem.MessageFlag = 0;
                        ritem.ReportBarcodeId = TemplateId;
                        ritem.MachineData = stResult;
                        ritem.Remarks = Remarks;
                        var remsg = new Hashtable();
                        // GetBoundType compares the result text and number with the stored bounds
                        // and returns BoundType and DangerFlag in remsg. When it does not return
                        // State 1, the log still gets its new Id, MachineData and Remarks and is
                        // appended, but its result and status fields are not refreshed here.
                        var ReturnResult = BasCommon.GetBoundType(item.Bound, Result, sExistNum, item.ScopeType, out remsg);
                        if (ReturnResult.State.Equals(1))
                        {
                            if (item.ScopeType.Equals((short)2))
                            {
                                ritem.Result = sRe;
                            }
                            else
                            {
                                ritem.Result = Result;
                            }
                            // NumberResult takes the adjusted number, for example 991 for >990,
                            // not the displayed text.
                            ritem.NumberResult = sExistNum;
                            ritem.ResultStatus = Convert.ToInt16(remsg["BoundType"]);
                            ritem.DangerFlag = Convert.ToInt16(remsg["DangerFlag"]);
                            // The ref DangerFlag is only ever set to true here. It stays true
                            // across items and across calls that share the same variable.
                            if (ritem.DangerFlag.Equals((short)1))
                            {
                                DangerFlag = true;
                            }
                        }
                        listReportItemResultLog.Add(ritem);

                        var rr = new ReportItemResult();
                        rr.Id = BasCommon.GetSerialNumber(BasConst.ReportItemResult);
                        rr.OperaName = "auto";
                        rr.OperaDepId = DepId;
                        rr.OperaId = OperId;
                        rr.ResultLogId = ritem.Id;
                        rr.Status = 1;
                        rr.Type = 2;
                        // An empty inspection time uses the current time. Otherwise DateTime.Parse
                        // must accept the text, or the call throws after earlier items were
                        // already appended.
                        rr.OperaTime = DCInspTime.Equals("") ? BasCommon.GetCurrentDateTime() : DateTime.Parse(DCInspTime);
                        rr.ReportBarcodeId = TemplateId;
                        listReportItemResult.Add(rr);

                        item.Result = Result;
                        break;
                    }
                }

            }
            #endregion

            return ReturnMsg;
        }

        /// <summary>
        /// 更新图片结果
        /// </summary>
        /// <param name="TemplateId">条码图谱表主键</param>
        /// <param name="ImageContent">结果文件内容</param>
        /// <param name="MachineId">仪器Id</param>
        /// <param name="listReportImgeResultLog">图片结果日志</param>
        /// <param name="listReportImgeResult">图片结果</param>
        /// <param name="Name">文件名</param>
        /// <param name="DepId">科室</param>
        /// <param name="OperId">操作员</param>
        private static void ImgResultUpdate(long TemplateId, string ImageContent, int MachineId, int DepId, long OperId,
                                            ref IList<ReportImgeResultLog> listReportImgeResultLog,
                                            ref IList<ReportImgeResult> listReportImgeResult, string Name = "")
        {
            // Builds one image log and its result row for a report and appends them to the
            // caller's lists; nothing is stored here. The picture type configured for the machine
            // decides how ImageContent becomes a PNG data URI.
            var ReturnMsg = new ReturnDTO();
            var rirl = new ReportImgeResultLog();
            var rir = new ReportImgeResult();
            var irlDao = new ReportImgeResultLogDAO();
            var irDao = new ReportImgeResultDAO();

            var MachineImageType = new InfoMachineDAO().SearchPictureByMachineId(MachineId);
            // Log and result ids come from BasCommon.GetSerialNumber with fixed sequence codes.
            // The result row is linked to the log through this Id.
            rirl.Id = BasCommon.GetSerialNumber((short)175);
            // Types 0 and 2 treat the content as base64 already, and type 1 passes it through
            // Util.Image first. Any other type leaves ImgeContent unset.
            switch (MachineImageType)
            {
                case 0:
                    rirl.ImgeContent = "data:image/png;base64," + ImageContent;
                    break;
                case 1:
                    rirl.ImgeContent = "data:image/png;base64," + Util.Image(ImageContent);
                    break;
                case 2:
                    rirl.ImgeContent = "data:image/png;base64," + ImageContent;
                    break;
            }

            rirl.MachineId = MachineId;
            // Without a name, the image is named after its own log Id. Named images keep the
            // caller's name, which ImgResultUpdateOut uses to find earlier images with the same
            // name.
            if (Name.Equals(""))
            {
                rirl.Name = rirl.Id.ToString();
            }
            else
            {
                rirl.Name = Name;
            }
            rirl.FlagDisplay = 1;
            rirl.ReportBarcodeId = TemplateId;

            rir.Id = BasCommon.GetSerialNumber((short)177);
            // The result row points to the log through ImgeLogId, and status 1 with type 0 is
            // written for every image built here, with operator name auto.
            rir.ImgeLogId = rirl.Id;
            rir.OperaDepId = DepId;
            rir.OperaId = OperId;
            rir.OperaName = "auto";
            rir.OperaTime = BasCommon.GetCurrentDateTime();
            rir.ReportBarcodeId = TemplateId;
            rir.Status = 1;
            rir.Type = 0;
            listReportImgeResultLog.Add(rirl);
            listReportImgeResult.Add(rir);
        }

        /// <summary>
        /// 判定更新样本时间
        /// </summary>
        /// <param name="TemplateId">条码图谱表主键</param>
        /// <param name="InspTime">检验时间</param>
        /// <param name="ApplyTime">申请时间</param>
        /// <param name="CollectTime">采集时间</param>
        /// <param name="FlagSampleTime">样本时间标识</param>
        /// <param name="FlagInspTime">检验时间标识</param>
        private static ReturnDTO UpdateSampleTime(long TemplateId, string SignTime, string InspTime, string ApplyTime,
                                           string CollectTime, short FlagSampleTime, short FlagInspTime)
        {
            // Copies instrument times onto a report's sample and saves them as a new sample log
            // version. Sign, apply and collect times are applied only when the report has no
            // barcode (BarcodeId -1) and FlagSampleTime is 1. The inspection time replaces
            // CreateTime when FlagInspTime is 1. Each time string must be accepted by
            // DateTime.Parse, as GetMachineDcTime's output is.
            var ReturnMsg = new ReturnDTO();
            var bcDao = new ReportBarcodeDAO();
            var sDao = new ReportSampleDAO();
            ReportSample _sample = null;
            var barcode = bcDao.SearchSingleReportBarcode(TemplateId, "Cache");
            var NeedToUpdateSample = false;
            _sample = sDao.SearchReportSampleByReport(TemplateId, "Cache");
            // Reports with a barcode keep their stored sample times; only barcode-less ones take
            // sign, apply and collect times from the instrument.
            if (barcode.BarcodeId.Equals(-1L) && FlagSampleTime.Equals((short)1))
            {
                if (!_sample.ApplyTime.Equals(DateTime.Parse(ApplyTime)))
                {
                    _sample.ApplyTime = DateTime.Parse(ApplyTime);
                    NeedToUpdateSample = true;
                }
                if (!_sample.CollectTime.Equals(DateTime.Parse(CollectTime)))
                {
                    _sample.CollectTime = DateTime.Parse(CollectTime);
                    NeedToUpdateSample = true;
                }
                if (!_sample.SignTime.Equals(DateTime.Parse(SignTime)))
                {
                    _sample.SignTime = DateTime.Parse(SignTime);
                    NeedToUpdateSample = true;
                }
            }
            if (FlagInspTime.Equals((short)1))
            {
                // A changed inspection time also sets FirstTime to 1 on the sample.
                if (!_sample.CreateTime.Equals(DateTime.Parse(InspTime)))
                {
                    _sample.CreateTime = DateTime.Parse(InspTime);
                    _sample.FirstTime = 1;
                    NeedToUpdateSample = true;
                }
            }
            if (NeedToUpdateSample)
            {
                // The sample is not changed in place. A new sample Id is issued and the report row
                // is repointed to it through SampleLogId before UpdateReportSampleRemark stores
                // both. When no time differs, nothing is written and State is 1.
                _sample.Id = BasCommon.GetSerialNumber(BasConst.ReportSample);
                barcode.SampleLogId = _sample.Id;
                ReturnMsg.State = sDao.UpdateReportSampleRemark(null, _sample, barcode);
            }
            else
            {
                ReturnMsg.State = 1;
            }
            return ReturnMsg;
        }

        /// <summary>
        /// 按仪器生成样本号
        /// </summary>
        /// <param name="MachineId">仪器Id</param>
        /// <param name="TemplateId">条码图谱表主键</param>
        /// <param name="TemplateNo">模板号</param>
        /// <param name="DepId">科室</param>
        /// <param name="HspId">医院Id</param>
        /// <param name="RelTemplateId">条码图谱表主键Out</param>
        /// <param name="SignTime">报告时间</param>
        /// <param name="InspTime">检验时间</param>
        /// <param name="ApplyTime">申请时间</param>
        /// <param name="CollectTime">采集时间</param>
        /// <param name="FlagSampleTime">样本时间标识</param>
        /// <param name="FlagInspTime">检验时间标识</param>
        private static ReturnDTO GenerateSample(int MachineId, long TemplateId, int TemplateNo, int DepId,
                                       int HspId, out long RelTemplateId, string SignTime, string InspTime,
                                       string ApplyTime, string CollectTime, short FlagSampleTime,
                                       short FlagInspTime)
        {
            // Registers a report for a sample that arrives on an instrument without an order.
            // GetTemplateNo reserves or reuses today's template entry for the sample number, then
            // a sample log, report row and barcode log are built and stored by
            // ReportBarcodeDAO.GenerateSample in one call. RelTemplateId returns the report id, or
            // -1 when the sample number is already taken today.
            var ReturnMsg = new ReturnDTO();
            int sformatid = 0, sSampleId = 0;
            // Today's window runs from 00:00:00 to 23:59:59 of the current server date. It is
            // passed to GetTemplateNo and, through chs, to the DAO.
            string TodayStart = BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd 00:00:00"),
                   TodayEnd = BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd 23:59:59");
            // --仪器Id
            sSampleId = new InfoMachineDAO().SearchSampleIdByMachineId(MachineId);
            // ---生成申请单缓存 
            var barcode = new ReportBarcode();
            var bLog = new ReportBarcodeLog();
            var sCache = new ReportSample();
            // ---得到模板
            bool NewTemplate = true;
            // A null template means the sample number is taken. NewTemplate tells whether the
            // returned entry must be inserted or updated.
            var rtCacheAdd = GetTemplateNo(MachineId, TemplateId, TemplateNo, TodayStart, TodayEnd, out NewTemplate);
            if (rtCacheAdd == null)
            {
                RelTemplateId = -1;
                ReturnMsg.Message = "样本号已存在";
                return ReturnMsg;
            }
            RelTemplateId = rtCacheAdd.Id;
            // TemplateId is replaced by the reserved entry's Id, which then keys the sample, the
            // report row and the barcode log.
            TemplateId = rtCacheAdd.Id;
            sCache.ApplyDep = -1;
            sCache.ApplyDoc = "auto";
            sCache.ApplyDocId = -1;
            // Each incoming time string is parsed with DateTime.Parse and throws if it is not a
            // valid date.
            sCache.ApplyTime = DateTime.Parse(ApplyTime);
            sCache.BedNo = "";
            sCache.CreateTime = DateTime.Parse(InspTime);
            if (FlagInspTime.Equals((short)1))
            {
                sCache.FirstTime = 1;
            }
            sCache.Diagnosis = "";
            sCache.History = "";
            sCache.Id = BasCommon.GetSerialNumber(BasConst.ReportSample);
            // ---默认为已签收
            sCache.SampleStatus = 1;
            sCache.IdCard = "";
            sCache.IdHspOut = "";
            sCache.OperaDepId = DepId;
            sCache.OperaId = -1;
            sCache.OperaName = "auto";
            sCache.PatientName = "";
            sCache.PatientType = 3;
            sCache.Price = 0m;
            sCache.Remarks = "";
            // ---设置图谱模板表主键
            sCache.ReportBarcodeId = TemplateId;
            sCache.SampleFomartId = sformatid;
            sCache.SampleId = sSampleId;
            sCache.SignTime = DateTime.Parse(SignTime);
            sCache.PatientPhone = "";
            sCache.PatientIdCard = "";
            sCache.CollectTime = DateTime.Parse(CollectTime);
            // Patient fields get fixed values here: empty text fields, Sex 2, AgeUnit 3 and Age
            // 200, along with PatientType 3 set above.
            sCache.Sex = (short) 2;
            sCache.AgeUnit = (short) 3;
            sCache.Age = 200;
            sCache.CardType = -1;
            sCache.PatientId = "";
            // BarcodeId -1 marks the report as barcode-less. That is the test UpdateSampleTime
            // uses before it lets instrument times overwrite sample times.
            barcode.BarcodeId = -1;
            barcode.ConfirmLogId = -1;
            barcode.CreateTime = BasCommon.GetCurrentDateTime();
            barcode.DepId = DepId;
            barcode.Id = TemplateId;
            barcode.MachineId = MachineId;
            barcode.OperId = -1;
            barcode.OperName = "auto";
            barcode.PrintFlag = 0;
            barcode.SampleLogId = sCache.Id;
            barcode.SendLogId = -1;
            barcode.Status = 0;
            barcode.GroupIdAll = "";
            barcode.GroupNameAll = "";
            barcode.OldGroupIdAll = "";
            barcode.OldGroupNameAll = "";
            barcode.Purpose = "";
            bLog.Content = "手工上机";
            bLog.Id = BasCommon.GetSerialNumber((short)Enums.ColumnNo.DbReportBarcodeLog);
            bLog.OperaDepId = DepId;
            bLog.OperaId = -1;
            bLog.OperaName = "auto";
            bLog.OperaTime = BasCommon.GetCurrentDateTime();
            bLog.Type = (short) 1;
            bLog.ReportBarcodeId = barcode.Id;
            // 新模板
            ReportTemplateLog trCacheAdd = null, trCacheUpdate = null;
            // Exactly one of trCacheAdd and trCacheUpdate is non-null, which tells the DAO whether
            // to insert or update the template entry.
            if (NewTemplate)
            {
                trCacheAdd = rtCacheAdd;
            }
            else
            {
                trCacheUpdate = rtCacheAdd;
            }
            // chs carries the machine, today's window and the reserved template number to the DAO
            // call.
            IDictionary chs = new Hashtable();
            chs.Add("MachineId", MachineId);
            chs.Add("BeginTime", TodayStart);
            chs.Add("EndTime", TodayEnd);
            chs.Add("TemplateNumber", rtCacheAdd.TemplateNumber);
            ReturnMsg.State = new ReportBarcodeDAO().GenerateSample(sCache, barcode, bLog, trCacheAdd,
                trCacheUpdate, chs);
            // Only a successful store triggers MarrowReport.AddMarrow for the new report. On
            // failure a message is set, while RelTemplateId already holds the reserved id.
            if (!ReturnMsg.State.Equals(1))
            {
                ReturnMsg.Message = "系统错误,上机失败";
            }
            else
            {
                // ---自动添加骨髓报告
                MarrowReport.AddMarrow(barcode.MachineId, barcode.Id, DepId, -1, "auto");
            }
            return ReturnMsg;
        }
        #endregion


        //撤销发送，业务库没有数据则拉回历史库
        public static ReturnDTO CancelReportPdfInfo(int HspId,string Barcode, int SoftId)
        {
            // Withdraws the sending of a report for a barcode. The report is pulled back from the
            // history tables, set back to Audit, and logged with cancel entries, all written by
            // CancelSend in one call. The instrument comes from the hospital's SEND_SAMPLE_CONFIG
            // entry for SoftId.
            ReturnDTO TReturnDTO = new ReturnDTO();
            ReportTemplateLogDAO TReportTemplateLogDAO = new ReportTemplateLogDAO();
            // The first SEND_SAMPLE_CONFIG description for the hospital holds a JSON list of
            // SendSampleConfig, and the first entry with this SoftId gives the instrument. Missing
            // configuration or no matching entry throws at the [0] index.
            List<string> TSend_SampleConfig = CacheInfo.GetHspConfig().Where(key => key.Key.Equals("SEND_SAMPLE_CONFIG")).Where(key => key.HspId.Equals(HspId)).Select(key => key.Description).ToList();
            List<SendSampleConfig> TSendSampleConfig_Item = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SendSampleConfig>>(TSend_SampleConfig[0]);
            List<SendSampleConfig> BarcodeMachineSoft_Record = TSendSampleConfig_Item.Where(key => key.SoftId.Equals(SoftId)).ToList();
            int machineid = BarcodeMachineSoft_Record[0].MachineId;
            // Reports for the barcode on this instrument in Confirm or Send status within the
            // Month range are candidates. Only the first id found is handled.
            IList<long> templateIds = TReportTemplateLogDAO.GetTemplateIdByMachineIdBarcode(Barcode, "Month", machineid, new List<short>{(short)(Enums.ReportBarcodeStatus.Confirm).GetHashCode(),(short)(Enums.ReportBarcodeStatus.Send)});
            // When no candidate exists, an Audit report for the barcode is treated as success
            // without changes. Otherwise the reply says the report does not exist.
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
            // The query date comes from the report id's first six digits: an id starting AABBCC
            // becomes 20AA-BB-CC 00:00. Util.GetTimeLimit turns that into the table name used for
            // the barcode lookup.
            string selTime="20"+templateId.ToString().Substring(0,2)+"-"+templateId.ToString().Substring(2,2)+"-"+templateId.ToString().Substring(4,2)+" 00:00";

            string Table="Cache";
            Table = Util.GetTimeLimit(selTime);
            long barcodeId = TReportBarcodeDAO.GetBarcodeIdByTempldateIdTime(templateId, Table);
            // PDbaBackBusinessTables must return 1 before anything else changes. Otherwise the
            // method stops with State -1 and nothing further is written.
            int backResult = TReportBarcodeLogDAO.PDbaBackBusinessTables(templateId, barcodeId);
            if (!backResult.Equals(1))
            {
                TReturnDTO.State = -1;
                TReturnDTO.Message = "未能从历史库拉回到业务库";
                return TReturnDTO;
            }

            // The report row is re-read from Cache after the restore. Its Status and DangerSure
            // decide which extra log and mark rows are written.
            ReportBarcode TReportBarcode = TReportBarcodeDAO.SearchSingleReportBarcode(templateId, "Cache");
            ReportBarcode TReportBarcodeItem = new ReportBarcode();
            // Group and purpose fields are set to the literal text null rather than left empty.
            // The other fields of this fresh update object keep their defaults unless set below.
            TReportBarcodeItem.GroupIdAll = "null"; TReportBarcodeItem.GroupNameAll = "null"; TReportBarcodeItem.OldGroupIdAll = "null"; TReportBarcodeItem.OldGroupNameAll = "null"; TReportBarcodeItem.Purpose = "null";
            TReportBarcodeItem.Id = templateId;
            TReportBarcodeItem.Status = (short)Enums.ReportBarcodeStatus.Confirm;
            TReportBarcodeItem.HelpPrintFlag = (short)Enums.HelpPrintFlag.noStatus;
            TReportBarcodeItem.PrintFlag = 0;
            
            TReportBarcodeItem.Status = (short)Enums.ReportBarcodeStatus.Audit;
            // The row in the update list ends with Audit status, print flag 0 and the no-status
            // help print flag.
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

            // The barcode log that is added has type Unforward, empty content and invalid operator
            // ids.
            TReportBarcodeLog_Opt_Insert.Add(TReportBarcodeLog_Item_1);

            // A send-cancel log is written only when the report was in Send status, and its id
            // becomes the report's SendLogId.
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
                // A confirm-cancel log is always written, and its id becomes the report's
                // ConfirmLogId.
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
            // If a danger value was waiting for confirmation, a DangerAction mark is created and
            // DangerSure becomes Cancel. Otherwise DangerSure keeps the invalid id set above, and
            // the mark passed to CancelSend stays null.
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

            // CancelSend receives every list, including the delay list that stays empty here, plus
            // the report id and the optional mark. Its state is the reply State.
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
            // Registers a barcode on the instrument configured for SoftId by calling MachineSample
            // with automatic operator values. Before that, it checks that the barcode has a fee
            // status that allows registration.
            ReturnDTO TReturnDTO = new ReturnDTO();
            InspBarcodeGroupDAO TInspBarcodeGroupDAO = new InspBarcodeGroupDAO();
            //只有审核、打印、发送、领取了才能登记
            int state = TInspBarcodeGroupDAO.CheckBarcodeFeeStatus(new List<short>{(short)Enums.FeeStatus.Audit, (short)Enums.FeeStatus.Printed, 
                (short)Enums.FeeStatus.Send, (short)Enums.FeeStatus.Received, (short)Enums.FeeStatus.Check,(short)Enums.FeeStatus.WaitRegister}, Barcode);
            // When no eligible fee status is found, the reply carries only a message and State is
            // not set.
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
            // The instrument's own department and hospital, not the caller's HspId, are passed to
            // MachineSample.
            int machinehspId = TInfoMachine.HspId;

            InspBarcodeDAO TInspBarcodeDAO = new InspBarcodeDAO();

            long templateId = -1;
            // The barcode id is read from the Cache table, and a barcode with no row there makes
            // .Id throw.
            long BarcodeId = TInspBarcodeDAO.SearchSingleInspBarcode(Constant.InvalidId, Barcode, "Cache").Id;

            // MachineSample registers with print warning status Print and machine status Auto, and
            // with invalid operator ids and name auto.
            ReturnDTO Tmu_Register_Return=MachineSample(BarcodeId,machineid, Constant.InvalidId, (int)Constant.InvalidId, tmuid, machinehspId, out templateId, Constant.InvalidId, "auto", "", "", "", "", (int)Enums.PrintWarningStatus.Print, (int)Enums.MachineStatus.Auto);
            if (Tmu_Register_Return.State.Equals(1))
            {
                TReturnDTO.State = 1; TReturnDTO.Message = "登记成功";
                return TReturnDTO;
            }
            else
            {
                TReturnDTO.State = -1;
                // A failure message ends with MachineSample's state number appended directly, for
                // example the message text followed by -1.
                TReturnDTO.Message = Tmu_Register_Return.Message + Tmu_Register_Return.State.ToString();
                return TReturnDTO;
            }
        }

        //检验机结果回传报告修改，只是审核阶段
        public static ReturnDTO UpdateReportInfo(Example.RequestOutReportInfo RequestOutReportInfo, int SoftId)
        {
            // Writes results returned by an external instrument system into an existing report
            // that is still in Apply status. The sample comment and operator, the images and the
            // supplied item results are replaced. When the configuration's Send flag is Yes, the
            // report is also confirmed and sent. ReportBarcodeDAO.UpdateReportInfo applies every
            // change in one call, and danger values are re-evaluated only after it succeeds.
            ReturnDTO TReturnDTO = new ReturnDTO();
            ReportTemplateLogDAO templateLog = new ReportTemplateLogDAO();
            //获取接收报告的设备编号
            List<string> TSend_SampleConfig = CacheInfo.GetHspConfig().Where(key => key.Key.Equals("SEND_SAMPLE_CONFIG")).Where(key => key.HspId.Equals(RequestOutReportInfo.HspId)).Select(key => key.Description).ToList();
            List<SendSampleConfig> TSendSampleConfig_Item = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SendSampleConfig>>(TSend_SampleConfig[0]);
            List<SendSampleConfig> BarcodeMachineSoft_Record = TSendSampleConfig_Item.Where(key => key.SoftId.Equals(SoftId)).ToList();
            int machineid = BarcodeMachineSoft_Record[0].MachineId;

            // Only reports for the barcode on this instrument and in Apply status qualify, and the
            // first id found is used.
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
            // The loaded sample object itself is modified and passed as the update, so all its
            // other fields are written back with their stored values.
            TReportSample_Opt_Update = TReportSampleOri;
            TReportSample_Opt_Update.CommentContent = RequestOutReportInfo.Comment;
            // The sample takes InspDoc exactly as received, before the id-to-name lookup further
            // down replaces it.
            TReportSample_Opt_Update.OperaName = RequestOutReportInfo.InspDoc;

            // All existing image relation ids are collected and passed for deletion, so the images
            // in the request replace the earlier ones.
            IList<long> ReportImgeResult0Id = TReportImgeResultDAO.GetRelationIdByReportBarcodeId(templateId);//删除数据库内原有的图像数据
            //保存新的图像数据
            foreach (string image in RequestOutReportInfo.Image)
            {
                ImgResultUpdate(templateId,image, machineid, (int)Enums.OperType.NoName, Constant.InvalidId,
                    ref TReportImgeResultLog_Opt_Insert, ref TReportImgeResult_Opt_Insert,"");
            }

            ReturnDTO Ret = new ReturnDTO();
            // The current item logs are loaded once and passed by ref to every call. Each result
            // updates the entry found there, and the old ids gather in the delete list.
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
            // With Send set to Yes, the report moves straight to Send status with a confirm log, a
            // send log and two barcode logs. Otherwise the report, confirm and send objects are
            // null, and only sample, item and image changes are written.
            if (BarcodeMachineSoft_Record[0].Send.Equals((short)Enums.SendSoftMachine.Yes))
            {
                long inspId=Constant.InvalidId;
                // InspDoc, ConfirmDoc and SendDoc may hold a user id. When one parses as a long,
                // it is replaced by that user's name; otherwise the text itself is used as the
                // name.
                if (long.TryParse(RequestOutReportInfo.InspDoc, out inspId))
                {
                    RequestOutReportInfo.InspDoc = (new InfoUserExtendDAO()).GetUserNameByUserId(inspId);
                }
                TReportBarcode_Opt_Update.Id = templateId;
                TReportBarcode_Opt_Update.GroupIdAll = "null"; TReportBarcode_Opt_Update.GroupNameAll = "null"; TReportBarcode_Opt_Update.OldGroupIdAll = "null"; TReportBarcode_Opt_Update.OldGroupNameAll = "null"; TReportBarcode_Opt_Update.Purpose = "null";
                TReportBarcode_Opt_Update.Status = (short)Enums.ReportBarcodeStatus.Send;
                TReportBarcode_Opt_Update.OperName = RequestOutReportInfo.InspDoc;
                long confirmId = Constant.InvalidId;
                // When ConfirmDoc is not numeric, TryParse sets confirmId to 0, so the confirm
                // log's OperId is 0 rather than Constant.InvalidId.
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

                // The same applies to SendDoc: non-numeric text leaves sendId at 0 for the send
                // log's OperId.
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
                // Apply groups of this report in Audit or Send status are collected and passed to
                // the DAO as TUpdateApplyIds.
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
            // One DAO call applies the sample update, the optional report row, item log deletions
            // and inserts, image deletions and inserts, confirm and send logs, barcode logs and
            // apply group ids. operStatusName is returned but not placed in the reply.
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
                TUpdateApplyIds, out operStatusName);
            // Success is FeeUpdateStatus.Update. When any item returned -1, the reply still has
            // State 1 but lists the collected messages as JSON.
            if(updateState.Equals((short)Enums.FeeUpdateStatus.Update)){
                if (bflagError)
                {
                    TReturnDTO.State = 1; TReturnDTO.Message = "部分标本检验结果更新成功,详细信息" + Newtonsoft.Json.JsonConvert.SerializeObject(Tmessages);
                    
                }
                else 
                {
                    TReturnDTO.State = 1; TReturnDTO.Message = "更新成功";
                }

                short dangerContent_int = (short)Enums.DangerContent.NoValue;
                short dangerValue_int = (short)Enums.DangerValue.NoValue;
                // After the write, the item logs are reloaded from Cache so that FlagErrorDanger
                // evaluates the stored results rather than the in-memory copies.
                TReportItemResultLog_Old = TReportItemResultLogDAO.GetReportItemResultLogAllByReport(templateId, "Cache");
                ReportTools.FlagErrorDanger(machineid, ref TReportItemResultLog_Old, ref templateId, ref TReportItemResultLogDAO, (int)Enums.OperType.NoName, Constant.InvalidId, "auto", out dangerValue_int, out dangerContent_int);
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
            // Returns barcodes received for the SoftId's instrument since BeginTime that still
            // need registering. It uses the same SEND_SAMPLE_CONFIG lookup as the other interface
            // methods, which throws when the configuration or the SoftId entry is missing.
            IList<string> item = new List<string>();

            List<string> TSend_SampleConfig = CacheInfo.GetHspConfig().Where(key => key.Key.Equals("SEND_SAMPLE_CONFIG")).Where(key => key.HspId.Equals(HspId)).Select(key => key.Description).ToList();
            List<SendSampleConfig> TSendSampleConfig_Item = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SendSampleConfig>>(TSend_SampleConfig[0]);
            List<SendSampleConfig> BarcodeMachineSoft_Record = TSendSampleConfig_Item.Where(key => key.SoftId.Equals(SoftId)).ToList();
            int machineid = BarcodeMachineSoft_Record[0].MachineId;
            // An empty BeginTime defaults to 00:00 of the day thirty days before now.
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
            // Lists report summaries for a patient or a set of filters, translating internal ids
            // into the calling system's ids with BasCommon mapping functions. The table searched
            // depends on how long ago BeginTime is.
            int RelRealHspId = (int)Constant.InvalidId;
            int ApplyDepRealId = (int)Constant.InvalidId;
            long ApplyDoctorIdDoc = 0;
            string ApplyDoctorNameDoc = "";
            // Null hospital and department values become empty and -1. RelHspId must be non-empty
            // for department and hospital to be mapped to internal ids; otherwise both stay
            // Constant.InvalidId.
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
                BasCommon.GetBasRealId(Soft, RelApplyDepId, out ApplyDepRealId, "-1", out ApplyDoctorIdDoc, "-1", out ApplyDoctorNameDoc, RelHspId, out RelRealHspId);
            }

            ReportBarcodeDAO TReportBarcodeDAO = new ReportBarcodeDAO();
            IList<ReportList> TReportList_Item = new List<ReportList>();
            string Table = "All";

            // Parse throws on invalid BeginTime or EndTime text. Only the distance between
            // BeginTime and now picks the table.
            DateTime staTime = DateTime.Parse(BeginTime);
            DateTime endTime = DateTime.Parse(EndTime);
            TimeSpan tsTime = BasCommon.GetCurrentDateTime() - staTime;
            // Tiers: under 1 day uses Cache, under 7 days Week, under 30 days Month, under 365
            // days 3Month, and 365 days or more keeps All. Example: a BeginTime 10 days ago
            // searches Month, and one 100 days ago searches 3Month.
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
                // With the Recently flag and no visit number given, any non-empty patient id, id
                // card, patient id card or phone triggers a lookup of IdHspOut. The main query
                // below then uses that value.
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

            
            // Only the filters shown here are passed to the query; the last four list arguments
            // are null.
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
                // Each mapping call turns an internal id into the calling system's id through an
                // out string. Departments use the Department column code, and user ids use the
                // Dictionary column code.
                BasCommon.GetBasRelId(Soft, (short)Enums.ColumnConstantNo.Department.GetHashCode(), TReportList_Item_1.ApplyDep, out RelApplyDep);//申请科室
                TReportList_Item_1.RelApplyDep = RelApplyDep;
                
                TReportList_Item_1.InspName = item.InspName;
                TReportList_Item_1.ReportName = item.ReportName;
                TReportList_Item_1.SendName = item.SendName;
                TReportList_Item_1.ApplyName = item.ApplyName;

                TReportList_Item_1.InspNameId = item.InspNameId;
                string RelInspNameId = "";
                BasCommon.GetBasRelId(Soft, (short)Enums.ColumnConstantNo.Dictionary.GetHashCode(), TReportList_Item_1.InspNameId, out RelInspNameId);//检验者id
                TReportList_Item_1.RelInspNameId = RelInspNameId;

                TReportList_Item_1.ReportNameId = item.ReportNameId;
                string RelReportNameId = "";
                BasCommon.GetBasRelId(Soft, (short)Enums.ColumnConstantNo.Dictionary.GetHashCode(), TReportList_Item_1.ReportNameId, out RelReportNameId);//报告，审核id
                TReportList_Item_1.RelReportNameId = RelReportNameId;

                TReportList_Item_1.ApplyNameId = item.ApplyNameId;
                string RelApplyNameId = "";
                BasCommon.GetBasRelId(Soft, (short)Enums.ColumnConstantNo.Dictionary.GetHashCode(), TReportList_Item_1.ApplyNameId, out RelApplyNameId);//申请医生
                TReportList_Item_1.RelApplyNameId = RelApplyNameId;


                TReportList_Item_1.HelpPrintFlag = item.HelpPrintFlag;
                TReportList_Item_1.InspDepName = item.InspDepName;
                TReportList_Item_1.SignTime =  item.SignTime.ToString("yyyy-MM-dd HH:mm");

                TReportList_Item_1.Barcode = item.Barcode;
                TReportList_Item_1.RelBarcode = item.RelBarcode;
                //样本类型ID
                string RelSampleId = "";
                // The sample type id is mapped with GetDictRelId and the Department column code.
                BasCommon.GetDictRelId(Soft, (short)Enums.ColumnConstantNo.Department.GetHashCode(), item.SampleId, out RelSampleId);
                TReportList_Item_1.RelSampleId = RelSampleId;

                TReportList_Item_1.CollectTime = item.CollectTime.ToString("yyyy-MM-dd HH:mm"); //采样时间
                // Machine names are looked up row by row, one query per report in the result.
                TReportList_Item_1.MachineName = new InfoMachineDAO().SearchSingleInfoMachineNameById(item.MachineId); //仪器名称
                TReportList_Item_1.TemplateNo = item.TemplateNumber;

                TReportList_Item.Add(TReportList_Item_1);
            }
            return TReportList_Item;
        }

        //根据条码号查询报告Id包括条码，条码Id，报告Id
        public static IList<ReportIdList> GetReportIdList(string Barcode)
        {
            // Returns one entry per sent report for the given barcodes, searched in Cache. A
            // comma-separated list is split with empty parts dropped, so A,B,,C gives A, B and C.
            // A string whose only comma is at position 0 is not split, because IndexOf must be
            // above 0.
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
                // Only reports in Send status are returned, each paired with its barcode and
                // barcode id. A barcode with several sent reports yields several entries.
                IList<long> templatedIds = new ReportBarcodeDAO().GetTempldateIdByBarcodeId(new List<long> { item.Id }, new List<short> { (short)Enums.ReportBarcodeStatus.Send }, "Cache", (int)Constant.InvalidId, (short)Enums.ReportVisitType.NoStatus, (short)Enums.ReportEmergencySelect.No);
                foreach (var templateid in templatedIds)
                {
                    result.Add(new ReportIdList { Barcode = item.Barcode, BarcodeId = item.Id, ReportId = templateid.ToString() });
                }
            }
            return result;
        }

        /// <summary>
        /// 添加报告单
        /// </summary>
        public static ReturnDTO AddReport(int Soft, RequestAddReport requestAddReport)
        {
            // Imports a finished report from an external system. It maps the external codes to
            // internal ids and builds the template, report, sample, item, germ, medicine, microbe,
            // confirm and send rows with linked ids. It stores them together with an InfInspRel
            // row that ties the external ReportId to the new report id.
            ReturnDTO r = new ReturnDTO();
            if (requestAddReport.ReportId == null)
            {
                requestAddReport.ReportId = "";
            }
            if (requestAddReport.ReportId.Trim().Equals(""))
            {
                r.State = -1;
                r.Message = "报告Id不能为空";
                return r;
            }
            if (requestAddReport.Diagnosis == null)
            {
                requestAddReport.Diagnosis = "";
            }
            if (requestAddReport.PatientPhone == null)
            {
                requestAddReport.PatientPhone = "";
            }
            InfInspRelDAO infInspRelDao = new InfInspRelDAO();
            IList<short> listType = new List<short>();
            listType.Add(2);
            IList<int> listId = new List<int>();
            listId.Add(Soft);
            IList<string> listRelId = new List<string>();
            listRelId.Add(requestAddReport.ReportId);
            // A ReportId already linked for this Soft with type 2 returns success without writing
            // anything, so repeating a submission does not create a second report.
            if (!infInspRelDao.CheckInfInspRelExists(-1, listType, listId, listRelId).Equals(0))
            {
                r.State = 1;
                r.Message = "提交成功";
                return r;
            }

            long RealInspType = 0;
            // MachineCode maps to RealInspType, which is used as the instrument id below. The
            // first BasProfMachine row for it gives ProfId, and First throws when no row exists.
            BasCommon.GetDictRealId(Soft, BasConst.InspType, requestAddReport.MachineCode, out RealInspType);

            BasProfMachineDAO basProfMachineDao = new BasProfMachineDAO();
            IList<int> listProfId = new List<int>();
            listProfId.Add(Convert.ToInt32(RealInspType));
            IList<BasProfMachine> listOutId = basProfMachineDao.GetBasProfMachineInfo(-1, null, listProfId, null);
            int InspTypeId = listOutId.Select(key => key.ProfId).First();
            InfoMachine infoMachine = new InfoMachineDAO().SearchSingleInfoMachine(Convert.ToInt32(RealInspType));
            int OutDepId = infoMachine.DepId;
            int GroupId = Convert.ToInt32(infoMachine.GroupId);
            string GroupNameAll = new DictGroupDAO().SearchSingleDictGroup(GroupId).Name;

            long RealInspId = 0;
            BasCommon.GetBasRealId(Soft, BasConst.InspId, requestAddReport.InspCode, out RealInspId);

            int  ApplyDepId = 0;
            long ApplyDocId = 0;
            string ApplyDocName = "";
            // An empty apply department falls back to the instrument's department id before
            // mapping. ApplyDepCode must not be null, since Equals is called on it.
            if (requestAddReport.ApplyDepCode.Equals(""))
            {
                requestAddReport.ApplyDepCode = OutDepId.ToString();
            }
            BasCommon.GetBasRealId(Soft, requestAddReport.ApplyDepCode, out ApplyDepId, requestAddReport.ApplyDocCode, out ApplyDocId, requestAddReport.ApplyDocName, out ApplyDocName);

            int SampleId = 0;
            int SampleFomartId = 0;
            BasCommon.GetDictRealId(Soft, requestAddReport.SampleCode, out SampleId, out SampleFomartId);

            long RealConfirmId = 0;
            BasCommon.GetBasRealId(Soft, BasConst.InspId, requestAddReport.ConfirmCode, out RealConfirmId);

            long RealSendId = 0;
            BasCommon.GetBasRealId(Soft, BasConst.InspId, requestAddReport.SendCode, out RealSendId);

            InfInspRel infInspRel = new InfInspRel();
            ReportTemplateLog reportTemplateLog = new ReportTemplateLog();
            ReportBarcode reportBarcode = new ReportBarcode();
            ReportSample reportSample = new ReportSample();
            IList<ReportItemResultLog> listReportItemResultLog = new List<ReportItemResultLog>();
            IList<ReportItemResult> listReportItemResult = new List<ReportItemResult>();
            IList<ReportGermLog> listReportGermLog = new List<ReportGermLog>();
            IList<ReportGerm> listReportGerm = new List<ReportGerm>();
            IList<ReportMediLog> listReportMediLog = new List<ReportMediLog>();
            IList<ReportMedi> listReportMedi = new List<ReportMedi>();
            ReportMicrobeLog reportMicrobeLog = new ReportMicrobeLog();
            ReportMicrobe reportMicrobe = new ReportMicrobe();
            ReportConfirmLog reportConfirmLog = new ReportConfirmLog();
            ReportSendLog reportSendLog = new ReportSendLog();

            #region 实体类赋值

            // The template entry's Id becomes the report row's Id, and every child row built below
            // points to it through ReportBarcodeId.
            reportTemplateLog.BarcodeId = -1;
            reportTemplateLog.Id = BasCommon.GetSerialNumber(BasConst.ReportTemplateLog);
            reportTemplateLog.Location = "";
            reportTemplateLog.MachineId = Convert.ToInt32(RealInspType);
            reportTemplateLog.ProfId = InspTypeId;
            reportTemplateLog.Shelf = "";
            reportTemplateLog.Status = (short)EnumController.ReportTemplateLogStatus.Print;
            reportTemplateLog.TemplateNumber = requestAddReport.TemplateNumber;
            // InspTime sets the template, report, sample and result times, and each Parse throws
            // on invalid text.
            reportTemplateLog.TemplateTime = DateTime.Parse(requestAddReport.InspTime);
            reportTemplateLog.TemplateUpdateTime = DateTime.Parse(requestAddReport.InspTime);

            reportBarcode.BarcodeId = -1;
            reportBarcode.ConfirmLogId = -1;
            reportBarcode.CreateTime = DateTime.Parse(requestAddReport.InspTime);
            reportBarcode.DangerSure = (short)EnumController.ConfirmST.No;
            reportBarcode.DepId = OutDepId;
            // Empty group fields fall back to the instrument's group id and name, and the Old
            // fields copy the resolved values.
            reportBarcode.GroupIdAll = requestAddReport.GroupIdAll.Equals("") ? GroupId.ToString() : requestAddReport.GroupIdAll;
            reportBarcode.GroupNameAll = requestAddReport.GroupNameAll.Equals("") ? GroupNameAll : requestAddReport.GroupNameAll;
            reportBarcode.Id = reportTemplateLog.Id;
            reportBarcode.MachineId = Convert.ToInt32(RealInspType);
            reportBarcode.OldGroupIdAll = reportBarcode.GroupIdAll;
            reportBarcode.OldGroupNameAll = reportBarcode.GroupNameAll;
            reportBarcode.OperId = RealInspId;
            reportBarcode.OperName = requestAddReport.InspName;
            reportBarcode.PrintFlag = (short)EnumController.PrintFlag.No;
            reportBarcode.Purpose = requestAddReport.Purpose;
            reportBarcode.SampleLogId = -1;
            reportBarcode.SendLogId = -1;
            reportBarcode.Status = (short)EnumController.ReportBarcodeStatus.ReportIn;

            reportSample.Age = requestAddReport.Age;
            reportSample.AgeUnit = requestAddReport.AgeUnit;
            reportSample.ApplyDep = ApplyDepId;
            reportSample.ApplyDoc = ApplyDocName;
            reportSample.ApplyDocId = ApplyDocId;
            reportSample.ApplyTime = DateTime.Parse(requestAddReport.ApplyTime);
            reportSample.BedNo = requestAddReport.BedNo;
            reportSample.CardType = requestAddReport.CardType;
            reportSample.CollectTime = DateTime.Parse(requestAddReport.CollectTime);
            reportSample.CommentContent = requestAddReport.Note;
            reportSample.CreateTime = DateTime.Parse(requestAddReport.InspTime);
            reportSample.Diagnosis = requestAddReport.Diagnosis;
            reportSample.FastFlag = requestAddReport.FastFlag;
            reportSample.History = requestAddReport.History;
            reportSample.Id = BasCommon.GetSerialNumber(BasConst.ReportSample);
            reportSample.SampleStatus = (short)EnumController.SampleStatus.Regist;
            reportSample.IdCard = requestAddReport.IdCard;
            reportSample.IdHspOut = requestAddReport.IdHspOut;
            reportSample.OperaDepId = OutDepId;
            reportSample.OperaId = RealInspId;
            reportSample.OperaName = requestAddReport.InspName;
            reportSample.PatientId = requestAddReport.PatientId;
            reportSample.PatientIdCard = requestAddReport.PatientIdCard;
            reportSample.PatientName = requestAddReport.PatientName;
            reportSample.PatientPhone = requestAddReport.PatientPhone;
            reportSample.PatientType = requestAddReport.PatientType;
            reportSample.Price = requestAddReport.Price;
            reportSample.Remarks = requestAddReport.Remarks;
            reportSample.ReportBarcodeId = reportBarcode.Id;
            reportSample.SampleFomartId = SampleFomartId;
            reportSample.SampleId = SampleId;
            reportSample.Sex = requestAddReport.Sex;
            reportSample.SignTime = DateTime.Parse(requestAddReport.SignTime);
            reportSample.SkillComment = "";
            reportSample.SurfaceComment = "";

            // SampleLogId now points to the sample's serial Id, which only exists once the sample
            // has been filled.
            reportBarcode.SampleLogId = reportSample.Id;

            if (requestAddReport.ListItemResult != null)
            {
                foreach (ItemResult itemResult in requestAddReport.ListItemResult)
                {
                    ReportItemResultLog reportItemResultLog = new ReportItemResultLog();
                    ReportItemResult reportItemResult = new ReportItemResult();

                    IList<SearchMachineScopeAgeSimple> spListMachineScopeSimple = new List<SearchMachineScopeAgeSimple>();
                    // Each item's bound text is stored in the same one-element JSON list shape
                    // that SingleItemResultUpdateOut uses.
                    spListMachineScopeSimple.Add(new SearchMachineScopeAgeSimple("", (short)EnumController.BoundType.No, itemResult.Bound, (short)EnumController.DeputyFlag.None, ""));
                    reportItemResultLog.Bound = JsonConvert.SerializeObject(spListMachineScopeSimple);
                    reportItemResultLog.DangerFlag = (short)EnumController.ConfirmST.No;
                    reportItemResultLog.Description = itemResult.Description;
                    reportItemResultLog.Dilution = 1;
                    reportItemResultLog.Expression = "";
                    // Item group ids of 0 or less fall back to the instrument's group.
                    reportItemResultLog.GroupId = itemResult.GroupId > 0 ? itemResult.GroupId : GroupId;
                    reportItemResultLog.Id = BasCommon.GetSerialNumber(BasConst.ReportItemResultLog);

                    long RealItemId = 0;
                    BasCommon.GetDictRealId(Soft, BasConst.Item, itemResult.ItemCode, out RealItemId);
                    reportItemResultLog.ItemId = Convert.ToInt32(RealItemId);
                    reportItemResultLog.MachineGroupName = itemResult.GroupName.Equals("") ? reportBarcode.GroupNameAll : itemResult.GroupName;
                    reportItemResultLog.MachineId = Convert.ToInt32(RealInspType);
                    reportItemResultLog.MachineItemEname = itemResult.ItemEngName;
                    reportItemResultLog.MachineItemName = itemResult.ItemName;
                    reportItemResultLog.MachineItemUnit = itemResult.ItemUnit;
                    reportItemResultLog.PatientId = reportSample.PatientId;
                    reportItemResultLog.Remarks = "";
                    reportItemResultLog.ReportBarcodeId = reportBarcode.Id;
                    reportItemResultLog.Result = itemResult.Result;
                    reportItemResultLog.ResultStatus = itemResult.ResultStatus;
                    reportItemResultLog.ScopeType = (short)EnumController.ScopeType.NotDifferGender;
                    reportItemResultLog.NumberResult = "";
                    listReportItemResultLog.Add(reportItemResultLog);

                    reportItemResult.Id = BasCommon.GetSerialNumber(BasConst.ReportItemResult);
                    reportItemResult.OperaName = requestAddReport.InspName;
                    reportItemResult.OperaDepId = OutDepId;
                    reportItemResult.OperaId = RealInspId;
                    reportItemResult.ResultLogId = reportItemResultLog.Id;
                    reportItemResult.Status = (short)EnumController.ReportItemResultStatus.Regist;
                    reportItemResult.Type = (short)EnumController.ReportResultType.ItemResult;
                    reportItemResult.OperaTime = DateTime.Parse(requestAddReport.InspTime);
                    reportItemResult.ReportBarcodeId = reportBarcode.Id;
                    listReportItemResult.Add(reportItemResult);
                }
            }

            // Each germ result adds a log row and a result row, linked by MachineGermLogId.
            if (requestAddReport.ListGermResult != null)
            {
                foreach (GermResult germResult in requestAddReport.ListGermResult)
                {
                    ReportGermLog reportGermLog = new ReportGermLog();

                    reportGermLog.DangerFlag = germResult.DangerFlag;
                    reportGermLog.GermAmount = germResult.GermAmount;
                    reportGermLog.GermEngName = germResult.GermEngName;

                    long RealGermId = 0;
                    BasCommon.GetDictRealId(Soft, BasConst.Germ, germResult.GermCode, out RealGermId);
                    reportGermLog.GermId = Convert.ToInt32(RealGermId);
                    reportGermLog.GermMediSum = germResult.GermMediSum;
                    reportGermLog.GermName = germResult.GermName;
                    reportGermLog.Id = BasCommon.GetSerialNumber(BasConst.ReportGermLog);
                    reportGermLog.MediResult = germResult.MediStatus;
                    reportGermLog.MediResult1 = germResult.MediStatus1;
                    reportGermLog.ReportBarcodeId = reportBarcode.Id;
                    listReportGermLog.Add(reportGermLog);

                    ReportGerm reportGerm = new ReportGerm();
                    reportGerm.Id = BasCommon.GetSerialNumber(BasConst.ReportGerm);
                    reportGerm.MachineGermLogId = reportGermLog.Id;
                    reportGerm.OperaDepId = OutDepId;
                    reportGerm.OperaId = RealInspId;
                    reportGerm.OperaName = requestAddReport.InspName;
                    reportGerm.OperaTime = DateTime.Parse(requestAddReport.InspTime);
                    reportGerm.ReportBarcodeId = reportBarcode.Id;
                    reportGerm.Status = (short)EnumController.ReportResultStatus.Regist;
                    reportGerm.Type = (short)EnumController.ReportResultType.ItemResult;

                    listReportGerm.Add(reportGerm);
                }
            }

            if (requestAddReport.ListMediResult != null)
            {
                foreach (MediResult mediResult in requestAddReport.ListMediResult)
                {
                    ReportMediLog reportMediLog = new ReportMediLog();

                    IList<BreakpointInfo> listBreakpointInfo = new List<BreakpointInfo>();
                    // The breakpoint text is wrapped as one BreakpointInfo with an empty germ list
                    // and medicine id -1 before it is serialised.
                    listBreakpointInfo.Add(new Data.Common.CacheInfo.BreakpointInfo()
                    {
                        GermId = new List<int>(),
                        MediId = -1,
                        Description = mediResult.Bound,
                        GermMediType = (short)EnumController.BreakpointType.Bacteria,
                        Type = (short)EnumController.DeputyFlag.None
                    });
                    reportMediLog.Bound = JsonConvert.SerializeObject(listBreakpointInfo);
                    reportMediLog.FlagNatural = mediResult.FlagNatural;

                    long RealGermId = 0;
                    BasCommon.GetDictRealId(Soft, BasConst.Germ, mediResult.GermCode, out RealGermId);
                    reportMediLog.GermId = Convert.ToInt32(RealGermId);
                    reportMediLog.Grouping = mediResult.Grouping;
                    reportMediLog.Id = BasCommon.GetSerialNumber(BasConst.ReportMediLog);
                    reportMediLog.MediCardId = -1;
                    reportMediLog.MediEngName = mediResult.MediEngName;

                    long RealMediId = 0;
                    BasCommon.GetDictRealId(Soft, BasConst.Medi, mediResult.MediCode, out RealMediId);
                    reportMediLog.MediId = Convert.ToInt32(RealMediId);
                    reportMediLog.MediName = mediResult.MediName;
                    reportMediLog.MediResult = mediResult.Sensitivity;
                    reportMediLog.Method = mediResult.TestMethod;
                    reportMediLog.ReportBarcodeId = reportBarcode.Id;
                    reportMediLog.TestResult = mediResult.TestResult;
                    reportMediLog.CommentContent = mediResult.CommentContent;
                    listReportMediLog.Add(reportMediLog);

                    ReportMedi reportMedi = new ReportMedi();
                    reportMedi.Id = BasCommon.GetSerialNumber(BasConst.ReportMedi);
                    reportMedi.ReportMediLogId = reportMediLog.Id;
                    reportMedi.OperaDepId = OutDepId;
                    reportMedi.OperaId = RealInspId;
                    reportMedi.OperaName = requestAddReport.InspName;
                    reportMedi.OperaTime = DateTime.Parse(requestAddReport.InspTime);
                    reportMedi.ReportBarcodeId = reportBarcode.Id;
                    reportMedi.Status = (short)EnumController.ReportMediStatus.Regist;
                    reportMedi.Type = (short)EnumController.ReportResultType.ItemResult;
                    listReportMedi.Add(reportMedi);
                }
            }

            // Microbe rows are filled only when at least one germ or medicine result came in.
            // Otherwise the empty objects created above are still passed to the DAO.
            if (listReportGermLog.Count > 0 || listReportMediLog.Count > 0)
            {
                reportMicrobeLog.GermResult = requestAddReport.GermNote;
                reportMicrobeLog.GroupId = requestAddReport.GroupId > 0 ? requestAddReport.GroupId : GroupId;
                reportMicrobeLog.Id = BasCommon.GetSerialNumber(BasConst.ReportMicrobeLog);
                reportMicrobeLog.MachineBarcode = "";
                reportMicrobeLog.MachineGroupName = !requestAddReport.GroupName.Equals("") ? requestAddReport.GroupName : requestAddReport.GroupNameAll;
                reportMicrobeLog.MicrobePurpose = !requestAddReport.Purpose.Equals("") ? requestAddReport.Purpose : reportMicrobeLog.MachineGroupName;
                reportMicrobeLog.Property = requestAddReport.Property;
                reportMicrobeLog.ReportBarcodeId = reportBarcode.Id;
                reportMicrobeLog.SampleId = reportSample.SampleId;

                reportMicrobe.Id = BasCommon.GetSerialNumber(BasConst.ReportMicrobe);
                reportMicrobe.OperaDepId = OutDepId;
                reportMicrobe.OperaId = RealInspId;
                reportMicrobe.OperaName = requestAddReport.InspName;
                reportMicrobe.OperaTime = DateTime.Parse(requestAddReport.InspTime);
                reportMicrobe.ReportBarcodeId = reportBarcode.Id;
                reportMicrobe.Status = (short)EnumController.ReportMicrobeStatus.Regist;
                reportMicrobe.Type = (short)EnumController.ReportResultType.ItemResult;
                reportMicrobe.ReportMicrobeLogId = reportMicrobeLog.Id;
            }

            // Confirm and send logs are always created from the supplied times and names, and the
            // report row points to both. ConfirmTime and SendTime must therefore be valid dates.
            reportConfirmLog.Id = BasCommon.GetSerialNumber(BasConst.ReportConfirmLog);
            reportConfirmLog.ConfirmType = (short)EnumController.ReportConfirmLogType.NormalConfirm;
            reportConfirmLog.CreateTime = DateTime.Parse(requestAddReport.ConfirmTime);
            reportConfirmLog.OperId = RealConfirmId;
            reportConfirmLog.OperName = requestAddReport.ConfirmName;
            reportConfirmLog.ReportBarcodeId = reportBarcode.Id;
            reportConfirmLog.Content = "";
            reportConfirmLog.DepId = OutDepId;
            reportConfirmLog.OperaId = RealConfirmId;
            reportConfirmLog.OperaName = requestAddReport.ConfirmName;
            reportConfirmLog.OperaTime = DateTime.Parse(requestAddReport.ConfirmTime);

            reportBarcode.ConfirmLogId = reportConfirmLog.Id;


            reportSendLog.Id = BasCommon.GetSerialNumber(BasConst.ReportSendLog);
            reportSendLog.CreateTime = DateTime.Parse(requestAddReport.SendTime);
            reportSendLog.OperId = RealSendId;
            reportSendLog.OperName = requestAddReport.SendName;
            reportSendLog.ReportBarcodeId = reportBarcode.Id;
            reportSendLog.Type = (short)EnumController.ReportSendType.NormalSend;
            reportSendLog.Content = "";
            reportSendLog.DepId = OutDepId;
            reportSendLog.OperaId = RealSendId;
            reportSendLog.OperaName = requestAddReport.SendName;
            reportSendLog.OperaTime = DateTime.Parse(requestAddReport.SendTime);

            reportBarcode.SendLogId = reportSendLog.Id;


            // The relation row reuses the report id, so a later call with the same ReportId is
            // caught by the existence check above.
            infInspRel.CreateTime = BasCommon.GetCurrentDateTime();
            infInspRel.Id = reportBarcode.Id;
            infInspRel.RelId = requestAddReport.ReportId;
            infInspRel.SoftId = Soft;
            infInspRel.Type = (short)EnumController.RelType2_IdType.ReportId;


            #endregion

            ReportBarcodeDAO reportBarcodeDao = new ReportBarcodeDAO();

            // AddReport receives every entity in one call, and its state becomes the reply.
            r.State = reportBarcodeDao.AddReport(infInspRel, reportTemplateLog, reportBarcode, reportSample, listReportItemResultLog, listReportItemResult, listReportGermLog, listReportGerm, listReportMediLog, listReportMedi, reportMicrobeLog, reportMicrobe, reportConfirmLog, reportSendLog);

            return r;
        }

        /// <summary>
        /// 获取需同步的报告数据
        /// </summary>
        public static IList<RequestAddReportInner> SynchReportInfo(int Soft, int InspHspId, int ApplyHspId, string BeginTime, string EndTime, IList<string> NotId)
        {
            // Exports reports in a time range between an inspecting and an applying hospital as
            // RequestAddReportInner objects, skipping the ids in NotId. For each report it
            // attaches microbe, germ, medicine and item data read from the same table tier. Each
            // of these sections stays null when the report has no such data.
            IList<RequestAddReportInner> ReportData = new List<RequestAddReportInner>();

            string TempType = "All";
            DateTime BeginTimeT = DateTime.Parse(BeginTime);
            DateTime EndTimeT = DateTime.Parse(EndTime);
            // Ranges that begin within one day are read from Cache, and anything older from Week.
            if ((BasCommon.GetCurrentDateTime() - BeginTimeT).TotalDays < 1)
            {
                TempType = "Cache";
            }
            else
            {
                TempType = "Week";
            }

            // The active dictionary entries of class 1018 are read once before the loop and used
            // only to render medicine bounds.
            IList<SearchBasDictByClassNoM> listBasDict = new BasDictDAO().SearchBasDictByClassNo(1018, (short)Data.Common.EnumController.BasDictStatus.Use, null);
            ReportMicrobeLogDAO reportMicrobeLogDao = new ReportMicrobeLogDAO();
            ReportGermLogDAO reportGermLogDao = new ReportGermLogDAO();
            ReportMediLogDAO reportMediLogDao = new ReportMediLogDAO();
            ReportItemResultLogDAO reportItemResultLogDao = new ReportItemResultLogDAO();

            IList<GetReportAllInfo> listGetReport = new ReportSampleDAO().GetReportAllInfo(BeginTime, EndTime, TempType, InspHspId, ApplyHspId, NotId);
            foreach (GetReportAllInfo reportInfo in listGetReport)
            {
                RequestAddReportInner requestAddReport = new RequestAddReportInner();

                requestAddReport.Age = reportInfo.Age;
                requestAddReport.AgeUnit = reportInfo.AgeUnit;
                requestAddReport.ApplyDepId = reportInfo.ApplyDep;
                requestAddReport.ApplyTime = reportInfo.ApplyTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.ApplyUseId = reportInfo.ApplyDocId;
                requestAddReport.ApplyUseName = reportInfo.ApplyDoc;
                requestAddReport.BedNo = reportInfo.BedNo;
                requestAddReport.CardType = reportInfo.CardType;
                requestAddReport.CollectTime = reportInfo.CollectTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.CommentContent = reportInfo.CommentContent;
                requestAddReport.ConfirmTime = reportInfo.ConfirmTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.ConfirmUserId = reportInfo.ConfirmUserId;
                requestAddReport.ConfirmUserName = reportInfo.ConfirmName;
                requestAddReport.Diagnosis = reportInfo.Diagnosis;
                requestAddReport.FastFlag = reportInfo.FastFlag;
                requestAddReport.GroupIdAll = reportInfo.GroupIdAll;
                requestAddReport.GroupNameAll = reportInfo.GroupNameAll;
                requestAddReport.History = reportInfo.History;
                requestAddReport.IdCard = reportInfo.IdCard;
                requestAddReport.IdHspOut = reportInfo.IdHspOut;
                requestAddReport.InspDepId = reportInfo.OperaDepId;
                requestAddReport.InspTime = reportInfo.CreateTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.InspUserId = reportInfo.OperaId;
                requestAddReport.InspUserName = reportInfo.OperaName;
                requestAddReport.listGermResultData = null;
                requestAddReport.listItemResultData = null;
                requestAddReport.listMediResultData = null;
                requestAddReport.MachineId = reportInfo.MachineId;
                requestAddReport.microbeData = null;
                requestAddReport.PatientId = reportInfo.PatientId;
                requestAddReport.PatientIdCard = reportInfo.PatientIdCard;
                requestAddReport.PatientName = reportInfo.PatientName;
                requestAddReport.PatientPhone = reportInfo.PatientPhone;
                requestAddReport.PatientType = reportInfo.PatientType;
                requestAddReport.Price = reportInfo.Price;
                requestAddReport.ProfId = reportInfo.ProfId;
                requestAddReport.Remarks = reportInfo.Remarks;
                requestAddReport.ReportId = reportInfo.Id;
                requestAddReport.SampleFomartId = reportInfo.SampleFomartId;
                requestAddReport.SampleId = reportInfo.SampleId;
                requestAddReport.SendTime = reportInfo.SendTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.SendUserId = reportInfo.SendUserId;
                requestAddReport.SendUserName = reportInfo.SendName;
                requestAddReport.Sex = reportInfo.Sex;
                requestAddReport.SignTime = reportInfo.SignTime.ToString("yyyy-MM-dd HH:mm");
                requestAddReport.TemplateNumber = reportInfo.TemplateNumber;

                // Each report triggers separate microbe, germ, medicine and item queries against
                // the same table tier.
                SearchReportMicrobeLogInfo reportMicrobeLogInfo = reportMicrobeLogDao.SearchReportMicrobeLogInfo(reportInfo.Id, TempType, -1, -1);
                if (reportMicrobeLogInfo != null)
                {
                    requestAddReport.microbeData = new MicrobeData();
                    requestAddReport.microbeData.GermResult = reportMicrobeLogInfo.GermResult;
                    requestAddReport.microbeData.GroupId = reportMicrobeLogInfo.GroupId;
                    requestAddReport.microbeData.GroupName = reportMicrobeLogInfo.MachineGroupName;
                    requestAddReport.microbeData.Property = reportMicrobeLogInfo.Property;
                    requestAddReport.microbeData.Purpose = reportMicrobeLogInfo.MicrobePurpose;
                }
                IList<SearchReportGermLog> listReportGermLog = reportGermLogDao.SearchReportGermLog(reportInfo.Id, TempType);
                if (listReportGermLog.Count > 0)
                {
                    requestAddReport.listGermResultData = new List<GermResultData>();
                    foreach (SearchReportGermLog reportGermLog in listReportGermLog)
                    {
                        GermResultData germResultData = new GermResultData();
                        germResultData.DangerFlag = reportGermLog.DangerFlag;
                        germResultData.GermAmount = reportGermLog.GermAmount;
                        germResultData.GermEngName = reportGermLog.GermEngName;
                        germResultData.GermId = reportGermLog.GermId;
                        germResultData.GermMediSum = reportGermLog.GermMediSum;
                        germResultData.GermName = reportGermLog.GermName;
                        germResultData.MediStatus = reportGermLog.MediResult;
                        germResultData.MediStatus1 = reportGermLog.MediResult1;
                        requestAddReport.listGermResultData.Add(germResultData);
                    }
                }

                IList<GetReportMediLogInfoByRBId> listReportMediLog = reportMediLogDao.GetReportMediLogInfoByRBId(reportInfo.Id, TempType, -1, (short)EnumController.MediDetailType.NoDetail);
                if (listReportMediLog.Count > 0)
                {
                    requestAddReport.listMediResultData = new List<MediResultData>();
                    foreach (GetReportMediLogInfoByRBId reportMediLog in listReportMediLog)
                    {
                        MediResultData mediResultData = new MediResultData();
                        // Stored bound JSON is deserialised into breakpoint objects and rendered
                        // back to text with the dictionary list. Malformed JSON throws.
                        mediResultData.Bound = BasCommon.ToBoundMediJson(JsonConvert.DeserializeObject<List<BreakpointInfoV2>>(reportMediLog.Bound), listBasDict);
                        mediResultData.CommentContent = reportMediLog.CommentContent;
                        mediResultData.FlagNatural = reportMediLog.FlagNatural;
                        mediResultData.GermId = reportMediLog.GermId;
                        mediResultData.Grouping = reportMediLog.Grouping;
                        mediResultData.MediEngName = reportMediLog.MediEngName;
                        mediResultData.MediId = reportMediLog.MediId;
                        mediResultData.MediName = reportMediLog.MediName;
                        mediResultData.MediResult = reportMediLog.SingleMediResult;
                        mediResultData.TestMethod = reportMediLog.Method;
                        mediResultData.TestResult = reportMediLog.TestResult;
                        requestAddReport.listMediResultData.Add(mediResultData);
                    }
                }

                IList<GetReportItemResultLogInfo> listGetReportItemResultLog = reportItemResultLogDao.GetReportItemResultLogInfo(reportInfo.Id, TempType);
                if (listGetReportItemResultLog.Count > 0)
                {
                    requestAddReport.listItemResultData = new List<ItemResultData>();
                    foreach (GetReportItemResultLogInfo reportItemResultLog in listGetReportItemResultLog)
                    {
                        ItemResultData itemResultData = new ItemResultData();
                        // Item bounds go the opposite way from AddReport: the stored JSON list is
                        // turned back into bound text by BasCommon.ToBoundJson.
                        itemResultData.Bound = BasCommon.ToBoundJson(JsonConvert.DeserializeObject<List<MachineScopeBound>>(reportItemResultLog.Bound));
                        itemResultData.Description = reportItemResultLog.Description;
                        itemResultData.Dilution = reportItemResultLog.Dilution;
                        itemResultData.GroupId = reportItemResultLog.GroupId;
                        itemResultData.GroupName = reportItemResultLog.GroupName;
                        itemResultData.ItemEngName = reportItemResultLog.ItemEngName;
                        itemResultData.ItemId = reportItemResultLog.ItemId;
                        itemResultData.ItemName = reportItemResultLog.ItemName;
                        itemResultData.ItemUnit = reportItemResultLog.Unit;
                        itemResultData.Result = reportItemResultLog.Result;
                        itemResultData.ResultStatus = reportItemResultLog.ResultStatus;
                        requestAddReport.listItemResultData.Add(itemResultData);
                    }
                }
                ReportData.Add(requestAddReport);
            }
            return ReportData;
        }
    }
}
