/*
 * Item row listed for one machine: record and item ids, name, alias, status, codes, English name,
 * unit, type, channel text and method. Numbers start at 0 and strings at null.
 */
using System;

namespace Data.Model
{
    public class SearchMachineItemByMachineId
    {
        public Int64 Id { get; set; }
        public Int64 ItemId { get; set; }
        public String ItemName { get; set; }
        public String ItemAlias { get; set; }
        public Int16 Status { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
        public String EngName { get; set; }
        public String Unit { get; set; }
        public Int32 Type { get; set; }
        public String Channel { get; set; }
        public Int32 MethodId { get; set; }
    }
}
