/*
 * Mirrors MachineGerm's members and adds GermName, but has no constructor, so its numeric members
 * start at 0 rather than -1.
 */
namespace Data.Model
{
    public partial class GetMachineGermInfo
    {
        public long Id { get; set; }

        public int MachineId { get; set; }

        public int GermId { get; set; }

        public short Status { get; set; }

        public string ChannelNumber { get; set; }

        public int Order { get; set; }

        public string GermName { get; set; }
    }
}
