using System;

namespace Data.Model
{
    public class SearchRdResultInfo
    {
        /// <summary>
        /// 住院、门诊标识
        /// </summary>
        public string Mark { get; set; }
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
        /// 身份证
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 门诊号/住院号
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 病案号
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 床号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 检验目的
        /// </summary>
        public string MicrobePurpose { get; set; }
        /// <summary>
        /// 检验号
        /// </summary>
        public Int32 TemplateNo { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 标本名称
        /// </summary>
        public string SampleName { get; set; }
        /// <summary>
        /// 标本状态
        /// </summary>
        public string SampleFomartName { get; set; }
        /// <summary>
        /// 细菌名称
        /// </summary>
        public string GermName { get; set; }
        /// <summary>
        /// 耐药性分类名称
        /// </summary>
        public string RdClass { get; set; }
        /// <summary>
        /// 耐药性名称
        /// </summary>
        public string RdType { get; set; }
        /// <summary>
        /// 病人类型
        /// </summary>
        public Int16 PatientType { get; set; }
        /// <summary>
        /// 申请医生
        /// </summary>
        public string ApplyDoc { get; set;}
        /// <summary>
        /// 申请科室
        /// </summary>
        public string ApplyDep { get; set; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime ApplyTime { get; set; }
        /// <summary>
        /// 送检科室
        /// </summary>
        public string InspDep { get; set; }
        /// <summary>
        /// 检验医生
        /// </summary>
        public string InspName { get; set; }
        /// <summary>
        /// 检验时间
        /// </summary>
        public DateTime InspTime { get; set; }
        /// <summary>
        /// 审核医生
        /// </summary>
        public string ConfirmName { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime ConfirmTime { get; set; }
        /// <summary>
        /// 发送人
        /// </summary>
        public string SendName { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendTime { get; set; }
        /// <summary>
        /// 处理医师
        /// </summary>
        public string ProfName { get; set; }
        /// <summary>
        /// 仪器编号
        /// </summary>
        public string MachineCode { get; set; }
        /// <summary>
        /// 签收人
        /// </summary>
        public string SignName { get; set; }
        /// <summary>
        /// 签收时间
        /// </summary>
        public DateTime SignTime { get; set; }
        /// <summary>
        /// 采样时间
        /// </summary>
        public DateTime CollectTime { get; set; }
        /// <summary>
        /// 采集人
        /// </summary>
        public string CollectName { get; set; }
        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime DeliverTime { get; set; }
        /// <summary>
        /// 接收人
        /// </summary>
        public string DeliverName { get; set; }
        /// <summary>
        /// 模板Id
        /// </summary>
        public Int64 TemplateId { get; set; }
    }
}
