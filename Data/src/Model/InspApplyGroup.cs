/*
 * Maps one row of the InspApplyGroup table: a fee under an apply, with price, flags, status, four
 * log ids, fee name, two times and remarks.
 */
using System;

namespace Data.Model
{
    /// <summary>
    /// Database table mapping object InspApplyGroup
    /// Created by the T4 tool, please do not modify
    /// </summary>
    public class InspApplyGroup
    {
        /// <summary>
        /// InspApplyGroup constructor
        /// </summary>
        public InspApplyGroup()
        {
            // Every numeric property, InspPrice included, starts at -1, so a value never assigned
            // reads -1 rather than 0. FeeName and Remarks stay null, and ExcuteTime and
            // BrightMorning stay DateTime.MinValue.
            Id = -1L;
            ApplyId = -1L;
            FeeId = -1L;
            InspPrice = -1M;
            SupportFree = -1;
            FastFlag = -1;
            Status = -1;
            ExcuteLogId = -1L;
            FeeLogId = -1L;
            OpenerLogId = -1L;
            NosignLogId = -1L;
            ScienceFlag = -1;
        }
        public long Id { get; set; }
        public long ApplyId { get; set; }
        public long FeeId { get; set; }
        public decimal InspPrice { get; set; }
        public short SupportFree { get; set; }
        public short FastFlag { get; set; }
        public short Status { get; set; }
        public long ExcuteLogId { get; set; }
        public long FeeLogId { get; set; }
        public long OpenerLogId { get; set; }
        public long NosignLogId { get; set; }
        public string FeeName { get; set; }
        public DateTime ExcuteTime { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// BrightMorning is a DateTime here, while several search records hold a field of the same
        /// name as a 16- or 32-bit integer.
        /// </summary>
        public DateTime BrightMorning { get; set; }
        public short ScienceFlag { get; set; }
    }

}
