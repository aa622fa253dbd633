using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestAddReportInnerExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestAddReportInner();
        }
    }
    /// <summary>
    /// 报告信息上传
    /// </summary>
    public class RequestAddReportInner
    {
        /// <summary>
        /// 报告单标识， 必须
        /// </summary>
        public long ReportId { get; set; }
        /// <summary>
        /// 申请时间， 
        /// </summary>
        public string ApplyTime { get; set; }
        /// <summary>
        /// 申请人ID（HIS）， 
        /// </summary>
        public long ApplyUseId { get; set; }
        /// <summary>
        /// 申请人姓名， 
        /// </summary>
        public string ApplyUseName { get; set; }
        /// <summary>
        /// 申请科室ID， 必须
        /// </summary>
        public int ApplyDepId { get; set; }
        /// <summary>
        /// 报告采集时间， 
        /// </summary>
        public string CollectTime { get; set; }
        /// <summary>
        /// 传检时间， 
        /// </summary>
        public string SignTime { get; set; }
        /// <summary>
        /// 检验时间， 
        /// </summary>
        public string InspTime { get; set; }
        /// <summary>
        /// 检验人ID， 
        /// </summary>
        public long InspUserId { get; set; }
        /// <summary>
        /// 检验人名称 ， 
        /// </summary>
        public string InspUserName { get; set; }
        /// <summary>
        /// 检验科ID， 必须
        /// </summary>
        public int InspDepId { get; set; }
        /// <summary>
        /// 审核时间， 
        /// </summary>
        public string ConfirmTime { get; set; }
        /// <summary>
        /// 审核人ID ， 
        /// </summary>
        public long ConfirmUserId { get; set; }
        /// <summary>
        /// 审核人姓名，  
        /// </summary>
        public string ConfirmUserName { get; set; }
        /// <summary>
        /// 提交打印时间， 
        /// </summary>
        public string SendTime { get; set; }
        /// <summary>
        /// 打印人ID， 
        /// </summary>
        public long SendUserId { get; set; }
        /// <summary>
        /// 打印人姓名， 
        /// </summary>
        public string SendUserName { get; set; }
        /// <summary>
        /// 项目组名集合(如：生化四项). 必须
        /// </summary>
        public string GroupNameAll { get; set; }
        /// <summary>
        /// 项目组ID集合(如：123,234)， 必须
        /// </summary>
        public string GroupIdAll { get; set; }
        /// <summary>
        /// 检验仪器ID， 
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 模板ID， 
        /// </summary>
        public int ProfId { get; set; }
        /// <summary>
        /// 模板编号， 
        /// </summary>
        public int TemplateNumber { get; set; }

        /// <summary>
        /// 患者身份证号
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 患者性别（0：女， 1：男（-1：未填写））， 
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// 患者姓名， 
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 临床诊断， 
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// 检验标识， 
        /// </summary>
        public string History { get; set; }
        /// <summary>
        /// 检验总价(留两位2.12)， 
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 年龄单位0:岁 1：月 2：天， 
        /// </summary>
        public short AgeUnit { get; set; }
        /// <summary>
        /// 年龄， 
        /// </summary>
        public short Age { get; set; }
        /// <summary>
        /// 住院号， 
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 病人类型0：门诊 1：住院 2：体检（-1：未填写）， 
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 床号， 
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 标本类型ID， 必须
        /// </summary>
        public int SampleId { get; set; }
        /// <summary>
        /// 标本类型ID异物查找用， 必须
        /// </summary>
        public int SampleFomartId { get; set; }
        /// <summary>
        /// 手机号， 
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 加急标志 1：加急 0：普通， 
        /// </summary>
        public short FastFlag { get; set; }
        /// <summary>
        /// 备注， 
        /// </summary>
        public string CommentContent { get; set; }
        /// <summary>
        /// 证件类型（1：身份证， 2：护照， 3：军官证， 4：士兵证， 99：其它）， 
        /// </summary>
        public short CardType { get; set; }
        /// <summary>
        /// 患者唯一标识， 
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 患者身份证件号， 
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 实验室备注， 
        /// </summary>
        public string Remarks { get; set; }

        public MicrobeData microbeData { get; set; }

        /// <summary>
        /// 项目结果， 
        /// </summary>
        public IList<ItemResultData> listItemResultData { get; set; }
        /// <summary>
        /// 菌结果， 
        /// </summary>
        public IList<GermResultData> listGermResultData { get; set; }
        /// <summary>
        /// 抗菌药物结果， 
        /// </summary>
        public IList<MediResultData> listMediResultData { get; set; }
    }

    public class MicrobeData
    {
        /// <summary>
        /// 检测性状（0：无， 1：有， 2：用于阴道分泌物）， 
        /// </summary>
        public short Property { get; set; }
        /// <summary>
        /// 涂片结果（最后一级结论汇总）
        /// </summary>
        public string GermResult { get; set; }
        /// <summary>
        /// 项目名称， 必须
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 项目标识， 必须
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// 检测目的 0：普通 1：鉴定+药敏，2：鉴定 4：药敏 8：培养 16：普通直接涂片 32：特殊检测直接涂片， 必须
        /// </summary>
        public string Purpose { get; set; }
    }

    /// <summary>
    /// 项目结果实体
    /// </summary>
    public class ItemResultData
    {
        /// <summary>
        /// 项目组名， 必须
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 项目组标识，必须
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// 项目标识， 必须
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 项目名称， 必须
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 项目英文名称， 
        /// </summary>
        public string ItemEngName { get; set; }
        /// <summary>
        /// 结果， 必须
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 项目单位， 
        /// </summary>
        public string ItemUnit { get; set; }
        /// <summary>
        /// 参考范围， 
        /// </summary>
        public string Bound { get; set; }
        /// <summary>
        /// 结果状态__-1:未知 0:正常 1偏高 2偏低， 必须
        /// </summary>
        public short ResultStatus { get; set; }
        /// <summary>
        /// 备注， 
        /// </summary>
        public string Description { get; set; }

        public int Dilution { get; set; }
    }

    /// <summary>
    /// 菌
    /// </summary>
    public class GermResultData
    {
        public GermResultData()
        {
            MediStatus1 = -2;
        }
        /// <summary>
        /// 菌标识， 
        /// </summary>
        public int GermId { get; set; }
        /// <summary>
        /// 菌名， 
        /// </summary>
        public string GermName { get; set; }
        /// <summary>
        /// 菌名英文， 
        /// </summary>
        public string GermEngName { get; set; }
        /// <summary>
        /// 菌定量信息， 
        /// </summary>
        public string GermAmount { get; set; }
        /// <summary>
        /// 重要结果状态（-1:未知 0否 1是）， 必须
        /// </summary>
        public short MediStatus { get; set; }
        /// <summary>
        /// 是否推荐药物（-1:未知 0否 1是）， 必须
        /// </summary>
        public short MediStatus1 { get; set; }
        /// <summary>
        /// 是否危险菌（-1 未知 0不是 1为危险菌）， 必须
        /// </summary>
        public short DangerFlag { get; set; }
        /// <summary>
        /// 菌与抗菌药物汇总结论， 必须
        /// </summary>
        public string GermMediSum { get; set; }
    }

    /// <summary>
    /// 药敏
    /// </summary>
    public class MediResultData
    {
        /// <summary>
        /// 菌标识， 必须
        /// </summary>
        public int GermId { get; set; }
        /// <summary>
        /// 药物标识， 必须
        /// </summary>
        public int MediId { get; set; }
        /// <summary>
        /// 药物名称， 必须
        /// </summary>
        public string MediName { get; set; }
        /// <summary>
        /// 药物英文名称， 
        /// </summary>
        public string MediEngName { get; set; }
        /// <summary>
        /// 试验方法1、成分   3、扩散法，8、MIC稀释法， 必须
        /// </summary>
        public short TestMethod { get; set; }
        /// <summary>
        /// 试验结果， 必须
        /// </summary>
        public string TestResult { get; set; }
        /// <summary>
        /// 药物结果（1：耐药， 2：中介，4：敏感）， 必须
        /// </summary>
        public short MediResult { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string CommentContent { get; set; }
        /// <summary>
        /// 分组， 必须
        /// </summary>
        public short Grouping { get; set; }
        /// <summary>
        /// 判读标准 
        /// </summary>
        public short FlagNatural { get; set; }
        /// <summary>
        /// 判读标准 
        /// </summary>
        public string Bound { get; set; }
    }
}
