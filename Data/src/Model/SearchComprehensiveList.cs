using System;

namespace Data.Model
{
    /// <summary>
    /// 病人详细信息的验证条件
    /// </summary>
    public class SearchComprehensiveDetail
    {
        /// <summary>
        ///程控码
        /// </summary>
        public int TemplateNumber { get; set; }
        /// <summary>
        /// 条码号
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 年龄类型
        /// </summary>
        public Int16 AgeUnit { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public Int16 Age { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string PatientSexName { get; set; }
        /// <summary>
        /// 项目
        /// </summary>
        public string GroupNameAll { get; set; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime ApplyTime { get; set; }
        /// <summary>
        /// 检验时间
        /// </summary>
        public DateTime InspTime { get; set; }
        /// <summary>
        /// 申请医生
        /// </summary>
        public string ApplyDoc { get; set; }
        /// <summary>
        /// 检验医生
        /// </summary>
        public string InspDoc { get; set; }
        /// <summary>
        /// 确认人
        /// </summary>
        public string ConfirmDoc { get; set; }
        /// <summary>
        /// 仪器名称
        /// </summary>
        public string MachineName { get; set; }
        /// <summary>
        /// 标本类型名称
        /// </summary>
        public string SampleName { get; set; }
        /// <summary>
        /// 标本来源名称
        /// </summary>
        public string PatientTypeName { get; set; }
        /// <summary>
        /// 专业组名称
        /// </summary>
        public string ProfName { get; set; }
        /// <summary>
        /// 申请科室安名称
        /// </summary>
        public string ApplyDepName { get; set; }
        /// <summary>
        /// 申请医院名称
        /// </summary>
        public string ApplyHspName { get; set; }
    }
    /// <summary>
    /// 检验科室和执行人列表所需参数
    /// </summary>
    public class SearchComprehensiveListData
    {
        /// <summary>
        /// 项目编码
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 仪器项目名称
        /// </summary>
        public string MachineItemName { get; set; }
        /// <summary>
        /// 仪器代码
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 仪器名称
        /// </summary>
        public string MachineName { get; set; }
        /// <summary>
        /// 申请医生
        /// </summary>
        public string ApplyDoc { get; set; }
        /// <summary>
        /// 确认人
        /// </summary>
        public string ConfirmName { get; set; }
        /// <summary>
        /// 检验科室
        /// </summary>
        public string InspName { get; set; }
        /// <summary>
        /// 标本类型
        /// </summary>
        public string SampleName { get; set; }
        /// <summary>
        /// 标本规格
        /// </summary>
        public string SampleFomartName { get; set; }
        /// <summary>
        /// 标本项目数
        /// </summary>
        public int ItemCount { get; set; }
        /// <summary>
        /// 标本数
        /// </summary>
        public int SampleCount { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public Double Price { get; set; }
        /// <summary>
        /// 专业编码
        /// </summary>
        public int ProfId { get; set; }
        /// <summary>
        /// 专业名称
        /// </summary>
        public string ProfName { get; set; }
        /// <summary>
        /// 申请科室代码
        /// </summary>
        public int ApplyDep { get; set; }
        /// <summary>
        /// 申请科室
        /// </summary>
        public string ApplyDepName { get; set; }
        /// <summary>
        /// 标本来源名称
        /// </summary>
        public string PatientTypeName { get; set; }
        /// <summary>
        /// 性别名称
        /// </summary>
        public string PatientSexName { get; set; }
        /// <summary>
        /// 申请医院名称
        /// </summary>
        public string ApplyHspName { get; set; }
        /// <summary>
        /// 检验科室名称
        /// </summary>
        public string InspDepName { get; set; }
        public int GroupId { get; set; }
        /// <summary>
        /// 组合项目名称
        /// </summary>
        public string MachineGroupName { get; set; }
        /// <summary>
        /// 组合项目价格
        /// </summary>
        public double MachineGroupPrice { get; set; }
        /// <summary>
        /// 报告时间关键字yyyyMMddHHmm
        /// </summary>
        public string TimeKey { get; set; }
    }
}
