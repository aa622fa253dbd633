using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestSubmitApplyExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestSubmitApply();
        }
    }
    /// <summary>
    /// 申请单上传
    /// </summary>
    public class RequestSubmitApply
    {
        /// <summary>
        /// 医院标识， 必须
        /// </summary>
        public string RelHspId { get; set; }
        /// <summary>
        /// 实验室标识， 必须
        /// </summary>
        public string RelLisId { get; set; }
        /// <summary>
        /// 开单时间， 必须
        /// </summary>
        public string RelOpenTime { get; set; }
        /// <summary>
        /// 开单医生标识， 必须
        /// </summary>
        public string RelOpenId { get; set; }
        /// <summary>
        /// 开单医生姓名， 必须
        /// </summary>
        public string OpenName { get; set; }
        /// <summary>
        /// 开单医生科室标识， 必须
        /// </summary>
        public string RelOpenDepId { get; set; }
        /// <summary>
        /// 医院检验项目编码， 必须
        /// </summary>
        public string RelFeeId { get; set; }
        /// <summary>
        /// 检验项目名称， 必须
        /// </summary>
        public string FeeName { get; set; }
        /// <summary>
        /// 执行科室标识， 必须
        /// </summary>
        public string RelExcuteDepId { get; set; }
        /// <summary>
        /// 样本类型标识， 必须
        /// </summary>
        public string RelSampleId { get; set; }
        /// <summary>
        /// 医院价格， 必须
        /// </summary>
        public decimal InspPrice { get; set; }
        /// <summary>
        /// 加急标志（0：默认， 1：加急）， 必须
        /// </summary>
        public short Fast { get; set; }
        /// <summary>
        /// 备注， 必须
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 发票号， 必须
        /// </summary>
        public string InvoiceNo { get; set; }
        /// <summary>
        /// 患者姓名， 必须
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 患者性别（0：女， 1：男）（-1：未填写）， 必须
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// 身份证号， 必须
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 住院号， 必须
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 患者类型（0：门诊， 1：住院）（-1：未填写）， 必须
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 床位， 必须
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 手机号， 必须
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 证件类型（1：身份证， 2：护照， 3：军官证， 4：士兵证， 99：其它）， 必须
        /// </summary>
        public short CardType { get; set; }
        /// <summary>
        /// 出生年月（2015-10-10）， 必须
        /// </summary>
        public string BirthDate { get; set; }
        /// <summary>
        /// 病人唯一标识， 必须
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 病人证件号码， 必须
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 诊断， 必须
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// 地址， 必须
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 确认人标识，（已收费项目确认人、 忽略项目强制收费确认人） 必须
        /// </summary>
        public string RelConfirmId { get; set; }
        /// <summary>
        /// 确认人科室标识， 必须
        /// </summary>
        public string RelConfirmDepId { get; set; }
        /// <summary>
        /// 确认人姓名， 必须
        /// </summary>
        public string ConfirmName { get; set; }
    }
}
