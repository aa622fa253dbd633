/*
 * Holds one sample's Barcode string together with patient, sample, group and requester details and
 * a decimal Price. ApplyHsp, ApplyDep and ApplyDoc are strings here rather than numeric ids, and
 * GroupId is a string as well. SignTime and CollectTime keep DateTime.MinValue when never set.
 */
using System;

namespace Data.Model
{
    public class GetReportSampleByBarcode
    {

        public string Barcode { get; set; }

        public string IdHspOut { get; set; }

        public string PatientName { get; set; }

        public short Age { get; set; }

        public short AgeUnit { get; set; }

        public short PatientType { get; set; }

        public short Sex { get; set; }

        public string SampleName { get; set; }

        public string Diagnosis { get; set; }

        public string Remarks { get; set; }

        public DateTime SignTime { get; set; }

        public DateTime CollectTime { get; set; }

        public string GroupName { get; set; }

        public string GroupId { get; set; }

        public string ApplyHsp { get; set; }

        public string ApplyDep { get; set; }

        public string ApplyDoc { get; set; }

        public string BedNo { get; set; }

        public string Phone { get; set; }

        public decimal Price { get; set; }
    }
}
