namespace Data.Model
{
    /// <summary>
    /// 机器项目药敏对照表
    /// </summary>
    public class MachineItemMedi
    {
        public MachineItemMedi()
        {
            Id = -1;
            MachineId = -1;
            MediId = -1;
            ItemId = -1;
            Status = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 机器ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 药敏ID
        /// </summary>
        public int MediId { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public long ItemId { get; set; }
        /// <summary>
        /// 状态  0 无效 1 有效
        /// </summary>
        public short Status { get; set; }
    }
}
