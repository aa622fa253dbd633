/*
 * Holder for two strings whose constructor sets ReportTime and Remark to empty, so neither starts
 * null.
 */
namespace Data.Model
{
    public class GetGroupReportRemark
    {
        public GetGroupReportRemark()
        {
            ReportTime = string.Empty;
            Remark = string.Empty;
        }

        public string ReportTime { get; set; }

        public string Remark { get; set; }
    }
}
