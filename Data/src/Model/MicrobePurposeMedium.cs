namespace Data.Model
{
    /// <summary>
    /// 培养目的对应培养基表
    /// </summary>
    public class MicrobePurposeMedium
    {
        public MicrobePurposeMedium()
        {
            Id = -1;
            MediumId = -1;
            Status = -1;
            PurposeId = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 培养基ID
        /// </summary>
        public long MediumId { get; set; }
        /// <summary>
        /// 状态  0 无效 1 有效
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 菌落ID，一般大于等于1
        /// </summary>
        public long PurposeId { get; set; }
    }
}
