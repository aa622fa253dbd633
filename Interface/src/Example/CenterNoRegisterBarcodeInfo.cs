/*
 * A flat record of a barcode, its CreateName and its ApplyHspName, with no behaviour of its own.
 */
using System.Web;

namespace Interface.Example
{
    public class CenterNoRegisterBarcodeInfo
    {
        public string Barcode { get; set; }
        public string CreateName { get; set; }
        public string ApplyHspName { get; set; }
    }
}
