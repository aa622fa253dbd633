namespace Data.Model
{
    /// <summary>
    /// 预设样本处理表
    /// </summary>
    public class PreSample
    {
        public PreSample()
        {
            Id = -1;
            PreId = -1;
            SampleId = -1;
            Status = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// meta_preset.Id
        /// </summary>
        public long PreId { get; set; }
        /// <summary>
        /// 处理ID
        /// meta_sample_process.Id
        /// </summary>
        public long SampleId { get; set; }
        /// <summary>
        /// 状态  0 无效 1 有效
        /// </summary>
        public short Status { get; set; }
    }
}
