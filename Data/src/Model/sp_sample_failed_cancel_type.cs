/*
 * Pairs a short RefuseType code with an int Number, which is a count for that code.
 */
namespace Data.Model
{
    public class SearchSampleFailedCancelType
    {
        public SearchSampleFailedCancelType()
        {
        }

        public short RefuseType
        {
            get;
            set;
        }

        public int Number
        {
            get;
            set;
        }
    }
}
