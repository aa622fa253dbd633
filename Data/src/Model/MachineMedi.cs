/*
 * Links a medi to a machine with a status, a channel number and an order.
 */
using System;

namespace Data.Model
{
    public class MachineMedi
    {
        /// <summary>
        /// Every numeric field starts at -1 and ChannelNumber starts empty, so a 0 in any numeric
        /// field was assigned later.
        /// </summary>
        public MachineMedi() {
            this.Id = -1;
            this.MachineId = -1;
            this.MediId = -1;
            this.Status = -1;
            this.ChannelNumber = "";
            this.Order = -1;
            
        }

        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 MediId { get; set; }
        public Int16 Status { get; set; }
        public String ChannelNumber { get; set; }
        public Int32 Order { get; set; }
    }
}
