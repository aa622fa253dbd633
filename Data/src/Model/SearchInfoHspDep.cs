namespace Data.Model
{
    public class SearchInfoHspDep
    {
        /// <summary>
        /// ID
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 科室ID
        /// </summary>
        public int DepId { get; set; }

        /// <summary>
        /// 中心名
        /// </summary>
        public string HspName { get; set; }
        /// <summary>
        /// 科室名
        /// </summary>
        public string DepName { get; set; }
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
