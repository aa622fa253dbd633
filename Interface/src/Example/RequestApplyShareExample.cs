/*
 * Defines the request body for sharing apply-form barcode data and the response row for it. The
 * response carries barcode, sub-tube, department, sample and tube-format ids, fee ids, a fasting
 * marker and an urgent flag. A Swashbuckle examples provider returns a blank request as the
 * Swagger sample.
 */
using System.Collections.Generic;
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Interface.Example
{
    /// <summary>
    /// 申请单共享数据Example
    /// </summary>
    class ApplyShareDataExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // Built with no properties set, so the sample shows OrderDetail as null rather than an
            // empty list.
            return new RequestApplyBarcodeShare();
        }
    }
    /// <summary>
    /// 请求申请单共享数据参数
    /// </summary>
    public class RequestApplyBarcodeShare
    {
        public IList<OrderFee> OrderDetail { get; set; }//共享订单Id
    }
    /// <summary>
    /// 响应申请单共享数据参数
    /// </summary>
    public class ApplyBarcodeShareData
    {
        public long BarcodeId { get; set; }//条码Id
        public long SampleShareId { get; set; }//分管条码ID
        public int ExcuteDepId { get; set; }//执行科室
        public int SampleId { get; set; }//样本Id
        public int SampleFomartId { get; set; }//采血管形成Id
        public string FeeIds { get; set; }//费用Id
        public string BrightMorning { get; set; }//是否需要空腹标志
        public short FastFlag { get; set; }//加急标志
        public int ApplyDepId { get; set; }//申请科室Id
    }
}
