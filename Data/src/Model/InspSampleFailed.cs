/*
 * Property holder whose constructor presets OperName to the empty string and all seven numeric
 * members to -1, so a new instance reads -1 for each of them.
 */
using System;

namespace Data.Model
{
    public partial class InspSampleFailed
    {
        public InspSampleFailed()
        {
            Id = -1;
            OperName = "";
            OperId = -1;
            DepId = -1;
            RefuseType = -1;
            BarcodeId = -1;
            ReportBarcodeId = -1;
            InspType = -1;
        }

        public long Id { get; set; }

        public string OperName { get; set; }

        public long OperId { get; set; }

        public int DepId { get; set; }

        /// <summary>
        /// The only member the constructor skips, so it starts at DateTime.MinValue.
        /// </summary>
        public DateTime CreateTime { get; set; }

        public long RefuseType { get; set; }

        public long BarcodeId { get; set; }

        public long ReportBarcodeId { get; set; }

        public short InspType { get; set; }
    }
}
