/*
 * A process search result row that combines report time, fee name, barcode and process ids,
 * patient details and a status.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// SearchProcessInfo实体类
    /// </summary>
    public class SearchProcessInfo
    {  

        /// <summary>
        /// ReportTime and ExpiredTime are non-nullable, so a row without them holds
        /// DateTime.MinValue.
        /// </summary>
        public  DateTime  ReportTime { get; set; }
        public  String  FeeName { get; set; }
        public  Int64  BarcodeId { get; set; }
        public  String  Barcode { get; set; }
        public  String  PatientName { get; set; }
        public  Int64  ProcessId { get; set; }
        public  DateTime  ExpiredTime { get; set; }
        public  Int16  Age { get; set; }
        public  Int16  AgeUnit { get; set; }
        public  Int16  Sex { get; set; }
        public  String  PatientId { get; set; }
        public  String  IdCard { get; set; }
        public  String  IdHspOut { get; set; }
        public  Int16  PatientType { get; set; }
        public  String  BedNo { get; set; }
        public  Int16  Status { get; set; }
    }
}
