namespace Data.Model
{
    /// <summary>
    /// 送检标本未合格率原因统计
    /// </summary>
    public class SearchSampleUnQualRateReason
    {
        /// <summary>
        /// 标本拒收原因
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 合格
        /// </summary>
        public int Qualified { get; set; }
        /// <summary>
        /// 不合格
        /// </summary>
        public int UnQualified { get; set; }
    }
}
