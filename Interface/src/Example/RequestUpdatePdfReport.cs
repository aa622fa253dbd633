using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestUpdatePdfReportExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestUpdatePdfReport();
        }
    }
    /// <summary>
    /// 病原链接报告
    /// </summary>
    public class RequestUpdatePdfReport
    {
        /// <summary>
        /// 报告条码， 必须
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 报告状态( 31 微生物报告打印,  32 微生物报告审核)， 必须
        /// </summary>
        public short Status { get; set; }
    }
}
