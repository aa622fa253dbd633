using System;

namespace Data.Model
{
    public class GetWarnDangerRemind
    {
        /// <summary>
        ///     仪器名称
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        ///     条码
        /// </summary>
        public Int32 TemplateNumber { get; set; }

        /// <summary>
        ///     条码
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        ///     病人姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        ///     病人科室
        /// </summary>
        public string PatientDep { get; set; }

        /// <summary>
        ///     病案号
        /// </summary>
        public string IdHspOut { get; set; }


        /// <summary>
        ///     报告主表
        /// </summary>
        public Int64 TemplateId { get; set; }

        public Int64 BarcodeId { get; set; }
    }
}
