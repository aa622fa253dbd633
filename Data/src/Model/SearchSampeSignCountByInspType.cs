/*
 * Pairs an int InspType with an int Count; both start at 0.
 */
namespace Data.Model
{
    public partial class SearchSampeSignCountByInspType
    {
        public int InspType { get; set; }

        public int Count { get; set; }

    }
}
