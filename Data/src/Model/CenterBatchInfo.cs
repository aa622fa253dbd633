namespace Data.Model
{
    public class CenterBatchInfo
    {
        /// <summary>
        ///医院
        /// </summary>
        public string ApplyHsp { get; set; }

        public long ApplyHspId { get; set; }

        /// <summary>
        ///主键
        /// </summary>
        public long CenterBatchId { get; set; }

        /// <summary>
        ///冰盒编号
        /// </summary>
        public string ColdNumber { get; set; }

        /// <summary>
        ///数量
        /// </summary>
        public int SampleCount { get; set; }

        /// <summary>
        ///编辑状态
        /// </summary>
        public short EditStatus { get; set; }

        /// <summary>
        ///创建时间
        /// </summary>
        public string CreateTime { get; set; }
    }
}
