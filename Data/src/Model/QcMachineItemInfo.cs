/*
 * Holds two types: an item-on-machine summary with codes, a name and a unit, and Formula, a pair
 * of strings named befor and after.
 */
using System;
namespace Data.Model
{
    public class QcMachineItemInfo
    {
        public String WbCode { set; get; }
        public String PyCode { set; get; }
        public Int32 MachineId { set; get; }
        public Int64 ItemId { set; get; }
        public String ItemName { set; get; }
        public String Unit { set;get; }
    }

    /// <summary>
    /// Formula has no constructor, so befor and after both start null.
    /// </summary>
    public class Formula
    {
        public string befor { set; get; }
        public string after { set; get; }
    }
}
