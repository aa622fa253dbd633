/*
 * Holds Id, Status and DepId, each set to -1 by the constructor, together with DepName, which
 * stays null until assigned.
 */
namespace Data.Model {
    public class BasDepUserDepId {
        public BasDepUserDepId() {
            Id = -1;
            DepId = -1;
            Status = -1;
        }


        public long Id { get; set; }


        public short Status { get; set; }


        public int DepId { get; set; }

        public string DepName { get; set; }
    }
}
