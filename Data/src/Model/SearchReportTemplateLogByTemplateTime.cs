/*
 * Holds a template log's Id, TemplateNumber and Location string.
 */
namespace Data.Model
{
    public class SearchReportTemplateLogByTemplateTime
    {
        public long Id { get; set; }

        public int TemplateNumber { get; set; }

        public string Location { get; set; }
    }
}
