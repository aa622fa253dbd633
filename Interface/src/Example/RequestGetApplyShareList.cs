using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    internal class RequestGetApplyShareListExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestGetApplyShareList();
        }
    }
    /// <summary>
    /// 同检合并请求申请
    /// </summary>
    public class RequestGetApplyShareList
    {
        /// <summary>
        /// 医院标识， 必须
        /// </summary>
        public string RelHspId { get; set; }

        /// <summary>
        /// 项目信息， 必须
        /// </summary>
        public List<RequestGetApplyShare> listRequestGetApplyShare { get; set; }

    }
    /// <summary>
    /// 同检合并请求申请
    /// </summary>
    public class RequestGetApplyShare
    {
        /// <summary>
        /// 项目标识， 必须
        /// </summary>
        public string RelFeeId { get; set; }

        /// <summary>
        /// 项目名称， 必须
        /// </summary>
        public string FeeName { get; set; }

        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string RelExcuteDepId { get; set; }

        /// <summary>
        /// 样本类型标识， 必须
        /// </summary>
        public string RelSampleId { get; set; }

        /// <summary>
        /// 加急标志（0：默认， 1：加急）， 必须
        /// </summary>
        public short Fast { get; set; }

    }
}
