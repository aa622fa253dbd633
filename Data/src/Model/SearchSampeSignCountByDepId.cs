/*
 * Pairs an int DepId with an int Count; both start at 0.
 */
namespace Data.Model
{
    public partial class SearchSampeSignCountByDepId
    {
        public int DepId { get; set; }

        public int Count { get; set;}

    }
}
