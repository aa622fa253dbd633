/*
 * Links a barcode rule to a sample tube purpose as one dictionary row with a status.
 */
namespace Data.Model
{
    /// <summary>
    ///基础字典-条码用途
    /// </summary>
    public class BasBarcodePurpose
    {
        /// <summary>
        /// Every field starts at -1, so an unfilled record differs from one holding zero.
        /// </summary>
        public BasBarcodePurpose()
        {
            this.Id = -1;
            this.RulesId = -1;
            this.PurposeId = -1;
            this.Status = -1;
        }

        public long Id { get; set; }

        /// <summary>
        ///条码规则
        /// </summary>
        public int RulesId { get; set; }

        /// <summary>
        ///采样管用途
        /// </summary>
        public int PurposeId { get; set; }

        public short Status { get; set; }
    }
}
