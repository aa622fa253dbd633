namespace Data.Model
{
    /// <summary>
    /// 片承载条码信息
    /// </summary>
    public class PDealersBarcode
    {
        /// <summary>
        /// 经销商Id
        /// </summary>
        public long DealersId { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 承载最大数
        /// </summary>
        public short OnlyMax { get; set; }
    }

}
