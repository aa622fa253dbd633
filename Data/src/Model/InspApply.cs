using System;

namespace Data.Model
{
    /// <summary>
    /// Database table mapping object InspApply
    /// Created by the T4 tool, please do not modify
    /// </summary>
    public class InspApply
    {
        /// <summary>
        /// InspApply constructor
        /// </summary>
        public InspApply()
        {
            Id = -1L;
            Sex = -1;
            PatientType = -1;
            AgeUnit = -1;
            Age = -1;
            PatientDep = -1;
            CardType = -1;
            PatientId = "";
            PatientIdCard = "";
            Address = "";
            FlagAccurateDiagnosis = -1;
            AccurateDiagnosisDetail = "";
        }
        public long Id { get; set; }
        /// <summary>
        /// 同步医院信息日期和时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 患者性别
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// 患者身份证号
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 诊断结果
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// 病史
        /// </summary>
        public string History { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 医院住院号
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 患者类型
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 床位号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 出生年月
        /// </summary>
        public DateTime BirthDate { get; set; }
        /// <summary>
        /// 年龄单位（1年2月3天）
        /// </summary>
        public short AgeUnit { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public short Age { get; set; }
        /// <summary>
        /// 病人科室
        /// </summary>
        public int PatientDep { get; set; }
        /// <summary>
        /// 患者联系电话
        /// </summary>
        public string PatientPhone { get; set; }
        public short CardType { get; set; }
        public string PatientId { get; set; }
        public string PatientIdCard { get; set; }
        public string Address { get; set; }
        public short FlagAccurateDiagnosis { get; set; }
        public string AccurateDiagnosisDetail { get; set; }
    }

}
