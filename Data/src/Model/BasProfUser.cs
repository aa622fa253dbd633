/*
 * Associates a ProfId with a UserId, with Status and FlagDefault. The constructor sets all five
 * properties to -1, so FlagDefault reads -1 until it is assigned.
 */
namespace Data.Model {
    public class BasProfUser {
        public BasProfUser() {
            this.Id = -1;
            this.Status = -1;
            this.ProfId = -1;
            this.UserId = -1;
            this.FlagDefault = -1;
        }



        public long Id { get; set; }


        public short Status { get; set; }


        public int ProfId { get; set; }


        public long UserId { get; set; }


        public short FlagDefault { get; set; }
    }
}
