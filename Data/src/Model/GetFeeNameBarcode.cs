/*
 * Maps an ApplyGroupId to its fee name and barcode text, as data only.
 */
namespace Data.Model
{
    public class GetFeeNameBarcode
    {
        public long ApplyGroupId { get; set; }
        public string FeeName { get; set; }
        public string Barcode { get; set; }
    }
}
