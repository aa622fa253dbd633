/*
 * Describes one share configuration: its ShareName, Colour and SampleCapacity strings, a
 * PrintNumber, Status, TubeType, HspId and an OnlySingle code.
 */
namespace Data.Model
{
    public class SampleShare
    {
        /// <summary>
        /// Sets every property, so no string is null. Each number starts at -1 and keeps it until a
        /// caller overwrites it.
        /// </summary>
        public SampleShare()
        {
            Id = -1;
            ShareName = "";
            Colour = "";
            SampleCapacity = "";
            PrintNumber = -1;
            Status = -1;
            TubeType = -1;
            HspId = -1;
            OnlySingle = -1;
        }
        public long Id { get; set; }

        public string ShareName { get; set; }

        public string Colour { get; set; }

        public string SampleCapacity { get; set; }

        public short PrintNumber { get; set; }

        public short Status { get; set; }

        public short TubeType { get; set; }

        public int HspId { get; set; }

        public short OnlySingle { get; set; }
    }
}
