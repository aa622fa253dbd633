/*
 * Holds the patient details found for one BarcodeId, including diagnosis, IdHspOut, bed, invoice
 * number and PatientId, as plain properties.
 */
namespace Data.Model
{
    public class GetPatientInfoByBarcodeId
    {
        public string PatientName { get; set; }
        public string IdCard { get; set; }

        public string Remarks { get; set; }
        /// <summary>
        /// Age, AgeUnit, Sex and PatientType are short codes, and nothing here turns them into
        /// display text.
        /// </summary>
        public short Age { get; set; }
        public short Sex { get; set; }
        public short PatientType { get; set; }
        public string Diagnosis { get; set; }

        public string IdHspOut { get; set; }

        public string BedNo { get; set; }
        public long BarcodeId { get; set; }
        public short AgeUnit { get; set; }
        public string InvoiceNo { get; set; }

        public string PatientId { get; set; }
    }
}
