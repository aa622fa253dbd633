using System;

namespace Data.Model
{
    /// <summary>
    /// 按条码查询报告
    /// </summary>
    public class GetReportInfoByInterFace
    {
        /// <summary>
        /// 报告Id
        /// </summary>
        public Int64 Id { get; set; }

        /// <summary>
        /// 仪器ID
        /// </summary>
        public Int32 MachineId { get; set; }

        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime ApplyTime { get; set; }

        /// <summary>
        /// 检验日期
        /// </summary>
        public DateTime InspTime { get; set; }

        /// <summary>
        /// 报告日期
        /// </summary>
        public DateTime ReportTime { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public Int16 Sex { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        /// 病历号
        /// </summary>
        public string PatientId { get; set; }

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string Diagnosis { get; set; }

        /// <summary>
        /// 病史
        /// </summary>
        public string History { get; set; }

        /// <summary>
        /// 年龄单位
        /// </summary>
        public Int16 AgeUnit { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public Int16 Age { get; set; }

        /// <summary>
        /// 报告类型
        /// </summary>
        public Int16 ReportType { get; set; }

        /// <summary>
        /// 医院
        /// </summary>
        public string HspName { get; set; }

        /// <summary>
        /// 标本
        /// </summary>
        public string SampleName { get; set; }

        /// <summary>
        /// 标本类型编码
        /// </summary>
        public int SampleId { get; set; }

        /// <summary>
        /// 报告条码表主键
        /// </summary>
        public long BarcodeId { get; set; }
        /// <summary>
        /// 报告条码
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// 关联条码
        /// </summary>
        public string RelBarcode { get; set; }

        /// <summary>
        /// 费用类别
        /// </summary>
        public string Fee{ get; set; }

        /// <summary>
        /// 申请科室
        /// </summary>
        public string ApplyDepName { get; set; }

        /// <summary>
        /// 打印标记
        /// </summary>
        public Int16 PrintFlag { get; set; }

        /// <summary>
        /// 报告状态
        /// </summary>
        public string StatusName { get; set; }

        /// <summary>
        /// 申请科室Id
        /// </summary>
        public Int32 ApplyDep { get; set; }

        /// <summary>
        /// 检验科室名称
        /// </summary>
        public string InspName { get; set; }

        /// <summary>
        /// 报告医生
        /// </summary>
        public string ReportName { get; set; }

        /// <summary>
        /// 开单医生
        /// </summary>
        public string ApplyName { get; set; }

        /// <summary>
        /// 检验科室Id
        /// </summary>
        public Int64 InspNameId { get; set; }

        /// <summary>
        /// 报告医生Id
        /// </summary>
        public Int64 ReportNameId { get; set; }

        /// <summary>
        /// 开单医生Id
        /// </summary>
        public Int64 ApplyNameId { get; set; }





        /// <summary>
        /// 住院号
        /// </summary>
        public string IdHspOut { get; set; }

        /// <summary>
        /// 门诊|急诊|住院|体检|对外服务
        /// </summary>
        public Int16 PatientType { get; set; }

        /// <summary>
        /// 床号
        /// </summary>
        public string BedNo { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string CommentContent { get; set; }

        /// <summary>
        /// 报告打印条码
        /// </summary>
        public Int32 TemplateNumber { set; get; }

        /// <summary>
        /// 帮助打印
        /// </summary>
        public Int16 HelpPrintFlag { set; get; }
        /// <summary>
        /// 检验科室名称
        /// </summary>
        public string InspDepName { set; get; }
        /// <summary>
        /// 签收时间
        /// </summary>
        public DateTime SignTime { set; get; }
        /// <summary>
        /// 组合Id
        /// </summary>
        public string GroupIdAll { set; get; }
        /// <summary>
        /// 采样时间
        /// </summary>
        public DateTime CollectTime { get; set; }
        /// <summary>
        /// 送检人
        /// </summary>
        public string SendName { get; set; }

    }
}
