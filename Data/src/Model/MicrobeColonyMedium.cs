namespace Data.Model
{
    /// <summary>
    /// 菌落特征对应培养基表
    /// </summary>
    public class MicrobeColonyMedium
    {
        public MicrobeColonyMedium()
        {
            Id = -1;
            MediumId = -1;
            Status = -1;
            ColonyId = -1;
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
        /// 菌落ID
        /// </summary>
        public long ColonyId { get; set; }
    }

}
