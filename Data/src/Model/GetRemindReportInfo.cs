using System;

namespace Data.Model
{
    /// <summary>
    /// 按条码查询报告
    /// </summary>
    public class GetRemindReportInfo
    {
        /// <summary>
        /// 报告Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 病人年龄单位
        /// </summary>
        public Int16 PatientAgeUnit { get; set; }
        /// <summary>
        /// 病人性别
        /// </summary>
        public Int16 PatientSex { get; set; }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 病人年龄
        /// </summary>
        public Int16 PatientAge { get; set; }
        /// <summary>
        /// 病人类型
        /// </summary>
        public Int16 PatientType { get; set; }
        /// <summary>
        /// 报告条码
        /// </summary>
        public Int32 TemplateNo { get; set; }
        /// <summary>
        /// 组合项目分组
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 仪器时间
        /// </summary>
        public DateTime MachineTime { get; set; }
    }
}
