/*
 * Holds Name, PartId and SystemId. The constructor sets Id, PartId and SystemId to -1 and leaves
 * Name null.
 */
namespace Data.Model {
    public class BasSystemShow {
        public BasSystemShow() {
            Id = -1;
            PartId = -1;
            SystemId = -1;
        }


        public int Id { get; set; }


        public string Name { get; set; }


        public int PartId { get; set; }


        public long SystemId { get; set; }
    }
}
