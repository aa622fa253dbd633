/*
 * Links a WgpId to a UserId with a Status. The constructor sets all four properties to -1, so
 * unassigned values can be told apart from zero.
 */
namespace Data.Model {
    public class BasWgpUser {
        public BasWgpUser() {
            this.Id = -1;
            this.Status = -1;
            this.WgpId = -1;
            this.UserId = -1;
        }


        public long Id { get; set; }


        public short Status { get; set; }


        public int WgpId { get; set; }


        public long UserId { get; set; }
    }
}
