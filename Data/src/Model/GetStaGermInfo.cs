/*
 * Statistics row that pairs a KeyName and Key label with a germ id, a germ name and an Int32 Sum;
 * every field starts null or zero.
 */
using System;

namespace Data.Model
{
    public class GetStaGermInfo
    {
        public string KeyName
        {
            get;
            set;
        }
        public string Key
        {
            get;
            set;
        }
        public string GermName
        {
            get;
            set;
        }
        public Int32 GermId
        {
            get;
            set;
        }
        public Int32 Sum
        {
            get;
            set;
        }
    }
}
