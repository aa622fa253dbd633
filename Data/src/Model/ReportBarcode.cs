/*
 * Report record for a barcode on a machine, with a print state, operator and department, IDs of
 * sample, confirm and send log entries, current and previous group names and IDs as strings,
 * purpose text, and two more flags.
 */
using System;

namespace Data.Model
{
    public class ReportBarcode : Object
    {
        /// <summary>
        /// Every numeric field starts at -1 except DangerSure, which starts at -2; the strings and
        /// CreateTime are not set, so they start null and DateTime.MinValue.
        /// </summary>
        public ReportBarcode()
        {
            Id=-1;
            MachineId=-1;
            BarcodeId=-1;
            Status=-1;
            PrintFlag=-1;
            OperId=-1;
            DepId=-1;
            SampleLogId=-1;
            ConfirmLogId=-1;
            SendLogId=-1;
            DangerSure = -2;
            HelpPrintFlag=-1;
        }
        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 BarcodeId { get; set; }
        public Int16 Status { get; set; }
        public Int32 PrintFlag { get; set; }
        public String OperName { get; set; }
        public Int64 OperId { get; set; }
        public DateTime CreateTime { get; set; }
        public Int32 DepId { get; set; }
        public Int64 SampleLogId { get; set; }
        public Int64 ConfirmLogId { get; set; }
        public Int64 SendLogId { get; set; }
        /// <summary>
        /// GroupIdAll holds IDs as one string rather than a list, and nothing here defines how they
        /// are separated.
        /// </summary>
        public String GroupNameAll { get; set; }
        public String GroupIdAll { get; set; }
        public String Purpose { get; set; }
        public String OldGroupNameAll { get; set; }
        public String OldGroupIdAll { get; set; }
        public Int16 DangerSure { get; set; }
        public Int16 HelpPrintFlag { get; set; }
    }
}
