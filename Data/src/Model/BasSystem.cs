/*
 * Holds a SystemName with Id and Status. Id and Status start at -1, and SystemName starts null.
 */
namespace Data.Model {
    public class BasSystem {
        public BasSystem() {
            this.Id = -1;
            this.Status = -1;
        }


        public long Id { get; set; }


        public string SystemName { get; set; }


        public short Status { get; set; }
    }
}
