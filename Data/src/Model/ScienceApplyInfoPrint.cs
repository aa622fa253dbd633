using System;

namespace Data.Model
{
    /// <summary>
    /// 申请单信息
    /// </summary>
    public class ScienceApplyInfoPrint
    {
        /// <summary>
        /// 报告条码表Id
        /// </summary>
        public long ReportID { get; set; }
        /// <summary>
        /// 送检单位
        /// </summary>
        public string InspectionUnit { get; set; }
        /// <summary>
        /// 送检人
        /// </summary>
        public string InspectionRen { get; set; }
        /// <summary>
        /// 送检人电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 送检人电子邮箱
        /// </summary>
        public string Emall { get; set; }
        /// <summary>
        /// 样本类型
        /// </summary>
        public string SampleName { get; set; }
        /// <summary>
        /// 样本种类
        /// </summary>
        public int SampleCount { get; set; }
        /// <summary>
        /// 样本编号
        /// </summary>
        public string SampleNo { get; set; }
        /// <summary>
        /// 检验项目
        /// </summary>
        public string GroupNameAll { get; set; }
        /// <summary>
        /// 检验人
        /// </summary>
        public string TestedBy { get; set; }
        /// <summary>
        /// 检验完成日期
        /// </summary>
        public DateTime TestDate { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string ReviewedBy { get; set; }
        /// <summary>
        /// 报告发出日期
        /// </summary>
        public DateTime ReportDate { get; set; }
        /// <summary>
        /// 样本接收日期
        /// </summary>
        public DateTime ReceivedOnDate { get; set; }
        /// <summary>
        /// 标签打印方案
        /// </summary>
        public string PrintLayout { get; set; }
        /// <summary>
        /// 条码号
        /// </summary>
        public int TemplateNumber { get; set; }
        /// <summary>
        /// 关联信息
        /// </summary>
        public string ExcelOrReportForms { get; set; }
        /// <summary>
        /// 标签送货方式 0 Excel标签 1 更改送货方式
        /// </summary>
        public int TagType { get; set; }
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string PatientName { get; set; }
    }
}
