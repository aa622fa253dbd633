/*
 * Plain property holder; CreateTime defaults to DateTime.MinValue and all five strings default to
 * null until assigned.
 */
using System;

namespace Data.Model
{
    public partial class GetDangerLogInfo
    {
        public DateTime CreateTime { get; set; }

        public string OperName { get; set; }

        public string Category { get; set; }

        public string TypeName { get; set; }

        public string DepName { get; set; }

        public string ReceiverName { get; set; }
    }
}
