/*
 * Plain holder with no constructor: GermId starts at 0, OperaTime at DateTime.MinValue and the
 * eight strings at null until assigned.
 */
using System;

namespace Data.Model
{
    public partial class MediResultLog
    {

        /// <summary>
        /// 微生物药敏汇总结果
        /// </summary>
        public string MicrobePurpose { get; set; }

        public string GermName { get; set; }

        public string MediName { get; set; }

        public string MediEngName { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// The only integer member; every other value apart from OperaTime is text.
        /// </summary>
        public int GermId { get; set; }

        public string CommentContent { get; set; }

        public string MediResult { get; set; }

        public DateTime OperaTime { get; set; }

        public string OperaName { get; set; }
    }
}
