/*
 * Exposes the api/Report HTTP endpoints that instruments, self-service kiosks and other systems
 * call to push results, look up reports, print reports, handle critical values and register
 * externally produced reports. Each action unpacks its request, often reads the integer "Soft"
 * request header, delegates to the static ReportService or PrintTool, and usually records the
 * outcome with BasCommon.InsertLog under a numeric code specific to that endpoint. Actions wrapped
 * in try/catch log the exception text and return a freshly constructed ReturnDTO, so the caller
 * gets an envelope rather than an HTTP error. Actions without try/catch let exceptions escape to
 * Web API. The controller keeps no state between requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Interface.Example;
using Interface.Service;
using Interface.Utility;
using System.Web;
using System.Net.Http.Formatting;
using Data.Common;
using RestSharp;
using System.Security.Cryptography;
using System.Web.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
using PdfSharp;   
using PdfSharp.Drawing;   
using PdfSharp.Pdf.IO;   
using System.Diagnostics;

namespace Interface.Controllers
{
    /// <summary>  
    /// 报告相关  
    /// </summary> 
    [AccessKey]
    [RoutePrefix("api/Report")]
    public class ReportController : ApiController
    {
        #region 免疫类仪器结果查询
        /// <summary>
        /// 免疫类仪器结果查询
        /// </summary>
        /// <param name="RequestMachineData">对象</param>
        [Route("ItemResultAnalysisOut")]
        [SwaggerRequestExample(typeof(RequestMachineData), typeof(RequestMachineDataExample), null, typeof(StringEnumConverter))]
        public ReturnDTO ItemResultAnalysisOut(RequestMachineData RequestMachineData)
        {
            // The service call and the success log are both inside the try. If either throws, the
            // failure is logged under the same code 7, and the caller gets an empty ReturnDTO
            // instead of an HTTP error.
            try
            {
                ReturnDTO _ReturnDTO = new ReturnDTO();
                // The headers are reached through the "MS_HttpContext" request property, which
                // only holds an HttpContextWrapper when Web API runs on System.Web hosting. Under
                // any other host the as-cast yields null and reading .Request throws, and the
                // catch below logs that exception.
                System.Web.HttpRequestBase request =
                    (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
                // Convert.ToInt32 turns a missing header (null) into 0. It throws FormatException
                // when the header holds non-numeric text, which sends control to the catch.
                Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

                // The service decides State and Message. This action forwards MachineData,
                // DCMachCode and Assign unchanged and returns whatever envelope comes back.
                _ReturnDTO = ReportService.ItemResultAnalysisOut(RequestMachineData.MachineData, RequestMachineData.DCMachCode, RequestMachineData.Assign);
                // This InsertLog overload takes the DTO and the request object directly, while
                // several other actions serialize both with JsonConvert first. The machine code is
                // the log key.
                BasCommon.InsertLog(_ReturnDTO, RequestMachineData.DCMachCode, RequestMachineData, 7);
                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                // Message, stack trace and source are joined with "&" so all three fit in one text
                // value. Here the request is serialized explicitly before it is logged.
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, RequestMachineData.DCMachCode, JsonConvert.SerializeObject(RequestMachineData), 7);
            }
            // Reached only when the catch ran. The caller receives a default-constructed envelope,
            // whose State and Message come from ReturnDTO's own defaults.
            return new ReturnDTO();
        }
        #endregion
        #region 上传仪器报警图片
        /// <summary>
        /// Accepts an instrument alarm image for one machine, sample and barcode and hands all four
        /// fields to ReportService.ImgResultUpdateOut. It logs under code 8 on both success and
        /// failure. The result and request are serialized to JSON before logging.
        /// </summary>
        [Route("ImgResultUpdateOut")]
        [SwaggerRequestExample(typeof(RequestMachineImgData), typeof(RequestMachineImgDataExample), null, typeof(StringEnumConverter))]
        public ReturnDTO ImgResultUpdateOut(RequestMachineImgData RequestMachineImgData)
        {
            // Any exception from the service or from serialization lands in the catch. The action
            // then answers with an empty ReturnDTO.
            try
            {
                ReturnDTO _ReturnDTO = new ReturnDTO();

                // The arguments go in the order machine code, sample, barcode, image data, which
                // differs from the order the request class is read elsewhere. Keep it aligned with
                // the service signature.
                _ReturnDTO = ReportService.ImgResultUpdateOut(RequestMachineImgData.DCMachCode, RequestMachineImgData.DCSample, RequestMachineImgData.DCBarcode, RequestMachineImgData.MachineData);
                // The success entry is keyed by DCMachCode.
                BasCommon.InsertLog(JsonConvert.SerializeObject(_ReturnDTO), RequestMachineImgData.DCMachCode, JsonConvert.SerializeObject(RequestMachineImgData), 8);

                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                // The failure entry is keyed by DCSample rather than by the machine code the
                // success entry uses. Searching the log for one instrument therefore needs both
                // keys.
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, RequestMachineImgData.DCSample, JsonConvert.SerializeObject(RequestMachineImgData), 8);
            }
            return new ReturnDTO();
        }
        #endregion
        #region 检验列表
        /// <summary>
        /// 通道查询
        /// </summary>
        /// <param name="DCMachCode">机器编码</param>
        /// <param name="DCBarcode">条码</param>
        /// <param name="DCSample">样本号</param>
        /// <param name="OperId">用户编码</param>
        /// <param name="OperName">用户名称</param>
        [Route("ItemChannel")]
        [SwaggerRequestExample(typeof(RequestItemChannel), typeof(RequestItemChannelExample), null, typeof(StringEnumConverter))]
        public ReturnDTO<ReportService.ItemChannelData> ItemChannel(RequestItemChannel RequestItemChannel)
        {
            // Looks up the test channels for a sample. Failures are logged under code 9 and
            // produce an empty generic envelope.
            try
            {
                ReturnDTO<ReportService.ItemChannelData> _ReturnDTO = new ReturnDTO<ReportService.ItemChannelData>();
                // The five request fields are forwarded positionally, and the service builds the
                // complete ReturnDTO including its ItemChannelData payload.
                _ReturnDTO = ReportService.ItemChannel(RequestItemChannel.DCMachCode, RequestItemChannel.DCBarcode,
                    RequestItemChannel.DCSample, RequestItemChannel.OperId, RequestItemChannel.OperName);
                // The log key is DCBarcode when it is non-null and DCSample otherwise. For
                // example, DCBarcode null and DCSample "S01" gives the key "S01". An empty-string
                // barcode is non-null, so it is used as the key.
                BasCommon.InsertLog(JsonConvert.SerializeObject(_ReturnDTO), RequestItemChannel.DCBarcode == null ? RequestItemChannel.DCSample : RequestItemChannel.DCBarcode, JsonConvert.SerializeObject(RequestItemChannel), 9);

                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                // The failure entry uses the same barcode-or-sample key choice as the success
                // path. Both entries for one request can therefore be found together.
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, RequestItemChannel.DCBarcode == null ? RequestItemChannel.DCSample : RequestItemChannel.DCBarcode, JsonConvert.SerializeObject(RequestItemChannel), 9);
            }
            return new ReturnDTO<ReportService.ItemChannelData>();
        }
        #endregion
        #region 血液仪组合通道查询
        /// <summary>
        /// 血液仪组合通道查询
        /// </summary>
        /// <param name="MachineId">仪器号</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="TemplateNumber">设备ID</param>
        [Route("GroupChannel")]
        [SwaggerRequestExample(typeof(RequestGroupChannel), typeof(RequestGroupChannelExample), null, typeof(StringEnumConverter))]
        public ReturnDTO<List<ReportService.GroupChannelData>> GroupChannel(RequestGroupChannel RequestGroupChannel)
        {
            // Queries combined channels for a blood analyser over a time window. Entries are
            // logged under code 94.
            try
            {

                ReturnDTO<List<ReportService.GroupChannelData>> _ReturnDTO = new ReturnDTO<List<ReportService.GroupChannelData>>();
                // MachineId, BeginTime, EndTime and TemplateNumber are passed through unchanged,
                // and the service returns the full envelope with the channel list.
                _ReturnDTO = ReportService.GroupChannel(RequestGroupChannel.MachineId, RequestGroupChannel.BeginTime, RequestGroupChannel.EndTime, RequestGroupChannel.TemplateNumber);
                // On success only the machine id identifies the entry.
                BasCommon.InsertLog(JsonConvert.SerializeObject(_ReturnDTO), RequestGroupChannel.MachineId.ToString(), JsonConvert.SerializeObject(RequestGroupChannel), 94);

                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                // On failure the key adds the raw time range in the form
                // MachineId(BeginTime-EndTime). For machine 3 it reads "3(" + BeginTime + "-" +
                // EndTime + ")", so failed queries for different windows stay distinguishable.
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, RequestGroupChannel.MachineId.ToString() + "(" + RequestGroupChannel.BeginTime + "-" + RequestGroupChannel.EndTime + ")", JsonConvert.SerializeObject(RequestGroupChannel), 94);

            }
            return new ReturnDTO<List<ReportService.GroupChannelData>>();
        }
        #endregion

        #region 获取单位下报告结果
        /// <summary>
        /// 获取单位下报告结果
        /// </summary>
        /// <param name="RequestReportResult">对象</param>
        [Route("GetReportResult")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestReportResult), typeof(RequestReportResultExample), null, typeof(StringEnumConverter))]
        public ReturnDTO<IList<ReportService.ReportResultInfo>> GetReportResult(RequestReportResult RequestReportResult)
        {
            // This action has no try/catch. A hosting or header problem, or an exception from the
            // service, propagates to Web API, and nothing is logged.
            System.Web.HttpRequestBase request =
                (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

            ReturnDTO<IList<ReportService.ReportResultInfo>> dto = new ReturnDTO<IList<ReportService.ReportResultInfo>>();
            // State 1 and the success message are set before the query runs. They are only
            // returned if the service call completes.
            dto.State = 1;
            dto.Message = "操作成功";
            // Sixteen arguments are passed positionally: the Soft header value first, then fifteen
            // filter fields of the request. Their order must match ReportService.GetReportResult
            // exactly, because most are likely of compatible types and a swap would not fail to
            // compile.
            dto.Obj = ReportService.GetReportResult(Soft, RequestReportResult.PatientIdCard, RequestReportResult.PatientPhone, RequestReportResult.PatientName, RequestReportResult.PatientId, RequestReportResult.IdCard, RequestReportResult.CardType, RequestReportResult.IdHspOut, RequestReportResult.PatientType, RequestReportResult.BeginTime, RequestReportResult.EndTime, RequestReportResult.RelHspId, RequestReportResult.PrintFlag, RequestReportResult.DangerSure, RequestReportResult.RelApplyDepId, RequestReportResult.Status);
            // The Soft header value is the log key, and code 133 marks this endpoint.
            BasCommon.InsertLog(JsonConvert.SerializeObject(dto), Soft.ToString(), JsonConvert.SerializeObject(RequestReportResult), 133);

            return dto;
        }
        #endregion

        #region 血气仪结果查询
        /// <summary>
        /// 血气仪结果查询
        /// </summary>
        /// <param name="requestBloodYang">查询条件对象</param>
        [Route("BloodYang")]
        [SwaggerRequestExample(typeof(RequestBloodYang), typeof(RequestBloodYangExample), null, typeof(StringEnumConverter))]
        public ReturnDTO BloodYang(RequestBloodYang requestBloodYang)
        {
            // Looks up blood-gas results and logs under code 85. The object overload of InsertLog
            // is used on success, and the serialized form is used on failure.
            try
            {
                ReturnDTO _ReturnDTO = new ReturnDTO();

                // Five request fields are forwarded, and the service's envelope is returned as is.
                _ReturnDTO = ReportService.BloodYang(requestBloodYang.DCMachCode, requestBloodYang.TestKey, requestBloodYang.DCReportBarcode, requestBloodYang.DCRecordTime, requestBloodYang.Remark);
                // The entry is keyed by the report barcode, and the raw DTO and request objects
                // are handed to the log.
                BasCommon.InsertLog(_ReturnDTO, requestBloodYang.DCReportBarcode, requestBloodYang, 85);
                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, requestBloodYang.DCReportBarcode, JsonConvert.SerializeObject(requestBloodYang), 85);
            }
            return new ReturnDTO();
        }
        #endregion

        #region 传染病结果查询
        /// <summary>
        /// 传染病结果查询
        /// </summary>
        /// <param name="DCMachCode">机器编号</param>
        /// <param name="TestKey">测试号</param>
        /// <param name="DCReportBarcode">测试条码号</param>
        /// <param name="DCRecordTime">结果时间</param>
        /// <param name="Property">检查目的</param>
        /// <param name="Remark">备注</param>
        /// <param name="listGermResult">病原菌结果集合</param>
        [Route("GermMediResult")]
        [SwaggerRequestExample(typeof(RequestGermMediResult), typeof(RequestGermMediResultExample), null, typeof(StringEnumConverter))]
        public ReturnDTO GermMediResult(RequestGermMediResult requestGermResult)
        {
            try
            {
                ReturnDTO _ReturnDTO = new ReturnDTO();

                // Forwards the infectious-disease result including its listGermResult collection.
                // The service decides how to store the pathogen entries and what State to report.
                _ReturnDTO = ReportService.GermMediResult(requestGermResult.DCMachCode, requestGermResult.TestKey, requestGermResult.DCReportBarcode, requestGermResult.DCRecordTime, requestGermResult.Property, requestGermResult.Remark, requestGermResult.listGermResult);
                // The key is DCReportBarcode when it is non-null, otherwise TestKey converted to
                // text. For example, a null barcode with TestKey 42 is logged as "42". Code 86
                // marks this endpoint.
                BasCommon.InsertLog(_ReturnDTO, requestGermResult.DCReportBarcode != null ? requestGermResult.DCReportBarcode : requestGermResult.TestKey.ToString(), requestGermResult, 86);
                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                // The failure entry repeats the barcode-or-TestKey key choice, so success and
                // failure entries for one test share a key.
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, requestGermResult.DCReportBarcode != null ? requestGermResult.DCReportBarcode : requestGermResult.TestKey.ToString(), JsonConvert.SerializeObject(requestGermResult), 86);
            }
            return new ReturnDTO();
        }
        #endregion

        #region 第三方报告查询
        /// <summary>
        /// 条码号查询条码信息
        /// </summary>
        /// <param name="Barcode">条码号</param>
        [Route("GetOutReportSampleInfo")]
        public ReturnDTO<ReportService.ReportSampleInfo> GetOutReportSampleInfo(String Barcode)
        {
            // Barcode is bound from the query string, because a simple parameter without an
            // attribute is read from the URI. The action name's Get prefix lets Web API select it
            // for GET requests.
            try
            {
                ReturnDTO<ReportService.ReportSampleInfo> _ReturnDTO = new ReturnDTO<ReportService.ReportSampleInfo>();
                // The envelope is marked successful before the lookup. A lookup that returns null
                // still yields State 1, just with an empty Obj.
                _ReturnDTO.State = 1;
                _ReturnDTO.Message = "操作成功";
                _ReturnDTO.Obj = ReportService.GetOutReportSampleInfo(Barcode);
                // The barcode serves as both log key and logged request, because there is no
                // request object. Code 56 marks this endpoint.
                BasCommon.InsertLog(JsonConvert.SerializeObject(_ReturnDTO), Barcode.ToString(), Barcode.ToString(), 56);
                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, Barcode.ToString(), Barcode.ToString(), 56);
            }
            return new ReturnDTO<ReportService.ReportSampleInfo>();
        }
        #endregion
        #region 同步外带PDF报告
        /// <summary>
        /// 同步外带PDF报告
        /// </summary>   
        /// <param name="requestOutReportPdfInfo">报告Class</param>
        [Route("UpdateReportPdfInfo")]
        [SwaggerRequestExample(typeof(RequestOutReportPdfInfo), typeof(RequestOutReportPdfInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateReportPdfInfo(RequestOutReportPdfInfo requestOutReportPdfInfo)
        {
            // Stores the PDF of an externally produced report. The Soft header is read inside the
            // try, so a bad header is logged under code 99 like any other failure.
            try
            {
                System.Web.HttpRequestBase request =
                    (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
                Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

                ReturnDTO dto = new ReturnDTO();
                // The service receives the whole request object followed by Soft, not individual
                // fields.
                dto = ReportService.UpdateReportPdfInfo(requestOutReportPdfInfo, Soft);
                // The entry is keyed by the report barcode.
                BasCommon.InsertLog(dto, requestOutReportPdfInfo.Barcode, requestOutReportPdfInfo, 99);
                return dto;
            }
            catch (Exception ex)
            {
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, requestOutReportPdfInfo.Barcode, JsonConvert.SerializeObject(requestOutReportPdfInfo), 99);
            }
            return new ReturnDTO();
        }

        /// <summary>
        /// 取消外带PDF报告
        /// </summary>   
        /// <param name="HspId">单位id</param>
        /// <param name="Barcode">条码</param>
        [HttpGet]
        [Route("CancelReportPdfInfo")]
        public ReturnDTO CancelReportPdfInfo(Int32 HspId, String Barcode)
        {
            // Cancels a previously synchronised external PDF report, identified by unit id and
            // barcode from the query string.
            try
            {
                System.Web.HttpRequestBase request =
                    (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
                Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

                ReturnDTO dto = new ReturnDTO();
                // The argument order is unit, barcode, then Soft.
                dto = ReportService.CancelReportPdfInfo(HspId, Barcode, Soft);
                // An anonymous object bundles both query parameters so the logged request shows
                // HspId and Barcode together. Code 105 marks this endpoint.
                BasCommon.InsertLog(dto, Barcode, new { HspId, Barcode }, 105);
                return dto;
            }
            catch (Exception ex)
            {
                // The failure entry uses the same anonymous payload as the success entry.
                BasCommon.InsertLog((ex.Message + "&" + ex.StackTrace + "&" + ex.Source), Barcode, new { HspId, Barcode }, 105);
            }
            return new ReturnDTO();
        }
        #endregion
        #region 登记外带报告
        /// <summary>
        /// 登记外带报告
        /// </summary>
        /// <param name="Barcode">条码</param>
        /// <param name="HspId">ID</param>
        [Route("RegisterOutReportInfo")]
        public ReturnDTO RegisterOutReportInfo(String Barcode, Int32 HspId)
        {
            // There is no verb attribute and the name has no HTTP-verb prefix, so Web API
            // convention maps this action to POST. Its two parameters are still bound from the
            // query string.
            try
            {
                System.Web.HttpRequestBase request =
                    (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
                Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

                ReturnDTO dto = new ReturnDTO();
                // The service takes Barcode, Soft, HspId, which is a different order from this
                // action's parameters.
                dto = ReportService.RegisterOutReportInfo(Barcode, Soft, HspId);
                // The barcode is both key and payload of the entry, and code 100 marks this
                // endpoint.
                BasCommon.InsertLog(JsonConvert.SerializeObject(dto), Barcode, Barcode, 100);
                return dto;
            }
            catch (Exception ex)
            {
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, Barcode, Barcode, 100);
            }
            return new ReturnDTO();
        }
        #endregion
        #region 登记外带报告界面信息
        /// <summary>
        /// 登记外带报告界面信息
        /// </summary>
        /// <param name="RequestOutReportInfo">对象</param>
        [Route("UpdateOutReportInfo")]
        [SwaggerRequestExample(typeof(RequestOutReportInfo), typeof(RequestOutReportInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateReportInfo(RequestOutReportInfo RequestOutReportInfo)
        {
            // The route is UpdateOutReportInfo while the method is named UpdateReportInfo. Clients
            // address it by the route.
            try
            {
                System.Web.HttpRequestBase request =
                    (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
                Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

                ReturnDTO dto = new ReturnDTO();
                // The whole form object and the Soft header value go to the service, which returns
                // the envelope.
                dto = ReportService.UpdateReportInfo(RequestOutReportInfo, Soft);
                // The entry is keyed by the form's barcode and logged under code 57.
                BasCommon.InsertLog(JsonConvert.SerializeObject(dto), RequestOutReportInfo.Barcode, JsonConvert.SerializeObject(RequestOutReportInfo), 57);
                return dto;
            }
            catch (Exception ex)
            {
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, RequestOutReportInfo.Barcode, JsonConvert.SerializeObject(RequestOutReportInfo), 57);
            }
            return new ReturnDTO();
        }
        #endregion

        #region 获取第三方及未登记待检验数据
        /// <summary>
        /// 获取第三方及未登记待检验数据
        /// </summary>
        /// <param name="HspId">单位id</param>
        /// <param name="BeginTime">开始时间</param>
        [Route("GetNeedRegisterSampleInfo")]
        public ReturnDTO<IList<String>> GetNeedRegisterSampleInfo(Int32 HspId, String BeginTime = "")
        {
            // Lists barcodes of third-party or unregistered samples waiting for testing for one
            // unit. When BeginTime is omitted, its default is forwarded unchanged.
            try
            {
                System.Web.HttpRequestBase request =
                    (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
                Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

                ReturnDTO<IList<String>> _ReturnDTO = new ReturnDTO<IList<String>>();
                // Success is marked before the query. If the service throws, these values are
                // discarded and the catch returns an empty envelope.
                _ReturnDTO.State = 1;
                _ReturnDTO.Message = "操作成功";
                _ReturnDTO.Obj = ReportService.GetNeedRegisterSampleInfo(HspId, BeginTime, Soft);
                // The unit id is both key and payload, and code 132 marks this endpoint.
                BasCommon.InsertLog(JsonConvert.SerializeObject(_ReturnDTO), HspId.ToString(), HspId.ToString(), 132);
                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, HspId.ToString(), HspId.ToString(), 132);
            }
            return new ReturnDTO<IList<string>>();
        }
        #endregion

        #region 打印报告
        /// <summary>
        /// 打印报告
        /// </summary>
        /// <param name="ReportId">报告Id</param>
        [HttpGet]
        [Route("ReportPrint")]
        public HttpResponseMessage ReportPrint(String ReportId)
        {
            // There is no try/catch, so a null ReportId or a segment that is not a whole number
            // throws out of the action as an HTTP error.
            List<Int64> List = new List<Int64>();
            // A string without a comma is treated as one id, for example "15" gives [15].
            // Otherwise it is split on commas, so "15,16" gives [15, 16]. An empty segment such as
            // the one after a trailing comma makes Convert.ToInt64 throw FormatException.
            // Surrounding spaces in a segment are accepted by Convert.ToInt64.
            if (ReportId.IndexOf(',').Equals(-1))
            {
                List.Add(Convert.ToInt64(ReportId));
            }
            else
            {
                String[] strarrays = ReportId.Split(',');
                foreach (var str in strarrays)
                {
                    List.Add(Convert.ToInt64(str));
                }

            }

            // PrintTool builds the HttpResponseMessage itself, so its content goes straight to the
            // client. The date argument is seven days before BasCommon's current time, converted
            // with ToString() and so formatted by the server culture. This call differs from
            // ReportHelpPrint only in its third argument (1 versus -1) and seventh argument (-1
            // versus 1).
            return PrintTool.ReportPrint(List, (BasCommon.GetCurrentDateTime()).AddDays(-7).ToString(), 1, -1L, -1, "自助机打印", -1, 1);
        }
        #endregion

        #region 报告不打印
        /// <summary>
        /// 报告不打印
        /// </summary>
        /// <param name="ReportId">报告Id</param>
        [HttpGet]
        [Route("ReportNoPrint")]
        public ReturnDTO ReportNoPrint(String ReportId)
        {
            // The ids are parsed with the same comma rules as ReportPrint. Malformed input throws,
            // because no exception handling surrounds this code.
            List<Int64> List = new List<Int64>();
            if (ReportId.IndexOf(',').Equals(-1))
            {
                List.Add(Convert.ToInt64(ReportId));
            }
            else
            {
                String[] strarrays = ReportId.Split(',');
                foreach (var str in strarrays)
                {
                    List.Add(Convert.ToInt64(str));
                }

            }


            // The service is called with flags 0 and -1. ReportNoHelpPrint calls the same method
            // with -1 and 0, so the two endpoints differ only in which of the two positions
            // carries 0.
            return ReportService.ReportNoPrint(List, 0, -1);
        }
        #endregion

        #region 自助机报告单打印
        /// <summary>
        /// 自助机报告单打印
        /// </summary>
        /// <param name="ReportId">报告Id</param>
        [HttpGet]
        [Route("ReportHelpPrint")]
        public HttpResponseMessage ReportHelpPrint(String ReportId)
        {
            // The ids are parsed exactly as in ReportPrint. A single id needs no comma, and a list
            // is comma-separated with no empty segments.
            List<Int64> List = new List<Int64>();
            if (ReportId.IndexOf(',').Equals(-1))
            {
                List.Add(Convert.ToInt64(ReportId));
            }
            else
            {
                String[] strarrays = ReportId.Split(',');
                foreach (var str in strarrays)
                {
                    List.Add(Convert.ToInt64(str));
                }

            }

            // The arguments match ReportPrint, including the seven-day date and the label, except
            // that the third argument is -1 and the seventh is 1.
            return PrintTool.ReportPrint(List, (BasCommon.GetCurrentDateTime()).AddDays(-7).ToString(), -1, -1L, -1, "自助机打印", 1, 1);
        }
        #endregion

        #region 自助机报告单不打印
        /// <summary>
        /// 自助机报告单不打印
        /// </summary>
        /// <param name="ReportId">报告Id</param>
        [HttpGet]
        [Route("ReportNoHelpPrint")]
        public ReturnDTO ReportNoHelpPrint(String ReportId)
        {
            // The ids are parsed with the shared comma rules before being marked as not printed
            // through the kiosk path.
            List<Int64> List = new List<Int64>();
            if (ReportId.IndexOf(',').Equals(-1))
            {
                List.Add(Convert.ToInt64(ReportId));
            }
            else
            {
                String[] strarrays = ReportId.Split(',');
                foreach (var str in strarrays)
                {
                    List.Add(Convert.ToInt64(str));
                }

            }

            // The two flags are swapped relative to ReportNoPrint: here -1 comes first and 0
            // second.
            return ReportService.ReportNoPrint(List, -1, 0);
        }
        #endregion

        #region 获取单位下报告结果
        /// <summary>
        /// 获取单位下报告结果
        /// </summary>
        /// <param name="RequestReportResult">对象</param>
        [Route("GetReportList")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestReportResult), typeof(RequestReportResultExample), null, typeof(StringEnumConverter))]
        public ReturnDTO<IList<ReportService.ReportList>> GetReportList(RequestReportResult RequestReportResult)
        {
            // The request shape is the same as GetReportResult, but this action returns summary
            // rows and additionally forwards FlagRecently. There is no try/catch, so exceptions
            // escape unlogged.
            System.Web.HttpRequestBase request =
                (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

            ReturnDTO<IList<ReportService.ReportList>> dto = new ReturnDTO<IList<ReportService.ReportList>>();
            dto.State = 1;
            dto.Message = "操作成功";
            // Seventeen positional arguments are passed: Soft, the same fifteen filters as
            // GetReportResult in the same order, then FlagRecently last. Adding a filter means
            // updating both this list and the service signature.
            dto.Obj = ReportService.GetReportList(Soft, RequestReportResult.PatientIdCard, RequestReportResult.PatientPhone, RequestReportResult.PatientName, RequestReportResult.PatientId, RequestReportResult.IdCard, RequestReportResult.CardType, RequestReportResult.IdHspOut, RequestReportResult.PatientType, RequestReportResult.BeginTime, RequestReportResult.EndTime, RequestReportResult.RelHspId, RequestReportResult.PrintFlag, RequestReportResult.DangerSure, RequestReportResult.RelApplyDepId, RequestReportResult.Status, RequestReportResult.FlagRecently);
            // The entry is keyed by the Soft value and logged under code 134.
            BasCommon.InsertLog(JsonConvert.SerializeObject(dto), Soft.ToString(), JsonConvert.SerializeObject(RequestReportResult), 134);
            return dto;
        }
        #endregion

        #region 获取条码号下的合管拆条报告Id
        /// <summary>
        /// 获取条码号下的合管拆条报告Id
        /// </summary>
        /// <param name="Barcode">条码</param>
        [HttpGet]
        [Route("GetReportIdList")]
        public ReturnDTO<IList<ReportService.ReportIdList>> GetReportIdList(String Barcode)
        {
            // The envelope is returned as constructed unless reports are found, so an empty result
            // leaves State and Message at ReturnDTO's defaults.
            ReturnDTO<IList<ReportService.ReportIdList>> result = new ReturnDTO<IList<ReportService.ReportIdList>>();

            // ToList materialises the service's sequence once, so Count and Obj see the same
            // items.
            List<ReportService.ReportIdList> lists = ReportService.GetReportIdList(Barcode).ToList();
            // Only a non-empty list is treated as success. Zero split or combined reports for the
            // barcode return the default envelope with no Obj.
            if (lists.Count > 0)
            {
                result.State = 1;
                result.Message = "操作成功";
                result.Obj = lists;
            }
            return result;
        }
        #endregion

        #region 获取结果列表（用于健康产品）
        /// <summary>
        /// 获取结果列表（用于健康产品）
        /// </summary>
        /// <param name="ReportId">报告ID</param>
        [Route("GetResultList")]
        [HttpGet]
        public ReturnDTO<ReportService.ReportItemInfo> GetResultList(Int64 ReportId)
        {
            // Returns one report's result items. There is no logging and no try/catch, so
            // exceptions surface as HTTP errors.
            System.Web.HttpRequestBase request =
               (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

            ReturnDTO<ReportService.ReportItemInfo> dto = new ReturnDTO<ReportService.ReportItemInfo>();
            dto.State = 1;
            dto.Message = "操作成功";
            // Soft and the report id are passed through, and the envelope is always marked
            // successful when this line completes.
            dto.Obj = ReportService.GetResultList(Soft, ReportId);
            return dto;
        }
        #endregion
        #region 获取简略报告列表（用于健康产品）
        /// <summary>
        /// 获取简略报告列表（用于健康产品）
        /// </summary>
        /// <param name="ReportId">报告ID集合</param>
        [Route("GetEasyReportList")]
        [HttpPost]
        public ReturnDTO<List<ReportService.EasyReportList>> GetEasyReportList(IList<Int64> ReportId)
        {
            // ReportId is a collection and therefore bound from the request body, as a JSON array
            // of numbers.
            System.Web.HttpRequestBase request =
               (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

            ReturnDTO<List<ReportService.EasyReportList>> dto = new ReturnDTO<List<ReportService.EasyReportList>>();
            dto.State = 1;
            dto.Message = "操作成功";
            // The envelope reports success as long as the service call returns, whatever number of
            // reports it yields.
            dto.Obj = ReportService.GetEasyReportList(Soft, ReportId);
            return dto;
        }
        #endregion
        #region 危急值反馈
        /// <summary>
        /// 危急值反馈
        /// </summary>
        /// <param name="requestDangerResult">查询条件对象</param> 
        [Route("DangerResult")]
        [SwaggerRequestExample(typeof(RequestDangerResult), typeof(RequestDangerResultExample), null, typeof(StringEnumConverter))]
        public ReturnDTO DangerResult(RequestDangerResult requestDangerResult)
        {
            // Records feedback on a critical value. The service builds and returns the envelope
            // itself, and this action writes no log entry.
            System.Web.HttpRequestBase request =
               (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);
            // The record id, content, department and doctor are forwarded along with the Soft
            // header value.
            ReturnDTO _ReturnDTO = ReportService.DangerResult(Soft, requestDangerResult.Id, requestDangerResult.Content, requestDangerResult.RelDepId, requestDangerResult.RelDocId);

            return _ReturnDTO;
        }
        #endregion

        #region 获取危急值列表查询
        /// <summary>
        /// 获取危急值列表查询
        /// </summary>
        /// <param name="requestDangerInfo">查询条件对象</param>
        [Route("DangerInfo")]
        [SwaggerRequestExample(typeof(RequestDangerInfo), typeof(RequestDangerInfoExample), null, typeof(StringEnumConverter))]
        public IList<ReportService.DangerMessageInfo> DangerInfo(RequestDangerInfo requestDangerInfo)
        {
            // Unlike most actions, the list is returned bare rather than wrapped in a ReturnDTO.
            // Callers receive a JSON array directly.
            System.Web.HttpRequestBase request =
               (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);
            // Six request fields follow Soft in the order type, status, begin, end, department,
            // doctor.
            return ReportService.DangerInfo(Soft, requestDangerInfo.Type, requestDangerInfo.Status, requestDangerInfo.BeginTime, requestDangerInfo.EndTime, requestDangerInfo.RelDepId, requestDangerInfo.RelDocId);
        }
        #endregion

        #region 危急值提示
        /// <summary>
        /// 危急值提示
        /// </summary>
        /// <param name="requestInspDangerInfo">查询条件对象</param>
        [Route("InspDangerInfo")]
        [SwaggerRequestExample(typeof(RequestInspDangerInfo), typeof(RequestInspDangerInfoExample), null, typeof(StringEnumConverter))]
        public IList<ReportService.InspDangerMessageInfo> InspDangerInfo(RequestInspDangerInfo requestInspDangerInfo)
        {
            // The Soft header is parsed, so a non-numeric header throws here, but only MachineId
            // is forwarded to the service.
            System.Web.HttpRequestBase request =
               (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);
            return ReportService.InspDangerInfo(requestInspDangerInfo.MachineId);
        }
        #endregion
        #region 获取条码
        /// <summary>
        /// 获取条码
        /// </summary>
        /// <param name="_RequestGetBarcode">对象</param>
        [Route("GetBarcode")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestGetBarcode), typeof(RequestGetBarcodeExample), null, typeof(StringEnumConverter))]
        public ReturnDTO<IList<String>> GetBarcode(RequestGetBarcode _RequestGetBarcode)
        {
            // Lists barcodes for a machine filtered by status. Success is marked before the query,
            // and there is no exception handling.
            System.Web.HttpRequestBase request =
               (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

            ReturnDTO<IList<String>> _ReturnDTO = new ReturnDTO<IList<String>>();
            _ReturnDTO.State = 1;
            _ReturnDTO.Message = "操作成功";

            // Soft, MachineId and Status are forwarded positionally.
            _ReturnDTO.Obj = ReportService.GetBarcode(Soft, _RequestGetBarcode.MachineId, _RequestGetBarcode.Status);
            return _ReturnDTO;
        }
        #endregion
        #region 报告结果回写接口
        /// <summary>
        /// 报告结果回写接口
        /// </summary>    
        /// <param name="requestAddReport">实体类</param> 
        [Route("AddReport")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestAddReport), typeof(RequestAddReportExample), null, typeof(StringEnumConverter))]
        public ReturnDTO AddReport(RequestAddReport requestAddReport)
        {
            // Writes back a report result. The Soft header is read inside the try, so header
            // problems are logged under code 78 as well.
            try
            {
                ReturnDTO dto = new ReturnDTO();
                System.Web.HttpRequestBase request =
                    (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
                Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

                // The service receives Soft and the whole request object.
                dto = ReportService.AddReport(Soft, requestAddReport);
                // The report id serves as the log key and is passed to InsertLog as it stands,
                // without ToString().
                BasCommon.InsertLog(dto, requestAddReport.ReportId, requestAddReport, 78);
                return dto;
            }
            catch (Exception ex)
            {
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, requestAddReport.ReportId, JsonConvert.SerializeObject(requestAddReport), 78);
            }
            return new ReturnDTO();
        }
        #endregion
        #region 同步(报告信息--传统模式)
        /// <summary>
        /// 同步(报告信息--传统模式)
        /// </summary>
        /// <param name="InspHspId">检验机构</param>
        /// <param name="ApplyHspId">管理机构</param>
        /// <param name="NotId">不同步的ReportId（用,分割）</param>
        /// <param name="BeginTime">开始时间（报告时间）</param>
        /// <param name="EndTime">结束时间(报告时间)</param>
        [Route("SynchReportInfo")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestSynchReportInfo), typeof(RequestSynchReportInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO<IList<RequestAddReportInner>> SynchReportInfo(RequestSynchReportInfo requestSynchReportInfo)
        {
            // Returns report details for synchronisation between an inspecting and a managing
            // unit. NotId is forwarded as received, and this action does not split it. There is no
            // try/catch and no log entry.
            System.Web.HttpRequestBase request =
                (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);
            ReturnDTO<IList<RequestAddReportInner>> _ReturnDTO = new ReturnDTO<IList<RequestAddReportInner>>();
            // State 1 is set before the query and stays only if the service call returns.
            _ReturnDTO.State = 1;
            _ReturnDTO.Message = "操作成功";
            _ReturnDTO.Obj = ReportService.SynchReportInfo(Soft, requestSynchReportInfo.InspHspId, requestSynchReportInfo.ApplyHspId, requestSynchReportInfo.BeginTime, requestSynchReportInfo.EndTime, requestSynchReportInfo.NotId);
            return _ReturnDTO;
        }
        #endregion
        #region 报告明细结果回写接口
        /// <summary>
        /// 报告明细结果回写接口
        /// </summary>     
        /// <param name="requestAddReportInner">实体类</param> 
        [Route("AddReportInner")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestAddReportInner), typeof(RequestAddReportInnerExample), null, typeof(StringEnumConverter))]
        public ReturnDTO AddReportInner(RequestAddReportInner requestAddReportInner)
        {
            // Writes back one report detail line under code 79. Any failure, including header
            // parsing, is caught and logged.
            try
            {
                ReturnDTO dto = new ReturnDTO();
                System.Web.HttpRequestBase request =
                    (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
                Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);

                // Soft and the whole detail object go to the service.
                dto = ReportService.AddReportInner(Soft, requestAddReportInner);
                // The numeric ReportId is converted to text for the log key.
                BasCommon.InsertLog(dto, requestAddReportInner.ReportId.ToString(), requestAddReportInner, 79);
                return dto;
            }
            catch (Exception ex)
            {
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, requestAddReportInner.ReportId.ToString(), JsonConvert.SerializeObject(requestAddReportInner), 79);
            }
            return new ReturnDTO();
        }
        #endregion

        #region 报告修改后更改重新审核标识
        /// <summary>
        /// 报告修改后更改重新审核标识
        /// </summary>
        /// <param name="ReportId">报告Id</param>
        [Route("UpdateReportScope")]
        public ReturnDTO UpdateReportScope(String ReportId)
        {
            // Parses the comma-separated report ids with the same rules as the print endpoints.
            // With no verb attribute and no verb prefix, Web API maps this action to POST.
            List<Int64> List = new List<Int64>();
            if (ReportId.IndexOf(',').Equals(-1))
            {
                List.Add(Convert.ToInt64(ReportId));
            }
            else
            {
                String[] strarrays = ReportId.Split(',');
                foreach (var str in strarrays)
                {
                    List.Add(Convert.ToInt64(str));
                }

            }
            // The service returns the envelope directly, and nothing is logged.
            return ReportService.UpdateReportScope(List);
        }

        #endregion

        #region 获取发送org_hsp单位信息（传输质控用）
        /// <summary>
        /// 获取发送org_hsp单位信息（传输质控用）
        /// </summary>
        /// <param name="PatientType">患者类型（1体检2健康管理3检验）</param>
        /// <param name="Count">数量</param>
        /// <param name="SoftHsp">Bs单位</param>
        /// <param name="SoftDealers">Cs经销商</param>  
        [Route("SynchSendInfo")]
        public IList<ReportService.GetSendSynchInfoData> SynchSendInfo(Int16 PatientType, Int32 Count = 10, Int16 SoftHsp = 0, Int16 SoftDealers = 0)
        {
            // When omitted, Count defaults to 10 and SoftHsp and SoftDealers default to 0. These
            // values are forwarded after Soft and PatientType.
            System.Web.HttpRequestBase request =
                (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);
            // The list is returned without an envelope.
            return ReportService.SynchSendInfo(Soft, PatientType, Count, SoftHsp, SoftDealers);
        }
        #endregion

        #region 获取发送机构结果信息（传输质控用）
        /// <summary>
        /// 获取发送机构结果信息（传输质控用）
        /// </summary>
        /// <param name="PatientType">患者类型（1体检2健康管理3检验）</param>
        [Route("SynchMachineInfo")]
        public IList<ReportService.GetMachineSynchInfoData> SynchMachineInfo(Int16 PatientType)
        {
            // Only Soft and PatientType are forwarded. The bare list is returned without logging.
            System.Web.HttpRequestBase request =
                (Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            Int32 Soft = Convert.ToInt32(request.Headers["Soft"]);
            return ReportService.SynchMachineInfo(Soft, PatientType);
        }
        #endregion

        #region 维修流水线--请求检验信息
        /// <summary>
        /// 维修流水线--请求检验信息
        /// </summary>
        /// <param name="requestSynchPipeliningApplyInfo">实例</param>
        [Route("SynchPipeliningApplyInfo")]
        [SwaggerRequestExample(typeof(RequestSynchPipeliningApplyInfo), typeof(RequestSynchPipeliningApplyInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO<List<PipeliningChannelData>> SynchPipeliningApplyInfo(RequestSynchPipeliningApplyInfo requestSynchPipeliningApplyInfo)
        {
            // Requests test information for the pipeline under code 112. A failure yields an empty
            // generic envelope.
            try
            {
                ReturnDTO<List<PipeliningChannelData>> _ReturnDTO = new ReturnDTO<List<PipeliningChannelData>>();
                // MachineId, barcode and sample number are forwarded, and the service builds the
                // envelope with the channel list.
                _ReturnDTO = ReportService.SynchPipeliningApplyInfo(requestSynchPipeliningApplyInfo.MachineId, requestSynchPipeliningApplyInfo.DCBarcode, requestSynchPipeliningApplyInfo.DCSample);
                // MachineId is serialized to JSON for the log key, so it is stored as JSON text.
                BasCommon.InsertLog(JsonConvert.SerializeObject(_ReturnDTO), JsonConvert.SerializeObject(requestSynchPipeliningApplyInfo.MachineId), JsonConvert.SerializeObject(requestSynchPipeliningApplyInfo), 112);
                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                // The failure entry uses the same JSON-serialized machine key as the success
                // entry.
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, JsonConvert.SerializeObject(requestSynchPipeliningApplyInfo.MachineId), JsonConvert.SerializeObject(requestSynchPipeliningApplyInfo), 112);
            }
            return new ReturnDTO<List<PipeliningChannelData>>();
        }
        #endregion

        #region 维修流水线--标识是否走流水线
        /// <summary>
        /// 维修流水线--标识是否走流水线
        /// </summary>
        [Route("SynchPipeliningStatus")]
        public ReturnDTO SynchPipeliningStatus(IList<Int64> TemplateId)
        {
            // TemplateId is a collection and is bound from the body. Entries go under code 113
            // with the fixed key "1", because there is no single identifying value.
            try
            {
                ReturnDTO _ReturnDTO = new ReturnDTO();
                // The whole id list is passed to the service, which returns the envelope.
                _ReturnDTO = ReportService.SynchPipeliningStatus(TemplateId);
                BasCommon.InsertLog(JsonConvert.SerializeObject(_ReturnDTO), "1", JsonConvert.SerializeObject(TemplateId), 113);
                return _ReturnDTO;
            }
            catch (Exception ex)
            {
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, "1", JsonConvert.SerializeObject(TemplateId), 113);
            }
            return new ReturnDTO();
        }
        #endregion


        #region 获取当前样本最近相同项目结果（内部调用：报告单用）
        /// <summary>
        /// 获取当前样本最近相同项目结果（内部调用：报告单用）
        /// </summary>
        /// <param name="requestResultLastItem">对象</param>
        [Route("ResultLastItem")]
        [SwaggerRequestExample(typeof(RequestResultLastItem), typeof(RequestResultLastItemExample), null, typeof(StringEnumConverter))]
        public IList<ResultLastItemData> ResultLastItem(RequestResultLastItem requestResultLastItem)
        {
            // The request object goes to the service unchanged. No Soft header is read, nothing is
            // logged and exceptions are not caught.
            return ReportService.ResultLastItem(requestResultLastItem);
        }
        #endregion
    }
}
