using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    internal class RequestUpdateGdsInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestUpdateGdsInfoData();
        }
    }
    /// <summary>
    /// 采购管理-物资信息修改
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class RequestUpdateGdsInfoData
    {
        /// <summary>
        /// 物资采购医院标识， 必须
        /// </summary>
        public string GdsBuyersId { get; set; }

        /// <summary>
        /// 科室Id， 必须
        /// </summary>
        public string DepId { get; set; }

        /// <summary>
        /// 物资采购科室标识， 必须
        /// </summary>
        public string BuyersName { get; set; }

        /// <summary>
        /// 物资名称， 必须
        /// </summary>
        public string GdsName { get; set; }

        /// <summary>
        /// 物资英文名称， 必须
        /// </summary>
        public string GdsEngName { get; set; }

        /// <summary>
        /// 物资简称， 必须
        /// </summary>
        public string GdsShortName { get; set; }

        /// <summary>
        /// 药监审批号， 必须
        /// </summary>
        public string GdsNote { get; set; }

        /// <summary>
        /// 物资类型， 必须
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 单位名称， 必须
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// 物资规格， 必须
        /// </summary>
        public string SizeName { get; set; }

        /// <summary>
        /// 供应商名称， 必须
        /// </summary>
        public string FactoryName { get; set; }

        /// <summary>
        /// 物资价格， 必须
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 产品批号， 必须
        /// </summary>
        public string Approval { get; set; }

    }

}
