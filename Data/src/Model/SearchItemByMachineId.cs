/*
 * Holds ItemAlias and ChannelNumber strings for a long ItemId.
 */
namespace Data.Model {
    public class SearchItemByMachineId {
        public string ItemAlias { get; set; }
        public string ChannelNumber { get; set; }
        public long ItemId { get; set; }
    }
}
