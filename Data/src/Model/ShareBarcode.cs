/*
 * Holds the keys for sharing one barcode: barcode and sample share ids, execute department, sample
 * and format, fee, a DateTime BrightMorning, FastFlag, applying department and remarks.
 */
using System;

namespace Data.Model
{
    public class ShareBarcode
    {

        public long BarcodeId { get; set; }
        public long SampleShareId { get; set; }
        public int ExcuteDepId { get; set; }
        public int SampleId { get; set; }
        public int SampleFomartId { get; set; }
        public long FeeId { get; set; }
        public DateTime BrightMorning { get;set; }
        public Int16 FastFlag { get; set; }
        public Int32 ApplyDepId { get; set; }
        public string Remarks { get; set; }
    }
}
