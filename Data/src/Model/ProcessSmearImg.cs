namespace Data.Model
{
    /// <summary>
    /// 涂片染色图片表
    /// </summary>
    public class ProcessSmearImg
    {
        public ProcessSmearImg()
        {
            Id = -1;
            SmearLogId = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 检验流程ID
        /// </summary>
        public long ReportProcessId { get; set; }       
        /// <summary>
        /// 操作日志ID
        /// </summary>
        public long SmearLogId { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 图片二进制内容
        /// </summary>
        public string ImgeContent { get; set; }
        /// <summary>
        /// 是否显示图片标志
        /// </summary>
        public short FlagDisplay { get; set; }
    }
}
