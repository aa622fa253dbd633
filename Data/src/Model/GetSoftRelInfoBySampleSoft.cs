/*
 * Pairs a soft name with a sample. SampleId here is long, not int as elsewhere.
 */
namespace Data.Model
{
    public class GetSoftRelInfoBySampleSoft
    {
        public string SoftName { get; set; }
        public string SampleName { get; set; }
        public long SampleId { get; set; }
    }
}
