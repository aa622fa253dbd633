/*
 * Plain holder with no constructor whose fifteen members all also appear in ItemResultLog with the
 * same types; each starts at its type default until assigned.
 */
using System;

namespace Data.Model
{
    public partial class MicrobeResultLog
    {
        /// <summary>
        /// 微生物检验明细
        /// </summary>
        public string SampleName { get; set; }

        public string MachineName { get; set; }

        public int TemplateNumber { get; set; }

        public string DepName { get; set; }

        public long ReportBarcodeId { get; set; }

        public DateTime CreateTime { get; set; }

        public string AgeUnit { get; set; }

        /// <summary>
        /// A short, as in ItemResultLog, paired with the AgeUnit string.
        /// </summary>
        public short Age { get; set; }

        public string PatientName { get; set; }

        public string Sex { get; set; }

        public string ApplyDoc { get; set; }

        public string PatientType { get; set; }

        public string IdCard { get; set; }

        public string Barcode { get; set; }

        public string GroupNameAll { get; set; }
    }
}
