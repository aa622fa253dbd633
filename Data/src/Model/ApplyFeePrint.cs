/*
 * Carries one fee line for printing: barcode id and text, fee name, remarks, apply id and sample
 * id. All are settable, with no logic.
 */
namespace Data.Model
{
    public class ApplyFeePrint
    {
        public ApplyFeePrint()
        {
            
        }

        public long BarcodeId { get; set; }
        public string Barcode { get; set; }

        public string Remarks { get; set; }

        public string FeeName { get; set; }
        public long ApplyId { get; set; }
        public int SampleId { get; set; }
    }

}
