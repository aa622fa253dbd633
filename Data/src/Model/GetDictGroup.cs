namespace Data.Model
{
    /// <summary>
    /// 项目方法组信息 (DictGroup.GetDictGroup)
    /// </summary>
    public class GetDictGroup
    {
        /// <summary>方法组Id</summary>
        public long Id { get; set; }
        /// <summary>方法组名称</summary>
        public string Name { get; set; }
        /// <summary>拼音码</summary>
        public string PyCode { get; set; }
        /// <summary>五笔码</summary>
        public string WbCode { get; set; }
        /// <summary>仪器Id</summary>
        public int MachineId { get; set; }
    }
}
