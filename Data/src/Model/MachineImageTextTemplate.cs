namespace Data.Model
{
    /// <summary>
    /// 机器图文模板表：机器初始化后会预先生成一些模板，机器界面上可以选择模板绑定到结果上
    /// </summary>
    public class MachineImageTextTemplate
    {
        public MachineImageTextTemplate()
        {
            Id = -1;
            MachineId = -1;
            Content = "";
            Name = "";
        }

        /// <summary>
        /// 图文模板id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 机器型号id
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 图文模板的内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 图文模板名称
        /// </summary>
        public string Name { get; set; }
    }

    public class GetMachineImageTextTemplateEasyInfo
    {
        /// <summary>
        /// 图文模板id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 图文模板名称
        /// </summary>
        public string Name { get; set; }
    }
}
