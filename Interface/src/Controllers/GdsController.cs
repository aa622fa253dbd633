/*
 * Serves api/Gds endpoints that update reagent records, create or edit reagent consumption
 * entries, list them, and forward a callback to InspService. Every action reads the integer "Soft"
 * header from the System.Web HttpContext stored in the request properties and passes it on, so
 * results depend on that header. The two POST writers log each outcome through BasCommon.InsertLog
 * with their PlatformUrl code and log exceptions with the serialized request. On failure they
 * return a newly constructed ReturnDTO, while the read and callback actions have no such guard.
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
    /// 试剂接口
    /// </summary>
    [Utility.AccessKey]
    [RoutePrefix("api/Gds")]
    public class GdsController : ApiController
    {
        /// <summary>
        /// 修改试剂信息
        /// </summary>
        /// <param name="updateGdsInfo">实体类</param>
        /// <returns></returns>
        [Route("UpdateGdsInfo")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestUpdateGdsInfoData), typeof(RequestUpdateGdsInfoExample), null, typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public Utility.ReturnDTO UpdateGdsInfo(RequestUpdateGdsInfoData updateGdsInfo)
        {
            try
            {
                Utility.ReturnDTO responseResult = new Utility.ReturnDTO();
                HttpRequestBase request = ((HttpContextWrapper)Request.Properties["MS_HttpContext"]).Request;
                int SOftId = Convert.ToInt32(request.Headers["Soft"]);
                // The log entry that follows uses an empty string as its key, so updates are
                // recorded with the request object but no identifier.
                responseResult = Service.GdsService.UpdateGdsInfo(updateGdsInfo, SOftId);
                //记录日志
                BasCommon.InsertLog(responseResult, "", updateGdsInfo, (short)Common.Code.PlatformUrl.UpdateGdsInfo);
                return responseResult;
            }
            catch (Exception ex)
            {
                //记录日志
                BasCommon.InsertLog(ex.Message + "&" + ex.StackTrace + "&" + ex.Source, "", Newtonsoft.Json.JsonConvert.SerializeObject(updateGdsInfo), (short)Common.Code.PlatformUrl.UpdateGdsInfo);
            }
            return new Utility.ReturnDTO();
        }
        /// <summary>
        /// 新增试剂消耗信息
        /// </summary>
        /// <param name="addGdsBuyInfoData"></param>
        /// <returns></returns>
        [Route("AddGdsBuyInfo")]
        [HttpPost]
        [SwaggerRequestExample(typeof(RequestAddGdsBuyInfoData), typeof(RequestAddGdsBuyInfoExample), null, typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public Utility.ReturnDTO AddGdsBuyInfo(RequestAddGdsBuyInfoData addGdsBuyInfoData)
        {
            try
            {
                Utility.ReturnDTO responseResult = new Utility.ReturnDTO();
                HttpRequestBase request = ((HttpContextWrapper)Request.Properties["MS_HttpContext"]).Request;
                int SOftId = Convert.ToInt32(request.Headers["Soft"]);
                // Note is defaulted to an empty string before either service branch, so neither
                // the create nor the edit path, nor the logged object, carries a null Note.
                if (addGdsBuyInfoData.Note == null)
                {
                    addGdsBuyInfoData.Note = "";
                }
                // BuyId -1 marks a new consumption record, and the whole request goes to the
                // create overload. Any other BuyId edits that record and passes only ConfirmUser,
                // FactoryBarcode, Number, BatchNumber and ValidityDay, so the request's other
                // fields are not passed on when editing.
                if (addGdsBuyInfoData.BuyId.Equals(-1))
                {
                    responseResult = Service.GdsService.AddGdsBuyInfo(SOftId, addGdsBuyInfoData);
                }
                else {
                    //编辑
                    responseResult = Service.GdsService.AddGdsBuyInfo(SOftId, addGdsBuyInfoData.BuyId, addGdsBuyInfoData.ConfirmUser, addGdsBuyInfoData.FactoryBarcode, addGdsBuyInfoData.Number, addGdsBuyInfoData.BatchNumber, addGdsBuyInfoData.ValidityDay);
                }
                //记录日志
                BasCommon.InsertLog(responseResult, addGdsBuyInfoData.BuyId.ToString() + "_" + addGdsBuyInfoData.RelId, addGdsBuyInfoData, (short)Common.Code.PlatformUrl.AddGdsBuyInfo);
                // Both branches are logged under the key BuyId_RelId, so BuyId -1 with RelId 7
                // gives "-1_7".
                return responseResult;
            }
            catch (Exception ex)
            {
                //记录日志
                BasCommon.InsertLog(ex.Message+"&"+ex.StackTrace+"&"+ex.Source, addGdsBuyInfoData.BuyId.ToString() + "_" + addGdsBuyInfoData.RelId, Newtonsoft.Json.JsonConvert.SerializeObject(addGdsBuyInfoData),(short)Common.Code.PlatformUrl.AddGdsBuyInfo);
            }
            // Reached only after an exception was caught and logged, so the caller gets a newly
            // constructed DTO rather than the service's result.
            return new Utility.ReturnDTO();
        }
        /// <summary>
        /// 获取试剂消耗信息
        /// </summary>
        /// <returns></returns>
        [Route("GetGdsBuyInfo")]
        public IList<GetGdsBuyInfoData> GetGdsBuyInfo()
        {
            // The empty list created here is replaced by the service's list, so what comes back is
            // whatever GetGdsBuyInfo returns for this Soft value.
            IList<GetGdsBuyInfoData> responseResult = new List<GetGdsBuyInfoData>();
            HttpRequestBase request = ((HttpContextWrapper)Request.Properties["MS_HttpContext"]).Request;
            int SOftId = Convert.ToInt32(request.Headers["Soft"]);
            responseResult = Service.GdsService.GetGdsBuyInfo(SOftId);
            return responseResult;
        }
        /// <summary>
        /// 同步病理取材状态
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("SynchKeyCallBack")]
        [SwaggerRequestExample(typeof(RequestSynchKeyCallBack), typeof(RequestSynchKeyCallBackExample), null, typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public Utility.ReturnDTO SynchKeyCallBack(RequestSynchKeyCallBack Info)
        {
            // With no verb attribute and a name without an HTTP-verb prefix, Web API treats this
            // action as POST. Info comes from the body, and its Type and Key are passed with the
            // Soft header to InspService.
            HttpRequestBase request = ((HttpContextWrapper)Request.Properties["MS_HttpContext"]).Request;
            int soft = Convert.ToInt32(request.Headers["Soft"]);
            return InspService.SynchKeyCallBack(soft, Info.Type, Info.Key);
        }
    }
}
