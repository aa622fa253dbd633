namespace Data.Model
{
    /// <summary>
    /// 医院名称 (InfoHsp.SearchInfoHspName...; cf. InfoHsp)
    /// </summary>
    public class InfoHspName
    {
        /// <summary>医院Id</summary>
        public int Id { get; set; }
        /// <summary>医院名称</summary>
        public string Name { get; set; }
        /// <summary>省份</summary>
        public string Province { get; set; }
        /// <summary>报告前缀</summary>
        public string ReportPrefix { get; set; }
    }
}
