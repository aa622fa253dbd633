/*
 * Pairs a FeeId with a barcode string, with no logic or defaults.
 */
namespace Data.Model
{
    public class GetInspBarcodeByIdCard
    {
        public long FeeId { get; set; }
        public string Barcode { get; set; }
    }
}
