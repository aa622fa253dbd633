/*
 * Links one share to one fee by ShareId and FeeId, with a Status. The constructor sets all four
 * properties to -1.
 */
namespace Data.Model
{
    public class SampleShareFee
    {
        public SampleShareFee()
        {
            Id = -1;
            ShareId = -1;
            FeeId = -1;
            Status = -1;
        }
        public long Id { get; set; }

        public long ShareId { get; set; }

        public long FeeId { get; set; }

        public short Status { get; set; }
    }
}
