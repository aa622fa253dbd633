/*
 * Listing row for an item on a machine: price, adjustment, accuracy, print and status flags,
 * codes, unit, channel number, expression, scope type and type. There is no constructor, so
 * numbers start at 0 and strings at null, unlike the -1 starts of MachineItem.
 */
using System;

namespace Data.Model
{
    public class MachineItemList
    {
        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 ItemId { get; set; }
        public String ItemName { get; set; }
        public String ItemAlias { get; set; }
        public Decimal ItemPrice { get; set; }
        public Decimal AdjustNumber { get; set; }
        public Int16 Accuracy { get; set; }
        public Int16 IsPrint { get; set; }
        public Int16 Status { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
        public String Unit { get; set; }
        /// <summary>
        /// ChannelNumber sits here beside the item settings; MachineItem itself has no channel
        /// field.
        /// </summary>
        public String ChannelNumber { get; set; }
        public String Expression { get; set; }
        public Int32 ScopeType { get; set; }
        public Int32 Type { get; set; }
    }
}
