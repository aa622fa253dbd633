/*
 * Holds one barcode to print, with sample and format names, a single FeeNames string, a tube name
 * and RelBarcode. It has no constructor, so strings start null.
 */
namespace Data.Model
{
    public class InspApplyPrintBarcode
    {
        public long Id { get; set; }
        public int SampleId { get; set; }
        public string IdHspOut { get; set; }

        public string SampleName { get; set; }
        public string SampleFomartName { get; set; }

        public string FeeNames { get; set; }

        public string Barcode { get; set; }
        public string TubeName { get; set; }
        public string RelBarcode { get; set; }
    }
}
