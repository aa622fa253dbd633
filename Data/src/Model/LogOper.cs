/*
 * Declares two plain holders without constructors. LogOper keeps OperType as a short code, while
 * SearchLogOperByContentM carries OperName and OperTypeName text in place of OperId and OperType.
 */
using System;

namespace Data.Model
{
    public partial class LogOper
    {
        public long Id { get; set; }

        public long OperId { get; set; }

        public DateTime OperTime { get; set; }

        public short OperType { get; set; }

        public string Note { get; set; }
    }


    public partial class SearchLogOperByContentM
    {
        public long Id { get; set; }

        public string OperName { get; set; }

        public DateTime OperTime { get; set; }

        public string OperTypeName { get; set; }

        public string Note { get; set; }
    }
}
