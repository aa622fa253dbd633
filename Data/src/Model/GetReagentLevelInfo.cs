/*
 * Holds the same reagent fields as GetReagentItemInfo, but pairs them with a level type's Int16 ID
 * and name instead of an item.
 */
using System;
namespace Data.Model
{
    public class GetReagentLevelInfo
    {
        public Int16 LevelTypeId { set; get; }
        public String LevelTypeName { set; get; }
        public Int64 ReagentId { set; get; }
        public String ReagentName { set; get; }
        public Int16 FlagReceive { set; get; }
        public DateTime EndDate { set; get; }
    }
}
