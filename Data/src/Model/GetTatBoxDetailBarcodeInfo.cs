/*
 * Pairs a box's long BoxId with its BoxName.
 */
namespace Data.Model
{
    public class GetTatBoxDetailBarcodeInfo
    {
        public long BoxId { get; set; }

        public string BoxName { get; set; }
    }
}
