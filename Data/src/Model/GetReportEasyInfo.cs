using System;

namespace Data.Model
{
    /// <summary>
    /// 按条码查询报告
    /// </summary>
    public class GetReportEasyInfo
    {
        /// <summary>
        /// 仪器名称
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public Int32 TemplateNumber { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 病人姓别
        /// </summary>
        public Int16 Sex { get; set; }

        public string Diagnosis { get; set; }

        /// <summary>
        /// 年龄单位
        /// </summary>
        public Int16 AgeUnit { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public Int16 Age { get; set; }

        /// <summary>
        /// 申请科室
        /// </summary>
        public string ApplyDep { get; set; }

        /// <summary>
        /// 门诊|急诊|住院|体检|对外服务
        /// </summary>
        public Int16 PatientType { get; set; }

        /// <summary>
        /// 申请医生
        /// </summary>
        public string ApplyDoc { get; set; }

        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime ApplyTime { get; set; }

        /// <summary>
        /// 报告项目
        /// </summary>
        public string GroupNameAll { get; set; }

        /// <summary>
        /// 检验科室
        /// </summary>
        public string InspName { get; set; }
    }
}
