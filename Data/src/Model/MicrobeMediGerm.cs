namespace Data.Model
{
    /// <summary>
    /// 药敏模板表
    /// </summary>
    public class MicrobeMediGerm
    {
        public MicrobeMediGerm()
        {
            Id = -1;
            TemplateId = -1;
            RangeType = -1;
            Status = -1;
            RangeId = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 模板ID
        /// </summary>
        public long TemplateId { get; set; }
        /// <summary>
        /// 0 菌属1 菌种
        /// </summary>
        public short RangeType { get; set; }
        /// <summary>
        /// 状态  0 无效 1 有效
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 菌属ID（或者菌种ID）
        /// </summary>
        public long RangeId { get; set; }
    }
}
