/*
 * Defines the request that carries a hospital ID and a list of barcodes, and a Swashbuckle example
 * provider for it.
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
    internal class RequestMicrobePatientInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // Info is set to an empty list so the sample shows an array instead of null, while
            // RelHspId stays null.
            return new RequestMicrobePatientInfo { Info = new List<string>() };
        }
    }
    /// <summary>
    /// 微生物仪器所需患者信息
    /// </summary>
    public class RequestMicrobePatientInfo
    {
        /// <summary>
        /// 医院标识， 必须
        /// </summary>
        public string RelHspId { get; set; }
        /// <summary>
        /// 条码， 必须
        /// </summary>
        public List<string> Info { get; set; }
    }
}
