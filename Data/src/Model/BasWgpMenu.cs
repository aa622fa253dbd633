/*
 * Links a MeunId to a WgpId with a Status. All four properties start at -1; every one is long
 * except Status.
 */
namespace Data.Model {
    public class BasWgpMenu {
        public BasWgpMenu() {
            Id = -1;
            MeunId = -1;
            WgpId = -1;
            Status = -1;
        }


        public long Id { get; set; }


        public long MeunId { get; set; }


        public long WgpId { get; set; }


        public short Status { get; set; }
    }
}
