/*
 * Row for one item in a group on a machine, carrying both order values, a status and the item
 * name.
 */
using System;

namespace Data.Model
{
    public class MachineIdGroupIdItemList
    {
        /// <summary>
        /// Id and both order fields start at -1. MachineId, GroupId, ItemId and Status start at 0,
        /// and ItemName starts null.
        /// </summary>
        public MachineIdGroupIdItemList() {
            this.Id = -1;
            this.ItemOrder = -1;
            this.ItemOrderMachine = -1;
        }

        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 GroupId { get; set; }
        public Int64 ItemId { get; set; }
        public Int32 ItemOrder { get; set; }
        public Int32 ItemOrderMachine { get; set; }
        public short Status { get; set; }
        public String ItemName { get; set; }
    }
}
