/*
 * Search criteria for report rows, with one property per filter. The constructor presets most of
 * them; the ones it skips are the Status list, PatientName, BeginTime and EndTime, which start
 * null.
 */
using System;
using System.Collections.Generic;

namespace Data.Model
{
    //查询报告内容，显示在首页
    public class SearchReportInfoCondition
    {
        public SearchReportInfoCondition()
        {
            PatientType=-1;
            MachineId=-1;
            PrintFlag=-1;
            FastFlag=-1;
            // Code that compares against these presets must use the same literals, "closed" and
            // "All", with matching case, because C# string equality is case-sensitive by default.
            Tat="closed";
            ItemDargen="closed";
            Barcode="";
            Result=-1;
            InspDepId=-1;
            TemplateId=-1;
            MachineBarcode="";
            // TemplateNo starts as an empty list, so it can be enumerated or added to without a
            // null check, unlike Status.
            TemplateNo=new List<String>();
            FlagPatient=-1;
            DangerFlag=-1;
            ApplyHspId=-1;
            ApplyDepId=-1;
            Dealers=-1;
            GroupId="-1";
            TimeLimit="All";
        }
        public Int16 Result { get; set; }
        public String Barcode { get; set; }
        public String MachineBarcode { get; set; }
        public String TimeLimit { get; set; }
        /// <summary>
        /// BeginTime and EndTime are strings, not DateTime, so any parsing of them happens outside
        /// this class.
        /// </summary>
        public String BeginTime { get; set; }
        public String EndTime { get; set; }
        public Int16 PatientType { get; set; }
        public String PatientName { get; set; }
        public Int32 MachineId { get; set; }
        public Int16 FastFlag { get; set; }
        /// <summary>
        /// Status is not assigned in the constructor, so code that reads it must handle null as
        /// well as an empty list.
        /// </summary>
        public IList<Int16> Status { get; set; }
        public Int16 PrintFlag { get; set; }
        public String Tat { get; set; }
        public String ItemDargen { get; set; }
        public Int32 InspDepId { get; set; }
        public Int64 TemplateId { get; set; }
        public IList<String> TemplateNo { set; get; }
        public Int16 FlagPatient { set; get; }
        public Int16 DangerFlag { set; get; }
        public Int32 ApplyHspId { get; set; }
        public Int32 ApplyDepId { get; set; }
        /// <summary>
        /// GroupId is a string preset to "-1", unlike the numeric -1 of the other ID filters, so
        /// comparisons must use the string form.
        /// </summary>
        public String GroupId { get; set; }
        public Int64 Dealers { get; set; }
    }
}
