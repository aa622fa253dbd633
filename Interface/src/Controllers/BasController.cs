/*
 * Exposes the api/Bas Web API endpoints for hospitals, users, departments, fee items, dealers and
 * animal dictionaries, each as a thin pass-through to the static BasService. Most actions first
 * read the integer Soft header from the underlying ASP.NET request and give it to the service as
 * its first argument. Lookup actions that take a RelHspId first pass it to BasCommon.GetBasRealId
 * to get the HospitalId the service expects, so that call must come before the service call. The
 * controller keeps no state between calls, and every action sits behind the AccessKey attribute
 * declared on the class.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using Data.Common;
using Data.Model;
using Interface.Example;
using Interface.Service;
using Interface.Utility;
using Newtonsoft.Json.Converters;

namespace Interface.Controllers
{
    /// <summary>
    /// 检验 / 医院基础服务.
    ///
    /// 这些接口由易微云 - 管理机构端 调用.  基础数据是医学实验室信息系统重要的配置信息.
    /// </summary>
    [AccessKey]
    [RoutePrefix("api/Bas")]
    public class BasController : ApiController
    {
        #region 医院服务

        /// <summary>
        /// 确认医院名称
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("AddHspInfo")]
        [SwaggerRequestExample(typeof(RequestHspInfo), typeof(RequestHspInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO AddHspInfo(RequestHspInfoWithDealer Info)
        {
            // The raw System.Web request is reached through the MS_HttpContext request property.
            // If that property is absent or holds another type, the as-cast yields null and
            // reading Request throws NullReferenceException.
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            // Convert.ToInt32 turns a missing Soft header (null) into 0 and throws FormatException
            // on non-numeric text, so a client that omits the header is handled as Soft 0.
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
           
            // Info is a complex type, so Web API binds it from the request body. The action name
            // does not start with an HTTP verb, so by convention it answers POST.
            return BasService.AddHspInfo(soft, Info);
        }
        /// <summary>
        /// 更新医院信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("EditHspInfo")]
        [SwaggerRequestExample(typeof(RequestHspInfo), typeof(RequestHspInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO EditHspInfo(RequestHspInfoWithDealer Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
           
            // Header and body handling are the same as in AddHspInfo; only the service method
            // differs.
            return BasService.EditHspInfo(soft, Info);
        }
        #endregion

        #region 用户服务
        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("AddUserInfo")]
        [SwaggerRequestExample(typeof(RequestUserInfoWithHsp), typeof(RequestUserInfoWithHspExample), null, typeof(StringEnumConverter))]
        public ReturnDTO AddUserInfo(RequestUserInfoWithHsp Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            // The body is bound as RequestUserInfoWithHsp, the same type the Swagger example
            // declares.
            return BasService.AddUserInfo(soft, Info);
        }
        /// <summary>
        /// 更细用户信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("EditUserInfo")]
        [SwaggerRequestExample(typeof(RequestUserInfoWithHsp), typeof(RequestUserInfoWithHspExample), null, typeof(StringEnumConverter))]
        public ReturnDTO EditUserInfo(RequestUserInfoWithHsp Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            // This has the same binding as AddUserInfo and sends the same body type to a different
            // service method.
            return BasService.EditUserInfo(soft, Info);
        }
        #endregion
        /// <summary>
        /// 更新医院信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("UpdateHspInfo")]
        [SwaggerRequestExample(typeof(RequestHspInfo), typeof(RequestHspInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateHspInfo([FromBody]IList<RequestHspInfo> Info)
        {
            // [FromBody] on an IList binds a JSON array, so one call carries many hospital
            // records. The Swagger example names the element type RequestHspInfo.
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
           
            // Soft and the whole list go to the service in one call.
            return BasService.UpdateHspInfo(soft, Info);
        }
        /// <summary>
        /// 更新科室信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("UpdateDepInfo")]
        [SwaggerRequestExample(typeof(RequestDepInfo), typeof(RequestDepInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateDepInfo([FromBody]IList<RequestDepInfo> Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
           
            // Department records arrive as a JSON array, bound the same way as UpdateHspInfo.
            return BasService.UpdateDepInfo(soft, Info);
        }
        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("UpdateUserInfo")]
        [SwaggerRequestExample(typeof(RequestUserInfo), typeof(RequestUserInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateUserInfo([FromBody]IList<RequestUserInfo> Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
           
            // User records arrive as a JSON array of RequestUserInfo.
            return BasService.UpdateUserInfo(soft, Info);
        }
        /// <summary>
        /// 更新收费项目信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("UpdateInspFeeInfo")]
        [SwaggerRequestExample(typeof(RequestInspFeeInfo), typeof(RequestInspFeeExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateInspFeeInfo([FromBody]IList<RequestInspFeeInfo> Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            // Fee-item records arrive as a JSON array of RequestInspFeeInfo and are passed on with
            // Soft.
            return BasService.UpdateInspFeeInfo(soft, Info);
        }
        /// <summary>
        /// 查询收费项目信息
        /// </summary>
        /// <param name="RelHspId"></param>
        /// <returns></returns>
        [Route("GetInspFeeInfo")]
        public IList<BasService.InspFeeInfo> GetInspFeeInfo(string RelHspId)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            // RelHspId is a simple type, so it binds from the query string, as in
            // api/Bas/GetInspFeeInfo?RelHspId=x. The center id passed below is fixed at "-1".
            var CenterHspId = "-1";
            int HospitalId = -1, DepartmentId = -1;
            // This maps the caller-side RelHspId to the internal HospitalId through the out
            // argument. The service queries by that id, not by RelHspId.
            BasCommon.GetBasRealId(soft, CenterHspId, out DepartmentId, RelHspId, out HospitalId);
            // The service list is returned as the response body unchanged.
            return BasService.GetInspFeeInfo(soft, HospitalId);
        }
        /// <summary>
        /// 查询科室信息
        /// </summary>
        /// <param name="RelHspId"></param>
        /// <returns></returns>
        [Route("GetInfoDep")]
        public IList<InfoDep> GetInfoDep(string RelHspId)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            var CenterHspId = "-1";
            int HospitalId = -1, DepartmentId = -1;
            // RelHspId is resolved to HospitalId the same way as in GetInspFeeInfo.
            BasCommon.GetBasRealId(soft, CenterHspId, out DepartmentId, RelHspId, out HospitalId);
            return BasService.GetInfoDep(soft, HospitalId);
        }
        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="RelHspId"></param>
        /// <returns></returns>
        [Route("GetInfoUser")]
        public IList<SearchAllInfoUserPop> GetInfoUser(string RelHspId)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            var CenterHspId = "-1";
            int HospitalId = -1, DepartmentId = -1;
            // RelHspId is resolved the same way as in GetInspFeeInfo before the user lookup.
            BasCommon.GetBasRealId(soft, CenterHspId, out DepartmentId, RelHspId, out HospitalId);
            return BasService.GetInfoUser(soft, HospitalId);
        }

        /// <summary>
        /// This answers api/Bas/GetSql. DictController has its own GetSql under api/Dict, which
        /// does no hospital resolution.
        /// </summary>
        [Route("GetSql")]
        public IList<string> GetSql(string RelHspId, int Type, int PageIndex, int PageSize)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            var CenterHspId = "-1";
            int HospitalId = -1, DepartmentId = -1;
            BasCommon.GetBasRealId(soft, CenterHspId, out DepartmentId, RelHspId, out HospitalId);
            // The service receives the resolved HospitalId plus Type and the two paging values;
            // Soft is not among its arguments.
            return BasService.GetSql(HospitalId, Type, PageIndex, PageSize);
        }
        /// <summary>
        /// 更新科室标本批量接受
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("UpdateDepDoc")]
        [SwaggerRequestExample(typeof(RequestDepDoc), typeof(RequestDepDocExample), null, typeof(StringEnumConverter))]
        public ReturnDTO UpdateDepDoc([FromBody]IList<RequestDepDoc> Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
           
            // BasService.UpdateDepDoc is given only the posted list, with no Soft value or
            // hospital id.
            return BasService.UpdateDepDoc(Info);
        }

        /// <summary>
        /// 客户端判断要不要加载招租信息
        /// </summary>
        /// <param name="CenterHspId"></param>
        /// <returns></returns>
        [Route("GetInfoDealers")]
        public IList<InfoDealers> GetInfoDealers(int CenterHspId)
        {
            // CenterHspId is an int query parameter and goes straight to the service. No header is
            // read and no id mapping is done.
            return BasService.GetInfoDealers(CenterHspId);
        }

        [Route("GetAnimalBreedList")]
        public IList<DictAnimalBreed> GetAnimalBreedList(short petType)
        {
            // petType binds from the query string as a short, and no hospital id is passed.
            return BasService.GetAnimalBreedList(petType);
        }
        [Route("AddAnimalBreed")]
        public ReturnDTO AddAnimalBreed(short petType, string breedName)
        {
            // Both arguments are simple types, so they come from the query string even though the
            // action answers POST by naming convention.
            return BasService.AddAnimalBreed(petType, breedName);
        }
        [Route("GetAnimalMediList")]
        public IList<DictAnimalMedi> GetAnimalMediList()
        {
            // This takes no input and reads no header.
            return BasService.GetAnimalMediList();
        }

    }
}
