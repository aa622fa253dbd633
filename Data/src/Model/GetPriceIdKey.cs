namespace Data.Model
{
    public class GetPriceIdKey
    {
        /// <summary>
        /// 审批表主键
        /// </summary>
        public long ApplyPriceId { get; set; }
        /// <summary>
        /// 审批组
        /// </summary>
        public long ApplyGroupId { get; set; }
        /// <summary>
        /// 审批表log主键
        /// </summary>
        public string ApplyPriceLogId { get; set; }
        /// <summary>
        /// 审批明细的项目维护
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 审批单的价格
        /// </summary>
        public decimal SetPrice { get; set; }
        /// <summary>
        /// 审批明细的小海报
        /// </summary>
        public decimal InspPrice { get; set; }
        /// <summary>
        /// 审批单的小海报价格
        /// </summary>
        public decimal SetInspPrice { get; set; }
        /// <summary>
        /// 明细种的数量
        /// </summary>
        public short Count { get; set; }
    }
}
