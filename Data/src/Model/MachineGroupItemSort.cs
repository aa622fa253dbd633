/*
 * Two small records for ordering items. MachineGroupItemSort carries an item's order, machine
 * order, print flag and record id. InspOrderMachineScope carries only an item id and its machine
 * order.
 */
using System;

namespace Data.Model
{
    public class MachineGroupItemSort
    {
        /// <summary>
        /// Only ItemId and ItemOrder start at -1. ItemOrderMachine, IsPrint and Id start at 0.
        /// </summary>
        public MachineGroupItemSort()
        {           
            this.ItemId = -1;
            this.ItemOrder = -1;
        }

        public Int64 ItemId { get; set; }
        public Int32 ItemOrder { get; set; }
        public Int32 ItemOrderMachine { get; set; }
        public short IsPrint { get; set; }
        public Int64 Id { get; set; }
    }

    public class  InspOrderMachineScope
    {
        /// <summary>
        /// Both fields start at -1.
        /// </summary>
        public InspOrderMachineScope()
        {
            this.ItemId = -1;
            this.ItemOrderMachine = -1;
        }


        public Int64 ItemId { get; set; }
        public Int32 ItemOrderMachine { get; set; }
    }
}
