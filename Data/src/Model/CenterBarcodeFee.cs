namespace Data.Model
{
    /// <summary>
    ///审批条码-费用
    /// </summary>
    public class CenterBarcodeFee
    {
        public CenterBarcodeFee()
        {
            this.Id = -1;
            this.CenterBarcodeId = -1;
            this.Status = -1;
            this.FeeId = -1;
            this.InspPrice = -1M;
            this.DisPrice = -1M;
            this.FeeName = "";
        }

        /// <summary>
        ///审批表ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///父条码表ID
        /// </summary>
        public long CenterBarcodeId { get; set; }

        /// <summary>
        ///状态小于0表示从HIS导入
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///项目ID
        /// </summary>
        public long FeeId { get; set; }

        /// <summary>
        ///小海报
        /// </summary>
        public decimal InspPrice { get; set; }

        /// <summary>
        ///价格
        /// </summary>
        public decimal DisPrice { get; set; }

        /// <summary>
        ///审批项目
        /// </summary>
        public string FeeName { get; set; }
    }
}
