/*
 * One historical result point: text Result and NumberResult kept side by side, a CreateTime, a
 * short status code and a bound string, none of them initialised.
 */
using System;

namespace Data.Model
{
    public class GetHistoryItem
    {
        public string Result
        {
            get;
            set;
        }

        public string NumberResult
        {
            get;
            set;
        }
        public DateTime CreateTime
        {
            get;
            set;
        }

        public short ResultStatus
        {
            get;
            set;
        }

        public string Bound
        {
            get;
            set;
        }
    }
}
