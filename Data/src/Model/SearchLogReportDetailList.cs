/*
 * Plain holder with no constructor that places three parallel groups of fields in one object:
 * Report-prefixed, unprefixed and F-prefixed members, each with its own operator name, time,
 * content, type and department name.
 */
using System;

namespace Data.Model
{
    public partial class SearchLogReportDetailList
    {
        public string ReportOperName { get; set; }

        public DateTime ReportCreateTime { get; set; }

        public string ReportContent { get; set; }

        public string ReportType { get; set; }

        public string ReportDepName { get; set; }

        public string ConfirmType { get; set; }

        public string Content { get; set; }

        public string DepName { get; set; }

        public string OperName { get; set; }

        public DateTime CreateTime { get; set; }

        public string Ftype { get; set; }

        public string Fcontent { get; set; }

        public string FdepName { get; set; }

        public string FoperName { get; set; }

        public DateTime FcreateTime { get; set; }

        /// <summary>
        /// ConfirmId and SendId are longs that start at 0 when unassigned.
        /// </summary>
        public long ConfirmId { get; set; }

        public long SendId { get; set; }

    }
}
