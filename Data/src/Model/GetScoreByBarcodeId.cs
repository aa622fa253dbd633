/*
 * Pairs a long BarcodeId with its decimal Score.
 */
namespace Data.Model
{
    public class GetScoreByBarcodeId
    {
        public long BarcodeId { get; set; }

        public decimal Score { get; set; }
    }
}
