namespace Data.Model
{
    /// <summary>
    /// 检验方法字典 (DictMethod.*)
    /// </summary>
    public class DictMethod
    {
        /// <summary>方法Id</summary>
        public int Id { get; set; }
        /// <summary>方法名称</summary>
        public string Name { get; set; }
        /// <summary>拼音码</summary>
        public string PyCode { get; set; }
        /// <summary>五笔码</summary>
        public string WbCode { get; set; }
        /// <summary>状态</summary>
        public short Status { get; set; }
    }
}
