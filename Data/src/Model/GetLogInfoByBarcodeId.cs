/*
 * Plain property holder with no constructor: CreateTime starts at DateTime.MinValue, SignBackFlag
 * at 0 and every string at null until assigned.
 */
using System;

namespace Data.Model
{
    public partial class GetLogInfoByBarcodeId
    {
        public string OperName { get; set; }

        public DateTime CreateTime { get; set; }

        public string Content { get; set; }

        public string SignTypeName { get; set; }

        public string RefuseTypeName { get; set; }

        public string DepName { get; set; }

        public short SignBackFlag { get; set; }
    }
}
