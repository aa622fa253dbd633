/*
 * Links an item on a machine to a reagent through the Int64 ReagentId and a status; every member
 * starts at -1.
 */
using System;

namespace Data.Model
{
    public class QcReagentItem : Object
    {
        public QcReagentItem() {
            Id=-1;
            MachineId=-1;
            ItemId=-1;
            Status=-1;
            ReagentId=-1;
        }
        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 ItemId { get; set; }
        public Int16 Status { get; set; }
        public Int64 ReagentId { get; set; }
    }
}
