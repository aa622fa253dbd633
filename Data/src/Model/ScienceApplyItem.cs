/*
 * Links one request, by ApplyId, to one item, by ItemId, with a Status. The constructor sets every
 * property to -1.
 */
namespace Data.Model
{
    public class ScienceApplyItem
    {
        public ScienceApplyItem()
        {
            Id = -1;
            ApplyId = -1;
            ItemId = -1;
            Status = -1;
        }
        public long Id { get; set; }

        public long ApplyId { get; set; }

        public long ItemId { get; set; }

        public short Status { get; set; }
    }
}
