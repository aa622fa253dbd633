/*
 * Query row pairing a detail id and a RateId with a fee's Price, DisPrice, codes, hospital name
 * and InspType. It has no constructor, so its fields start at 0 or null.
 */
namespace Data.Model
{
    public class GetCenterRateGdisAllInfo
    {
        public long Id { get; set; }

        public long GdisDetailId { get; set; }

        public long RateId { get; set; }

        public decimal DisPrice { get; set; }

        public decimal Price { get; set; }

        public string FeeName { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public string HspName { get; set; }

        public short InspType { get; set; }
    }
}
