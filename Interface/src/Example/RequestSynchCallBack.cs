/*
 * Defines the request model for confirming synchronized data by type and ID list, and a
 * Swashbuckle example provider for it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    internal class RequestSynchCallBackExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // Nothing is assigned, so the sample shows Type as 0 and Id as null.
            return new RequestSynchCallBack();
        }
    }
    /// <summary>
    /// 数据同步确认
    /// </summary>
    public class RequestSynchCallBack
    {
        /// <summary>
        /// 类型（1：检验申请， 2：采样信息）， 必须
        /// </summary>
        public short Type { get; set; }

        /// <summary>
        /// 标识， 必须
        /// </summary>
        public IList<string> Id { get; set; }
    }

}
