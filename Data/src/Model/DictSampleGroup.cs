/*
 * Plain data holder linking a group id and a sample id with a status and four text fields; the
 * constructor puts -1 in the four numeric fields and leaves every string null.
 */
namespace Data.Model
{
    public class DictSampleGroup
    {
        public DictSampleGroup()
        {
            Id = -1L;
            GroupId = -1L;
            SampleId = -1;
            Status = -1;
        }

        public long Id { get; set; }

        public long GroupId { get; set; }

        public int SampleId { get; set; }

        public short Status { get; set; }

        public string Name { get; set; }

        public string EngName { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }
    }
}
