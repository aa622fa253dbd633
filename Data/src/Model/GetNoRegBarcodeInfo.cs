namespace Data.Model
{
    /// <summary>
    /// A barcode with its id, the name of the applying hospital and the name of its creator.
    /// </summary>
    public class GetNoRegBarcodeInfo
    {
        /// <summary>
        ///ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///条码
        /// </summary>
        public string Barcode { get; set; }

        public string ApplyHspName { get; set; }

        public string CreateName { get; set; }
    }
}
