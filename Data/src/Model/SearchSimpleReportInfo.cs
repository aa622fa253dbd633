using System;
using System.Collections.Generic;

namespace Data.Model
{
    /// <summary>
    ///     一般的报告搜索条件
    /// </summary>
    public class SearchSimpleReportInfoByWhereCondition
    {
        /// <summary>
        /// 构造
        /// </summary>
        public SearchSimpleReportInfoByWhereCondition()
        {
            HspId = -1;
        }
        /// <summary>
        ///     申请起始时间
        /// </summary>
        public string BeginTime { get; set; }

        /// <summary>
        ///     申请截至时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        ///     身份证
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        ///     病案号
        /// </summary>
        public string IdHspOut { get; set; }

        /// <summary>
        ///     组合项目
        /// </summary>
        public IList<long> ApplyGroupId { get; set; }

        /// <summary>
        ///     病历号
        /// </summary>
        public string PatientId { get; set; }

        /// <summary>
        ///     身份证
        /// </summary>
        public string PatientIdCard { get; set; }

        /// <summary>
        ///     医院Id
        /// </summary>
        public Int32 HspId { get; set; }

        /// <summary>
        ///     搜索条件
        /// </summary>
        public string TimeLimit { get; set; }

        /// <summary>
        ///     状态列表
        /// </summary>
        public IList<int> Status { get; set; }
    }

    /// <summary>
    ///     一般的报告搜索返回
    /// </summary>
    public class SearchSimpleReportInfoByContent
    {
        /// <summary>
        /// 医院名称
        /// </summary>
        public string HspName { get; set; }
        /// <summary>
        /// 检验科室
        /// </summary>
        public string InspName { get; set; }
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
        ///     诊断
        /// </summary>
        public string Diagnosis { get; set; }

        /// <summary>
        ///     操作科室
        /// </summary>
        public string OperDep { get; set; }

        /// <summary>
        ///     操作人
        /// </summary>
        public string OperName { get; set; }

        /// <summary>
        ///     操作时间
        /// </summary>
        public DateTime OperTime { get; set; }

        /// <summary>
        ///     组合项目分组
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        ///     报告模板Id
        /// </summary>
        public long TemplateId { get; set; }

        /// <summary>
        ///     报告条码
        /// </summary>
        public Int32 TemplateNo { get; set; }

        /// <summary>
        ///     床号
        /// </summary>
        public string BedNo { get; set; }

        /// <summary>
        ///     检查科室
        /// </summary>
        public string InspDep { get; set; }

        /// <summary>
        ///     确认人
        /// </summary>
        public string ConfirmName { get; set; }

        /// <summary>
        ///     仪器时间
        /// </summary>
        public DateTime MachineTime { get; set; }

        /// <summary>
        ///     报告时间
        /// </summary>
        public DateTime ReportTime { get; set; }

        /// <summary>
        ///     试管规格名称
        /// </summary>
        public string SampleFomartName { get; set; }

        /// <summary>
        ///     标本类型名称
        /// </summary>
        public string SampleName { get; set; }

        /// <summary>
        ///     签收时间
        /// </summary>
        public DateTime SignTime { get; set; }

        /// <summary>
        ///     签收人
        /// </summary>
        public string SignName { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string CommentContent { get; set; }
        /// <summary>
        /// 病历号
        /// </summary>
        public string IdHspOut { get; set; }
    }
}
