/*
 * Pairs a FeeId with a GroupAlias string; no defaults are set.
 */
namespace Data.Model
{
    public partial class GetGroupInfoByFeeId
    {
        public long FeeId { get; set; }

        public string GroupAlias { get; set; }
    }
}
