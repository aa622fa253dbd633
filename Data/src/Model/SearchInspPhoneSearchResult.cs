/*
 * Declares two plain holders without constructors. GetInfoById carries reporter and receiver
 * details as text, and PhoneInfoList adds PhoneLogId and RelId as long identifiers.
 */
using System;

namespace Data.Model
{
    public partial class GetInfoById
    {
        public string ReporterDep { get; set; }

        public string Reporter { get; set; }

        public string ReceiverDep { get; set; }

        public string Receiver { get; set; }

        public string ReceiverTel { get; set; }

        public DateTime ReceiverTime { get; set; }

        public string Mxinfo { get; set; }

        /// <summary>
        /// ResultStatus is a string in both holders here, while InspPhoneLog stores it as an int.
        /// </summary>
        public string ResultStatus { get; set; }

    }


    public partial class PhoneInfoList
    {
        public string ReceiverDep { get; set; }

        public string Receiver { get; set; }

        public DateTime ReceiverTime { get; set; }

        public string ResultStatus { get; set; }

        public long PhoneLogId { get; set; }

        public long RelId { get; set; }

        public string ReceiverTel { get; set; }
    }
}
