namespace Data.Model
{
    /// <summary>
    /// 机器定性结果补充表1（对照组表）
    /// </summary>
    public class MachineScoreAdditional
    {
        public MachineScoreAdditional()
        {
            Id = -1;
            GroupId = -1;
            ScoreAdditionalId = -1;
            Status = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 组合项目ID
        /// meta_machine_group.ID
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 定性结果补充组ID
        /// </summary>
        public long ScoreAdditionalId { get; set; }
        /// <summary>
        /// 状态  0 无效 1 有效
        /// </summary>
        public short Status { get; set; }
    }
}
