/*
 * Plain property holder with no constructor, so BarcodeId and SignDep start at 0, and RegisterTime
 * and SignTime start at DateTime.MinValue, until assigned.
 */
using System;

namespace Data.Model
{
    public partial class GetBarcodeInfo
    {
        public long BarcodeId { get; set; }

        public string Barcode { get; set; }

        public string SampleName { get; set; }

        public string SampleFomartName { get; set; }

        public string StatusName { get; set; }

        public int SignDep { get; set; }

        public string Colour { get; set; }

        public DateTime RegisterTime { get; set; }

        public DateTime SignTime { get; set; }
    }
}
