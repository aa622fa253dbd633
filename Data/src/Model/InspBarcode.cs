/*
 * Maps one row of the InspBarcode table: a barcode with its print flag, status, sample share,
 * sample and format, execute and sign departments, patient type, log ids for collect, deliver,
 * sign and print, and times for collect, sign and print.
 */
using System;

namespace Data.Model
{
    /// <summary>
    /// Database table mapping object InspBarcode
    /// Created by the T4 tool, please do not modify
    /// </summary>
    public class InspBarcode
    {
        /// <summary>
        /// InspBarcode constructor
        /// </summary>
        public InspBarcode()
        {
            // Every numeric property starts at -1, so an unassigned id, flag, code or department
            // reads -1 rather than 0. Barcode and IdHspOut are not set and stay null.
            Id = -1L;
           
            PrintFlag = -1;
            Status = -1;
            SampleShareId = -1L;
            SampleId = -1;
            SampleFomartId = -1;
            ExcuteDep = -1;
           
            PatientType = -1;
            CollectLogId = -1L;
            DeliverLogId = -1L;
            SignLogId = -1L;
            SignDep = -1;
            // The three timestamps start at one fixed time parsed from the same string each time
            // an instance is built. Convert.ToDateTime and DateTime.Parse both parse with the
            // current culture, so a parse failure would surface as a FormatException from this
            // constructor.
            CollectTime = Convert.ToDateTime("2000-01-01 23:59:59.000");
            SignTime = Convert.ToDateTime("2000-01-01 23:59:59.000");
            PrintTime = DateTime.Parse("2000-01-01 23:59:59.000");
            PrintLogId = -1L;
            HealthCode = -1;
        }

        public long Id { get; set; }

        /// <summary>
        /// 条形码
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 送检类型
        /// </summary>
        public int PrintFlag { get; set; }
        public short Status { get; set; }
        /// <summary>
        /// 样本共享Id
        /// </summary>
        public long SampleShareId { get; set; }
        public int SampleId { get; set; }
        public int SampleFomartId { get; set; }
        public int ExcuteDep { get; set; }
        public string IdHspOut { get; set; }
        /// <summary>
        /// PatientType is a short here, matching CheckInspBarcodeInfo and ApplyBarcodePrint.
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 采集样本LogId
        /// </summary>
        public long CollectLogId { get; set; }
        public long DeliverLogId { get; set; }
        public long SignLogId { get; set; }
        public int SignDep { get; set; }
        public DateTime SignTime { get; set; }
        public DateTime CollectTime { get; set; }
        public long PrintLogId { get; set; }
        public DateTime PrintTime { get; set; }
        public short HealthCode { get; set; }
    }

}
