/*
 * Associates an item and a machine with an Int32 SpcId, plus Int16 status and type codes; every
 * member starts at -1.
 */
using System;

namespace Data.Model
{
    public class QcItemSpc : Object
    {
        public QcItemSpc() {
            Id=-1;
            ItemId=-1;
            MachineId=-1;
            SpcId=-1;
            Status=-1;
            Type=-1;
        }
        public Int64 Id { get; set; }
        public Int32 ItemId { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 SpcId { get; set; }
        public Int16 Status { get; set; }
        public Int16 Type { get; set; }
    }
}
