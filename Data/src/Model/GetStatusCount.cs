/*
 * One row holding a count for a short Status code, as data only.
 */
namespace Data.Model
{
    public class GetStatusCount
    {
        public short Status { get; set; }
        public int Count { get; set; }
    }
}
