/*
 * Plain holder with no constructor; ReceiverTime is its only non-string member and starts at
 * DateTime.MinValue, while the other seven start at null.
 */
using System;

namespace Data.Model
{
    public partial class SearchInspPhoneLogBySign
    {
        public string Type { get; set; }

        public string RelContent { get; set; }

        public string Reporter { get; set; }

        public DateTime ReceiverTime { get; set; }

        public string ReceiverDep { get; set; }

        public string Receiver { get; set; }

        public string ReceiverTel { get; set; }

        public string Mxinfo { get; set; }
    }
}
