using System;

namespace Data.Model
{
    /// <summary>
    /// 按条码查询报告
    /// </summary>
    public class SimpleReportInfoClinic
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
        /// 检验类型
        /// </summary>
        public Int16 InspType { get; set; }

        public string PeyType { get; set; }

        public string BreedType { get; set; }

        /// <summary>
        /// 采样时间
        /// </summary>
        public DateTime CollectTime { get; set; }

        /// <summary>
        /// 签收时间
        /// </summary>
        public DateTime SignTime { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string OperaName { set; get; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Phone { set; get; }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email { set; get; }
        /// <summary>
        /// 申请医生
        /// </summary>
        public string ApplyDoc { set; get; }
        /// <summary>
        /// 申请医院
        /// </summary>
        public string ApplyHsp { set; get; }
    }
}
