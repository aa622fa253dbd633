/*
 * Holds only the Id and TemplateNumber of a template log row.
 */
namespace Data.Model
{
    public class SearchReportTemplateLogByMStatusTemplateTime
    {
        public long Id { get; set; }

        public int TemplateNumber { get; set; }
    }
}
