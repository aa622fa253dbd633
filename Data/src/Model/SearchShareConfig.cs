/*
 * Pairs an int Id with a ShareName, whereas SampleShare uses a long Id.
 */
namespace Data.Model
{
    public class SearchShareConfig
    {
        public int Id { get; set; }

        public string ShareName { get; set; }
    }
}
