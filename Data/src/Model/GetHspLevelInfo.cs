namespace Data.Model
{
    /// <summary>
    /// 医院查询（医院锁定使用）
    /// </summary>
    public class GetHspLevelInfo
    {
        /// <summary>医院Id</summary>
        public int Id { get; set; }
        /// <summary>医院名称</summary>
        public string Name { get; set; }
        /// <summary>拼音码</summary>
        public string PyCode { get; set; }
        /// <summary>五笔码</summary>
        public string WbCode { get; set; }
        /// <summary>规则</summary>
        public string Rule { get; set; }
    }
}
