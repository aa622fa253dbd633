/*
 * Links a ShareId to a FeeId and adds an int DepId.
 */
namespace Data.Model
{
    public class GetShareFeeInfo
    {
        public long ShareId { get; set; }

        public long FeeId { get; set; }

        public int DepId { get; set; }
    }
}
