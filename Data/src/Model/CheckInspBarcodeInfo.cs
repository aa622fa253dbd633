/*
 * Holds the state looked up for one barcode, fee and sample, including sign and execute
 * departments, two status codes and the collect time.
 */
using System;

namespace Data.Model
{
    public class CheckInspBarcodeInfo
    {
        /// <summary>
        /// FeeId, SignDep, ExcuteDep, BarcodeId, Status, SampleShareId and PatientType start at -1,
        /// so an unset one reads -1 rather than 0. BarcodeStatus, FastFlag, SampleId,
        /// SampleFomartId and SampleType get no default and start at 0.
        /// </summary>
        public CheckInspBarcodeInfo()
        {
            FeeId = -1L;
            SignDep = -1;
            ExcuteDep = -1;
            BarcodeId = -1L;
            
            Status = -1;
          
            SampleShareId = -1L;
            PatientType = -1;
            
        }
        public long FeeId { get; set; }
        public int SignDep { get; set; }
        public int ExcuteDep { get; set; }

        public string SignDepName { get; set; }

        public string ExcuteDepName { get; set; }
        
        public long BarcodeId { get; set; }
       
        public short Status { get; set; }

        /// <summary>
        /// BarcodeStatus is separate from Status and has its own display text in BarcodeStatusName.
        /// </summary>
        public short BarcodeStatus { get; set; }

        public string BarcodeStatusName { get; set; } 
        /// <summary>
        /// The constructor does not set this, so it reads DateTime.MinValue until assigned.
        /// </summary>
        public DateTime CollectTime { get; set; }
        /// <summary>
        /// 样本共享Id
        /// </summary>
        public long SampleShareId { get; set; }
        public short FastFlag { get; set; }
        public short PatientType { get; set; }

        public int SampleId { get; set; }
        public int SampleFomartId { get; set; }

        public short SampleType { get; set; }

        public string Barcode { get; set; }

    }
}
