/*
 * Row tying an ItemId to a MachineId with a short IsPrint value.
 */
using System;

namespace Data.Model
{
    public class MachineItemPrint
    {
        public Int64 ItemId { get; set; }
        public Int32 MachineId { get; set; }
        public Int16 IsPrint { get; set; }
    }
}
