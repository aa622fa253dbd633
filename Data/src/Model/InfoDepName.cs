namespace Data.Model
{
    public class InfoDepName
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 五笔代码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 拼音代码
        /// </summary>
        public string PyCode { get; set; }
    }
}
