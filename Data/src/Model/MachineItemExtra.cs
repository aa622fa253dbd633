namespace Data.Model
{
    /// <summary>
    /// 机器项目补充表
    /// </summary>
    public class MachineItemExtra
    {
        public MachineItemExtra()
        {
            Id = -1;
            MachineId = -1;
            ItemId = -1;
            StandardDev = "";
            Mean = "";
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
        /// 项目ID
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 偏差标准差
        /// </summary>
        public string StandardDev { get; set; }
        /// <summary>
        /// 均值
        /// </summary>
        public string Mean { get; set; }
    }
}
