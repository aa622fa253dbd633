/*
 * Groups three typed lists into one result and declares a small SearchReportItem holder. With no
 * constructor, each list property stays null until a caller assigns a list.
 */
using System;
using System.Collections.Generic;

namespace Data.Model
{
    public partial class SearchInspLogList
    {
        /// <summary>
        /// 样本签收类
        /// </summary>
        public IList<SearchInspSignLog> SearchInspSignLog { get; set; }
        /// <summary>
        /// 样本采集类
        /// </summary>
        public IList<SearchInspCollectLog> SearchInspCollectLog { get; set; }
        /// <summary>
        /// 样本调配类
        /// </summary>
        public IList<SearchInspDeliverLog> SearchInspDeliverLog { get; set; }
    }

    public partial class SearchReportItem
    {
        /// <summary>
        /// SearchReportItem pairs a MachineName and SampleName with a CreateTime.
        /// </summary>
        public string MachineName { get; set; }
        public DateTime CreateTime { get; set; }
        public string SampleName { get; set; }
    }
}
