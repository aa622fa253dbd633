/*
 * Holds one template row with its Status, Location, Shelf, fast and retest flags and barcode, plus
 * sample and patient fields.
 */
namespace Data.Model
{
    public class GetTemplatePipeliningInfo
    {
        public short Status { get; set; }

        public string Location { get; set; }

        public string Shelf { get; set; }

        public int TemplateNo { get; set; }

        public short FastFlag { get; set; }

        public short RetestFlag { get; set; }

        public string Barcode { get; set; }

        public long TemplateId { get; set; }

        public string SampleName { get; set; }

        public string PatientName { get; set; }

        /// <summary>
        /// Sex, AgeUnit and PatientType are strings here, not the short codes used by the other
        /// models, so values cannot be copied across without a conversion.
        /// </summary>
        public string Sex { get; set; }

        public short Age { get; set; }

        public string AgeUnit { get; set; }

        public string PatientType { get; set; }

        public string ApplyDep { get; set; }
    }
}
