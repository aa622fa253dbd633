namespace Data.Model
{
    /// <summary>
    /// 预设组合项目表
    /// </summary>
    public class PreGroup
    {
        public PreGroup()
        {
            Id = -1;
            PreId = -1;
            GroupId = -1;
            GroupAlias = "";
            WbCode = "";
            PyCode = "";
            Order = -1;
            Status = -1;
            Note = "";
            FlagMachine = -1;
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
        /// meta_machine_group.Id
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 组合项目别名
        /// </summary>
        public string GroupAlias { get; set; }
        /// <summary>
        /// 五笔码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 状态 0 失效 1 有效
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// 机器项目标志 0 不用机器  1 绑定机器
        /// </summary>
        public short FlagMachine { get; set; }
    }
}
