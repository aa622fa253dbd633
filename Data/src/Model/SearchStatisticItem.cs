using System;
using System.Collections.Generic;

namespace Data.Model
{
    /// <summary>
    ///     报告统计项目信息
    /// </summary>
    public class SearchStatisticItemByWhereCondition
    {
        /// <summary>
        ///     申请起始时间
        /// </summary>
        public string BeginTime { get; set; }

        /// <summary>
        ///     申请截至时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        ///     搜索条件
        /// </summary>
        public string TimeLimit { get; set; }
        /// <summary>
        ///     检查科室
        /// </summary>
        public Int32 InspDep { get; set; }

        /// <summary>
        ///     检查医生
        /// </summary>
        public Int64 InspDoc { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Int16 Sex { get; set; }
        /// <summary>
        /// 检验项目Id
        /// </summary>
        public List<int> ItemId { get; set; }
        /// <summary>
        /// 检验结果大于
        /// </summary>
        public string GreaterThan { get; set; }
        /// <summary>
        /// 检验结果小于
        /// </summary>
        public string LessThan { get; set; }
        /// <summary>
        /// 检验结果大于等于
        /// </summary>
        public string GE { get; set; }
        /// <summary>
        /// 检验结果小于等于
        /// </summary>
        public string LE { get; set; }
        /// <summary>
        /// 检验文本结果包含
        /// </summary>
        public string TextResultContain { get; set; }
        /// <summary>
        /// 检验文本结果非包含
        /// </summary>
        public string TextResultExclusive { get; set; }
        /// <summary>
        /// 结果类型
        /// </summary>
        public List<short> ResultType { get; set; }
        /// <summary>
        /// 医院Id
        /// </summary>
        public int HspId { get; set; }
    }

    /// <summary>
    ///     报告统计项目信息
    /// </summary>
    public class SearchStatisticItemByContent
    {
        public Int64 Id { get; set; }
        /// <summary>
        /// 开单时间
        /// </summary>
        public DateTime InspTime { get; set; }
        /// <summary>
        /// 报告条码
        /// </summary>
        public int TemplateNo { get; set; }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 病人性别
        /// </summary>
        public Int16 PatientSex { get; set; }
        /// <summary>
        /// 病人年龄
        /// </summary>
        public Int16 PatientAge { get; set; }
        /// <summary>
        /// 病人年龄单位
        /// </summary>
        public Int16 PatientAgeUnit { get; set; }
        public string IdHspOut { get; set; }
        public string ApplyDepName { get; set; }
        /// <summary>
        /// 床号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 检验项目Id
        /// </summary>
        public Int32 ItemId { get; set; }
        /// <summary>
        /// 检验项目名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string MachineItemName { get; set; }
        /// <summary>
        /// 项目英文名称
        /// </summary>
        public string MachineItemEname { get; set; }
        /// <summary>
        /// 项目单位
        /// </summary>
        public string MachineItemUnit { get; set; }
        /// <summary>
        /// 检验结果
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 结果状态
        /// </summary>
        public int ResultStatus { get; set; }
        /// <summary>
        /// 参考值
        /// </summary>
        public string Bound { get; set; }
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// 检验医生
        /// </summary>
        public string InspDocName { get; set; }
        /// <summary>
        /// 确认人
        /// </summary>
        public string ConfirmOperName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 检验条码号
        /// </summary>
        public string Barcode { get; set; }
    }
}
