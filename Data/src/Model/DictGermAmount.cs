/*
 * Holds Content text for a GermId, with Status and GermName. The constructor sets Id, Status and
 * GermId to -1 and leaves both strings null.
 */
namespace Data.Model {
    public class DictGermAmount {
        public DictGermAmount() {
            Id = -1;
            Status = -1;
            GermId = -1;
        }


        public long Id { get; set; }


        public short Status { get; set; }


        public string Content { get; set; }


        public int GermId { get; set; }

        public string GermName { get; set; }
    }
}
