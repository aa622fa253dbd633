using System;

namespace Data.Model
{
    /// <summary>
    ///     按内容分组的工作量对象
    /// </summary>
    public class GetWorkLoadByContent
    {
        public Int64 Id { get; set; }

        /// <summary>
        ///     姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        ///     年龄单位
        /// </summary>
        public Int16 PatientAgeUnit { get; set; }
        /// <summary>
        ///  性别
        /// </summary>
        public Int16 PatientSex { get; set; }

        /// <summary>
        ///     门诊|急诊|住院|体检
        /// </summary>
        public Int16 PatientType { get; set; }

        /// <summary>
        ///     年龄
        /// </summary>
        public Int16 PatientAge { get; set; }

        /// <summary>
        ///     标本名称
        /// </summary>
        public string SampleName { get; set; }

        /// <summary>
        ///     标本规格
        /// </summary>
        public string SampleFomartName { get; set; }

        /// <summary>
        ///     报告状态
        /// </summary>
        public Int16 Status { get; set; }

        /// <summary>
        ///     检验日期
        /// </summary>
        public DateTime InspTime { get; set; }

        /// <summary>
        ///     检验项目
        /// </summary>
        public string InspName { get; set; }

        /// <summary>
        ///     条码
        /// </summary>
        public Int32 TemplateNumber { get; set; }
    }

    /// <summary>
    ///     工作量图形报告条件模型
    /// </summary>
    public class GetWorkLoadChartByInspId
    {
        /// <summary>
        ///     检验项目
        /// </summary>
        public Int64 InspId { get; set; }

        /// <summary>
        ///     总数
        /// </summary>
        public Int32 Count { get; set; }
    }

    /// <summary>
    ///     工作量图形报告条件模型
    /// </summary>
    public class GetWorkLoadChartByApplyDep
    {
        /// <summary>
        ///     送检科室
        /// </summary>
        public Int32 ApplyDep { get; set; }

        /// <summary>
        ///     总数
        /// </summary>
        public Int32 Count { get; set; }
    }

    /// <summary>
    ///     工作量图形报告条件模型
    /// </summary>
    public class GetWorkLoadChartByPatientType
    {
        /// <summary>
        ///     标本类型
        /// </summary>
        public Int32 PatientType { get; set; }

        /// <summary>
        ///     总数
        /// </summary>
        public Int32 Count { get; set; }
    }

    /// <summary>
    ///     工作量图形报告条件模型
    /// </summary>
    public class GetWorkLoadChartByInspPro
    {
        /// <summary>
        ///     专业
        /// </summary>
        public Int32 ProfId { get; set; }

        /// <summary>
        ///     总数
        /// </summary>
        public Int32 Count { get; set; }
    }
}
