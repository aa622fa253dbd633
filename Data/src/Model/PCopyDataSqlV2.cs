namespace Data.Model
{
    /// <summary>
    /// 复制数据参数 (BasNumber.PCopyDataSqlV2)
    /// </summary>
    public class PCopyDataSqlV2
    {
        /// <summary>表名</summary>
        public string Table { get; set; }
        /// <summary>主键</summary>
        public string IdKey { get; set; }
        /// <summary>条件</summary>
        public string Where { get; set; }
        /// <summary>页码</summary>
        public int PageIndex { get; set; }
        /// <summary>每页条数</summary>
        public int PageSize { get; set; }
    }
}
