/*
 * Carries only the ShareId and FeeId pair, without the DepId that GetShareFeeInfo has.
 */
namespace Data.Model
{
    public class GetShareFeeSimpleInfo
    {
        public long ShareId { get; set; }

        public long FeeId { get; set; }
    }
}
