/*
 * Property holder whose constructor presets every numeric member to -1 and ChannelNumber to the
 * empty string, so no member of a new instance is 0 or null.
 */
namespace Data.Model
{
    public partial class MachineGerm
    {
        public MachineGerm()
        {
            Id = -1;
            MachineId = -1;
            GermId = -1;
            Status = -1;
            ChannelNumber = "";
            Order = -1;
        }

        public long Id { get; set; }

        public int MachineId { get; set; }

        public int GermId { get; set; }

        public short Status { get; set; }

        public string ChannelNumber { get; set; }

        public int Order { get; set; }
    }
}
