namespace Data.Model
{
    /// <summary>
    /// 细菌组字典 (cf. DictGermType; DictGerm.GermGroupId)
    /// </summary>
    public class DictGermGroup
    {
        /// <summary>细菌组Id</summary>
        public short Id { get; set; }
        /// <summary>名称</summary>
        public string Name { get; set; }
        /// <summary>状态</summary>
        public short Status { get; set; }
    }
}
