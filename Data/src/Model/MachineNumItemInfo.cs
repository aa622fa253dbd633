/*
 * Item row for a machine with a record id, codes, machine and item ids, and an alias.
 */
using System;

namespace Data.Model
{
    public class MachineNumItemInfo
    {
        public Int64 Id { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 ItemId { get; set; }
        public String ItemAlias { get; set; }
    }
}
