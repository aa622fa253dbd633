/*
 * Holds a template log's Id, TemplateNumber and TemplateTime, which stays DateTime.MinValue until
 * set.
 */
using System;

namespace Data.Model
{
    public class SearchReportTemplateLogByQc
    {
        public long Id { get; set; }

        public int TemplateNumber { get; set; }

        public DateTime TemplateTime { get; set; }
    }
}
