/*
 * Links a machine and department to a fee id, a channel number string and an item name.
 */
using System;

namespace Data.Model
{
    public class GetMachineItemChannel
    {
        public Int32 MachineId { get; set; }
        public Int32 DepId { get; set; }
        public Int64 FeeId { get; set; }
        public String ChannelNumber { get; set; }
        public String ItemName { get; set; }
    }
}
