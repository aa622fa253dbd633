/*
 * Flat read shape holding every property of QcItemLevel plus three display strings: ItemName,
 * ReagentName and BatchNumber. With no constructor, its numbers start at 0 and its strings at
 * null, unlike QcItemLevel's -1 and empty presets.
 */
using System;
namespace Data.Model
{
    public class GetLevelTypeAllInfo
    {
        public Int64 Id { set; get; }
        public Int32 MachineId { set; get; }
        public Int32 ItemId { set; get; }
        public Int16 LevelType { set; get; }
        public String Density { set; get; }
        public Decimal TargetValue { set; get; }
        public Decimal Sd { set; get; }
        public Decimal Cv { set; get; }
        public Int16 Status { set; get; }
        /// <summary>
        /// The Refer-prefixed trio sits beside TargetValue, Sd and Cv, and nothing here derives
        /// either trio from the other.
        /// </summary>
        public Decimal ReferTargetValue { set; get; }
        public Decimal ReferSd { set; get; }
        public Decimal ReferCv { set; get; }
        public Int64 ReagentId { set; get; } //记录当前的试剂ID
        public String LevelBatch { set; get; }
        public String ItemName { set; get; }
        public String ReagentName { set; get; }
        public String BatchNumber { set; get; }
    }
}
