namespace Data.Model
{
    /// <summary>
    /// 工作组 (InfoWgp.*; cf. InfoDep)
    /// </summary>
    public class InfoWgp
    {
        /// <summary>工作组Id</summary>
        public int Id { get; set; }
        /// <summary>工作组名称</summary>
        public string Name { get; set; }
        /// <summary>状态</summary>
        public short Status { get; set; }
        /// <summary>科室Id</summary>
        public int DepId { get; set; }
        /// <summary>拼音码</summary>
        public string PyCode { get; set; }
        /// <summary>五笔码</summary>
        public string WbCode { get; set; }
    }
}
