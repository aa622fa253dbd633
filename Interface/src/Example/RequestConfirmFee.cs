using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    internal class RequestConfirmFeeExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestConfirmFee();
        }
    }
    /// <summary>
    /// 设置收费
    /// </summary>
    public class RequestConfirmFee
    {
        /// <summary>
        /// 检验申请组标识（与关联ID 2选一）， 必须
        /// </summary>
        public string ApplyGroupId { get; set; }

        /// <summary>
        /// 关联ID（与检验申请组标识 2选一）， 必须
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// 操作员名称， 必须
        /// </summary>
        public string OperName { get; set; }

        /// <summary>
        /// 操作人员标识， 必须
        /// </summary>
        public string OperId { get; set; }

        /// <summary>
        /// 备注说明， 必须
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 是否收费 0：已缴费     1：未缴费 2：退费， 必须
        /// </summary>
        public short FeeStatus { get; set; }

        /// <summary>
        /// 发票号， 必须
        /// </summary>
        public string InvoiceNo { get; set; }

        /// <summary>
        /// 科室标识， 必须
        /// </summary>
        public string DepId { get; set; }

    }
}
