/*
 * Holds the seven fields of QcItemLevelBreakpoint plus the level's machine, item, level type and
 * reagent; with no constructor, values start at zero or DateTime.MinValue rather than -1.
 */
using System;

namespace Data.Model
{
    public class QcItemLevelBreakpointInfo
    {
        public Int64 Id { get; set; }
        public Int64 LevelId { get; set; }
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }
        public Decimal TargetValue { get; set; }
        public Decimal Sd { get; set; }
        public Decimal Cv { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 ItemId { get; set; }
        public Int16 LevelType { get; set; }
        public Int64 ReagentId { get; set; }
    }

}
