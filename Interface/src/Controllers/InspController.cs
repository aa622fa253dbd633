/*
 * Exposes HTTP endpoints under api/Insp that pass lab application, fee, execution, sample and
 * report requests to InspService and return what it gives back. Each action first reads the
 * caller's number from the "Soft" request header. Most query-style actions then turn the caller's
 * own hospital id into an internal id through BasCommon.GetBasRealId before calling the service.
 * The write actions log their outcome through BasCommon.InsertLog; on an exception they log the
 * message, stack trace and source, then return an empty result instead of rethrowing. SubmitApply
 * and RegisterSample also keep a cache key per request id, so a repeat of the same id within three
 * minutes is turned away.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Data.Common;
using Interface.Example;
using Interface.Service;
using Interface.Utility;
using Newtonsoft.Json;
using RestSharp;

namespace Interface.Controllers
{
    /// <summary>
    /// Every route below is joined to this prefix, so SubmitApply answers at api/Insp/SubmitApply;
    /// the AccessKey attribute applies to every action in the class.
    /// </summary>
    [RoutePrefix("api/Insp")]
    [AccessKey]
    public class InspController : ApiController
    {
        /// <summary>
        /// 提交检测信息
        /// </summary>
        [Route("SubmitApply")]
        [SwaggerRequestExample(typeof(RequestSubmitApply), typeof(RequestSubmitApplyExample))]
        public ReturnDTO SubmitApply(RequestSubmitApply RequestSubmitApply)
        {
            // Any exception raised inside is logged and swallowed, including a missing HTTP
            // context, a bad Soft header or a service failure; the method then falls through to
            // the default return at the end.
            try
            {
                #region    防止并发
                // Starts as an empty result. It is replaced by the service result, or filled with
                // the -84 rejection when the guard key is already cached.
                ReturnDTO returnDTO = new ReturnDTO();
                // The guard key is built per RelLisId. Submissions with different ids are handled
                // independently, while a second one with the same id, e.g. while
                // "SubmitApply_Key_L100" is still cached, takes the else branch.
                object cache = CacheHelper.GetCache("SubmitApply_Key_" + RequestSubmitApply.RelLisId);
                if (cache == null)
                {
                    // The key gets an absolute expiry three minutes from now and a zero sliding
                    // span. This method sets the key and never removes it, so a resubmission of
                    // the same RelLisId inside that window gets -84 even after the first call has
                    // finished.
                    CacheHelper.SetCache("SubmitApply_Key_" + RequestSubmitApply.RelLisId, 1, DateTime.Now.AddMinutes(3), new TimeSpan());

                    #region  sign  获取签名  hospitalid   检验医院id验证
                    // Reaches the System.Web request behind the Web API request. The as cast gives
                    // null when that property is absent or of another type, and the next line
                    // would then throw.
                    var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
                    HttpRequestBase req = context.Request;
                    // A missing Soft header yields null, which Convert.ToInt32 turns into 0. A
                    // non-numeric value such as "abc" throws FormatException, which in this method
                    // lands in the catch.
                    int Soft = Convert.ToInt32(req.Headers["Soft"]);
                    #endregion
                    // The whole request object goes to the service together with the caller
                    // number; the state and message in the result come from the service.
                    returnDTO = InspService.SubmitApply(Soft, RequestSubmitApply);
                }
                else
                {
                    // State -84 with the message 并发调用 tells the caller that the guard already
                    // holds a request for this RelLisId.
                    returnDTO.State = -84;
                    returnDTO.Message = "并发调用";
                }

                #endregion
                // Runs for both branches, so rejected duplicates are logged as well, under the
                // RelLisId and the submit log type.
                BasCommon.InsertLog(returnDTO, RequestSubmitApply.RelLisId, RequestSubmitApply, (int)LogType.提交检测信息);
                return returnDTO;
            }
            catch (Exception e)
            {
                // The log text joins message, stack trace and source with & separators. The
                // request is serialized to JSON here, whereas the success log above receives the
                // object itself.
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, RequestSubmitApply.RelLisId, JsonConvert.SerializeObject(RequestSubmitApply), (int)LogType.提交检测信息);
            }
            // Reached only after an exception. The caller then gets a default-constructed
            // ReturnDTO rather than the -84 rejection or any service state.
            return new ReturnDTO();
        }
        /// <summary>
        /// 确认交费接口实现
        /// </summary>
        [Route("ConfirmFee")]
        [SwaggerRequestExample(typeof(RequestConfirmFee), typeof(RequestConfirmFeeExample))]
        public ReturnDTO ConfirmFee(RequestConfirmFee RequestConfirmFee)
        {
            // Unlike SubmitApply, this action has no duplicate guard and writes no log on success;
            // only exceptions are logged, keyed by ApplyGroupId.
            try
            {
                ReturnDTO returnDTO = new ReturnDTO();

                #region  sign  获取签名  hospitalid   检验医院id验证

                var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
                HttpRequestBase req = context.Request;
                int Soft = Convert.ToInt32(req.Headers["Soft"]);
                #endregion
                // The request fields are unpacked into separate arguments in the order the service
                // expects, ending with FeeStatus, InvoiceNo and DepId. Two string fields swapped
                // here would still compile.
                returnDTO = InspService.ConfirmFee(Soft, RequestConfirmFee.ApplyGroupId, RequestConfirmFee.ExternalId, RequestConfirmFee.OperName,
                    RequestConfirmFee.OperId, RequestConfirmFee.Content, RequestConfirmFee.FeeStatus, RequestConfirmFee.InvoiceNo, RequestConfirmFee.DepId);
                return returnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, RequestConfirmFee.ApplyGroupId, JsonConvert.SerializeObject(RequestConfirmFee), (int)LogType.项目确费接口);
            }
            return new ReturnDTO();
        }
        /// <summary>
        /// 项目执行接口实现
        /// </summary>
        [Route("Excute")]
        [SwaggerRequestExample(typeof(RequestExcute), typeof(RequestExcuteExample))]
        public ReturnDTO Excute(RequestExcute RequestExcute)
        {
            // Same shape as ConfirmFee: no guard, no success log, and exceptions are logged under
            // ApplyGroupId before the default result is returned.
            try
            {
                ReturnDTO returnDTO = new ReturnDTO();

                #region  sign  获取签名  hospitalid   检验医院id验证

                var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
                HttpRequestBase req = context.Request;
                int Soft = Convert.ToInt32(req.Headers["Soft"]);
                #endregion
                // ExcuteType is passed where ConfirmFee passes the fee status and invoice number;
                // the remaining identifiers follow the same order.
                returnDTO = InspService.Excute(Soft, RequestExcute.ApplyGroupId, RequestExcute.ExternalId, RequestExcute.OperName,
                    RequestExcute.OperId, RequestExcute.Content, RequestExcute.ExcuteType, RequestExcute.DepId);
                return returnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, RequestExcute.ApplyGroupId, JsonConvert.SerializeObject(RequestExcute), (int)LogType.项目执行接口实现);
            }
            return new ReturnDTO();
        }
        /// <summary>
        /// PAD提交气温接口
        /// </summary>
        /// <param name="RequestUpdateCold"></param>
        /// <returns></returns>
        [Route("UpdateCold")]
        [SwaggerRequestExample(typeof(RequestUpdateCold), typeof(RequestUpdateColdExample))]
        public ReturnDTO UpdateCold(RequestUpdateCold RequestUpdateCold)
        {
            // Only exceptions are logged here, under HspId converted to text.
            try
            {
                ReturnDTO returnDTO = new ReturnDTO();

                #region  sign  获取签名  hospitalid   检验医院id验证

                var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
                HttpRequestBase req = context.Request;
                int Soft = Convert.ToInt32(req.Headers["Soft"]);
                #endregion

                // CreateTime arrives as text and DateTime.Parse reads it with the server's current
                // culture. An unparsable value such as "not-a-date" throws FormatException, which
                // the catch logs.
                returnDTO = InspService.UpdateCold(Soft, RequestUpdateCold.HspId, RequestUpdateCold.Address, RequestUpdateCold.ColdNumber,
                    DateTime.Parse(RequestUpdateCold.CreateTime), RequestUpdateCold.Humidity, RequestUpdateCold.Latitude, RequestUpdateCold.Longitude, RequestUpdateCold.Temperature);
                return returnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, RequestUpdateCold.HspId.ToString(), JsonConvert.SerializeObject(RequestUpdateCold), (int)LogType.PAD提交气温接口);
            }
            return new ReturnDTO();
        }
        /// <summary>
        /// 报告信息同步接口实现
        /// </summary>
        [Route("SynchResultInfo")]
        [SwaggerRequestExample(typeof(RequestSynchInfo), typeof(RequestSynchInfoExample))]
        public IList<InspService.ResultInfo> SynchResultInfo(RequestSynchInfo Info)
        {
            // Exceptions are logged under the request's Barcode, and the caller then receives an
            // empty list.
            try
            {
                IList<InspService.ResultInfo> listData = new List<InspService.ResultInfo>();

                #region  sign  获取签名  hospitalid   检验医院id验证
                var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
                HttpRequestBase req = context.Request;
                int Soft = Convert.ToInt32(req.Headers["Soft"]);

                string HspId = Info.RelHspId;
                // "-1" fills the item-code slot of GetBasRealId; the InspItem it returns is not
                // read afterwards. HIPId and InspItem are out arguments, so the callee must assign
                // them and their -1 initial values never reach the service.
                string InspCode = "-1";
                int HIPId = -1;
                int InspItem = -1;
                // Maps the caller's hospital id, read from the request, under this Soft to the
                // internal HIPId that the service queries by.
                BasCommon.GetBasRealId(Soft, InspCode, out InspItem, HspId, out HIPId);
                #endregion
                // The argument order is RelBarcode, then Barcode; ReportPdf and ReportImage pass
                // these two fields the other way round to their own service calls.
                listData = InspService.SynchResultInfo(Soft, HIPId, Info.BeginTime, Info.EndTime, Info.RelBarcode,Info.Barcode);
                // The whole result list is serialized into the success log, so a wide time range
                // produces a correspondingly large log entry.
                BasCommon.InsertLog(JsonConvert.SerializeObject(listData), Info.Barcode.ToString(), JsonConvert.SerializeObject(Info), (int)LogType.报告信息同步接口);
                return listData;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, Info.Barcode.ToString(), JsonConvert.SerializeObject(Info), (int)LogType.报告信息同步接口);
            }
            // After an exception the caller gets an empty list, which looks the same as a query
            // that matched nothing.
            return new List<InspService.ResultInfo>();
        }
        /// <summary>
        /// 检验信息同步实现
        /// </summary>
        [Route("SynchApplyInfo")]
        public IList<InspService.SynchApplyData> SynchApplyInfo(string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证
            // This action and the Synch* pull actions after it take RelHspId from the query
            // string, have no try/catch and write no log, so an exception raised by the header
            // parse or the service reaches Web API unhandled. With no verb attribute and a name
            // that starts with no HTTP verb, Web API routes such actions as POST.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);
            #endregion
            // The service list is returned to the caller unchanged.
            return InspService.SynchApplyInfo(Soft, HIPId);
        }
        /// <summary>
        /// 取消申请单
        /// </summary>
        [Route("SynchCancelInfo")]
        public IList<SynchData> SynchCancelInfo(string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);
            #endregion
            // The header read and HIPId mapping match SynchApplyInfo; only the service call
            // differs.
            return InspService.SynchCancelInfo(Soft, HIPId);
        }
        //打印申请单
        [Route("SynchPrintInfo")]
        public IList<SynchData> SynchPrintInfo(string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);
            #endregion
            // Returns the same SynchData element type as SynchCancelInfo.
            return InspService.SynchPrintInfo(Soft, HIPId);
        }
        //采集完成
        [Route("SynchCollectInfo")]
        public IList<InspService.SynchCollectData> SynchCollectInfo(string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            // When the Soft header is absent, Soft is 0 and GetBasRealId is asked to map RelHspId
            // under 0.
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);
            #endregion
            return InspService.SynchCollectInfo(Soft, HIPId);
        }
        //退单
        [Route("SynchRefundInfo")]
        public IList<InspService.SynchRefundData> SynchRefundInfo(string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证

            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);
            #endregion
            // Follows the same mapping as the other Synch* pulls and returns SynchRefundData rows.
            return InspService.SynchRefundInfo(Soft, HIPId);
        }
        /// <summary>
        /// This action has no summary. Like its neighbours it is reached by POST and returns the
        /// service rows for the mapped HIPId.
        /// </summary>
        [Route("SynchSignFeeInfo")]
        public IList<InspService.SynchSignData> SynchSignFeeInfo(string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证

            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);

            #endregion
            return InspService.SynchSignFeeInfo(Soft, HIPId);
        }
        //加收新项目
        [Route("SynchInspAddFeeInfo")]
        public IList<InspService.SynchFeeData> SynchInspAddFeeInfo(string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);
            #endregion
            // SynchInspAddFeeInfo and SynchInspDelFeeInfo both return SynchFeeData; only the
            // service method called differs.
            return InspService.SynchInspAddFeeInfo(Soft, HIPId);
        }
        //申请单减项
        [Route("SynchInspDelFeeInfo")]
        public IList<InspService.SynchFeeData> SynchInspDelFeeInfo(string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);
            #endregion
            // HIPId comes from the same GetBasRealId call as in SynchInspAddFeeInfo.
            return InspService.SynchInspDelFeeInfo(Soft, HIPId);
        }
        //软件检测
        [Route("InspRelInfo")]
        [HttpGet]
        public IList<string> InspRelInfo(short Type)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证

            // Explicitly a GET. Type is a short read from the query string and is passed with Soft
            // only; no hospital mapping is done.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            #endregion
            return InspService.InspRelInfo(Soft, Type);
        }
        /// <summary>
        /// 获取报告图片同步写入状态
        /// </summary>
        [Route("SynchCallBack")]
        [SwaggerRequestExample(typeof(RequestSynchCallBack), typeof(RequestSynchCallBackExample))]
        public ReturnDTO SynchCallBack(RequestSynchCallBack Info)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);

            #endregion
            // Type and Id from the body go straight to the service, with no hospital mapping, no
            // try/catch and no log.
            return InspService.SynchCallBack(Soft, Info.Type, Info.Id);
        }
        /// <summary>
        /// 获取报告图片同步写入状态
        /// </summary>  
        [Route("SynchKeyCallBack")]
        [SwaggerRequestExample(typeof(RequestSynchKeyCallBack), typeof(RequestSynchKeyCallBackExample))]
        public ReturnDTO SynchKeyCallBack(RequestSynchKeyCallBack Info)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            #endregion
            // Differs from SynchCallBack only in passing Key instead of Id as the record
            // identifier.
            return InspService.SynchKeyCallBack(Soft, Info.Type, Info.Key);
        }
        /// <summary>
        /// 报告关联患者类型获取
        /// </summary>
        /// <param name="RelApplyGroupId"></param>
        /// <returns></returns>
        [Route("ApplyPatientType")]
        public short ApplyPatientType(string RelApplyGroupId, string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证

            // Both ids come from the query string. The service receives the application group id
            // as given, but the hospital id only in its mapped form.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);
            #endregion
            // The argument order here is id, Soft, HIPId, unlike the Synch* calls, which start
            // with Soft.
            return InspService.ApplyPatientType(RelApplyGroupId, Soft, HIPId);
        }
        /// <summary>
        /// 报告单关联患者类型获取
        /// </summary>
        [Route("ReportFeePatientType")]
        public short ReportFeePatientType(string RelReportFeeId, string RelHspId)
        {
            #region  sign  获取签名  hospitalid   检验医院id验证
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);

            #endregion
            // Same pattern as ApplyPatientType, with a report fee id in place of the application
            // group id.
            return InspService.ReportFeePatientType(RelReportFeeId, Soft, HIPId);
        }
        /// <summary>
        /// 获取报告缴费状态
        /// </summary>
        /// <param name="RelApplyId">检验申请ID</param>
        [Route("FeeStatus")]
        public ReturnDTO FeeStatus(string RelApplyId)
        {
            // Only the caller number is read. RelApplyId goes to the service unmapped, and nothing
            // is logged or caught.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            return InspService.FeeStatus(RelApplyId, Soft);
        }
        /// <summary>
        /// 更新报告缴费状态
        /// </summary>
        /// <param name="RelApplyId">申请ID</param>
        /// <param name="FeeState">状态</param>
        /// <param name="RelDepId">医院科室ID</param>
        /// <param name="RelUserId">患者ID</param>
        /// <param name="RelFeeExecId">项目执行ID</param>
        /// <param name="InvoiceNo">发票号</param>
        [Route("ChangeFeeStatus")]
        public ReturnDTO ChangeFeeStatus(string RelApplyId, short FeeState, string RelDepId, string RelUserId, string RelFeeExecId, string InvoiceNo)
        {
            try
            {
                ReturnDTO returnDTO = new ReturnDTO();

                #region  sign  获取签名  hospitalid   检验医院id验证
                var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
                HttpRequestBase req = context.Request;
                int Soft = Convert.ToInt32(req.Headers["Soft"]);

                #endregion
                // All six query parameters go to the service with Soft as the last argument.
                returnDTO = InspService.ChangeFeeStatus(RelApplyId, FeeState, RelDepId, RelUserId, RelFeeExecId, InvoiceNo, Soft);
                // The success log serializes the parameters plus Soft into an anonymous object,
                // e.g. {"RelApplyId":"A1","FeeState":1,...,"Soft":3}; the failure log below leaves
                // Soft out.
                BasCommon.InsertLog(JsonConvert.SerializeObject(returnDTO), RelApplyId, JsonConvert.SerializeObject(new { RelApplyId, FeeState, RelDepId, RelUserId, RelFeeExecId, InvoiceNo, Soft }), (int)LogType.确认质控信息);
                return returnDTO;
            }
            catch (Exception e)
            {
                // On failure the caller receives the default ReturnDTO below, not the service's
                // result.
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, RelApplyId, JsonConvert.SerializeObject(new { RelApplyId, FeeState, RelDepId, RelUserId, RelFeeExecId, InvoiceNo }), (int)LogType.确认质控信息);
            }
            return new ReturnDTO();
        }

        /// <summary>
        /// 获取检验传看标本信息
        /// </summary>
        /// <param name="requestGetApplyShareList"></param>
        /// <returns></returns>
        [Route("GetApplyShare")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestGetApplyShareList), typeof(RequestGetApplyShareListExample))]
        public ReturnDTO<IList<InspService.ApplyShareData>> GetApplyShare(RequestGetApplyShareList requestGetApplyShareList)
        {

            // The header is read before the try, so a missing context or a bad Soft header throws
            // out of the action without being logged.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            try
            {
                string InspCode = "-1";
                int HIPId = -1;
                int InspItem = -1;
                BasCommon.GetBasRealId(Soft, InspCode, out InspItem, requestGetApplyShareList.RelHspId, out HIPId);
                // HIPId comes before Soft in this call, and the service receives the request's
                // list, not the wrapper object.
                ReturnDTO<IList<InspService.ApplyShareData>> returnDTO = InspService.GetApplyShare(HIPId, Soft, requestGetApplyShareList.listRequestGetApplyShare);
                // Both log entries in this action are keyed by the caller number rather than by
                // any request id.
                BasCommon.InsertLog(returnDTO, Soft.ToString(), JsonConvert.SerializeObject(requestGetApplyShareList), (int)LogType.传看标本接口);
                return returnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, Soft.ToString(), JsonConvert.SerializeObject(requestGetApplyShareList), (int)LogType.传看标本接口);
            }
            // After a logged exception the caller gets an empty generic DTO with no list filled
            // in.
            return new ReturnDTO<IList<InspService.ApplyShareData>>();
        }
        [Route("RegisterSample")]
        [SwaggerRequestExample(typeof(RequestRegisterSample), typeof(RequestRegisterSampleExample))]
        public ReturnDTO RegisterSample(RequestRegisterSample RequestRegisterSample)
        {
            // As in GetApplyShare, Soft is read outside the try so that the catch below can put it
            // in the log text.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            try
            {
                ReturnDTO returnDTO = new ReturnDTO();
                #region    防止并发

                // The guard is keyed by RelBarcode and follows the same three-minute rule as
                // SubmitApply. Here the -84 reply is returned without being logged.
                object cache = CacheHelper.GetCache("RegisterSample_Key_" + RequestRegisterSample.RelBarcode);
                if (cache == null)
                {
                    CacheHelper.SetCache("RegisterSample_Key_" + RequestRegisterSample.RelBarcode, 1, DateTime.Now.AddMinutes(3), new TimeSpan());
                    #region  sign  获取签名  hospitalid   检验医院id验证

                    // The log text puts the caller number in 【】 in front of the request JSON, e.g.
                    // 【3】{...}. It is built before the service runs.
                    string LogContent = "【" + Soft.ToString() + "】" + JsonConvert.SerializeObject(RequestRegisterSample);
                    returnDTO = InspService.RegisterSample(Soft, RequestRegisterSample);
                    #endregion
                    BasCommon.InsertLog(returnDTO, RequestRegisterSample.RelBarcode, LogContent, (int)LogType.标本登记接口);
                    return returnDTO;
                }
                else
                {
                    returnDTO.State = -84;
                    returnDTO.Message = "并发调用";
                    return returnDTO;
                }
                #endregion
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, RequestRegisterSample.RelBarcode, "【" + Soft.ToString() + "】" + JsonConvert.SerializeObject(RequestRegisterSample), (int)LogType.标本登记接口);
            }
            // Reached only after an exception has been logged; the guard key set above stays in
            // place until it expires.
            return new ReturnDTO();
        }
        /// <summary>
        /// 标本采集信息回写
        /// </summary>
        /// <param name="listRequestUpdateSampleInfo"></param>
        /// <returns></returns>
        [Route("UpdateSampleInfo")]
        [SwaggerRequestExample(typeof(RequestUpdateSampleInfo), typeof(RequestUpdateSampleInfoExample))]
        public ReturnDTO<IList<ReturnUpdateSampleInfo>> UpdateSampleInfo(List<RequestUpdateSampleInfo> listRequestUpdateSampleInfo, string RelHspId = "")
        {
            // The list comes from the body and RelHspId, empty by default, from the query string.
            // RelHspId is passed to the service as given, without GetBasRealId.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);

            try
            {
                string LogContent = "【" + Soft.ToString() + "】" + JsonConvert.SerializeObject(listRequestUpdateSampleInfo);
                // This empty DTO is replaced at once by the service result.
                ReturnDTO<IList<ReturnUpdateSampleInfo>> returnDTO = new ReturnDTO<IList<ReturnUpdateSampleInfo>>();
                returnDTO = InspService.UpdateSampleInfo(Soft, listRequestUpdateSampleInfo, RelHspId);
                // The log key is the JSON array of the items' RelBarcode values, e.g. ["B1","B2"]
                // for two items; an empty list gives [].
                BasCommon.InsertLog(returnDTO, JsonConvert.SerializeObject(listRequestUpdateSampleInfo.Select(key => key.RelBarcode)), LogContent, (int)LogType.采集信息回写);
                return returnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, JsonConvert.SerializeObject(listRequestUpdateSampleInfo.Select(key => key.RelBarcode)), "【" + Soft.ToString() + "】" + JsonConvert.SerializeObject(listRequestUpdateSampleInfo), (int)LogType.采集信息回写);
            }
            return new ReturnDTO<IList<ReturnUpdateSampleInfo>>();
        }
        /// <summary>
        /// 提供pdf报告
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("ReportPdf")]
        [SwaggerRequestExample(typeof(RequestSynchInfo), typeof(RequestSynchInfoExample))]
        public HttpResponseMessage ReportPdf(RequestSynchInfo Info)
        {
            // Soft is used only to map the hospital id and is not passed on; the service's
            // HttpResponseMessage is returned as it stands.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;

            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);

            string HspId = Info.RelHspId;
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, HspId, out HIPId);


            // There is no try/catch and no log, so any exception from the mapping or the service
            // reaches Web API.
            return InspService.ReportPdf(HIPId, Info.BeginTime, Info.EndTime, Info.Barcode, Info.RelBarcode);
        }
        /// <summary>
        /// 图片报告输出
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("ReportImage")]
        [SwaggerRequestExample(typeof(RequestSynchInfo), typeof(RequestSynchInfoExample))]
        public HttpResponseMessage ReportImage(RequestSynchInfo Info)
        {
            // Same inputs and mapping as ReportPdf; only the service method that builds the
            // response differs.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);

            string HspId = Info.RelHspId;
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, HspId, out HIPId);

            return InspService.ReportImage(HIPId, Info.BeginTime, Info.EndTime, Info.Barcode, Info.RelBarcode);
        }

        /// <summary>
        /// The name begins with Get and there is no verb attribute, so Web API serves this action
        /// as GET. All three parameters come from the query string.
        /// </summary>
        [Route("GetRelBarcodeList")]
        public IList<string> GetRelBarcodeList(string RelHspId, string BeginTime, string EndTime)
        {
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            string InspCode = "-1";
            int HIPId = -1;
            int InspItem = -1;
            BasCommon.GetBasRealId(Soft, InspCode, out InspItem, RelHspId, out HIPId);
            // BeginTime and EndTime are not parsed here; they go to the service as raw strings.
            return InspService.GetRelBarcodeList(HIPId, BeginTime, EndTime);
        }
        /// <summary>
        /// 检验电子签名数据接口
        /// </summary>
        /// <returns></returns>
        [Route("SynchSignInfo")]
        public IList<InspService.GetSignSynchInfoData> SynchSignInfo(short PatientType)
        {
            // Filters by PatientType and the caller number only; no hospital id is involved, and
            // nothing is caught or logged.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            return InspService.SynchSignInfo(Soft, PatientType);
        }
        /// <summary>
        /// 标本确认采集
        /// </summary>
        /// <returns></returns>
        [Route("SureCollection")]
        [SwaggerRequestExample(typeof(RequestSureCollection), typeof(RequestSureCollectionExample))]
        public ReturnDTO SureCollection(RequestSureCollection requestSureCollection)
        {
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            // Soft is read before the try, so header failures escape unlogged while service
            // failures are logged under the caller number.
            try
            {
                ReturnDTO returnDTO = new ReturnDTO();
                // The empty DTO above is overwritten by the service result built from barcode,
                // department and user ids.
                returnDTO = InspService.SureCollection(Soft, requestSureCollection.Barcode, requestSureCollection.RelDepId, requestSureCollection.RelUserId);
                // The success log gets the request object itself; the failure log below gets its
                // JSON text.
                BasCommon.InsertLog(returnDTO, Soft.ToString(), requestSureCollection, (int)LogType.采集确认);

                return returnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, Soft.ToString(), JsonConvert.SerializeObject(requestSureCollection), (int)LogType.采集确认);
            }
            return new ReturnDTO();
        }
        /// <summary>
        /// 标本确认送检
        /// </summary>
        /// <returns></returns>
        [Route("SureDeliver")]
        [SwaggerRequestExample(typeof(RequestSureDeliver), typeof(RequestSureDeliverExample))]
        public ReturnDTO SureDeliver(RequestSureDeliver requestSureDeliver)
        {
            // Same structure as SureCollection, with Soft read outside the try.
            var context = Request.Properties["MS_HttpContext"] as HttpContextWrapper;
            HttpRequestBase req = context.Request;
            int Soft = Convert.ToInt32(req.Headers["Soft"]);
            try
            {
                ReturnDTO returnDTO = new ReturnDTO();
                // Besides the SureCollection fields, this call forwards ColdId and HspId. HspId is
                // passed as received, not mapped through GetBasRealId.
                returnDTO = InspService.SureDeliver(Soft, requestSureDeliver.Barcode, requestSureDeliver.RelDepId, requestSureDeliver.RelUserId, requestSureDeliver.ColdId, requestSureDeliver.HspId);
                // Logged under the caller number with the delivery log type, whatever state the
                // service returned.
                BasCommon.InsertLog(returnDTO, Soft.ToString(), requestSureDeliver, (int)LogType.送检确认);

                return returnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, Soft.ToString(), JsonConvert.SerializeObject(requestSureDeliver), (int)LogType.送检确认);
            }
            return new ReturnDTO();
        }
    }
}
