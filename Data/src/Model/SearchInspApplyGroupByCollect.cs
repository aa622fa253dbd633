/*
 * Holds one fee line for the collect search. It has a common block of barcode, fee, price, sample,
 * tube, opener and patient fields, then bed, collect time and name, sign reason, cancel type and
 * patient keys.
 */
using System;

namespace Data.Model
{
    public class SearchInspApplyGroupByCollect
    {
        #region 公用
        public short Status { get; set; }
        public string Barcode { get; set; }
        public long BarcodeId { get; set; }
        public short SupportFree { get; set; }

        public string FeeName { get; set; }
        public short FastFlag { get; set; }
        public decimal InspPrice { get; set; }
        public string SampleName { get; set; }
        public string SampleFomartName { get; set; }
        public string ExcuteDep { get; set; }
        /// <summary>
        /// ExcuteDepId carries the numeric department next to the ExcuteDep string.
        /// SearchInspApplyGroupByApply, ByDeliver, ByPrintBarcode and BySignInfo hold only the
        /// string.
        /// </summary>
        public int ExcuteDepId { get; set; }

        public DateTime UpdateTime { get; set; }
        public string OpenName { get; set; }
        public string OpenDep { get; set; }
        public string StatusName { get; set; }
        public long ApplyGroupId { get; set; }
        public string Diagnosis { get; set; }
        public string History { get; set; }
        public string Remarks { get; set; }
        public short AgeUnit { get; set; }
        public short Age { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string Colour { get; set; }
        public string SampleCapacity { get; set; }
        /// <summary>
        /// PrintNumber is a short and has no default, so an unset count reads 0.
        /// </summary>
        public short PrintNumber { get; set; }
        public string TubeType { get; set; }
        #endregion
        public string BedNo { get; set; }
        /// <summary>
        /// CollectTime and UpdateTime are not initialized and read DateTime.MinValue until set.
        /// </summary>
        public DateTime CollectTime { get; set; }
        public string CollectName { get; set; }
        public string SignReason { get; set; }
        public Int32 CancelType { get; set; }
        /// <summary>
        /// BrightMorning and CancelType are Int32 here, while the apply and fee list records use
        /// Int16 for BrightMorning.
        /// </summary>
        public Int32 BrightMorning { get; set; }

        public string IdHspOut { get; set; }
        public string PatientId { get; set; }
        public string IdCard { get; set; }
        public Int16 PatientType { get; set; }
    }
}
