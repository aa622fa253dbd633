/*
 * Maps one item on a machine to a channel number string.
 */
using System;

namespace Data.Model
{
    public class MachineItemChannel
    {
        /// <summary>
        /// The ids start at -1, and ChannelNumber starts as an empty string rather than null.
        /// </summary>
        public MachineItemChannel()
        {
            this.Id = -1;
            this.MachineId = -1;
            this.ItemId = -1;
            this.ChannelNumber = "";
            
        }

        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 ItemId { get; set; }
        public String ChannelNumber { get; set; }
    }
}
