namespace Data.Model
{
    /// <summary>
    /// 省份编码 (ProvCode.SearchProvCode)
    /// </summary>
    public class ProvCode
    {
        /// <summary>省份Id</summary>
        public int Id { get; set; }
        /// <summary>省份名称</summary>
        public string Name { get; set; }
    }
}
