/*
 * Holds the patient and apply header printed with a barcode, covering identity, diagnosis,
 * department, open time, apply and barcode ids, flags and HspId.
 */
using System;

namespace Data.Model
{
    public class InspApplyPrintPatient
    {
        public string PatientName { get; set; }
        public string Sex { get; set; }
        public int SampleId { get; set; }
        public string IdCard { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Sex and Age are strings, and PatientType an int, unlike the short codes in
        /// GetPatientInfoByBarcodeId.
        /// </summary>
        public string Age { get; set; }
        public int PatientType { get; set; }
        public string Diagnosis { get; set; }
        public string OperateName { get; set; }
        public string DepName { get; set; }
        /// <summary>
        /// OpenTime has no default and reads DateTime.MinValue when not set.
        /// </summary>
        public DateTime OpenTime { get; set; }
        public string IdHspOut { get; set; }
        public string BedNo { get; set; }
        public long ApplyId { get; set; }
        public long BarcodeId { get; set; }
        public Int16 SupportFree { get; set; }
        public Int16 FastFlag { get; set; }
        public string PatientId { get; set; }
        public int HspId { get; set; }
        public string ApplyDoc { get; set; }
        public string PetTypeName { get; set; }
        public string BreedTypeName { get; set; }
        public string DealersName { get; set; }
    }
}
