/*
 * Pairs a long Id with a ShareName. SearchShareConfig has the same shape but uses an int Id.
 */
namespace Data.Model
{
    public class GetYesShareAndTatConfig
    {
        public long Id { get; set; }

        public string ShareName { get; set; }
    }
}
