/*
 * Plain data holder whose constructor puts -1 in each numeric field, so an unfilled instance reads
 * -1 rather than 0; only Name starts null.
 */
namespace Data.Model
{
    public class DictSampleFomart
    {
        public DictSampleFomart()
        {
            Id = -1;
            Status = -1;
            SampleId = -1L;
            FlagSpecific = -1;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public short Status { get; set; }

        public long SampleId { get; set; }

        public short FlagSpecific { get; set; }
    }
}
