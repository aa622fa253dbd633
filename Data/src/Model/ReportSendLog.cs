/*
 * Logs one event for a report barcode: Content text, a short Type, a DepId, and two operator
 * groups, OperName and OperId with CreateTime, and OperaName and OperaId with OperaTime.
 */
using System;

namespace Data.Model
{
    public class ReportSendLog
    {
        /// <summary>
        /// Only the ids, DepId and Type are set to -1. OperName, OperaName and Content stay null,
        /// and both DateTime values stay DateTime.MinValue.
        /// </summary>
        public ReportSendLog()
        {
            Id = -1;
            OperId = -1;
            Type = -1;
            ReportBarcodeId = -1;
            DepId = -1;
            OperaId = -1;
        }
        public long Id { get; set; }

        public string OperName { get; set; }

        public long OperId { get; set; }

        public DateTime CreateTime { get; set; }

        public string Content { get; set; }

        public short Type { get; set; }

        public long ReportBarcodeId { get; set; }

        public int DepId { get; set; }

        public DateTime OperaTime { get; set; }

        public string OperaName { get; set; }

        public long OperaId { get; set; }
    }
}
