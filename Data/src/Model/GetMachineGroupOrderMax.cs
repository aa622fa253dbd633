/*
 * Carries the two order values, ItemOrder and ItemOrderMachine, as one result row.
 */
using System;

namespace Data.Model
{
    public class GetMachineGroupOrderMax
    {
        public Int32 ItemOrder { get; set; }
        public Int32 ItemOrderMachine { get; set; }
    }
}
