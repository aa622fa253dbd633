/*
 * Holds one fee for a fee list: flags, price, sample and format names, ExcuteDep as a string,
 * update time and a 16-bit BrightMorning.
 */
using System;

namespace Data.Model
{
    public class SearchInspApplyGroupByFeeList
    {
        public short SupportFree { get; set; }
        public string FeeName { get; set; }
        public short FastFlag { get; set; }
        public decimal InspPrice { get; set; }
        public string SampleName { get; set; }
        public string SampleFomartName { get; set; }
        public string ExcuteDep   { get; set; }

        public DateTime UpdateTime { get; set; }

        public Int16 BrightMorning { get; set; }
    }
}
