/*
 * Holds one fee under an apply group: ids, fee name, decimal price, 16-bit SupportFree and
 * FastFlag, remarks, the group's status code and a Sample string.
 */
using System;

namespace Data.Model
{
    public class SearchInspApplyGroupFeeList
    {
        public long ApplyGroupId { get; set; }
        public long ApplyId { get; set; }
        public long FeeId { get; set; }
        public string FeeName { get; set; }

        public decimal InspPrice { get; set; }
        public Int16 SupportFree { get; set; }

        public Int16 FastFlag { get; set; }
        public string Remarks { get; set; }
        public short ApplyGroupStatus { get; set; }
        public string Sample { get; set; }
    }
}
