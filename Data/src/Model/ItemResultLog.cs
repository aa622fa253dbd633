/*
 * Plain holder with no constructor that gathers identifiers, times, patient-named fields and
 * operator fields in one flat object; every member keeps its type default until assigned.
 */
using System;

namespace Data.Model
{
    public partial class ItemResultLog
    {
        /// <summary>
        /// 检验明细
        /// </summary>
        public long Id { get; set; }

        public string Barcode { get; set; }

        public long ReportBarcodeId { get; set; }

        public string SampleName { get; set; }

        public string SignDep { get; set; }

        public int TemplateNumber { get; set; }

        /// <summary>
        /// UpdateTime, CreateTime and OperaTime are separate DateTime members, each
        /// DateTime.MinValue when unassigned.
        /// </summary>
        public DateTime UpdateTime { get; set; }

        public DateTime CreateTime { get; set; }

        public string AgeUnit { get; set; }

        /// <summary>
        /// A short, so Age is limited to -32768 through 32767; AgeUnit is a separate string.
        /// </summary>
        public short Age { get; set; }

        public string PatientName { get; set; }

        public string MachineName { get; set; }

        public string Sex { get; set; }

        public string BedNo { get; set; }

        public string PatientType { get; set; }

        public string IdCard { get; set; }

        public string ApplyDoc { get; set; }

        public string GroupNameAll { get; set; }

        public string ImgUrl { get; set; }

        public DateTime OperaTime { get; set; }

        public string OperName { get; set; }

        public string DepName { get; set; }
    }
}
