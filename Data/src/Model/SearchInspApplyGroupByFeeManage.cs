/*
 * Holds one apply group row for fee management, with status, opener, flags, fee, price, id and
 * barcode.
 */
using System;

namespace Data.Model
{
    public class SearchInspApplyGroupByFeeManage
    {
        public string StatusName { get; set; }
        public DateTime UpdateTime { get; set; }
        public string OpenName { get; set; }
        public string OpenDep { get; set; }
        public int FastFlag { get; set; }
        public int SupportFree { get; set; }
        public string FeeName { get; set; }
        /// <summary>
        /// InspPrice is a string here, unlike the decimal in the other fee records, so any
        /// arithmetic needs parsing first.
        /// </summary>
        public string InspPrice { get; set; }
        public long ApplyGroupId { get; set; }
        public short Status { get; set; }
        public int BrightMorning { get; set; }
        public string Barcode { get; set; }
    }
}
