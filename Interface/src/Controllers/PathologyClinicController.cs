/*
 * Handles simple pathology check requests under api/PathologyClinic, and each action delegates to
 * the static PathologyClinicService. Only the feedback update is wrapped in try/catch with
 * BasCommon.InsertLog, and only NeedClinic reads the integer Soft header from the System.Web
 * context.
 */
using Data.Common;
using Interface.Example;
using Interface.Service;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using System.Web.Http.Cors;

namespace Interface.Controllers
{
    /// <summary>
    /// 病理简检申请接口
    /// </summary>
    [Utility.AccessKey]
    [RoutePrefix("api/PathologyClinic")]
    public class PathologyClinicController : ApiController
    {
        /// <summary>
        /// 病理简检反馈
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("UpdateClinicInfo")]
        [SwaggerRequestExample(typeof(RequestUpdateClinicInfo), typeof(RequestUpdateClinicInfoExample), null, typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public Utility.ReturnDTO UpdateClinicInfo(RequestUpdateClinicInfo Info)
        {
            try
            {
                var result = new Utility.ReturnDTO();
                // The service result is serialized to JSON before logging, while the request Info
                // is logged as an object keyed by its ReportId.
                result = Service.PathologyClinicService.UpdateClinicInfo(Info);
                //记录日志
                BasCommon.InsertLog(Newtonsoft.Json.JsonConvert.SerializeObject(result), Info.ReportId.ToString(),  Info, (short)Common.Code.PlatformUrl.UpdateClinicInfo);
                return result;
            }
            catch (Exception ex)
            {
                //记录日志
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, Info.ReportId.ToString(),  Info, (short)Common.Code.PlatformUrl.UpdateClinicInfo);
            }
            // Returned only after a logged exception, in place of the service's result.
            return new Utility.ReturnDTO();
        }
        /// <summary>
        /// 获取病理简检申请列表
        /// </summary>
        /// <returns></returns>
        [Route("NeedClinic")]
        [HttpGet]
        public IList<NeedClinicInfo> NeedClinic()
        {
            HttpRequestBase request = ((HttpContextWrapper)Request.Properties["MS_HttpContext"]).Request;
            // A missing Soft header converts to 0, and a non-numeric one throws, since this action
            // has no catch.
            int SOftId = Convert.ToInt32(request.Headers["Soft"]);
            return PathologyClinicService.NeedClinic(SOftId);
        }
        /// <summary>
        /// 核对病理简检申请
        /// </summary>
        /// <returns></returns>
        [Route("SureClinic")]
        [HttpPost]
        public Utility.ReturnDTO SureClinic(IList<long> ReportId)
        {
            // ReportId is bound from the POST body as a list of ids and forwarded unchanged in one
            // call.
            return PathologyClinicService.SureClinic(ReportId);
        }
        /// <summary>
        /// 病理简检列表（病理医生工作站使用）
        /// </summary>
        /// <param name="SynchStatus">首页报告,-1=全部F=非简检F=待申请C=已申请F申请失败</param>
        /// <returns></returns>
        [Route("ClinicList")]
        [HttpGet]
        public IList<long> ClinicList(short SynchStatus)
        {
            // SynchStatus is passed straight through, and the service returns a list of long ids
            // rather than full records.
            return PathologyClinicService.ClinicList(SynchStatus);
        }
    }
}
