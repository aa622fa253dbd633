using System;

namespace Data.Model
{
    /// <summary>
    /// 按条码查询报告
    /// </summary>
    public class GetSimpleReportInfo
    {
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 检验日期
        /// </summary>
        public DateTime InspTime { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public Int16 Age { get; set; }
        /// <summary>
        /// 年龄单位
        /// </summary>
        public Int16 AgeUnit { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Int16 Sex { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 标本来源
        /// </summary>
        public Int16 PatientType { get; set; }

        /// <summary>
        /// 报告Id
        /// </summary>
        public Int64 ReportId { get; set; }

        /// <summary>
        /// 送检时间
        /// </summary>
        public DateTime SendTime { get; set; }
        /// <summary>
        /// 检验类型
        /// </summary>
        public Int16 InspType { get; set; }
    }
}
