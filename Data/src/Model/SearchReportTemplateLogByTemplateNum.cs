/*
 * Holds a template log's Id, BarcodeId, TemplateNumber and TemplateTime, using the same types as
 * those properties in ReportTemplateLog.
 */
using System;

namespace Data.Model
{
    public class SearchReportTemplateLogByTemplateNum
    {
        public long Id { get; set; }

        public long BarcodeId { get; set; }

        public int TemplateNumber { get; set; }

        public DateTime TemplateTime { get; set; }
    }
}
