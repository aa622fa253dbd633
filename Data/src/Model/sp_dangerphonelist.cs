/*
 * DangerPhoneList holds who received a phone log entry, in which department and when, plus its
 * ResultStatus text and PhoneLogId. ReceiverTime is DateTime.MinValue until set.
 */
using System;


namespace Data.Model
{
    public class DangerPhoneList
    {
        public DangerPhoneList()
        {
        }

        public string ReceiverDep
        {
            get;
            set;
        }

        public string Receiver
        {
            get;
            set;
        }

        public DateTime ReceiverTime
        {
            get;
            set;
        }

        public string ResultStatus
        {
            get;
            set;
        }

        public long PhoneLogId
        {
            get;
            set;
        }
    }
}
