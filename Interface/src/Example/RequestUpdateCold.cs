using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestUpdateColdExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestUpdateCold();
        }
    }
    public class RequestUpdateCold
    {
        /// <summary>
        /// 冷链设备编码
        /// </summary>
        public string ColdNumber { get; set; }
        /// <summary>
        /// 采集时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        public decimal Temperature { get; set; }
        /// <summary>
        /// 湿度
        /// </summary>
        public decimal Humidity { get; set; }
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public decimal Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public decimal Latitude { get; set; }
        /// <summary>
        /// 采集地点
        /// </summary>
        public string Address { get; set; }
    }
}
