using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestExcuteExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestExcute();
        }
    }
    /// <summary>
    /// 设置执行状态
    /// </summary>
    public class RequestExcute
    {
        /// <summary>
        /// 检验申请组标识（与关联ID组2选1）， 必须
        /// </summary>
        public string ApplyGroupId { get; set; }
        /// <summary>
        /// 关联ID（与检验申请组ID 2选1）， 必须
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
        /// 执行备注（自动产生）， 必须
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 执行类型（0：样本采集， 1：已收样， 2：检验， 3：审核报告， 4：打印）， 必须
        /// </summary>
        public short ExcuteType { get; set; }
        /// <summary>
        /// 科室标识， 必须
        /// </summary>
        public string DepId { get; set; }
    }
}
