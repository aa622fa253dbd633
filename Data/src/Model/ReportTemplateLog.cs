/*
 * Records a barcode against a machine template: the template number, its placement and update
 * times, Status, ProfId, Location, Shelf and a separate PipeliningStatus.
 */
using System;

namespace Data.Model
{
    public class ReportTemplateLog
    {
        /// <summary>
        /// Each numeric property gets -1 and both strings get empty. TemplateTime and
        /// TemplateUpdateTime are left out, so both read as DateTime.MinValue until assigned.
        /// </summary>
        public ReportTemplateLog()
        {
            Id = -1;
            MachineId = -1;
            TemplateNumber = -1;
            BarcodeId = -1;
            Status = -1;
            ProfId = -1;
            Location = "";
            Shelf = "";
            PipeliningStatus = -1;
        }
        public long Id { get; set; }

        public long BarcodeId { get; set; }

        public int MachineId { get; set; }

        public int TemplateNumber { get; set; }

        public DateTime TemplateTime { get; set; }

        public DateTime TemplateUpdateTime { get; set; }

        public short Status { get; set; }

        public int ProfId { get; set; }

        public string Location { get; set; }

        public string Shelf { get; set; }

        public short PipeliningStatus { get; set; }
    }
}
