namespace Data.Model
{
    /// <summary>
    /// 机器定性结果补充表2（对照组表）
    /// </summary>
    public class MachineScoreComments
    {
        public MachineScoreComments()
        {
            Id = -1;
            GroupId = -1;
            ScoreCommentsId = -1;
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
        /// meta_machine_scorecomments.Id
        /// </summary>
        public long ScoreCommentsId { get; set; }
        /// <summary>
        /// 状态  0 无效 1 有效
        /// </summary>
        public short Status { get; set; }
    }
}
