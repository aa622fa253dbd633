/*
 * Links one item to a group on a machine, with two order values, a status and a report id. It can
 * also hold the related MachineGroup and MachineItem objects.
 */
using System;

namespace Data.Model
{
    public class MachineGroupItem
    {
        /// <summary>
        /// Every numeric field except GroupReportId starts at -1, so a 0 read later was assigned.
        /// GroupReportId starts at 0 and both object references start null.
        /// </summary>
        public MachineGroupItem()
        {
            this.Id = -1;
            this.MachineId = -1;
            this.GroupId = -1;
            this.ItemId = -1;
            this.ItemOrder = -1;
            this.ItemOrderMachine = -1;
            this.Status = -1;
        }

        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 GroupId { get; set; }
        public Int64 ItemId { get; set; }
        public Int32 ItemOrder { get; set; }
        public Int32 ItemOrderMachine { get; set; }
        public short Status { get; set; }
        public short GroupReportId { get; set; }
        public MachineGroup MachineGroup { get; set; }
        public MachineItem MachineItem { get; set; }
    }
}
