/*
 * A report query made of a RelApplyId and a time window, and the id and status pair kept for each
 * report. The example provider gives an empty query.
 */
using System.Web;
namespace Interface.Example
{
    class RequestReportListExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new RequestReportList();
        }

        #endregion
    }

    public class RequestReportList
    {
        public string RelApplyId { get; set; }
        /// <summary>
        /// BeginTime and EndTime are unparsed strings, so this type checks neither their format nor
        /// their order.
        /// </summary>
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
    }

    public class ReportInfo
    {
        /// <summary>
        /// report_id	报告Id
        /// </summary>
        public long ReportId { get; set; }
        /// <summary>
        /// status	报告状态
        /// </summary>
        public string Status { get; set; }
    }
}
