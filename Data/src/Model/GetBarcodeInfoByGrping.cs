/*
 * Carries one barcode row for a grouping view: grouping id and notes, sample and fee names,
 * prices, the barcode and its status, patient identity and age, the requesting hospital, and
 * collection, registration and record details. GrpInfo, GroupingId, GrpId, GrpNote and BarcodeId
 * have the same names and types as members of InspGrpingDetails.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;
namespace Data.Model
{
    public class GetBarcodeInfoByGrping
    {
        public GetBarcodeInfoByGrping()
        {
            // DisplayColor is the only member given a starting value, so every other string starts
            // null, every number 0 and every DateTime DateTime.MinValue.
            DisplayColor = "#fff";
        }
        public string GrpInfo { get; set; }
        public int GroupingId { get; set; }
        public long GrpId { get; set; }
        public string SampleFomartName { get; set; }
        public string SampleName { get; set; }
        public string FeeName { get; set; }
        public decimal InspPrice { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// Int16 is the same type as short, so these status, age and type members match the short
        /// members of the other models.
        /// </summary>
        public Int16 BarcodeStatus { get; set; }
        public string BarcodeStatusName { get; set; }
        public string StatusName { get; set; }

        public Int16 AgeUnit { get; set; }
        public Int16 Age { get; set; }
        public string PatientName { get; set; }
        public Int16 Sex { get; set; }
        public Int16 Status { get; set; }
        public long BarcodeId { get; set; }
        public Int16 PatientType { get; set; }
        public int ApplyHspId { get; set; }
        public String ApplyHspName { get; set; }
        public decimal DisPrice { get; set; }

        public string CreateName { get; set; }
        public string IdHspOut { get; set; }
        public string BedNo { get; set; }
        public string PatientPhone { get; set; }
        public DateTime BirthDate { get; set; }
        public string PatientIdCard { get; set; }
        public string Diagnosis { get; set; }
        public string Remarks { get; set; }

        public DateTime CollectTime { get; set; }
        public string OpenName { get; set; }
        public string OpenDepName { get; set; }
        public string ChargeMethod { get; set; }
        public string PatientTypeName { get; set; }
        public string RecordName { get; set; }
        public DateTime RegisterTime { get; set; }
        public long RegisterId { get; set; }
        public string DisplayColor { get; set; }
        public string GrpNote { get; set; }

    }
}
