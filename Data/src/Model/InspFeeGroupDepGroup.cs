/*
 * Holds four long identifiers, DepGroup, DepId, GroupId and FeeId, each starting at 0.
 */
namespace Data.Model
{
    public partial class InspFeeGroupDepGroup
    {
        public long DepGroup { get; set; }

        public long DepId { get; set; }
        
        public long GroupId { get; set; }

        public long FeeId { get; set; }
    }
}
