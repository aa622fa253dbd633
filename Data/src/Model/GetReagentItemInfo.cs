/*
 * Pairs an item's ID, name and two code strings with a reagent's Int64 ID, name, receive flag and
 * end date; there is no logic.
 */
using System;
namespace Data.Model
{
    public class GetReagentItemInfo
    {
        public Int32 ItemId { get; set; }
        public String ItemName { get; set; }
        public String ItemPy { get; set; }
        public String ItemWb{ get; set; }
        public Int64 ReagentId{ get; set;}
        public String ReagentName{ get; set;}
        public Int16 FlagReceive { get; set; }
        public DateTime EndDate { get; set; }
    }
}
