namespace Data.Model
{
    public class GetCenterGdisDetailInfo
    {
        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///状态 1:可用
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///缴费项目ID
        /// </summary>
        public long DictFeeId { get; set; }

        /// <summary>
        ///关联规则表Id
        /// </summary>
        public long GdisId { get; set; }

        /// <summary>
        ///折后价
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 小海报
        /// </summary>
        public decimal InspPrice { get; set; }

        /// <summary>
        ///审批先后顺序 如果为空或者为-1表示审批按原先的流程 如果大于等于1表示该值越大 越优先
        /// </summary>
        public int Order { get; set; }
    }
}
