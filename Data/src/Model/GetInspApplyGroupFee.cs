using System;

namespace Data.Model
{
    /// <summary>
    /// 医嘱费用对象
    /// </summary>
    public class GetInspApplyGroupFee
    {
        /// <summary>
        /// 组合ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 申请单Id
        /// </summary>
        public long ApplyId { get; set; }
        /// <summary>
        /// 费用ID
        /// </summary>
        public long FeeId { get; set; }
        public long OpenerLogId { get; set; }
        /// <summary>
        /// 发票号码
        /// </summary>
        public string InvoiceNo { get; set; }
        /// <summary>
        /// 费用
        /// </summary>
        public decimal InspPrice { get; set; }
        /// <summary>
        /// 签收时间
        /// </summary>
        public DateTime SignTime { get; set; }
        /// <summary>
        /// 医嘱状态
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 是否加急
        /// </summary>
        public short FastFlag { get; set; }
        /// <summary>
        /// 是否免费
        /// </summary>
        public short SupportFree { get; set; }
        public short ScienceFlag { get; set; }
        /// <summary>
        /// 费用名称
        /// </summary>
        public string FeeName { get; set; }
    }
}
