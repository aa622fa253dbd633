/*
 * Pairs an Int64 report barcode id with its barcode string.
 */
using System;

namespace Data.Model
{
    public class GetReportBarcodeKeyInfo
    {
        public Int64 ReportBarcodeId { get; set;}

        public string Barcode { get; set; }
    }
}
