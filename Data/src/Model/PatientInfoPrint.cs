using System;

namespace Data.Model
{
    /// <summary>
    /// 患者信息打印
    /// </summary>
    public class PatientInfoPrint
    {
        /// <summary>
        /// Id
        /// </summary>
        public Int64 Id { set; get; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { set; get; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string PatientName { set; get; }
        /// <summary>
        /// 标本类型
        /// </summary>
        public string SampleName { set; get; }
        /// <summary>
        /// 年龄
        /// </summary>
        public string Age { set; get; }
        /// <summary>
        /// 条码
        /// </summary>
        public int TemplateNumber { set; get; }
        /// <summary>
        /// 送检科室
        /// </summary>
        public string DepName { set; get; }
        /// <summary>
        /// 检验项目
        /// </summary>
        public string InspName { set; get; }


        public long InspNameId { set; get; }
        /// <summary>
        /// 检验时间
        /// </summary>
        public DateTime ReportTime { set; get; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime CreateTime { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public string CommentContent { set; get; }
        /// <summary>
        /// 床号
        /// </summary>
        public string BedNo { set; get; }
        /// <summary>
        /// 住院号
        /// </summary>
        public string IdHspOut { set; get; }
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string Diagnosis { set; get; }
        /// <summary>
        /// 门诊|急诊|住院|体检|对外服务
        /// </summary>
        public string PatientType { set; get; }
        /// <summary>
        /// 检验设备名称
        /// </summary>
        public string MachineName { set; get; }
        /// <summary>
        /// 送检医生
        /// </summary>
        public string ApplyDoc { set; get; }


        public long ApplyDocId { set; get; }
        /// <summary>
        /// 检验医生
        /// </summary>
        public string CheckName { set; get; }


        public long CheckNameId { set; get; }
        /// <summary>
        /// 标本说明
        /// </summary>
        public string Layout { set; get; }
        /// <summary>
        /// 开搜时间
        /// </summary>
        public DateTime ApplyTime { set; get; }
        /// <summary>
        /// 医院Id
        /// </summary>
        public int HspId { set; get; }
        /// <summary>
        /// 组合项目名称
        /// </summary>
        public string GroupNameAll { set; get; }
        /// <summary>
        /// 签收时间
        /// </summary>
        public DateTime SignTime { set; get; }
        /// <summary>
        /// 报告条码id
        /// </summary>
        public Int64 BarcodeId { set; get; }
        /// <summary>
        /// 送检医生所在的医院ID
        /// </summary>
        public Int32 ApplyHspID { set; get; }
        /// <summary>
        /// 结算类别
        /// </summary>
        public string FeeName { get; set; }
        /// <summary>
        /// 采样时间
        /// </summary>
        public DateTime CollectTime { get; set; }
        /// <summary>
        /// 采样人
        /// </summary>
        public string CollectName { set; get; }
        public Int64 CollectNameId { set; get; }
        /// <summary>
        /// 仪器ID
        /// </summary>
        public Int32 MachineId { set; get; }


        /// <summary>
        /// 身份证
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 病史
        /// </summary>
        public string History { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 病历号
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 外观评价
        /// </summary>
        public string Surface { get; set; }
        /// <summary>
        /// 技术评价
        /// </summary>
        public string Skill { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 试管规格名称
        /// </summary>
        public string SampleFomartName { get; set; }
        /// <summary>
        /// 送检人
        /// </summary>
        public string SendName { get; set; }

        /// <summary>
        /// 送检人
        /// </summary>
        public Int64 SendNameId { get; set; }
        /// <summary>
        /// 送检时间
        /// </summary>
        public DateTime DeliverTime { get; set; }
        /// <summary>
        /// 送检签收人
        /// </summary>
        public string DeliverName { get; set; }

        /// <summary>
        /// 送检签收人
        /// </summary>
        public Int64 DeliverNameId { get; set; }

        /// <summary>
        /// 样本状态(条码维度)
        /// </summary>
        public string SampleStatus { set; get; }

        /// <summary>
        /// 组合ids
        /// </summary>
        public string GroupIdAll { get; set; }
    }
}
