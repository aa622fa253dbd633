namespace Data.Model
{
    /// <summary>
    /// Parameters for a hospital, a serial number, a central hospital id and an OnlyMax flag.
    /// </summary>
    public class PCenterBarcode
    {
        /// <summary>
        ///主键
        /// </summary>
        public int HspId { get; set; }

        public string SerialNumber { get; set; }

        public int CenterHspId { get; set; }

        public short OnlyMax { get; set; }
    }
}
