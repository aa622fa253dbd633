/*
 * Holds a Name with its ItemAlias and ChannelNumber, all three stored as strings.
 */
namespace Data.Model {
    public class SearchItemByItemId {
        public string Name { get; set; }
        public string ItemAlias { get; set; }
        public string ChannelNumber { get; set; }
    }
}
