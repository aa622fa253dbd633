namespace Data.Model
{
    /// <summary>
    ///中心医院-条码
    /// </summary>
    public class CenterBarcode
    {
        public CenterBarcode()
        {
            this.Id = -1;
            this.BarcodeGroupId = -1;
            this.CenterBatchId = -1;
            this.Status = -1;
            this.Barcode = "";
            this.SampleId = -1;
        }

        /// <summary>
        ///ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///条码组ID
        /// </summary>
        public long BarcodeGroupId { get; set; }

        /// <summary>
        ///批次ID
        /// </summary>
        public long CenterBatchId { get; set; }

        /// <summary>
        ///状态
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///条码
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        ///试管类型
        /// </summary>
        public int SampleId { get; set; }
    }
}
