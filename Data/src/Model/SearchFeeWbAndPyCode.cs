/*
 * Holds a fee item's Id and FeeName with its WbCode and PyCode strings, paired with an HspName and
 * HspProvince. All values start at null or 0.
 */
namespace Data.Model
{
    public class SearchFeeWbAndPyCode
    {
        public SearchFeeWbAndPyCode()
        {
        }

        public string WbCode
        {
            get;
            set;
        }

        public string PyCode
        {
            get;
            set;
        }

        public int Id
        {
            get;
            set;
        }

        public string FeeName
        {
            get;
            set;
        }

        public string HspName
        {
            get;
            set;
        }

        public string HspProvince
        {
            get;
            set;
        }
    }
}
