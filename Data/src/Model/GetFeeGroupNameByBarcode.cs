/*
 * Links a barcode to its fee name, group alias, ProfName and machine name, with ids for the
 * barcode, machine and group.
 */
using System;

namespace Data.Model
{
    public class GetFeeGroupNameByBarcode
    {
        public long BarcodeId { get; set; }
        public string Barcode { get; set; }
        public string MachineName { get; set; }
        public string GroupAlias { get; set; }
        public string FeeName { get; set; }

        public int MachineId { get; set; }
        public string ProfName { get; set; }
        public long GroupId { get; set; }
        /// <summary>
        /// MachinePrintCount is a 16-bit integer, so values above 32767 cannot be held.
        /// </summary>
        public Int16 MachinePrintCount { get; set; }
    }
}
