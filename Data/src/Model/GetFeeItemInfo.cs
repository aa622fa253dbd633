/*
 * Plain holder pairing FeeId and FeeName with ItemId and ItemAlias.
 */
namespace Data.Model
{
    public partial class GetFeeItemInfo
    {
        public long FeeId { get; set; }

        public string FeeName { get; set; }

        public int ItemId { get; set; }

        public string ItemAlias { get; set; }
    }
}
