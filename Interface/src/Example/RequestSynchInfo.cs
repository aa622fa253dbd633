using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    internal class RequestSynchInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestSynchInfo();
        }
    }
    /// <summary>
    /// 条码同步或单个条码查询
    /// </summary>
    public class RequestSynchInfo
    {
        /// <summary>
        /// 医院标识， 必须
        /// </summary>
        public string RelHspId { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 条形码， 必须
        /// </summary>
        public string RelBarcode { get; set; }

        /// <summary>
        /// 条码， 必须
        /// </summary>
        public string Barcode { get; set; }
    }

}
