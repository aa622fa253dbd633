namespace Data.Model
{
    /// <summary>
    /// 培养基表
    /// </summary>
    public class MicrobeMedium
    {
        public MicrobeMedium()
        {
            Id = -1;
            Name = "";
            WbCode = "";
            PyCode = "";
            Status = -1;
            Temperature = "";
            Humidity = "";
            Cycle = "";
            Air = "";
            Ph = "";
            Method = -1;
        }
        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 五笔码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// 状态  0 无效 1 有效
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        public string Temperature { get; set; }
        /// <summary>
        /// 湿度
        /// </summary>
        public string Humidity { get; set; }
        /// <summary>
        /// 培养周期
        /// </summary>
        public string Cycle { get; set; }
        /// <summary>
        /// 培养气氛
        /// </summary>
        public string Air { get; set; }
        /// <summary>
        /// pH
        /// </summary>
        public string Ph { get; set; }
        /// <summary>
        /// 接种方法
        /// </summary>
        public short Method { get; set; }
    }
}
