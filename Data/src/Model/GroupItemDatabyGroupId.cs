/*
 * Links a GroupId and an ItemId with two order values and a Status. The ids here are int, while
 * DictGroupItem uses long.
 */
namespace Data.Model {
    public class GroupItemDatabyGroupId {
        public int GroupId { get; set; }
        public int ItemId { get; set; }
        public int ItemOrder { get; set; }
        public int ItemOrderMachine { get; set; }
        public short Status { get; set; }
    }
}
