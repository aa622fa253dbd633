/*
 * Report row shown on the home page, holding barcode and print data, inspection name and price,
 * patient details, diagnosis, status, the operator's hospital, department, name and time, group,
 * template, FastFlag and machine details. With no constructor, the strings start null, the numbers
 * zero and the DateTimes MinValue.
 */
using System;

namespace Data.Model
{
    //报告内容，显示在首页
    public class SearchReportInfo
    {
        public Int64 BarcodeId { set; get; }
        public String Barcode { set; get; }
        public Int16 PrintFlag { set; get; }
        public String Remark { set; get; }
        public String InspName { set; get; }
        /// <summary>
        /// InspPrice is decimal, so amounts avoid the binary rounding that float or double would
        /// add.
        /// </summary>
        public Decimal InspPrice { set; get; }
        public Int16 PatientAgeUnit { set; get; }
        public Int16 PatientSex { set; get; }
        public String PatientName { set; get; }
        public Int16 PatientAge { set; get; }
        public Int16 PatientType { set; get; }
        public String Diagnosis { set; get; }
        /// <summary>
        /// StatusName and the Int16 Status are separate members, and nothing here keeps the text in
        /// step with the code.
        /// </summary>
        public String StatusName { set; get; }
        public Int16 Status { set; get; }
        public String OperHsp { set; get; }
        public String OperDep { set; get; }
        public String OperName { set; get; }
        public DateTime OperTime { set; get; }
        public String GroupName { set; get; }
        public Int64 TemplateId { get; set; }
        public Int16 FastFlag { get; set; }
        public Int16 MachineStatus { get; set; } 
        public String Mark { get; set; }
        public Int64 ReportNo { get; set; }
        public Int16 RemindStatus { get; set; }
        public String MachineName { get; set; }
        public Int32 TemplateNumber { get; set; }
        public DateTime MachineTime { get; set; }
        public String SampleType { get; set; }
    }
}
