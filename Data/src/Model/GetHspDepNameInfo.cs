namespace Data.Model
{
    public class GetHspDepNameInfo
    {
        /// <summary>
        /// 医院名称
        /// </summary>
        public  string HspName { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }
        /// <summary>
        /// 科室五笔码
        /// </summary>
        public string DepWbCode { get; set; }
        /// <summary>
        /// 科室拼音码
        /// </summary>
        public string DepPyCode { get; set; }
        /// <summary>
        /// 医院五笔码
        /// </summary>
        public string HspWbCode { get; set; }
        /// <summary>
        /// 医院拼音码
        /// </summary>
        public string HspPyCode { get; set; }
    }
}
