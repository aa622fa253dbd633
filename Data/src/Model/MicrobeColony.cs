namespace Data.Model
{
    /// <summary>
    /// 菌落特征表
    /// </summary>
    public class MicrobeColony
    {
        public MicrobeColony()
        {
            Id = -1;
            SuspectGerm = "";
            Traits = "";
            Status = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 可疑致病菌
        /// </summary>
        public string SuspectGerm { get; set; }
        /// <summary>
        /// 特性
        /// </summary>
        public string Traits { get; set; }
        /// <summary>
        /// 状态  0 无效 1 有效
        /// </summary>
        public short Status { get; set; }
    }
}
