using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestPatientInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestPatientInfo {
                Info = new List<PatientInfo>() };
        }
    }
    /// <summary>
    /// 患者信息上传
    /// </summary>
    public class RequestPatientInfo
    {
        /// <summary>
        /// 医院标识， 必须
        /// </summary>
        public string RelHspId { get; set; }
        /// <summary>
        /// 科室标识， 必须
        /// </summary>
        public string RelDepId { get; set; }
        /// <summary>
        /// 申请单信息， 必须
        /// </summary>
        public List<PatientInfo> Info { get; set; }
    }

    /// <summary>
    /// 患者信息上传
    /// </summary>
    public class PatientInfo
    {
        public PatientInfo()
        {
            Sex = -1;
            PatientType = -1;
        }
        /// <summary>
        /// 联系电话， 必须
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 患者姓名， 必须
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 患者性别（0：女， 1：男）（-1：未填写）， 必须
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 诊断， 
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// 历史诊断， 
        /// </summary>
        public string History { get; set; }
        /// <summary>
        /// 备注， 
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 科室标识， 
        /// </summary>
        public string RelDepId { get; set; }

        /// <summary>
        /// 住院号， 
        /// </summary>
        public string IdHspOut { get; set; }

        /// <summary>
        /// 患者类型（0：门诊， 1：住院）（-1：未填写）， 必须
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 床位， 
        /// </summary>
        public string BedNo { get; set; }

        /// <summary>
        /// 出生年月（2015-10-10）， 必须
        /// </summary>
        public string BirthDate { get; set; }
        /// <summary>
        /// 病人唯一标识， 
        /// </summary>
        public string PatientId { get; set; }

        /// <summary>
        /// 证件类型（1：身份证， 2：护照， 3：军官证， 4：士兵证， 99：其它）， 必须
        /// </summary>
        public short CardType { get; set; }
        /// <summary>
        /// 病人证件号码， 
        /// </summary>
        public string PatientIdCard { get; set; }
    }
}
