using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestAddContagionExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestAddContagionData();
        }
    }
    /// <summary>
    /// 传染病数据上传
    /// </summary>
    public class RequestAddContagionData
    {
        public RequestAddContagionData()
        {
            IsTransport = IsTransport;
            HealthCode = 1;
        }
        /// <summary>
        /// 申请单位
        /// </summary>
        public string ApplyHsp { get; set; }
        /// <summary>
        /// 申请医院ID
        /// </summary>
        public int ApplyHspId { get; set; }
        /// <summary>
        /// 登记号
        /// </summary>
        public int ContagionId { get; set; }
        /// <summary>
        /// 病人类型（默认0：门诊 1：住院 2：本单位 3：病家）
        /// </summary>
        public short Type { get; set; }
        /// <summary>
        /// 是否学生（0：否 1：是）
        /// </summary>
        public short IsStudent { get; set; }
        /// <summary>
        /// 病人职业
        /// </summary>
        public string Job { get; set; }
        /// <summary>
        /// 单位学校
        /// </summary>
        public string JobAddress { get; set; }
        /// <summary>
        /// 流行病学史TAG1（0:外出，1：国外， 2：国内， 3：无）
        /// </summary>
        public short IsHot { get; set; }
        /// <summary>
        /// 流行病学史TAG2 高热，寒颤，咳嗽，咳痰，咳血，咯血，肺炎，胸痛，乏力，腹泻，皮疹，红肿，头痛，呼吸困难，大汗，黄疸，体重减少，其他
        /// </summary>
        public string Symptoms { get; set; }
        /// <summary>
        /// 流行病学史TAG3（0：外出，1：国外， 2：国内， 3：无）
        /// </summary>
        public short IsLive { get; set; }
        /// <summary>
        /// 流行病学史TAG4
        /// </summary>
        public long Area { get; set; }
        /// <summary>
        /// 流行病学史TAG5
        /// </summary>
        public string LeaveTime { get; set; }
        /// <summary>
        /// 流行病学史TAG6（0：外出，1：国外， 2：国内， 3：无）
        /// </summary>
        public short IsTouch { get; set; }
        /// <summary>
        /// 流行病学史TAG7
        /// </summary>
        public string TouchSource { get; set; }
        /// <summary>
        /// 流行病学史TAG8（接触时间）
        /// </summary>
        public string TouchTime { get; set; }
        /// <summary>
        /// 流行病学史TAG9
        /// </summary>
        public string TouchSymptoms { get; set; }
        /// <summary>
        /// 流行病学史TAG10（0：外出，1：国外， 2：国内， 3：无）
        /// </summary>
        public short IsInfection { get; set; }
        /// <summary>
        /// 流行病学史TAG11
        /// </summary>
        public string InfectionSource { get; set; }
        /// <summary>
        /// 流行病学史TAG12（发病时间）
        /// </summary>
        public string InfectionTime { get; set; }
        /// <summary>
        /// 流行病学史TAG13（0：外出，1：国外， 2：国内， 3：无）
        /// </summary>
        public short IsInfectionCollect { get; set; }
        /// <summary>
        /// 传染病检查结果
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 病人籍贯
        /// </summary>
        public string HometownAddress { get; set; }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 病人性别（0：女， 1：男）
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// 病人证件号码
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 病人现住址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 病人手机号码
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 病人出生日期
        /// </summary>
        public string BirthDate { get; set; }
        /// <summary>
        /// 病人就诊时间
        /// </summary>
        public string ReserTime { get; set; }
        /// <summary>
        /// 病人类型（0：门诊 1：住院 2：本单位 3：病家）
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 陪送病人床号
        /// </summary>
        public string EscortBedNo { get; set; }
        /// <summary>
        /// 病人标本类型
        /// </summary>
        public int SampleType { get; set; }
        /// <summary>
        /// 病人民族 默认1 汉族
        /// </summary>
        public int Nation { get; set; }
        /// <summary>
        /// 是否外埠（默认 0 否）
        /// </summary>
        public short IsTransport { get; set; }
        /// <summary>
        /// 转运时间
        /// </summary>
        public string TransportTime { get; set; }
        /// <summary>
        /// 转运方式
        /// </summary>
        public string TransportType { get; set; }
        /// <summary>
        /// 转运地
        /// </summary>
        public string TransportAddress { get; set; }
        /// <summary>
        /// 申请项目名称
        /// </summary>
        public string FeeSName { get; set; }
        /// <summary>
        /// 申请项目ID
        /// </summary>
        public long FeeId { get; set; }

        /// <summary>
        /// 病人证件类型（0：身份证， 1：护照， 2：军官证， 3：士兵证， 4：其他证件）
        /// </summary>
        public short IdCardType { get; set; }

        /// <summary>
        /// 健康码（默认1）
        /// </summary>
        public short HealthCode { get; set; }
    }
}
