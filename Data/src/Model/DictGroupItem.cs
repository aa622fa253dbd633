/*
 * Links a GroupId to an ItemId with a Status, plus GroupName and ItemName. The constructor sets
 * the four numbers to -1 and leaves both names null.
 */
namespace Data.Model {
    public class DictGroupItem {
        public DictGroupItem() {
            Id = -1;
            GroupId = -1;
            ItemId = -1;
            Status = -1;
        }



        public long Id { get; set; }


        public long GroupId { get; set; }


        public long ItemId { get; set; }


        public short Status { get; set; }

        public string GroupName { get; set; }
        public string ItemName { get; set; }
    }
}
