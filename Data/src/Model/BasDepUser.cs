/*
 * Data holder pairing a DepId with a UserId, plus a Status. The constructor sets all four
 * properties to -1.
 */
namespace Data.Model {
    public class BasDepUser {
        public BasDepUser() {
            Id = -1;
            Status = -1;
            DepId = -1;
            UserId = -1;
        }


        public long Id { get; set; }


        public short Status { get; set; }


        public int DepId { get; set; }


        public long UserId { get; set; }
    }
}
