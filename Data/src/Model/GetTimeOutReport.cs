/*
 * Pairs a report barcode id with a TimeOut value kept as text.
 */
using System;

namespace Data.Model
{
    public class GetTimeOutReport
    {
        public Int64 ReportBarcodeId { get; set; }
        public string TimeOut { get; set; }
    }
}
