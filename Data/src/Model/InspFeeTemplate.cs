/*
 * Property holder; the constructor sets Id, Status, OwnId and Level to -1 but leaves UserId at 0
 * and Name null.
 */
namespace Data.Model
{
    public partial class InspFeeTemplate
    {
        public InspFeeTemplate()
        {
            Id = -1;
            Status = -1;
            OwnId = -1;
            Level = -1;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public short Status { get; set; }

        public long OwnId { get; set; }

        public int Level { get; set; }

        public long UserId { get; set;  }

    }
}
