/*
 * Serves the center-registration HTTP API under the api/CenterRegister prefix, where each action
 * passes its arguments to a static CenterRegisterService method and returns that method's result.
 * Several actions that change samples, batches, orders or barcode groups also write a
 * BasCommon.InsertLog entry keyed by a barcode or id. On success that entry holds the service
 * result; on failure it holds the exception message, stack trace and source joined by '&'. Many
 * actions read an integer from the Soft request header through the System.Web context and pass it
 * to the service as the first argument. Pre-print barcodes pass through GeneratePreBarcode or
 * BatchGeneratePreBarcode, PrintPreBarcode, GetBarcodeIdByPreGernerate with
 * UpdateRegisterPreGenerate, and CheckPreBarcode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Data;
using System.Transactions;
using System.Web.Http;
using Interface.Service;
using Interface.Utility;
using Newtonsoft.Json;
using Interface.Example;
using Data.Model;
using Data.Common;
using System.Web;

namespace Interface.Controllers
{
    /// <summary>
    /// AccessKey sits on the class, so it applies to every action here, and UploadFile also carries
    /// AllowAnonymous. RoutePrefix is combined with each Route attribute, so for example
    /// Route("Sign") is served at api/CenterRegister/Sign.
    /// </summary>
    [AccessKey]
    [RoutePrefix("api/CenterRegister")]
    public class CenterRegisterController : ApiController
    {

        /// <summary>
        /// 获取送检机构对应的检测单位（兼容下发临时代码到中心，此时检测单位以请求接口的检测机构为准）
        /// </summary>
        /// <param name="CenterHspId">检测单位</param>
        /// <param name="ApplyHspId">送检单位</param>
        /// <returns></returns>
        [Route("GetApplyHspInfo")]
        [HttpGet]
        public ReturnDTO<GetApplyHspInfo> GetApplyHspInfo(int CenterHspId, int ApplyHspId)
        {
            // This is a pure pass-through. The service's ReturnDTO, including any failure it
            // reports, reaches the caller unchanged, and this read writes no log entry.
            return CenterRegisterService.GetApplyHspInfo(CenterHspId,ApplyHspId);
        }


        /// <summary>
        /// 获取送检项目信息
        /// </summary>
        /// <param name="requestGetApplyFeeInfo"></param>
        /// <returns></returns>
        [Route("GetApplyFeeInfo")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestGetApplyFeeInfo), typeof(RequestGetApplyFeeInfoExample))]
        public ReturnDTO<IList<GetSearchApplyFeeInfo>> GetApplyFeeInfo(RequestGetApplyFeeInfo requestGetApplyFeeInfo)
        {
            // Eight fields of the posted body are unpacked into positional service arguments, and
            // their order must match the service signature. Several of them are strings, so
            // swapping two, for example PyFeeName and WbFeeName, would still compile but filter on
            // the wrong field.
            return CenterRegisterService.GetApplyFeeInfo(requestGetApplyFeeInfo.CenterHspId, requestGetApplyFeeInfo.ApplyHspId
                , requestGetApplyFeeInfo.InspType, requestGetApplyFeeInfo.FeeName, requestGetApplyFeeInfo.NotFeeId, requestGetApplyFeeInfo.PyFeeName,
                requestGetApplyFeeInfo.WbFeeName, requestGetApplyFeeInfo.ShareId);
        }


        /// <summary>
        /// 查询单个项目信息(带目标疾病，检测方法，指标目录)
        /// </summary>
        /// <param name="CenterHspId"></param>
        /// <param name="ApplyHspId"></param>
        /// <param name="FeeId"></param>
        /// <returns></returns>
        [Route("GetSingleApplyFeeInfo")]
        [HttpGet]
        public ReturnDTO<GetApplyFeeInfo> GetSingleApplyFeeInfo(int CenterHspId, int ApplyHspId, long FeeId)
        {
            // All three values bind from the query string, as Web API does for simple-typed
            // parameters. FeeId is a long, while the two hospital ids are int.
            return CenterRegisterService.GetSingleApplyFeeInfo(CenterHspId, ApplyHspId, FeeId);
        }


        /// <summary>
        /// 查询多个项目信息(带目标疾病，检测方法，指标目录)
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        [Route("GetMultipleApplyFeeInfo")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestGetMultipleApplyFeeInfo), typeof(RequestGetMultipleApplyFeeInfoExample))]
        public ReturnDTO<IList<GetApplyFeeInfo>> GetMultipleApplyFeeInfo(RequestGetMultipleApplyFeeInfo req)
        {
            // Returns the same result type as GetSingleApplyFeeInfo, but for the whole FeeId
            // collection in the posted body. That collection is forwarded as given, with no
            // deduplication or conversion in this method.
            return CenterRegisterService.GetMultipleApplyFeeInfo(req.CenterHspId, req.ApplyHspId, req.FeeId);
        }


        /// <summary>
        /// 用于中心下发手工录入的项目信息的时候匹配项目的对照关系
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        [Route("GetMultipleApplyFeeInfoByTypeAndName")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestGetMultipleApplyFeeInfoByTypeAndName), typeof(RequestGetMultipleApplyFeeInfoByTypeAndNameExample))]
        public ReturnDTO<IList<GetApplyFeeInfo>> GetMultipleApplyFeeInfoByTypeAndName(RequestGetMultipleApplyFeeInfoByTypeAndName req)
        {
            // Unlike GetMultipleApplyFeeInfo, this action forwards only ApplyHspId, InspType and
            // FeeName, so no center id reaches the service.
            return CenterRegisterService.GetMultipleApplyFeeInfoByTypeAndName(req.ApplyHspId, req.InspType, req.FeeName);
        }

        /// <summary>
        /// 用于处理标本需求，下发项目接口处用到
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        [Route("GetHspCenterFeeRelations")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestGetMultipleApplyFeeInfo), typeof(RequestGetMultipleApplyFeeInfoExample))]
        public ReturnDTO<IList<GetCenterFeeId>> GetHspCenterFeeRelations(RequestGetMultipleApplyFeeInfo req)
        {
            // Reuses the RequestGetMultipleApplyFeeInfo body but sends only ApplyHspId and FeeId,
            // so CenterHspId is not used. ToList copies FeeId into a List for the service and
            // throws ArgumentNullException if the body leaves FeeId null.
            return CenterRegisterService.GetHspCenterFeeRelations(req.ApplyHspId, req.FeeId.ToList());
        }


        /// <summary>
        /// 获取所有条码规则
        /// </summary>
        /// <returns></returns>
        [Route("GetBarcodeRuleInfo")]
        [HttpGet]
        public IList<GetApplyRuleInfo> GetBarcodeRuleInfo(int CenterHspId)
        {
            // Returns a bare list rather than a ReturnDTO wrapper, so callers get the rules for
            // the given CenterHspId with no status or message.
            return CenterRegisterService.GetBarcodeRuleInfo(CenterHspId);
        }

        /// <summary>
        /// 更改标本信息
        /// </summary>
        /// <returns></returns>
        [Route("UpdateSample")]
        [SwaggerRequestExample(typeof(RequestUpdateSample), typeof(RequestUpdateSampleExample))]
        public ReturnDTO UpdateSample(RequestUpdateSample RequestUpdateSample)
        {
            // There is no HTTP verb attribute and the name has no verb prefix, so Web API's
            // convention serves this action on POST.
            try
            {
                ReturnDTO ReturnDTO = new ReturnDTO();
                // The raw System.Web request comes from the MS_HttpContext property, which Web API
                // sets when hosted on System.Web. This cast depends on that host.
                HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
                // Convert.ToInt32 turns a missing Soft header (null) into 0 and throws
                // FormatException on non-numeric text, which the catch below logs. For example,
                // the header Soft: 3 gives Soft = 3.
                int Soft = Convert.ToInt32(request.Headers["Soft"]);
                // Soft and the whole request object go to the service together, not a selection of
                // its fields.
                ReturnDTO = CenterRegisterService.UpdateSample(Soft,RequestUpdateSample);
                // The entry is logged only after the service returns, with the barcode as the key
                // and the result and request passed as objects. If logging itself throws, the
                // catch records that exception, and the caller gets the empty DTO at the end of
                // the method instead of the service result.
                BasCommon.InsertLog(ReturnDTO, RequestUpdateSample.Barcode, RequestUpdateSample, (short)PubEnumHelper.eLogType.StandardWebService_UpdateSample);
                return ReturnDTO;
            }
            catch (Exception e)
            {
                // On failure the request is serialized to JSON text before logging, while the
                // success path passes the object itself.
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, RequestUpdateSample.Barcode, JsonConvert.SerializeObject(RequestUpdateSample), (short)PubEnumHelper.eLogType.StandardWebService_UpdateSample);
            }
            // Reached only after an exception. The caller gets a default-constructed ReturnDTO, so
            // the failure details exist only in the log.
            return new ReturnDTO();
        }

        /// <summary>
        /// 删除标本信息
        /// </summary>
        /// <returns></returns>
        [Route("DeleteSample")]
        [HttpGet]
        public ReturnDTO DeleteSample(string Barcode)
        {
            // This is a GET with the barcode in the query string. With no request body, the
            // barcode serves as both the log key and the payload.
            try
            {
                ReturnDTO ReturnDTO = new ReturnDTO();
                ReturnDTO = CenterRegisterService.DeleteSample(Barcode);
                BasCommon.InsertLog(ReturnDTO, Barcode, Barcode, (short)PubEnumHelper.eLogType.StandardWebService_DeleteSample);
                return ReturnDTO;
            }
            catch (Exception e)
            {
                // Uses the same key and payload as the success path, so both outcomes for a
                // barcode appear under one log type.
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, Barcode, Barcode, (short)PubEnumHelper.eLogType.StandardWebService_DeleteSample);
            }
            // Reached only from the catch, so a failed delete returns a default ReturnDTO rather
            // than an error status.
            return new ReturnDTO();
        }


        /// <summary>
        /// 取消配送
        /// </summary>
        /// <param name="BarcodeIds"></param>
        /// <returns></returns>
        [Route("CancelDeliver")]
        [HttpGet]
        public ReturnDTO CancelDeliver(string BarcodeIds)
        {
            // There is no try block and no log entry here, so an exception from the service
            // propagates to Web API's error handling. BarcodeIds is forwarded as one unparsed
            // query-string value.
            ReturnDTO ReturnDTO = new ReturnDTO();
            ReturnDTO = CenterRegisterService.CancelDeliver(BarcodeIds);
            return ReturnDTO;
        }


        /// <summary>
        /// 配送
        /// </summary>
        /// <param name="requestDeliver"></param>
        /// <returns></returns>
        [Route("Deliver")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestDeliver), typeof(RequestDeliverExample))]
        public ReturnDTO Deliver(RequestDeliver requestDeliver)
        {
            ReturnDTO ReturnDTO = new ReturnDTO();
            // Only BarcodeId and ColdId from the body reach the service. As in CancelDeliver,
            // nothing is logged and exceptions are not caught here.
            ReturnDTO = CenterRegisterService.Deliver(requestDeliver.BarcodeId, requestDeliver.ColdId);
            return ReturnDTO;
        }

        /// <summary>
        /// 按条码配送
        /// </summary>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        [Route("DeliverByBarcode")]
        [HttpPost]
        public ReturnDTO DeliverByBarcode([FromBody]IList<string> Barcode)
        {
            // [FromBody] makes Web API read the list from the JSON body, for example
            // ["B001","B002"]. A missing body binds to null, and that null is passed on unchanged.
            ReturnDTO ReturnDTO = new ReturnDTO();
            ReturnDTO = CenterRegisterService.DeliverByBarcode(Barcode);
            return ReturnDTO;
        }

        /// <summary>
        /// 标本签收
        /// </summary>
        /// <param name="requestSign"></param>
        /// <returns></returns>
        [Route("Sign")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestSign), typeof(RequestSignExample))]
        public ReturnDTO Sign(RequestSign requestSign)
        {
            ReturnDTO ReturnDTO = new ReturnDTO();
            // BarcodeId is passed first, then SignId. There is no try block, so service exceptions
            // surface as Web API error responses.
            ReturnDTO = CenterRegisterService.Sign(requestSign.BarcodeId, requestSign.SignId);
            return ReturnDTO;
        }

        /// <summary>
        /// 批次查询
        /// </summary>
        /// <param name="DeliverUserId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        [Route("BatchList")]
        [HttpGet]
        public IList<BatchInfo> BatchList(long DeliverUserId, string BeginTime, string EndTime, int ApplyHspId, string ApplyHspName = "", string ApplyHspCode = "", string ApplyHspPyName = "")
        {
            // The times stay strings here, and all seven values are forwarded in declaration
            // order. The three name/code filters become empty strings when they are left out of
            // the query.
            return CenterRegisterService.BatchList(DeliverUserId, BeginTime, EndTime, ApplyHspId, ApplyHspName, ApplyHspCode, ApplyHspPyName);
        }

        /// <summary>
        /// 条码查询
        /// </summary>
        /// <param name="requestBarcodeList"></param>
        /// <returns></returns>
        [Route("BarcodeList")]
        [SwaggerRequestExample(typeof(RequestBarcodeList), typeof(RequestBarcodeListExample))]
        public IList<BarcodeInfo> BarcodeList(RequestBarcodeList requestBarcodeList)
        {
            // With no verb attribute, the convention makes this POST, with the body bound to
            // RequestBarcodeList. Six fields are forwarded positionally, and the result is a bare
            // list with no status.
            return CenterRegisterService.BarcodeList(requestBarcodeList.BeginTime, requestBarcodeList.EndTime, requestBarcodeList.BatchId
                , requestBarcodeList.Status, requestBarcodeList.RegisterUserId, requestBarcodeList.BarcodeStatus);
        }


        /// <summary>
        /// 获取标本信息
        /// </summary>
        /// <param name="Barcode"></param>
        /// <param name="Resigter"></param>
        /// <param name="SignUserId"></param>
        /// <returns></returns>
        [Route("GetSampleInfo")]
        [HttpGet]
        public ReturnDTO<SampleInfoData> GetSampleInfo(string Barcode, short Resigter, long SignUserId)
        {
            ReturnDTO<SampleInfoData> ReturnDTO = new ReturnDTO<SampleInfoData>();
            // The service takes SignUserId before Resigter, the reverse of this action's parameter
            // order. Keep this mapping in step if either signature changes.
            ReturnDTO = CenterRegisterService.GetSampleInfo(Barcode, SignUserId, Resigter);
            return ReturnDTO;
        }


        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="requestStatistics"></param>
        /// <returns></returns>
        [Route("RegisterStatistics")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestStatistics), typeof(RequestStatisticsExample))]
        public IList<StatisticsData> RegisterStatistics(RequestStatistics requestStatistics)
        {
            // The whole RequestStatistics body is handed over as received, with no checks on its
            // fields in this action.
            return CenterRegisterService.RegisterStatistics(requestStatistics);
        }

        /// <summary>
        /// 报告查询
        /// </summary>
        /// <param name="requestSearchReport"></param>
        /// <returns></returns>
        [Route("SearchReport")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestSearchReport), typeof(RequestSearchReportExample))]
        public IList<ReportData> SearchReport(RequestSearchReport requestSearchReport)
        {
            // Same shape as RegisterStatistics: the body goes to the service intact and a bare
            // list comes back.
            return CenterRegisterService.SearchReport(requestSearchReport);
        }

        /// <summary>
        /// 条码查询(分页)
        /// </summary>
        /// <param name="requestSearchBarcodeList"></param>
        /// <returns></returns>
        [Route("SearchBarcodeList")]
        [SwaggerRequestExample(typeof(RequestSearchBarcodeList), typeof(RequestSearchBarcodeListExample))]
        public PageContent<BarcodeInfo> SearchBarcodeList(RequestSearchBarcodeList requestSearchBarcodeList)
        {
            // The convention makes this POST. Any paging inputs live inside the request object,
            // and the PageContent result is returned exactly as the service builds it.
            return CenterRegisterService.SearchBarcodeList(requestSearchBarcodeList);
        }


        /// <summary>
        /// 中心批次查询
        /// </summary>
        /// <param name="RegisterUserId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="CenterBatchId"></param>
        /// <returns></returns>
        [Route("CenterBatchList")]
        [HttpGet]
        public IList<CenterBatchInfo> CenterBatchList(long RegisterUserId, string BeginTime, string EndTime, long CenterBatchId, int ApplyHspId, string Barcode = "")
        {
            // Barcode is optional and defaults to an empty string. The other five query values
            // have no defaults, so Web API only selects this action when all five are present, for
            // example a request without CenterBatchId does not match.
            return CenterRegisterService.CenterBatchList(RegisterUserId, BeginTime, EndTime, CenterBatchId, ApplyHspId, Barcode);
        }


        /// <summary>
        /// 新增、更新中心批次信息
        /// </summary>
        /// <param name="requestUpdateCenterBatch"></param>
        /// <returns></returns>
        [Route("UpdateCenterBatch")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestUpdateCenterBatch), typeof(RequestUpdateCenterBatchExample))]
        public ReturnDTO UpdateCenterBatch(RequestUpdateCenterBatch requestUpdateCenterBatch)
        {
            // Created before the try so that both paths can return it. If the service throws, the
            // caller gets this default instance.
            ReturnDTO ReturnDTO = new ReturnDTO();
            try
            {
                // Five fields of the body go to the service, and this one call covers both
                // creating and updating a batch.
                ReturnDTO = CenterRegisterService.UpdateCenterBatch(requestUpdateCenterBatch.CenterHspId, requestUpdateCenterBatch.ApplyHspId, requestUpdateCenterBatch.CenterBatchId, requestUpdateCenterBatch.ColdNumber, requestUpdateCenterBatch.CreateId);
                // The log key is CreateId and ApplyHspId joined by '/', for example CreateId 15
                // and ApplyHspId 3 give "15/3". The result and the request are logged as JSON
                // strings.
                BasCommon.InsertLog(JsonConvert.SerializeObject(ReturnDTO), requestUpdateCenterBatch.CreateId.ToString() + "/" + requestUpdateCenterBatch.ApplyHspId.ToString(), JsonConvert.SerializeObject(requestUpdateCenterBatch), (short)PubEnumHelper.eLogType.StandardWebService_UpdateCenterBatch);

            }
            catch (Exception e)
            {
                // Uses the same '/' key as the success path, so failed and successful attempts by
                // one creator for one sender share a key.
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, requestUpdateCenterBatch.CreateId.ToString() + "/" + requestUpdateCenterBatch.ApplyHspId.ToString(), JsonConvert.SerializeObject(requestUpdateCenterBatch), (short)PubEnumHelper.eLogType.StandardWebService_UpdateCenterBatch);

            }

            return ReturnDTO;
        }

        /// <summary>
        /// 删除中心批次
        /// </summary>
        /// <param name="CenterBatchId"></param>
        /// <returns></returns>
        [Route("DelCenterBatch")]
        [HttpGet]
        public ReturnDTO DelCenterBatch(long CenterBatchId)
        {
            ReturnDTO ReturnDTO = new ReturnDTO();
            try
            {
                // The service result replaces the default only when the call returns normally. On
                // an exception, the default ReturnDTO created above is returned after logging.
                ReturnDTO = CenterRegisterService.DelCenterBatch(CenterBatchId);
                // The batch id as text is both the key and the payload, for example 1024 is logged
                // as "1024" twice.
                BasCommon.InsertLog(JsonConvert.SerializeObject(ReturnDTO), CenterBatchId.ToString(), CenterBatchId.ToString(), (short)PubEnumHelper.eLogType.StandardWebService_DelCenterBatch);

            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, CenterBatchId.ToString(), CenterBatchId.ToString(), (short)PubEnumHelper.eLogType.StandardWebService_DelCenterBatch);

            }

            return ReturnDTO;
        }


        /// <summary>
        /// 中心条码信息查询
        /// </summary>
        /// <param name="CenterBatchId"></param>
        /// <returns></returns>
        [Route("CenterBarcodeInfo")]
        [HttpGet]
        public IList<CenterBarcodeGroupInfo> CenterBarcodeInfo(long CenterBatchId)
        {
            // Returns the groups of one center batch as a bare list, with no wrapper and no
            // logging.
            return CenterRegisterService.CenterBarcodeInfo(CenterBatchId);
        }


        /// <summary>
        /// 查询中心分装条码
        /// </summary>
        /// <param name="CenterBarcodeGroupId"></param>
        /// <returns></returns>
        [Route("GetCenterGroupInfo")]
        [HttpGet]
        public CenterBarcodeGroupUpdateInfo GetCenterGroupInfo(long CenterBarcodeGroupId)
        {
            // Returns the same CenterBarcodeGroupUpdateInfo type that UpdateCenterGroupInfo
            // accepts, so a client can read a group, edit it and post it back.
            return CenterRegisterService.GetCenterGroupInfo(CenterBarcodeGroupId);
        }


        /// <summary>
        /// 更新中心分装条码
        /// </summary>
        /// <param name="centerBarcodeGroupUpdateInfo"></param>
        /// <returns></returns>
        [Route("UpdateCenterGroupInfo")]
        [HttpPost]
        [SwaggerRequestExample(typeof(CenterBarcodeGroupUpdateInfo), typeof(CenterBarcodeGroupUpdateInfoExample))]
        public ReturnDTO UpdateCenterGroupInfo(CenterBarcodeGroupUpdateInfo centerBarcodeGroupUpdateInfo)
        {
            ReturnDTO ReturnDTO = new ReturnDTO();
            try
            {
                // The service call comes first, and the barcode list used as the log key is built
                // only afterwards.
                ReturnDTO = CenterRegisterService.UpdateCenterGroupInfo(centerBarcodeGroupUpdateInfo);
                List<string> Barcode = new List<string>();
                // The log key is the JSON array of the group's barcodes, for example items with
                // Barcode A1 and A2 give ["A1","A2"]. This list replaces the one allocated on the
                // line above.
                Barcode = centerBarcodeGroupUpdateInfo.BarcodeInfo.Select(key => key.Barcode).ToList();
                BasCommon.InsertLog(JsonConvert.SerializeObject(ReturnDTO), JsonConvert.SerializeObject(Barcode), JsonConvert.SerializeObject(centerBarcodeGroupUpdateInfo), (short)PubEnumHelper.eLogType.StandardWebService_UpdateCenterGroupInfo);

            }
            catch (Exception e)
            {
                List<string> Barcode = new List<string>();
                // The catch builds the same barcode list again, so a failure entry carries the
                // same key a success would have.
                Barcode = centerBarcodeGroupUpdateInfo.BarcodeInfo.Select(key => key.Barcode).ToList();
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, JsonConvert.SerializeObject(Barcode), JsonConvert.SerializeObject(centerBarcodeGroupUpdateInfo), (short)PubEnumHelper.eLogType.StandardWebService_UpdateCenterGroupInfo);

            }

            return ReturnDTO;
        }

        /// <summary>
        /// 删除中心分装条码
        /// </summary>
        /// <param name="CenterBarcodeGroupId"></param>
        /// <returns></returns>
        [Route("DelCenterGroup")]
        [HttpGet]
        public ReturnDTO DelCenterGroup(long CenterBarcodeGroupId)
        {
            ReturnDTO ReturnDTO = new ReturnDTO();
            try
            {
                // Deletes by group id. DelCenterGroupByBarcode reaches a group through a barcode
                // instead and logs under the same log type.
                ReturnDTO = CenterRegisterService.DelCenterGroup(CenterBarcodeGroupId);
                // The group id as text is both the key and the payload of the log entry.
                BasCommon.InsertLog(JsonConvert.SerializeObject(ReturnDTO), CenterBarcodeGroupId.ToString(), CenterBarcodeGroupId.ToString(), (short)PubEnumHelper.eLogType.StandardWebService_DelCenterGroup);

            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, CenterBarcodeGroupId.ToString(), CenterBarcodeGroupId.ToString(), (short)PubEnumHelper.eLogType.StandardWebService_DelCenterGroup);

            }

            return ReturnDTO;
        }

        /// <summary>
        /// 删除中心分装条码
        /// </summary>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        [Route("DelCenterGroupByBarcode")]
        [HttpGet]
        public ReturnDTO DelCenterGroupByBarcode(string Barcode)
        {
            ReturnDTO ReturnDTO = new ReturnDTO();
            try
            {
                // Finds the group by barcode instead of id. Entries use
                // StandardWebService_DelCenterGroup, the same type DelCenterGroup uses, so both
                // delete paths are logged together.
                ReturnDTO = CenterRegisterService.DelCenterGroupByBarcode(Barcode);
                BasCommon.InsertLog(JsonConvert.SerializeObject(ReturnDTO), Barcode, Barcode, (short)PubEnumHelper.eLogType.StandardWebService_DelCenterGroup);

            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, Barcode, Barcode, (short)PubEnumHelper.eLogType.StandardWebService_DelCenterGroup);

            }

            return ReturnDTO;
        }


        /// <summary>
        /// 获取未完成登记的条码信息
        /// </summary>
        [Route("GetNoRegisterBarcodeInfo")]
        [HttpGet]
        public IList<CenterNoRegisterBarcodeInfo> GetNoRegisterBarcodeInfo()
        {
            // Takes no filter at all, so the service alone decides which barcodes count as not yet
            // registered.
            return CenterRegisterService.GetNoRegisterBarcodeInfo();
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <returns></returns>
        [Route("DelImage")]
        [HttpGet]
        public ReturnDTO DelImage(long Id)
        {
            // Id is a long taken from the query string. Nothing is logged and exceptions are not
            // caught.
            return CenterRegisterService.DelImage(Id);
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <returns></returns>
        [Route("UploadImage")]
        [HttpPost]
        [SwaggerRequestExample(typeof(CenterBarcodeImageUpdateInfo), typeof(CenterBarcodeImageUpdateInfoExample))]
        public ReturnDTO UploadImage(CenterBarcodeImageUpdateInfo ImgeContent)
        {
            // Only the ImgeContent member of the body is passed, not the whole
            // CenterBarcodeImageUpdateInfo object.
            return CenterRegisterService.UploadImage(ImgeContent.ImgeContent);
        }


        /// <summary>
        /// 上传图片(字节流)
        /// </summary>
        /// <returns></returns>
        [Route("UploadImageByte")]
        [System.Web.Http.AllowAnonymous]
        [HttpPost]
        [FileInput("ImportImage", "Upload image file")]
        public ReturnDTO UploadFile()
        {
            // This action has no bound parameter. Instead, the service gets the raw System.Web
            // request from HttpContext.Current and reads the upload from it, and
            // HttpContext.Current is only set when running on System.Web.
            return CenterRegisterService.UploadFile(HttpContext.Current.Request);
        }


        /// <summary>
        /// 打印预打印条码
        /// </summary>
        /// <param name="Barcodes"></param>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        [Route("PrintPreBarcode")]
        [HttpGet]
        public HttpResponseMessage PrintPreBarcode(string Barcodes, int ApplyHspId)
        {
            // Returns the service's HttpResponseMessage directly, so the service chooses the
            // status, headers and body content. Barcodes arrives as a single query-string value.
            return CenterRegisterService.PrintPreBarcode(Barcodes, ApplyHspId);
        }


        /// <summary>
        /// 生成预打印条码
        /// </summary>
        /// <param name="CenterHspId"></param>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        [Route("GeneratePreBarcode")]
        [HttpGet]
        public ReturnDTO GeneratePreBarcode(int CenterHspId, int ApplyHspId)
        {
            // Generates one barcode for a single center/sender pair; BatchGeneratePreBarcode
            // produces several in one call.
            return CenterRegisterService.GeneratePreBarcode(CenterHspId, ApplyHspId);
        }

        /// <summary>
        /// 批量生成预打印条码
        /// </summary>
        /// <param name="CenterHspId"></param>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        [Route("BatchGeneratePreBarcode")]
        [HttpGet]
        public ReturnDTO<IList<string>> BatchGeneratePreBarcode(int CenterHspId, int ApplyHspId, int Count)
        {
            // Count is forwarded exactly as it arrives in the query, and the generated barcodes
            // come back as strings inside the ReturnDTO.
            return CenterRegisterService.BatchGeneratePreBarcode(CenterHspId, ApplyHspId, Count);
        }

        /// <summary>
        /// 根据送检机构名称/编码 获取送检机构信息
        /// </summary>
        [Route("GetApplyHspInfoByBusinessInfo")]
        [HttpGet]
        public ReturnDTO<IList<GetApplyHspInfoByBusinessInfo>> GetApplyHspInfoByBusinessInfo(int CenterHspId, long BusinessId)
        {
            // Both query values are forwarded unchanged, and the result is wrapped in ReturnDTO,
            // unlike GetApplyAreaInfo below.
            return CenterRegisterService.GetApplyHspInfoByBusinessInfo(CenterHspId, BusinessId);
        }

        /// <summary>
        /// 申请单列表
        /// </summary>
        [Route("ApprovalList")]
        [HttpGet]
        public ReturnDTO<IList<ApprovalBookInfo>> ApprovalList()
        {
            // Takes no inputs, so the list is whatever the service returns.
            return CenterRegisterService.ApprovalList();
        }


        /// <summary>
        /// Sends an approval print request for a barcode, guarded by a cache marker keyed on that
        /// barcode. While the marker set by the first call remains, later calls for the same
        /// barcode skip the service. The guard is per barcode, not per approval id.
        /// </summary>
        [Route("ApprovalPrint")]
        [HttpGet]
        public HttpResponseMessage ApprovalPrint(long ApprovalId, string Barcode, string PrintName)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            // Starts with status 100 Continue. This response is returned when the barcode is
            // already marked, or when the service throws before a response is assigned.
            response.StatusCode = HttpStatusCode.Continue;
            try
            {
                // The cache key is the fixed prefix plus the barcode, for example Barcode B001
                // gives ApprovalPrint_Key_B001. ApprovalId and PrintName are not part of the key.
                object Model = CacheHelper.GetCache("ApprovalPrint_Key_" + Barcode);
                if (Model == null)
                {
                    // The marker is stored before the service call, with a time two minutes ahead
                    // and a zero TimeSpan. A second request for B001 that arrives while the first
                    // is still running therefore finds it and skips printing.
                    CacheHelper.SetCache("ApprovalPrint_Key_" + Barcode, 1, DateTime.Now.AddMinutes(2), new TimeSpan());
                    response = CenterRegisterService.ApprovalPrint(ApprovalId, Barcode, PrintName);
                    // Logged only once the service returns, with the anonymous object as the
                    // payload.
                    BasCommon.InsertLog("调用成功", Barcode, new { ApprovalId, Barcode, PrintName }, (short)PubEnumHelper.eLogType.StandardWebService_CenterRegister_ApprovalPrint);
                }
                else
                {
                    // Duplicate path: nothing is printed, the duplicate is logged, and the caller
                    // receives the Continue response created above.
                    BasCommon.InsertLog("并发调用", Barcode, new { ApprovalId, Barcode, PrintName }, (short)PubEnumHelper.eLogType.StandardWebService_CenterRegister_ApprovalPrint);
                }

                return response;
            }
            catch (Exception e)
            {
                // On failure the payload is serialized explicitly. The marker set before the call
                // stays in place, so a retry for the same barcode is treated as a duplicate while
                // that entry lasts.
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, Barcode, JsonConvert.SerializeObject(new { ApprovalId, Barcode, PrintName }), (short)PubEnumHelper.eLogType.StandardWebService_CenterRegister_ApprovalPrint);
            }
            return response;
        }


        /// <summary>
        /// 项目查询列表
        /// </summary>
        [Route("GetDictFeeInfo")]
        [HttpGet]
        public ReturnDTO<IList<GetDictFeeInfo>> GetDictFeeInfo(string FeeName="",string PyFeeName="")
        {
            // Both filters default to empty strings, so a call with no query parameters forwards
            // two empty strings.
            return CenterRegisterService.GetDictFeeInfo(FeeName,PyFeeName);
        }
        /// <summary>
        /// （根据送检机构对应的送检区域）获取所有费用信息
        /// </summary>
        [Route("GetApplyAreaInfoByBusinessInfo")]
        [HttpGet]
        public ReturnDTO<IList<GetApplyAreaInfoByBusinessInfo>> GetApplyAreaInfoByBusinessInfo(int CenterHspId,long BusinessId)
        {
            // Forwards the center id and the business id unchanged and returns the service's
            // wrapped list.
            return CenterRegisterService.GetApplyAreaInfoByBusinessInfo(CenterHspId,BusinessId);
        }


        /// <summary>
        /// 获取所有留样架信息
        /// </summary>
        [Route("GetApplyAreaInfo")]
        [HttpGet]
        public IList<GetApplyAreaInfo> GetApplyAreaInfo()
        {
            // Returns a bare list, with no parameters and no status wrapper.
            return CenterRegisterService.GetApplyAreaInfo();
        }

        /// <summary>
        /// 获取预打印条码
        /// 【需自行过滤使用情况，因为该接口是登记在每次请求给的一整批】
        /// </summary>
        [Route("GetBarcodeIdByPreGernerate")]
        [HttpGet]
        public IList<long> GetBarcodeIdByPreGernerate()
        {
            // Returns ids as long values rather than barcode strings. UpdateRegisterPreGenerate is
            // the call that reports the taken ids back.
            return CenterRegisterService.GetBarcodeIdByPreGernerate();
        }
        /// <summary>
        /// 当登记端获取了预打印条码后送返回，防止短时间各分中心使用相同预打印条码
        /// </summary>
        [Route("UpdateRegisterPreGenerate")]
        [HttpPost]
        public ReturnDTO UpdateRegisterPreGenerate([FromBody] IList<long> BarcodeId)
        {
            // [FromBody] reads a JSON array of ids, for example [101,102]. The ids are passed
            // unchanged and nothing is logged.
            return CenterRegisterService.UpdateRegisterPreGenerate(BarcodeId);
        }
        /// <summary>
        /// 批量上传订单信息
        /// </summary>
        /// <returns></returns>
        [Route("BatchSubmitOrder")]
        [SwaggerRequestExample(typeof(RequestBatchSubmitOrder), typeof(RequestBatchSubmitOrderExample))]
        public ReturnDTO<List<BarcodeDetail>> BatchSubmitOrder(RequestBatchSubmitOrder requestBatchSubmitOrder)
        {
            // The convention makes this POST. The try covers header parsing, the service call and
            // logging, so a failure in any of them ends in the empty result at the end of the
            // method.
            try
            {
                ReturnDTO<List<BarcodeDetail>> ReturnDTO = new ReturnDTO<List<BarcodeDetail>>();
                HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
                int Soft = Convert.ToInt32(request.Headers["Soft"]);
                // Soft and the whole batch go to the service, which answers with BarcodeDetail
                // entries.
                ReturnDTO = CenterRegisterService.BatchSubmitOrder(Soft,requestBatchSubmitOrder);
                // Keyed by the batch's RelApplyId.
                BasCommon.InsertLog(ReturnDTO, requestBatchSubmitOrder.RelApplyId, requestBatchSubmitOrder, (short)PubEnumHelper.eLogType.StandardWebService_BatchSubmitOrder);
                return ReturnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, requestBatchSubmitOrder.RelApplyId, JsonConvert.SerializeObject(requestBatchSubmitOrder), (short)PubEnumHelper.eLogType.StandardWebService_BatchSubmitOrder);
            }
            // Reached only after an exception, returning a new ReturnDTO that this method does not
            // fill.
            return new ReturnDTO<List<BarcodeDetail>>();
        }

        /// <summary>
        /// 单次上传订单信息
        /// </summary>
        /// <returns></returns>
        [Route("SubmitOrder")]
        [SwaggerRequestExample(typeof(RequestSubmitOrder), typeof(RequestSubmitOrderExample))]
        public ReturnDTO SubmitOrder(RequestSubmitOrder requestSubmitOrder)
        {
            try
            {
                ReturnDTO ReturnDTO = new ReturnDTO();
                HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
                int Soft = Convert.ToInt32(request.Headers["Soft"]);
                // Uses the same Soft-first call shape as BatchSubmitOrder, but for a single order.
                ReturnDTO = CenterRegisterService.SubmitOrder(Soft,requestSubmitOrder);
                // Keyed by RelLisId rather than RelApplyId as in BatchSubmitOrder.
                BasCommon.InsertLog(ReturnDTO, requestSubmitOrder.RelLisId, requestSubmitOrder, (short)PubEnumHelper.eLogType.StandardWebService_SubmitOrder);
                return ReturnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, requestSubmitOrder.RelLisId, JsonConvert.SerializeObject(requestSubmitOrder), (short)PubEnumHelper.eLogType.StandardWebService_SubmitOrder);
            }
            // Reached only after an exception, returning a default ReturnDTO.
            return new ReturnDTO();
        }
        /// <summary>
        /// 畜检代录单次上传订单信息
        /// </summary>
        /// <returns></returns>
        [Route("SubmitAnimalOrder")]
        [SwaggerRequestExample(typeof(RequestSubmitAnimalOrder), typeof(RequestSubmitAnimalOrderExample))]
        public ReturnDTO<List<BarcodeDetail>> SubmitAnimalOrder(RequestSubmitAnimalOrder requestSubmitAnimalOrder)
        {

            // There is no try block here. A bad Soft header, a service exception or a logging
            // failure therefore propagates to Web API instead of being logged as in SubmitOrder.
            ReturnDTO<List<BarcodeDetail>> ReturnDTO = new ReturnDTO<List<BarcodeDetail>>();
            HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            int Soft = Convert.ToInt32(request.Headers["Soft"]);
            ReturnDTO = CenterRegisterService.SubmitAnimalOrder(Soft, requestSubmitAnimalOrder);
            // Logged under the StandardWebService_BatchSubmitOrder type and keyed by RelLisId, so
            // these entries share a category with batch submissions.
            BasCommon.InsertLog(ReturnDTO, requestSubmitAnimalOrder.RelLisId, requestSubmitAnimalOrder, (short)PubEnumHelper.eLogType.StandardWebService_BatchSubmitOrder);
            return ReturnDTO;

        }

        /// <summary>
        /// 畜检代录更新订单信息
        /// </summary>
        /// <returns></returns>
        [Route("EditAnimalOrder")]
        [SwaggerRequestExample(typeof(RequestSubmitAnimalOrder), typeof(RequestSubmitAnimalOrderExample))]
        public ReturnDTO EditAnimalOrder(RequestSubmitAnimalOrder requestSubmitAnimalOrder)
        {
            // Takes the same RequestSubmitAnimalOrder body as SubmitAnimalOrder but returns a
            // plain ReturnDTO without barcode details.
            ReturnDTO ReturnDTO = new ReturnDTO();
            HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            int Soft = Convert.ToInt32(request.Headers["Soft"]);
            ReturnDTO = CenterRegisterService.EditAnimalOrder(Soft, requestSubmitAnimalOrder);
            // Uses the same log type and key as SubmitAnimalOrder, so a submit and its later edits
            // for one RelLisId appear together.
            BasCommon.InsertLog(ReturnDTO, requestSubmitAnimalOrder.RelLisId, requestSubmitAnimalOrder, (short)PubEnumHelper.eLogType.StandardWebService_BatchSubmitOrder);
            return ReturnDTO;

        }







        /// <summary>
        /// 畜检病检代录单次上传订单信息
        /// </summary>
        /// <returns></returns>
        [Route("SubmitAnimalPathologyOrder")]
        [SwaggerRequestExample(typeof(RequestSubmitPathologyOrder), typeof(RequestSubmitPathologyOrderExample))]
        public ReturnDTO<List<BarcodeDetail>> SubmitAnimalPathologyOrder(RequestSubmitPathologyOrder requestSubmitPathologyOrder)
        {

            ReturnDTO<List<BarcodeDetail>> ReturnDTO = new ReturnDTO<List<BarcodeDetail>>();
            HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            int Soft = Convert.ToInt32(request.Headers["Soft"]);
            // The pathology counterpart of SubmitAnimalOrder, with the same lack of a try block
            // and the same log category.
            ReturnDTO = CenterRegisterService.SubmitAnimalPathologyOrder(Soft, requestSubmitPathologyOrder);
            BasCommon.InsertLog(ReturnDTO, requestSubmitPathologyOrder.RelLisId, requestSubmitPathologyOrder, (short)PubEnumHelper.eLogType.StandardWebService_BatchSubmitOrder);
            return ReturnDTO;

        }

        /// <summary>
        /// 畜检病检代录更新订单信息
        /// </summary>
        /// <returns></returns>
        [Route("EditAnimalPathologyOrder")]
        [SwaggerRequestExample(typeof(RequestSubmitPathologyOrder), typeof(RequestSubmitPathologyOrderExample))]
        public ReturnDTO EditAnimalPathologyOrder(RequestSubmitPathologyOrder requestSubmitPathologyOrder)
        {
            ReturnDTO ReturnDTO = new ReturnDTO();
            HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            int Soft = Convert.ToInt32(request.Headers["Soft"]);
            // Edits a pathology order using the same body type as SubmitAnimalPathologyOrder,
            // again logged under the batch-submit type and keyed by RelLisId.
            ReturnDTO = CenterRegisterService.EditAnimalPathologyOrder(Soft, requestSubmitPathologyOrder);
            BasCommon.InsertLog(ReturnDTO, requestSubmitPathologyOrder.RelLisId, requestSubmitPathologyOrder, (short)PubEnumHelper.eLogType.StandardWebService_BatchSubmitOrder);
            return ReturnDTO;

        }



        /// <summary>
        /// 获取共享项目信息
        /// </summary>
        [Route("RequestShareDetailInfo")]
        [SwaggerRequestExample(typeof(RequestApplyBarcodeShare), typeof(ApplyShareDataExample))]
        public ReturnDTO<List<ApplyBarcodeShareData>> RequestShareDetailInfo(RequestApplyBarcodeShare info)
        {
            ReturnDTO<List<ApplyBarcodeShareData>> ApplyBarcodeShare = new ReturnDTO<List<ApplyBarcodeShareData>>();
            HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            int Soft = Convert.ToInt32(request.Headers["Soft"]);
            // Only OrderDetail is forwarded, copied into a List by ToList, which throws
            // ArgumentNullException if the body leaves it null.
            ApplyBarcodeShare = CenterRegisterService.GetCenterShareInfo(info.OrderDetail.ToList());
            return ApplyBarcodeShare;
        }



        /// <summary>
        /// 订单查询
        /// </summary>
        [Route("OrderList")]
        [SwaggerRequestExample(typeof(RequestOrderList), typeof(RequestOrderListExample))]
        public IList<OrderInfo> OrderList(RequestOrderList requestOrderList)
        {
            HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            int Soft = Convert.ToInt32(request.Headers["Soft"]);
            // Soft from the header comes first, then the time range and RelLisId from the body.
            return CenterRegisterService.OrderList(Soft, requestOrderList.BeginTime, requestOrderList.EndTime, requestOrderList.RelLisId);
        }

        /// <summary>
        /// 订单查询(以条码查询)
        /// </summary>
        [Route("OrderListByBarcode")]
        public IList<OrderInfoWithBarcode> OrderListByBarcode(IList<string> Barcode)
        {
            // The convention makes this POST, and because IList<string> is a complex type, it
            // binds from the JSON body, for example ["B001"].
            return CenterRegisterService.OrderListByBarcode(Barcode);
        }


        /// <summary>
        /// 申请报告查询
        /// </summary>
        [Route("ReportList")]
        [SwaggerRequestExample(typeof(RequestReportList), typeof(RequestReportListExample))]
        public IList<long> ReportList(RequestReportList requestReportList)
        {
            HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            int Soft = Convert.ToInt32(request.Headers["Soft"]);
            // Returns only ids as longs. The service receives Soft plus the body's time range and
            // RelApplyId.
            return CenterRegisterService.ReportList(Soft, requestReportList.BeginTime, requestReportList.EndTime, requestReportList.RelApplyId);
        }

        /// <summary>
        /// 条码替换
        /// </summary>
        [Route("BarcodeReplace")]
        [SwaggerRequestExample(typeof(BarcodeReplace), typeof(RequestBarcodeReplaceExample))]
        public List<BarcodeReplace> BarcodeReplace(List<BarcodeReplace> barcodeReplace)
        {
            // Soft is parsed before the try, so a non-numeric header throws out of this action
            // unlogged, while failures inside the try are logged.
            HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            int Soft = Convert.ToInt32(request.Headers["Soft"]);
            try
            {
                List<BarcodeReplace> ReturnDTO = new List<BarcodeReplace>();
                ReturnDTO = CenterRegisterService.BarcodeReplace(barcodeReplace);
                // The log key is Soft as text, for example the header Soft: 2 gives "2".
                BasCommon.InsertLog(ReturnDTO, Soft.ToString(), barcodeReplace, (short)PubEnumHelper.eLogType.StandardWebService_BarcodeReplace);
                return ReturnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, Soft.ToString(), JsonConvert.SerializeObject(barcodeReplace), (short)PubEnumHelper.eLogType.StandardWebService_BarcodeReplace);
            }
            // After a failure the caller gets an empty list, the same shape as a request that
            // replaced nothing.
            return new List<BarcodeReplace>();
        }


        /// <summary>
        /// 项目状态下发
        /// </summary>
        [Route("BatchChangeFeeStatus")]
        [SwaggerRequestExample(typeof(RequestBatchChangeFeeStatus), typeof(RequestBatchChangeFeeStatusExample))]
        public ReturnDTO<List<ResultFeeStatus>> BatchChangeFeeStatus(RequestBatchChangeFeeStatus requestBatchChangeFeeStatus)
        {
            try
            {
                ReturnDTO<List<ResultFeeStatus>> ReturnDTO = new ReturnDTO<List<ResultFeeStatus>>();
                HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
                int Soft = Convert.ToInt32(request.Headers["Soft"]);
                ReturnDTO = CenterRegisterService.BatchChangeFeeStatus(Soft,requestBatchChangeFeeStatus);
                // The key is the JSON text of RelApplyId, and the request object is the payload.
                BasCommon.InsertLog(ReturnDTO, JsonConvert.SerializeObject(requestBatchChangeFeeStatus.RelApplyId), requestBatchChangeFeeStatus, (short)PubEnumHelper.eLogType.StandardWebService_ChangeFeeStatus);
                return ReturnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, JsonConvert.SerializeObject(requestBatchChangeFeeStatus.RelApplyId), JsonConvert.SerializeObject(requestBatchChangeFeeStatus), (short)PubEnumHelper.eLogType.StandardWebService_ChangeFeeStatus);
            }
            // Reached only after an exception, returning a ReturnDTO with no fee-status results
            // added here.
            return new ReturnDTO<List<ResultFeeStatus>>();
        }


        #region 融合退费
        /// <summary>
        /// 退费
        /// </summary>
        [Route("RefundByBarcodeAndFeeId")]
        [SwaggerRequestExample(typeof(RequestRefund), typeof(RequestRefundExample))]
        public ReturnDTO<List<RefundResult>> RefundByBarcodeAndFeeId(List<RequestRefund> list)
        {
            ReturnDTO<List<RefundResult>> ReturnDTO = new ReturnDTO<List<RefundResult>>();
            // The posted RequestRefund list is passed whole, with no Soft header, no log entry and
            // no try block.
            ReturnDTO = CenterRegisterService.RefundByBarcodeAndFeeId(list);
            return ReturnDTO;
        }
        #endregion


        /// <summary>
        /// 照片查询
        /// </summary>
        [Route("SearchSampleInfo")]
        [HttpGet]
        public ReturnDTO<List<SearchSampleData>> SearchSampleInfo(string PatientIdCard, int ApplyHspId, int CenterHspId)
        {
            try
            {
                ReturnDTO<List<SearchSampleData>> ReturnDTO = new ReturnDTO<List<SearchSampleData>>();
                HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
                int Soft = Convert.ToInt32(request.Headers["Soft"]);
                // This is a GET with PatientIdCard, ApplyHspId and CenterHspId in the query. The
                // service receives Soft first and then those three values.
                ReturnDTO = CenterRegisterService.SearchSampleInfo(Soft,PatientIdCard, ApplyHspId, CenterHspId);
                // The ID card value is the log key, and the three query values form the anonymous
                // payload on both the success and failure paths.
                BasCommon.InsertLog(ReturnDTO, PatientIdCard, new { PatientIdCard, ApplyHspId, CenterHspId }, (short)PubEnumHelper.eLogType.StandardWebService_SearchSampleInfo);
                return ReturnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, PatientIdCard, new { PatientIdCard, ApplyHspId, CenterHspId }, (short)PubEnumHelper.eLogType.StandardWebService_SearchSampleInfo);
            }

            // Reached only after an exception, returning an empty wrapper.
            return new ReturnDTO<List<SearchSampleData>>();
        }

        /// <summary>
        /// 获取申请单项目信息
        /// </summary>
        /// <param name="requestGetApplyFeeInfoByMix"></param>
        /// <returns></returns>
        [Route("GetApplyFeeInfoByMix")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestGetApplyFeeInfoByMix), typeof(RequestGetApplyFeeInfoByMixExample))]
        public ReturnDTO<IList<GetSearchApplyFeeInfoByMix>> GetApplyFeeInfoByMix(RequestGetApplyFeeInfoByMix requestGetApplyFeeInfoByMix)
        {
            // Three body fields, Barcode, InspType and CenterHspId, are forwarded in that order.
            return CenterRegisterService.GetApplyFeeInfoByMix(requestGetApplyFeeInfoByMix.Barcode
                , requestGetApplyFeeInfoByMix.InspType, requestGetApplyFeeInfoByMix.CenterHspId);
        }

        /// <summary>
        /// 修改申请单项目信息
        /// </summary>
        /// <param name="requestUpdateSampleByMix"></param>
        /// <returns></returns>
        [Route("UpdateSampleByMix")]
        [SwaggerRequestExample(typeof(RequestUpdateSampleByMix), typeof(RequestUpdateSampleByMixExample))]
        public ReturnDTO UpdateSampleByMix(RequestUpdateSampleByMix requestUpdateSampleByMix)
        {
            try
            {
                ReturnDTO ReturnDTO = new ReturnDTO();
                HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
                int Soft = Convert.ToInt32(request.Headers["Soft"]);
                // Soft and the whole request go to the service, following the same pattern as
                // UpdateSample.
                ReturnDTO = CenterRegisterService.UpdateSampleByMix(Soft,requestUpdateSampleByMix);
                // Keyed by BatchBarcode, and the request object is the payload.
                BasCommon.InsertLog(ReturnDTO, requestUpdateSampleByMix.BatchBarcode, requestUpdateSampleByMix, (short)PubEnumHelper.eLogType.StandardWebService_UpdateSampleByMix);
                return ReturnDTO;
            }
            catch (Exception e)
            {
                BasCommon.InsertLog(e.Message + "&" + e.StackTrace + "&" + e.Source, requestUpdateSampleByMix.BatchBarcode, JsonConvert.SerializeObject(requestUpdateSampleByMix), (short)PubEnumHelper.eLogType.StandardWebService_UpdateSampleByMix);
            }
            // Reached only after an exception, returning a default ReturnDTO.
            return new ReturnDTO();
        }

        /// <summary>
        /// 检查预打印条码是否还未使用
        /// </summary>
        /// <returns></returns>
        [Route("CheckPreBarcode")]
        public ReturnDTO CheckPreBarcode(string Barcode)
        {
            ReturnDTO ReturnDTO = new ReturnDTO();
            // The convention treats this as POST, but Barcode is a simple type, so it still binds
            // from the query string.
            ReturnDTO = CenterRegisterService.CheckPreBarcode(Barcode);
            return ReturnDTO;
        }


        /// <summary>
        /// 采集按条码调价
        /// </summary>
        [Route("YueJieTiaoJiaByBarcode")]
        public ReturnDTO YueJieTiaoJiaByBarcode(string Barcode, string JiaGe)
        {
            ReturnDTO ReturnDTO = new ReturnDTO();
            HttpRequestBase request = (Request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            int Soft = Convert.ToInt32(request.Headers["Soft"]);
            // Soft, Barcode and JiaGe go to the service. JiaGe stays a string here, so nothing in
            // this action converts it to a number.
            ReturnDTO = CenterRegisterService.YueJieTiaoJiaByBarcode(Soft,Barcode, JiaGe);
            // Logged without a surrounding try, keyed by barcode, with the barcode and JiaGe as
            // the payload.
            BasCommon.InsertLog(ReturnDTO, Barcode, new { Barcode, JiaGe }, (short)PubEnumHelper.eLogType.StandardWebService_CenterRegisterController_YueJieTiaoJiaByBarcode);
            return ReturnDTO;
        }

    }




}
