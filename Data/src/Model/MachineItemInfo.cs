/*
 * Item row for a machine with codes, machine and item ids, name and unit. There is no constructor,
 * so values start at 0 or null.
 */
using System;

namespace Data.Model
{
    public class MachineItemInfo
    {
        public String WbCode { get; set; }
        public String PyCode { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 ItemId { get; set; }
        public String ItemName { get; set; }
        public String Unit { get; set; }
    }
}
