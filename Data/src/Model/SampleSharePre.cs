/*
 * Links a ShareId to a PreId with a Status. Every property starts at -1 from the constructor.
 */
namespace Data.Model
{
    public class SampleSharePre
    {
        public SampleSharePre()
        {
            Id = -1;
            PreId = -1;
            ShareId = -1;
            Status = -1;
        }
        public long Id { get; set; }

        public long PreId { get; set; }

        public long ShareId { get; set; }

        public short Status { get; set; }
    }
}
