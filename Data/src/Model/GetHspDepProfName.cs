namespace Data.Model
{
    /// <summary>
    /// 通过物流站点获取h_info_prof
    /// </summary> 
    public class GetHspDepProfName
    {
        /// <summary>
        /// 物流站点ID
        /// </summary>
        public int ProfId { get; set; }

        /// <summary>
        /// 医院名称
        /// </summary>
        public string HspName { get; set; }

        /// <summary>
        /// 物流站点名称
        /// </summary>
        public string ProfName { get; set; }

        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyCode { get; set; }

        /// <summary>
        /// 五笔码
        /// </summary>
        public string WbCode { get; set; }
    }

}
