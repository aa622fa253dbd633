/*
 * Holds one fee line from an apply group search: barcode, status and its name, flags, price,
 * sample and format, execute department, opener and ids.
 */
using System;

namespace Data.Model
{
    public class SearchInspApplyGroupByApply
    {
        public short Status { get; set; }
        public string Barcode { get; set; }
        public long BarcodeId { get; set; }
        public short SupportFree { get; set; }

        public string FeeName { get; set; }
        public short FastFlag { get; set; }
        public decimal InspPrice { get; set; }
        public string SampleName { get; set; }
        public string SampleFomartName { get; set; }
        /// <summary>
        /// ExcuteDep is a string here, while InspBarcode holds an int of the same name.
        /// </summary>
        public string ExcuteDep { get; set; }
        public DateTime UpdateTime { get; set; }
        public string OpenName { get; set; }
        public string OpenDep { get; set; }
        public string StatusName { get; set; }
        public long ApplyGroupId { get; set; }
        public long FeeId { get; set; }

        public string Remarks { get; set; }
        /// <summary>
        /// BrightMorning is Int16 here rather than the DateTime used in InspApplyGroup.
        /// </summary>
        public Int16 BrightMorning { get; set; }
    }
}
