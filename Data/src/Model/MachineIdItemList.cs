/*
 * Wraps a machine item id held as a String, not a number.
 */
using System;

namespace Data.Model
{
    public class MachineIdItemList
    {
        public String MachineItemId { get; set; }
    }
}
