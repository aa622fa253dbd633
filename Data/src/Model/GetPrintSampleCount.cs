/*
 * Plain holder tying OperId and OperName to the two integer counts Scount and Pcount.
 */
namespace Data.Model
{
    public class GetPrintSampleCount
    {
        public long OperId { get; set; }
        public string OperName { get; set; }
        public int Scount { get; set; }
        public int Pcount { get; set; }
    }
}
