/*
 * Exposes api/Dict endpoints that upload and read laboratory dictionaries (department, item,
 * sample, microbe and combined microbe data) by delegating to the static DictService. Upload
 * actions and the combined-microbe lookup read the Soft header and resolve RelHspId into
 * HospitalId and DepartmentId through BasCommon.GetBasRealId with center id "-1". They then pass
 * those values to the service. The item, sample and paging lookups call DictService with no
 * hospital id. Only BaseInfo writes a log entry, and it does so after the service returns.
 */
using System;
using System.Collections.Generic;


using System.Web;
using System.Web.Http;
using System.Web.Http.Cors;

using Data.Common;
using Data.Model;
using Interface.Example;
using Interface.Service;
using Interface.Utility;


using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Interface.Controllers
{
    /// <summary>
    /// 检验数据基础服务
    /// </summary>
    [AccessKey]
    [RoutePrefix("api/Dict")]
    public class DictController : ApiController
    {
        /// <summary>
        /// 上传科室、项目、样本字典
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("DictInfo")]
        [SwaggerRequestExample(typeof(RequestDictInfo), typeof(RequestDictInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO DictInfo(RequestDictInfo Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            // The header is read as in BasController: a missing Soft header becomes 0 and
            // non-numeric text throws.
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            // RelHspId comes from the posted body here, not from the query string. An empty body
            // leaves Info null, and this line then throws.
            var RelHspId = Info.RelHspId;
            var CenterHspId = "-1";
            int HospitalId = -1, DepartmentId = -1;
            BasCommon.GetBasRealId(soft, CenterHspId, out DepartmentId, RelHspId, out HospitalId);
            // Unlike the Bas lookups, both HospitalId and DepartmentId go to the service, along
            // with the dictionary payload and its Type.
            return DictService.UpdateDictInfo(soft, HospitalId, DepartmentId,Info.Info, Info.Type);
        }
        /// <summary>
        /// 微生物字典信息 Type=1 菌字典 Type=2 药字典 Type=3 通用字母字典 Type=4 过敏源字典
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("BasInfo")]
        [SwaggerRequestExample(typeof(RequestBaseInfo), typeof(RequestBaseInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO BaseInfo(RequestBaseInfo Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            var RelHspId = Info.RelHspId;
            var CenterHspId = "-1";
            int HospitalId = -1, DepartmentId = -1;
            BasCommon.GetBasRealId(soft, CenterHspId, out DepartmentId, RelHspId, out HospitalId);
            // Type selects which microbe dictionary the payload belongs to, using the values
            // listed in the summary above.
            var rtnInfo = DictService.UpdateBaseInfo(soft, HospitalId, DepartmentId, Info.Info, Info.Type);
            // The log call comes after the update, so an exception from UpdateBaseInfo leaves no
            // entry here. The Soft value as text is the log key, and 47 is passed unchanged as the
            // log code.
            BasCommon.InsertLog(rtnInfo, soft.ToString(), Info, 47);
            return rtnInfo;
        }

        /// <summary>
        /// 微生物组合字典信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        [Route("ComplexInfo")]
        [SwaggerRequestExample(typeof(RequestComplexInfo), typeof(RequestComplexInfoExample), null, typeof(StringEnumConverter))]
        public ReturnDTO ComplexInfo(RequestComplexInfo Info)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            var RelHspId = Info.RelHspId;
            var CenterHspId = "-1";
            int HospitalId = -1, DepartmentId = -1;
            BasCommon.GetBasRealId(soft, CenterHspId, out DepartmentId, RelHspId, out HospitalId);

            // Resolution is the same as in DictInfo; the combined dictionary payload and its Type
            // go to the service.
            return DictService.UpdateComplexInfo(soft, HospitalId, DepartmentId, Info.Info, Info.Type);
        }
        /// <summary>
        /// 查询微生物组合字典信息
        /// </summary>
        /// <param name="RelHspId"></param>
        /// <param name="Type">种属/药敏类型 1 种属 2 药敏</param>
        /// <param name="RelId">种属Id/药敏Id</param>
        /// <returns></returns>
        [Route("GetComplexInfo")]
        public string GetComplexInfo(string RelHspId, short Type, string RelId)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            
            var CenterHspId = "-1";
            int HospitalId = -1, DepartmentId = -1;
            // RelHspId comes from the query string here, and so do Type and RelId.
            BasCommon.GetBasRealId(soft, CenterHspId, out DepartmentId, RelHspId, out HospitalId);
            // Type is a short (1 or 2 per its parameter doc), and RelId picks the entry of that
            // kind. The service answers with a plain string.
            return DictService.GetComplexInfo(soft, HospitalId, Type, RelId);
        }
        
        /// <summary>
        /// 取当前医院的项目字典信息
        /// </summary>
        /// <returns></returns>
        [Route("GetItemInfo")]
        public IList<DictService.DictItemInfo> GetItemInfo()
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            // DictService.GetItemInfo receives no hospital or Soft argument.
            return DictService.GetItemInfo();
        }
        /// <summary>
        /// 取当前医院的样本字典信息
        /// </summary>
        /// <param name="requestSampleInfo"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("GetSampleInfo")]
        [SwaggerRequestExample(typeof(RequestSampleInfo), typeof(RequestSampleInfoExample), null, typeof(StringEnumConverter))]
        public IList<DictService.DictSampleInfo> GetSampleInfo(
            RequestSampleInfo requestSampleInfo)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
            // The [HttpPost] attribute overrides the Get prefix, so this lookup is a POST whose
            // four filter fields arrive in the body. A missing body leaves requestSampleInfo null,
            // and these field reads throw.
            return DictService.GetSampleInfo(requestSampleInfo.SampleName,
                requestSampleInfo.PySampleName,
                requestSampleInfo.AddFomart,
                requestSampleInfo.SampleId);
        }
        /// <summary>
        /// 根据SampleId来查询Type
        /// </summary>
        /// <param name="SampleId"></param>
        /// <returns></returns>

        [Route("GetSampleType")]
        public short GetSampleType(int SampleId)
        {
            // No header is read; SampleId binds from the query string.
            return DictService.GetSampleType(SampleId);
        }

        /// <summary>
        /// Paging takes Type, PageIndex and PageSize from the query string, with no RelHspId.
        /// </summary>
        [Route("GetSql")]
        public IList<string> GetSql(int Type, int PageIndex, int PageSize)
        {
            var Request = (base.Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request;
            var soft = Convert.ToInt32(Request.Headers["Soft"]);
           
            // Type and the paging values go to the service untouched, with no hospital id.
            return DictService.GetSql(Type, PageIndex, PageSize);
        }


    }
}
