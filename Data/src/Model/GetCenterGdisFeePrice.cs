namespace Data.Model
{
    public class GetCenterGdisFeePrice
    {
        /// <summary>
        /// 主键
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 审批项目名
        /// </summary>
        public string FeeName { get; set; }
        /// <summary>
        /// 项目本币
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 项目折后价
        /// </summary>
        public decimal DisPrice { get; set; }
        /// <summary>
        /// WB码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// 医院名
        /// </summary>
        public string HspName { get; set; }
        /// <summary>
        /// 项目类别
        /// </summary>
        public int InspType { get; set; }
    }
}
