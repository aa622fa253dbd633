namespace Data.Model
{
    /// <summary>
    /// 质控项目计划表
    /// </summary>
    public class QcItemPlan
    {
        public QcItemPlan()
        {
            Id = -1;
            ItemId = -1;
            MachineId = -1;
            Status = -1;
            Content = "";
            PyName = "";
            WbCode = "";
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 机器ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 状态 0 失效 1 开启
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 计划任务所用的Json
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyName { get; set; }
        /// <summary>
        /// 五笔码
        /// </summary>
        public string WbCode { get; set; }
    }
}
