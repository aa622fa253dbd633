namespace Data.Model
{
    /// <summary>
    /// 标本信息 (same shape as DictSampleInfo)
    /// </summary>
    public class GetDictSampleInfo
    {
        /// <summary>标本Id</summary>
        public int Id { get; set; }
        /// <summary>标本名称</summary>
        public string Name { get; set; }
        /// <summary>拼音码</summary>
        public string PyCode { get; set; }
        /// <summary>五笔码</summary>
        public string WbCode { get; set; }
    }
}
