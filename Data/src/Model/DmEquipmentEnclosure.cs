/*
 * Plain data holder tying a path and a file name to an equipment id; the constructor sets both ids
 * and Status to -1 and both strings to empty.
 */
namespace Data.Model
{
    public class DmEquipmentEnclosure
    {
        public DmEquipmentEnclosure()
        {
            Id = -1L;
            EquipmentId = -1L;
            Path = "";
            FileName = "";
            Status = -1;
        }

        public long Id { get; set; }

        public long EquipmentId { get; set; }

        public string Path { get; set; }

        public string FileName { get; set; }

        public short Status { get; set; }
    }
}
