/*
 * Describes a batch request that applies one fee state, department, user, invoice number and
 * hospital to a list of related apply-form ids. It also defines a result that pairs one related
 * apply id with a message. The examples provider gives Swashbuckle an unpopulated request as its
 * sample.
 */
using System.Collections.Generic;
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Interface.Example
{
    /// <summary>
    /// 更新申请单费用执行状态Example
    /// </summary>
    class RequestBatchChangeFeeStatusExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // The default instance leaves RelApplyId null, FeeState and ApplyHspId at 0, and every
            // string null.
            return new RequestBatchChangeFeeStatus();
        }
    }
    /// <summary>
    /// 批量更新申请单费用状态参数
    /// </summary>
    public class RequestBatchChangeFeeStatus
    {
        public IList<string> RelApplyId { get; set; }//关联申请单Id
        /// <summary>
        /// The inline note lists only 1, 2 and 3, but the short type accepts any value, and the
        /// sample shows 0.
        /// </summary>
        public short FeeState { get; set; }//费用状态1=已收费2=已记账3=免费
        public string RelDepName { get; set; }//收费科室
        public string RelUserName { get; set; }//收费人员
        public string RelFeeExecId { get; set; }//扣怢
        public string InvoiceNo { get; set; }//发票号
        public int ApplyHspId { get; set; }//申请医院Id
    }
    /// <summary>
    /// 响应更新申请单费用状态参数
    /// </summary>
    public class ResultFeeStatus
    {
        public string RelApplyId { get; set; }//关联申请单Id
        public string Message { get; set; }//消息
    }
}
