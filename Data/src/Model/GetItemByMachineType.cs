/*
 * Carries an item's id, name, key and unit as one row for a machine type.
 */
using System;

namespace Data.Model
{
    public class GetItemByMachineType
    {
        public Int64 ItemId { get; set; }
        public String ItemName { get; set; }
        public String ItemKey { get; set; }
        public String Unit { get; set; }
    }
}
