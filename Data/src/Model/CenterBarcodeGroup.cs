/*
 * A barcode group within a batch, carrying a status, a charge method code and two short flags
 * named for approval and patient.
 */
namespace Data.Model
{
    /// <summary>
    ///条码组
    /// </summary>
    public class CenterBarcodeGroup
    {
        /// <summary>
        /// Every field starts at -1, which is not among the listed charge method codes 1, 2 and 5
        /// to 9.
        /// </summary>
        public CenterBarcodeGroup()
        {
            this.Id = -1;
            this.CenterBatchId = -1;
            this.Status = -1;
            this.ChargeMethod = -1;
            this.NeedApproval = -1;
            this.FlagPatient = -1;
        }

        /// <summary>
        ///条码组ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///批次ID
        /// </summary>
        public long CenterBatchId { get; set; }

        /// <summary>
        ///状态
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///收费方式1-现付/2-记账/5-宠物主/6-市场活动/7-免费价/8-内部价/9-临床服务部
        /// </summary>
        public short ChargeMethod { get; set; }

        /// <summary>
        /// NeedApproval and FlagPatient have no documented values and also start at -1.
        /// </summary>
        public short NeedApproval { get; set; }

        public short FlagPatient { get; set; }

    }
}
