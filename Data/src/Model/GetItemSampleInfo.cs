/*
 * Holds ItemName and EngName with a long ItemId, the same type as DictItem.Id.
 */
namespace Data.Model {
    public class GetItemSampleInfo {
        public string ItemName { get; set; }
        public long ItemId { get; set; }
        public string EngName { get; set; }
    }
}
