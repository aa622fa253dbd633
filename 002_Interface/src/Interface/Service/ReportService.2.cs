using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Utility;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Linq;

namespace Interface.Service
{
    /// <summary>
    /// 报告服务(报告相关的业务逻辑抽取转入)
    /// </summary>
    public partial class ReportService
    {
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
            var ReturnMsg = new ReturnDTO {State = 1};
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
                    listResultLogId.Add(item.Id);
                    var ritem = item;
                    ritem.Id = BasCommon.GetSerialNumber((short)167);
                    ritem.HandFlag = 0;
                    ritem.MessageFlag = 0;
                    ritem.ReportBarcodeId = TemplateId;
                    ritem.MachineData = "";
                    ritem.Remarks = "";
                    ritem.NumberResult = "";
                    ritem.ResultStatus = ResultStatus;
                    ritem.DangerFlag = RemindFlag;
                    IList<SearchMachineScopeAgeSimple> lst = new List<SearchMachineScopeAgeSimple>();
                    lst.Add(new SearchMachineScopeAgeSimple("", (short) 0, Bound, -1, ""));
                    ritem.Bound = JsonConvert.SerializeObject(lst);
                    ritem.MachineItemUnit = Unit;
                    listReportItemResultLog.Add(ritem);

                    var rr = new ReportItemResult();
                    rr.Id = BasCommon.GetSerialNumber((short)166);
                    rr.OperaName = "auto";
                    rr.OperaDepId = -1;
                    rr.OperaId = -1;
                    rr.ResultLogId = ritem.Id;
                    rr.Status = 1;
                    rr.Type = 2;
                    rr.OperaTime = BasCommon.GetCurrentDateTime();
                    rr.ReportBarcodeId = TemplateId;
                    listReportItemResult.Add(rr);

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
            var ReturnMsg = new ReturnDTO();
            ReturnMsg.State = 1;
            DCInspTime = DCInspTime.Trim();
            var trDao = new ReportTemplateLogDAO();
            var bcDao = new ReportBarcodeDAO();
            var irlDao = new ReportItemResultLogDAO();
            // ---转换匹配运算后的数字结果
            var sExistNum = "";
            var stResult = Result;
            #endregion

            #region 2.匹配通道
            // 获取该通道对应项目集合
            var list =
                listMachineItemChannelInfo.Where(key => key.Channel.Contains(ChannelNum)).ToList();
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
                // ---标识为计算型 直接返回
                if (!m.Expression.Equals("") && m.Type.Equals(2))
                {
                    ReturnMsg.State = -1;
                    ReturnMsg.Message = "仪器上项目设置有误(已设置为计算型)";
                    return ReturnMsg;
                }

                #region 根据当前通道判断转换
                Result = BasCommon.ChangeResult(m.FormulaType, Result, m.Formula);
                // 结果有效性判断(数值类型进行数值修约或数值格式化)
                var sRe = "";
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
                            if (decimal.TryParse(o[0].Value, out decExistNum))
                            {
                                // ---数值进一步修约(type==true)或数值格式化(type==false)
                                var re = BasCommon.ProcessResult(decExistNum, m.ScopeType, m.Accuracy, m.AdjustNumber,
                                    true);
                                if (m.ScopeType.Equals(2) || m.ScopeType.Equals(3))
                                {
                                    Result = Result.Replace(o[0].Value, "") + re["strResult"].ToString();
                                }
                                else
                                {
                                    Result = re["strResult"].ToString();
                                }
                                sExistNum = re["decResult"].ToString();
                            }
                        }
                        #endregion
                        break;
                }
                // ---计算当前结果 并得到项目上下限标识 并处理上下限符号 >990 转换为991
                if (!m.ScopeType.Equals(1))
                {
                    if (Result.IndexOf('>') != -1)
                    {
                        decimal decSign = 1;
                        if (m.Accuracy > 0)
                        {
                            var sArray = "0000000001";
                            sArray = sArray.Substring(sArray.Length - Convert.ToInt32(m.Accuracy),
                                Convert.ToInt32(m.Accuracy));
                            decSign = Convert.ToDecimal("0." + sArray);
                        }
                        sExistNum = (Convert.ToDecimal(sExistNum) + decSign).ToString();
                    }
                    else if (Result.IndexOf('<') != -1)
                    {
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
                    if (item.ItemId.Equals(m.ItemId))
                    {
                        listResultLogId.Add(item.Id);
                        var ritem = item;
                        ritem.Id = BasCommon.GetSerialNumber((short) 167);
                        ritem.HandFlag = 0;
                        ritem.MessageFlag = 0;
                        ritem.ReportBarcodeId = TemplateId;
                        ritem.MachineData = stResult;
                        ritem.Remarks = Remarks;
                        var remsg = new Hashtable();
                        var ReturnResult = BasCommon.GetBoundType(item.Bound, Result, sExistNum, item.ScopeType, ref remsg);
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
                            ritem.NumberResult = sExistNum;
                            ritem.ResultStatus = Convert.ToInt16(remsg["BoundType"]);
                            ritem.DangerFlag = Convert.ToInt16(remsg["DangerFlag"]);
                            if (ritem.DangerFlag.Equals((short)1))
                            {
                                DangerFlag = true;
                            }
                        }
                        listReportItemResultLog.Add(ritem);

                        var rr = new ReportItemResult();
                        rr.Id = BasCommon.GetSerialNumber((short)166);
                        rr.OperaName = "auto";
                        rr.OperaDepId = DepId;
                        rr.OperaId = OperId;
                        rr.ResultLogId = ritem.Id;
                        rr.Status = 1;
                        rr.Type = 2;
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
            var ReturnMsg = new ReturnDTO();
            var rirl = new ReportImgeResultLog();
            var rir = new ReportImgeResult();
            var irlDao = new ReportImgeResultLogDAO();
            var irDao = new ReportImgeResultDAO();

            var MachineImageType = new InfoMachineDAO().SearchPictureByMachineId(MachineId);
            rirl.Id = BasCommon.GetSerialNumber((short)175);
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
            var ReturnMsg = new ReturnDTO();
            var bcDao = new ReportBarcodeDAO();
            var sDao = new ReportSampleDAO();
            ReportSample _sample = null;
            var barcode = bcDao.SearchSingleReportBarcode(TemplateId, "Cache");
            var NeedToUpdateSample = false;
            _sample = sDao.SearchReportSampleByReport(TemplateId, "Cache");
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
                if (!_sample.CreateTime.Equals(DateTime.Parse(InspTime)))
                {
                    _sample.CreateTime = DateTime.Parse(InspTime);
                    _sample.FirstTime = 1;
                    NeedToUpdateSample = true;
                }
            }
            if (NeedToUpdateSample)
            {
                _sample.Id = BasCommon.GetSerialNumber((short) 143);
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
            var ReturnMsg = new ReturnDTO();
            int sformatid = 0, sSampleId = 0;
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
            var rtCacheAdd = GetTemplateNo(MachineId, TemplateId, TemplateNo, TodayStart, TodayEnd, out NewTemplate);
            if (rtCacheAdd == null)
            {
                RelTemplateId = -1;
                ReturnMsg.Message = "样本号已存在";
                return ReturnMsg;
            }
            RelTemplateId = rtCacheAdd.Id;
            TemplateId = rtCacheAdd.Id;
            sCache.ApplyDep = -1;
            sCache.ApplyDoc = "auto";
            sCache.ApplyDocId = -1;
            sCache.ApplyTime = DateTime.Parse(ApplyTime);
            sCache.BedNo = "";
            sCache.CreateTime = DateTime.Parse(InspTime);
            if (FlagInspTime.Equals((short)1))
            {
                sCache.FirstTime = 1;
            }
            sCache.Diagnosis = "";
            sCache.History = "";
            sCache.Id = BasCommon.GetSerialNumber((short) 143);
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
            sCache.Sex = (short) 2;
            sCache.AgeUnit = (short) 3;
            sCache.Age = 200;
            sCache.CardType = -1;
            sCache.PatientId = "";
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
            bLog.Id = BasCommon.GetSerialNumber((short) 165);
            bLog.OperaDepId = DepId;
            bLog.OperaId = -1;
            bLog.OperaName = "auto";
            bLog.OperaTime = BasCommon.GetCurrentDateTime();
            bLog.Type = (short) 1;
            bLog.ReportBarcodeId = barcode.Id;
            // 新模板
            ReportTemplateLog trCacheAdd = null, trCacheUpdate = null;
            if (NewTemplate)
            {
                trCacheAdd = rtCacheAdd;
            }
            else
            {
                trCacheUpdate = rtCacheAdd;
            }
            IDictionary chs = new Hashtable();
            chs.Add("MachineId", MachineId);
            chs.Add("BeginTime", TodayStart);
            chs.Add("EndTime", TodayEnd);
            chs.Add("TemplateNumber", rtCacheAdd.TemplateNumber);
            ReturnMsg.State = new ReportBarcodeDAO().GenerateSample(sCache, barcode, bLog, trCacheAdd,
                trCacheUpdate, chs);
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

    }
}
