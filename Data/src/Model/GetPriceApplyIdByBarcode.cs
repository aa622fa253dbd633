/*
 * Holds the decimal price, apply and apply group ids, fee name and OpenerLogId for a barcode.
 */
namespace Data.Model
{
    public class GetPriceApplyIdByBarcode
    {
        public decimal InspPrice { get; set; }
        public long ApplyId { get; set; }
        public long ApplyGroupId { get; set; }
        public string FeeName { get; set; }
        public long OpenerLogId { get; set; }
    }
}
