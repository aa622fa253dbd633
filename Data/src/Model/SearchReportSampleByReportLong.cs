/*
 * Carries one wide row that joins patient, request, sample, machine, status and storage-location
 * fields, with no logic. Several values appear both as an id and as a display string, such as
 * ApplyDep with ApplyDepName and ApplyDocId with ApplyDocName. All five DateTime properties stay
 * DateTime.MinValue when unset.
 */
using System;

namespace Data.Model
{
    public class SearchReportSampleByReportLong
    {
        public string PatientName { get; set; }

        public short Sex { get; set; }

        public short AgeUnit { get; set; }

        public short Age { get; set; }

        public int ApplyDep { get; set; }

        public DateTime ApplyTime { get; set; }

        public long ApplyDocId { get; set; }

        public string Diagnosis { get; set; }

        public decimal Price { get; set; }

        public string StatusName { get; set; }

        public string InspDoc { get; set; }

        public string ConfirmDoc { get; set; }

        public DateTime SignTime { get; set; }

        public DateTime MachineTime { get; set; }

        public DateTime SendTime { get; set; }

        public string CommentContent { get; set; }

        public string Remarks { get; set; }

        public int SampleId { get; set; }

        public int SampleFomartId { get; set; }

        /// <summary>
        /// Status and SampleStatus are separate shorts, and StatusName is a separate string.
        /// Nothing here ties the name to either code.
        /// </summary>
        public short Status { get; set; }

        public string PatientPhone { get; set; }

        public DateTime CollectTime { get; set; }

        public string Location { get; set; }

        public string Shelf { get; set; }

        public string ApplyDocName { get; set; }

        public string FeeName { get; set; }

        public short SampleStatus { get; set; }

        public string Barcode { get; set; }

        public string SampleType { get; set; }

        public string ApplyDepName { get; set; }

        public string ApplyHspName { get; set; }

        public string GroupName { get; set; }
        
        public string Mark { get; set; }

        public short PatientType { get; set; }

        public long TemplateId { get; set; }

        public string IdHspOut { get; set; }

        public string IdCard { get; set; }

        /// <summary>
        /// PGroupId is an int, while GroupId in this same type is a string.
        /// </summary>
        public int PGroupId { get; set; }

        /// <summary>
        /// MachineBarcode is kept apart from Barcode, and no property links the two.
        /// </summary>
        public string MachineBarcode { get; set; }
        
        public string PatientId { get; set; }

        public string BedNo { get; set; }

        public string GroupId { get; set; }

        public string History { get; set; }

    }
}
