namespace Data.Model
{
    /// <summary>
    /// 预设项目的可选结果表
    /// </summary>
    public class PreItemValues
    {
        public PreItemValues()
        {
            Id = -1;
            PreId = -1;
            ItemId = -1;
            Values = "";
            WbCode = "";
            PyCode = "";
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 设置项ID meta_preset.Id
        /// </summary>
        public long PreId { get; set; }
        /// <summary>
        /// 项目ID -1老机器手工项  大于0是机器数据更新的项
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Values { get; set; }
        /// <summary>
        /// 五笔码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyCode { get; set; }
    }
}
