using System;
using System.Collections.Generic;

namespace Data.Model
{
    /// <summary>
    /// 安标准条件搜索报告信息实体类
    /// </summary>
    public class SearchReportInfoByWhereCondition
    {
        /// <summary>
        /// 构造
        /// </summary>
        public SearchReportInfoByWhereCondition()
        {
            Low = -1;
            High = -1;
            Normal = -1;
            Yin = -1;
            Yang = -1;
            Result = -1;
            ApplyHsp = -1;
            ApplyArea = -1;
            Status = new List<int>();
            ProfId = new List<int>();
            DictFee = new List<long>();
            ApplyFee = new List<long>();
            MachineId = new List<int>();
            Age = "";
            AgeUnit = -1;
            ApplyDep = -1;
            ApplyDoc = -1;
            ApplyHsp = -1;
            BedNo = new List<string>();
            DangerGerm = -1;
            DangerItem = -1;
            Diagnosis = "";
            GroupId = "-1";
            InspDep = -1;
            InspDoc = -1;
            PatientType = -1;
            PrintFlag = -1;
            ReadFlag = -1;
            SampleId = new List<int>();
            Sex = -1;
            FlagCenter = 0;//1：查外部
        }
        /// <summary>
        /// 申请起始时间
        /// </summary>
        public string BeginTime { get; set; }
        /// <summary>
        /// 申请截至时间
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 身份证
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 病案号
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string Diagnosis { get; set; }

        /// <summary>
        /// 患者姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 患者类型
        /// </summary>
        public Int16 PatientType { get; set; }

        /// <summary>
        /// 申请科室
        /// </summary>
        public Int32 ApplyDep { get; set; }
        /// <summary>
        /// 申请医生
        /// </summary>
        public Int64 ApplyDoc { get; set; }
        /// <summary>
        /// 床号
        /// </summary>
        public IList<string> BedNo { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 检查科室
        /// </summary>
        public Int32 InspDep { get; set; }
        /// <summary>
        /// 检查医生
        /// </summary>
        public Int64 InspDoc { get; set; }
        /// <summary>
        /// 仪器Id列表
        /// </summary>
        public IList<Int32> MachineId { get; set; }
        /// <summary>
        /// 模板编码
        /// </summary>
        public IList<Int32> TemplateNo { get; set; }
        /// <summary>
        /// 组合项目
        /// </summary>
        public string GroupId { get; set; }
        /// <summary>
        /// 标本Id列表
        /// </summary>
        public IList<Int32> SampleId { get; set; }
        /// <summary>
        /// 搜索条件
        /// </summary>
        public string TimeLimit { get; set; }
        /// <summary>
        /// 时间关键字
        /// </summary>
        public string TimeKey { get; set; }
        /// <summary>
        /// 状态列表
        /// </summary>
        public IList<int> Status { get; set; }
        /// <summary>
        /// 专业列表
        /// </summary>
        public IList<int> ProfId { get; set; }
        /// <summary>
        /// 打印标记
        /// </summary>
        public Int16 PrintFlag { get; set; }
        /// <summary>
        /// 加急标记
        /// </summary>
        public Int16 FastFlag { get; set; }
        /// <summary>
        /// 危急菌
        /// </summary>
        public Int16 DangerGerm { get; set; }
        /// <summary>
        /// 危急值
        /// </summary>
        public Int16 DangerItem { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Int16 Sex { get; set; }
        /// <summary>
        /// 年龄单位
        /// </summary>
        public Int16 AgeUnit { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public string Age { get; set; }
        /// <summary>
        /// 审核标记
        /// </summary>
        public Int16 ReadFlag { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public string ReadTimeLimit { get; set; }
        /// <summary>
        /// 审核期限日期
        /// </summary>
        public Int16 ReadDay { get; set; }

        /// <summary>
        /// 危急值报危阴阳统计
        /// -1：不查
        ///  0：阴
        ///  1：阳
        /// </summary>
        public Int16 DangerReadType { get; set; }

        /// <summary>
        /// 标本类型
        /// </summary>
        public int SampleType { get; set; }
        /// <summary>
        /// 检验医院Id
        /// </summary>
        public IList<Int32> InspHspId { get; set; }
        /// <summary>
        /// 申请医院Id
        /// </summary>
        public IList<Int32> ApplyHspId { get; set; }
        /// <summary>
        /// 低
        /// </summary>
        public Int16 Low { get; set; }
        /// <summary>
        /// 高
        /// </summary>
        public Int16 High { get; set; }
        /// <summary>
        /// 正常
        /// </summary>
        public Int16 Normal { get; set; }
        /// <summary>
        /// 阴
        /// </summary>
        public Int16 Yin { get; set; }
        /// <summary>
        /// 阳
        /// </summary>
        public Int16 Yang { get; set; }
        /// <summary>
        /// 结果(单独搜索阳性、正常)
        /// </summary>
        public Int16 Result { get; set; }
        /// <summary>
        /// 申请医院Id
        /// </summary>
        public int ApplyHsp { get; set; }
        /// <summary>
        /// 病历号
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 结算类别
        /// </summary>
        public IList<Int64> ApplyFee { get; set; }
        /// <summary>
        /// 关联条码
        /// </summary>
        public string RelBarcode { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public long ApplyArea { get; set; }
        /// <summary>
        /// 来院方式
        /// </summary>
        public IList<Int64> DictFee { get; set; }
        /// <summary>
        /// 身份证
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortKey { get; set; }
        /// <summary>
        /// 是否跨院区查询(包内先忽略，选取b.CreateTime即可)
        /// </summary>
        public Int16 FlagCenter { get; set; }
    }

    /// <summary>
    /// 安内容条件搜索报告信息实体类
    /// </summary>
    public class SearchReportInfoByContent
    {
        /// <summary>
        /// 报告条码表主键
        /// </summary>
        public Int64 BarcodeId { get; set; }
        /// <summary>
        /// 报告条码
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 打印标记
        /// </summary>
        public Int16 PrintFlag { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 检查项目名称
        /// </summary>
        public string InspName { get; set; }
        /// <summary>
        /// 检查价格
        /// </summary>
        public string InspPrice { get; set; }
        /// <summary>
        /// 年龄单位
        /// </summary>
        public Int16 PatientAgeUnit { get; set; }
        /// <summary>
        /// 性别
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
        /// 诊断
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string StatusName { get; set; }
        /// <summary>
        /// 操作科室
        /// </summary>
        public string OperDep { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string OperName { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperTime { get; set; }
        /// <summary>
        /// 组合项目分组
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 报告模板Id
        /// </summary>
        public long TemplateId { get; set; }

        /// <summary>
        /// 加急标记
        /// </summary>
        public Int16 FastFlag { get; set; }
        /// <summary>
        /// 仪器状态
        /// </summary>
        public Int16 MachineStatus { get; set; }
        /// <summary>
        /// 标记（加急，危急值提示）
        /// </summary>
        public string Mark { get; set; }
        /// <summary>
        /// 报告条码
        /// </summary>
        public int TemplateNo { get; set; }
        /// <summary>
        /// 床号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 检查科室
        /// </summary>
        public string InspDep { get; set; }
        /// <summary>
        /// 确认人
        /// </summary>
        public string ConfirmName { get; set; }
        /// <summary>
        /// 仪器时间
        /// </summary>
        public DateTime MachineTime { get; set; }
        /// <summary>
        /// 报告时间
        /// </summary>
        public DateTime ReportTime { get; set; }
        /// <summary>
        /// 仪器代码
        /// </summary>
        public string MachineCode { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 专业
        /// </summary>
        public string ProfName { get; set; }
        /// <summary>
        /// 标本规格
        /// </summary>
        public string SampleFomartName { get; set; }
        /// <summary>
        /// 标本类型名称
        /// </summary>
        public string SampleName { get; set; }
        public DateTime DeliverTime { get; set; }
        public string DeliverName { get; set; }
        public DateTime SignTime { get; set; }
        public string SignName { get; set; }
        /// <summary>
        /// 申请科室联系电话
        /// </summary>
        public string OperDepPhone { get; set; }
        /// <summary>
        /// 申请医生联系电话
        /// </summary>
        public string OperPhone { get; set; }
        /// <summary>
        /// 患者电话
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 外观评价
        /// </summary>
        public string SurfaceComment { get; set; }
        /// <summary>
        /// 技术评价
        /// </summary>
        public string SkillComment { get; set; }
        public string CommentContent { get; set; }
        /// <summary>
        /// 危急值报危阴阳统计
        ///  0：阴
        ///  1：阳
        /// </summary>
        public Int16 DangerReadType { get; set; }
        /// <summary>
        /// 标本类型 0全部样本 1门诊样本 2住院样本 3体检样本
        /// </summary>
        public Int16 SampleType { get; set; }
        /// <summary>
        /// 申请科室
        /// </summary>
        public Int32 ApplyDep { get; set; }
        /// <summary>
        /// 仪器Id
        /// </summary>
        public Int32 MachineId { get; set; }
        /// <summary>
        /// 采样时间
        /// </summary>
        public DateTime CollectTime { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 病历号
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 病案号
        /// </summary>
        public string PatientId { get; set; }
        public string CollectName { get; set; }
        /// <summary>
        /// 确认时间
        /// </summary>
        public DateTime ConfirmTime { get; set; }
        /// <summary>
        /// 送检人
        /// </summary>
        public string SendName { get; set; }
    }
}
