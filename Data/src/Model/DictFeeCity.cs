/*
 * Per-city price rows. DictFeeCity ties a CityId and a DictFeeId to its own InspPrice2s and
 * InspPrice1s, starting each field at -1. GetDictFeeCityInfo repeats those fields and adds
 * CityName for display; it has no constructor, so its numbers start at 0 and CityName at null.
 */
namespace Data.Model
{
    public class DictFeeCity
    {
        #region Default Constructor

        public DictFeeCity()
        {
            Id = -1;
            CityId = -1;
            DictFeeId = -1;
            InspPrice2s = decimal.MinusOne;
            InspPrice1s = decimal.MinusOne;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public int CityId { get; set; }

        public long DictFeeId { get; set; }

        public decimal InspPrice2s { get; set; }

        public decimal InspPrice1s { get; set; }

        #endregion
    }

    public class GetDictFeeCityInfo
    {
        public long Id { get; set; }
        
        public int CityId { get; set; }

        public long DictFeeId { get; set; }

        public decimal InspPrice2s { get; set; }

        public decimal InspPrice1s { get; set; }

        public string CityName { get; set; }
    }
}
