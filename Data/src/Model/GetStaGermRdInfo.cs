/*
 * Same shape as GetStaGermInfo, but it carries an RdClassId and RdClassName in place of the germ,
 * alongside the KeyName and Key label and an Int32 Sum.
 */
using System;

namespace Data.Model
{
    public class GetStaGermRdInfo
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
        public string RdClassName
        {
            get;
            set;
        }
        public Int32 RdClassId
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
