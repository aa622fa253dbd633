/*
 * Records one correction against a ReortBarcodeId: a short type, a comment, a name and a time,
 * which stays DateTime.MinValue until set.
 */
using System;

namespace Data.Model
{
    public class GetReportCorrectionInfo
    {

        public short CorrectionType { get; set; }

        public string CorrectionComment { get; set; }

        public string CorrectionName { get; set; }

        public long ReortBarcodeId { get; set; }
        
        public DateTime CorrectionTime { get; set; }
    }
}
