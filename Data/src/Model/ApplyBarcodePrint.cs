/*
 * A plain data holder for a barcode print row: a long Id, an int SampleId, a short PatientType and
 * three strings, with no logic.
 */
namespace Data.Model
{
    public class ApplyBarcodePrint
    {
        public ApplyBarcodePrint()
        {
            

        }
        public long Id { get; set; }

        public int SampleId { get; set; }
        public string IdHspOut { get; set; }

        public short PatientType { get; set; }

        public string SampleName { get; set; }
        public string Barcode { get; set; }
    }
}
