/*
 * Links a ShareId to a TatId with a Status. Every property starts at -1 from the constructor.
 */
namespace Data.Model
{
    public class SampleShareTat
    {
        public SampleShareTat()
        {
            Id = -1;
            ShareId = -1;
            TatId = -1;
            Status = -1;
        }

        public long Id { get; set; }

        public long ShareId { get; set; }

        public long TatId { get; set; }

        public short Status { get; set; }
    }
}
