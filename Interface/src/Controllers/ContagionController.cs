/*
 * Serves the api/Contagion HTTP endpoints for pathogen report forms and their fees, and each
 * action is a thin pass-through to the static ContagionService. ReportList and AddContagion wrap
 * the call in try/catch, record failures with BasCommon.InsertLog under a PlatformUrl code, and
 * then return a newly constructed DTO instead of throwing. The other actions let exceptions reach
 * Web API. FeeInfo and ApplyGroupInfo also read the integer "Soft" request header from the
 * underlying System.Web context and pass it to the service along with their ids.
 */
using Data.Common;
using Interface.Example;
using Interface.Service;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using System.Web.Http.Cors;

namespace Interface.Controllers
{
    /// <summary>
    /// The attribute sits on the class, so it covers every action in this controller rather than
    /// being repeated per method.
    /// </summary>
    [Utility.AccessKey]
    [RoutePrefix("api/Contagion")]
    public class ContagionController : ApiController
    {

        #region 根据Id获取病原微生物报告单信息
        /// <summary>
        /// 根据Id获取病原微生物报告单信息
        /// </summary>
        /// <param name="ContagionId">报告标识</param>
        /// <param name="PatientIdCard">病人身份证</param>
        /// <returns></returns>
        [Route("ReportList")]
        [HttpGet]
        public Utility.ReturnDTO<ContagionInfo> ReportList(int ContagionId,string PatientIdCard) {
            try
            {
                Utility.ReturnDTO<ContagionInfo> result = new Utility.ReturnDTO<ContagionInfo>();
                // State 1 and the success message are set before the service call, so if
                // ReportList throws, this object is discarded and the caller gets the unpopulated
                // DTO from the end of the method.
                result.State = 1;
                result.Message = "操作成功";
                result.Obj = ContagionService.ReportList(ContagionId, PatientIdCard);
                return result;
            }
            catch (Exception ex)
            {
                //记录日志
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, ContagionId + "|" + PatientIdCard, ContagionId + "|" + PatientIdCard, (short)Common.Code.PlatformUrl.GetContagion);
            }
            // Reached only when the try block threw. The log entry above keys the failure as
            // ContagionId|PatientIdCard, so 12 and "ABC" give "12|ABC".
            return new Utility.ReturnDTO<ContagionInfo>();
        }
        #endregion
        /// <summary>
        /// 新增疾病信息
        /// </summary>
        /// <param name="addContagionData"></param>
        /// <returns></returns>
        [Route("AddContagion")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestAddContagionData), typeof(RequestAddContagionExample), null, typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public Utility.ReturnDTO AddContagion(RequestAddContagionData addContagionData)
        {
            try
            {
                Utility.ReturnDTO responseResult = new Utility.ReturnDTO();
                // MS_HttpContext is the request property Web API fills with an HttpContextWrapper
                // when hosted under System.Web, and this cast depends on that hosting.
                HttpRequestBase request = ((HttpContextWrapper)Request.Properties["MS_HttpContext"]).Request;
                // Convert.ToInt32 gives 0 for a missing header (a null string) and throws
                // FormatException for non-numeric text, which here lands in the catch below.
                int SOftId = Convert.ToInt32(request.Headers["Soft"]);
                // The service's own ReturnDTO is passed straight back, and the log that follows
                // records it together with the request object, keyed by PatientIdCard.
                responseResult = Service.ContagionService.AddContagion(addContagionData);
                //记录日志
                BasCommon.InsertLog(responseResult, addContagionData.PatientIdCard, addContagionData, (short)Common.Code.PlatformUrl.AddContagion);
                return responseResult;
            }
            catch (Exception ex)
            {
                //记录日志
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, addContagionData.PatientIdCard, JsonConvert.SerializeObject(addContagionData), (short)Common.Code.PlatformUrl.AddContagion);
            }
            // On failure the request is logged as serialized JSON rather than as the object, and
            // the caller receives a newly constructed DTO.
            return new Utility.ReturnDTO();
        }
        /// <summary>
        /// 获取已保存数据
        /// </summary>
        /// <returns></returns>
        [Route("GetContagion")]
        public RequestAddContagionData GetContagion(int ContagionId, string PatientIdCard)
        {
            // There is no verb attribute, so Web API's naming convention makes this a GET because
            // the method name begins with "Get".
            return ContagionService.GetContagion(ContagionId, PatientIdCard);
        }

        /// <summary>
        /// 根据Id删除病原微生物表单
        /// </summary>
        /// <param name="ContagionId"></param>
        /// <param name="PatientIdCard"></param>
        /// <returns></returns>
        [Route("DelContagion")]
        [HttpGet]
        public Utility.ReturnDTO DelContagion(int ContagionId, string PatientIdCard)
        {
            return ContagionService.DelContagion(ContagionId, PatientIdCard);
        }
        #region 根据检索条件获取申请单列表
        /// <summary>
        /// 根据检索条件获取申请单列表
        /// </summary>
        /// <param name="SearchData">报检关键字</param>
        /// <param name="PageSize">页数</param>
        /// <param name="PageIndex">页码</param>
        /// <returns></returns>
        [Route("SeachReportList")]
        [HttpGet]
        public PageContent SeachReportList(string SearchData, int PageSize, int PageIndex)
        {

            // This layer does no checking of PageSize or PageIndex, so a zero or negative value
            // reaches the service as given.
            return ContagionService.SeachReportList(SearchData, PageSize, PageIndex);

        }
        #endregion
        /// <summary>
        /// 获取申请医院
        /// </summary>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        [Route("ApplyHsp")]
        [HttpGet]
        public object ApplyHsp(int ApplyHspId)
        {
            return ContagionService.ApplyHsp(ApplyHspId);
        }
        /// <summary>
        /// 获取费用列表
        /// </summary>
        /// <param name="ContagionId"></param>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        [Route("FeeList")]
        [HttpGet]
        public IList<FeeList> FeeList(int ContagionId, int ApplyHspId)
        {
            return ContagionService.FeeList(ContagionId, ApplyHspId);
        }
        /// <summary>
        /// 获取费用明细
        /// </summary>
        /// <param name="FeeId"></param>
        /// <param name="SampleId"></param>
        /// <returns></returns>
        [Route("FeeInfo")]
        [HttpGet]
        public Utility.ReturnDTO<RelFeeInfoData> FeeInfo(long FeeId, int SampleId)
        {
            // Nothing here catches errors, so a missing MS_HttpContext property or a non-numeric
            // Soft header throws out of this action to Web API.
            HttpRequestBase request = ((HttpContextWrapper)Request.Properties["MS_HttpContext"]).Request;
            int SOftId = Convert.ToInt32(request.Headers["Soft"]);
            return ContagionService.FeeInfo(FeeId, SampleId, SOftId);
        }
        /// <summary>
        /// 获取申请分组数据
        /// </summary>
        /// <param name="RelApplyGroupId"></param>
        /// <returns></returns>
        [Route("ApplyGroupInfo")]
        [HttpGet]
        public Utility.ReturnDTO<ApplyGroupInfoData> ApplyGroupInfo(string RelApplyGroupId)
        {
            HttpRequestBase request = ((HttpContextWrapper)Request.Properties["MS_HttpContext"]).Request;
            int SOftId = Convert.ToInt32(request.Headers["Soft"]);
            // The Soft value, converted as in FeeInfo so a missing header becomes 0, is passed to
            // the service alongside RelApplyGroupId.
            return ContagionService.ApplyGroupInfo(RelApplyGroupId, SOftId);
        }

        /// <summary>
        /// 获取费用列表根据费用Id
        /// </summary>
        /// <param name="FeeId"></param>
        /// <returns></returns>
        [Route("FeeListById")]
        [HttpGet]
        public IList<ContagionFeeData> FeeListById(string FeeId)
        {
            return ContagionService.FeeListById(FeeId);
        }


        /// <summary>
        /// 获取是否可以保存
        /// </summary>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        [Route("GetVerify")]
        [HttpGet]
        public bool GetVerify(int ApplyHspId)
        {
            return ContagionService.GetVerify(ApplyHspId);
        }
    }
}
