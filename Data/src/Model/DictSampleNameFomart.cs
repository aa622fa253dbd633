/*
 * Plain data holder; the constructor sets Id, Status and SampleId to -1 but not FlagSpecific,
 * which starts at 0, and both strings start null.
 */
namespace Data.Model
{
    public class DictSampleNameFomart
    {
        public DictSampleNameFomart()
        {
            Id = -1;
            Status = -1;
            SampleId = -1L;
        }

        public short Id { get; set; }

        public string Name { get; set; }

        public short Status { get; set; }

        public long SampleId { get; set; }

        public string SempleName { get; set; }

        public short FlagSpecific { get; set; }
    }
}
