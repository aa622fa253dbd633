/*
 * Exposes api/Patient endpoints for inspection records looked up by barcode, barcode audit lists,
 * microbe patient data and hospital name updates, each delegating to the static PatientService.
 * The barcode and audit actions take their ids straight from the query string and read no header.
 * The upload and microbe actions read the Soft header and turn RelHspId into HospitalId through
 * BasCommon.GetBasRealId before calling the service. UpdateInspInfo alone wraps its work in
 * try/catch and logs both the outcome and any exception.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Data.SqlClient;
using Data.Model;
using Interface.Service;
using Interface.Utility;
using Interface.Example;
using Data.Common;

using System.Collections;

namespace Interface.Controllers
{
    /// <summary>
    /// 基于病人的服务接口
    /// </summary>
    [AccessKey]
    [RoutePrefix("api/Patient")]
    public class PatientController : ApiController
    {
        /// <summary>
        /// 获取当前类型招租中心信息
        /// </summary>
        /// <param name="DealersId"></param>
        /// <param name="RelBarcode"></param>
        /// <returns></returns>
        [Route("GetDealersInspInfo")]
        [HttpGet]
        public ReturnDTO<GetDealersInspInfoData> GetDealersInspInfo(int DealersId, string RelBarcode, int CenterHspId)
        {
            ReturnDTO<GetDealersInspInfoData> rtnInfo = new ReturnDTO<GetDealersInspInfoData>();
            // DealersId, RelBarcode and CenterHspId all bind from the query string, and the
            // service result is returned unchanged.
            rtnInfo = PatientService.GetDealersInspInfo(DealersId, RelBarcode, CenterHspId);
            return rtnInfo;
        }

        /// <summary>
        /// 根据条码获取病人信息  由易微云 - 医院终端 请求
        /// </summary>
        /// <param name="RelBarcode">条码</param>
        /// <returns></returns>
        [Route("GetInspInfo")]
        public ReturnDTO<GetInspInfoData> GetInspInfo(int ApplyHspId, string RelBarcode, int CenterHspId)
        {
            ReturnDTO<GetInspInfoData> rtnInfo = new ReturnDTO<GetInspInfoData>();
            // The action answers GET through its Get prefix; ApplyHspId, RelBarcode and
            // CenterHspId are query values passed straight through.
            rtnInfo = PatientService.GetInspInfo(ApplyHspId, RelBarcode, CenterHspId);
            return rtnInfo;
        }
        /// <summary>
        /// 上传检验患者信息
        /// </summary>
        /// <param name="IInfo"></param>
        /// <returns></returns>
        [Route("UpdateInspInfo")]
        [SwaggerRequestExample(typeof(RequestInspInfo), typeof(RequestInspInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateInspInfo(RequestInspInfo IInfo)
        {
            // Exceptions raised in this block are caught below, logged, and answered with an empty
            // ReturnDTO instead of an error status.
            try
            {
                var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
                var soft = Convert.ToInt32(Request.Headers["Soft"]);
               
                var RelHspId = IInfo.RelHspId;
                // The inspection upload resolves with center id "-1", the same value the Bas and
                // Dict actions use.
                var CenterHspId = "-1";
                int HospitalId = -1,DepartmentId=-1;
                BasCommon.GetBasRealId(soft, CenterHspId,out DepartmentId,RelHspId,out HospitalId);
                // HospitalId, Soft and the Info list reach the service.
                var rtnInfo = PatientService.UpdateInspInfo(soft,HospitalId, IInfo.Info);

                // Info must hold at least one item, because the log key is the first item's
                // RelBarcode. The value 50 is passed unchanged as the log code.
                BasCommon.InsertLog(rtnInfo, IInfo.Info[0].RelBarcode,IInfo,50);
                return rtnInfo;
            }
            catch (Exception ex)
            {
                // The message, stack trace and source are joined with '&' into one string, and the
                // request is serialized to JSON before logging. The same Info[0] access applies
                // here, so an empty list throws again and the exception leaves the action.
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, IInfo.Info[0].RelBarcode, JsonConvert.SerializeObject(IInfo), 50);
            }
            // This is reached only after a caught exception. The client receives a ReturnDTO with
            // its default values.
            return new ReturnDTO();
        }

       
        /// <summary>
        /// 审核记录 - 获取条码
        /// </summary>
        /// <param name="ApplyHspId">申请医院Id</param>
        /// <returns></returns>
        [Route("GetInspBarcodeInfo")]
        public IList<string> GetInspBarcodeInfo(int ApplyHspId)
        {
            // ApplyHspId binds from the query string; no header is read.
            return PatientService.GetInspBarcodeInfo(ApplyHspId);          
        }

        /// <summary>
        /// 审核记录 - 重置条码标志状态 - 用于更新其他日期的检验记录
        /// </summary>
        /// <param name="ApplyHspId">申请医院Id</param>
        /// <returns></returns>
        [Route("ResetInspBarcodeInfo")]
        public ReturnDTO ResetInspBarcodeInfo(int ApplyHspId)
        {
            // The action answers POST by naming convention, since its name has no verb prefix.
            // ApplyHspId still comes from the query string.
            return PatientService.ResetInspBarcodeInfo(ApplyHspId);          
        }

        /// <summary>
        /// 获取微生物基本信息
        /// </summary>
        /// <param name="RelHspId"></param>
        /// <returns></returns>
        [Route("GetMicrobePatientInfo")]
        [HttpGet]
        public IList<String> GetMicrobePatientInfo(string RelHspId)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);

            int HospitalId = -1, DepartmentId = -1;
            // The microbe actions pass "0" as the center id, unlike the "-1" the inspection upload
            // uses. Only the resulting HospitalId reaches the service.
            BasCommon.GetBasRealId(soft, "0", out DepartmentId, RelHspId,out HospitalId);
            return PatientService.GetMicrobePatientInfo(HospitalId);
        }

        /// <summary>
        /// 微生物类型更新患者基本信息
        /// </summary>
        /// <param name="requestMicrobePatientInfo">type 类型 1 厌氧标签 2 血浆标签 3 培养标签</param>
        /// <returns></returns>
        [Route("UpdateMicrobePatientInfo")]
        [SwaggerRequestExample(typeof(RequestMicrobePatientInfo), typeof(RequestPatientInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateMicrobePatientInfo(RequestMicrobePatientInfo requestMicrobePatientInfo)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);

            int HospitalId = -1, DepartmentId = -1;
            // RelHspId is taken from the posted body and resolved with center id "0".
            BasCommon.GetBasRealId(soft, "0", out DepartmentId, requestMicrobePatientInfo.RelHspId, out HospitalId);
            ReturnDTO rtnInfo = new ReturnDTO();
            // Only HospitalId and the Info payload go to the service.
            rtnInfo = PatientService.UpdateMicrobePatientInfo(HospitalId, requestMicrobePatientInfo.Info);
            return rtnInfo;
        }
        /// <summary>
        /// 修改医院名称(跟进易微云-招租中心修改客户 - 移动端)
        /// </summary>
        /// <param name="requestUpdateHospitalInfo"></param>
        /// <returns></returns>
        [Route("UpdateHospitalInfo")]
        [SwaggerRequestExample(typeof(RequestUpdateHospitalInfo), typeof(RequestUpdateHospitalInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateHospitalInfo(RequestUpdateHospitalInfo requestUpdateHospitalInfo)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            int soft = Convert.ToInt32(Request.Headers["Soft"]);

            int HospitalId = -1, DepartmentId = -1;
            // Resolution uses center id "0", as in the microbe actions, with RelHspId taken from
            // the body.
            BasCommon.GetBasRealId(soft, "0", out DepartmentId, requestUpdateHospitalInfo.RelHspId, out HospitalId);
            ReturnDTO rtnInfo = new ReturnDTO();
            // Soft is passed here along with HospitalId and the new hospital data.
            rtnInfo = PatientService.UpdateHospitalInfo(soft, HospitalId, requestUpdateHospitalInfo.Info);
            return rtnInfo;
        }

    }
}
