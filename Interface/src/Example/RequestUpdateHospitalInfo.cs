using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestUpdateHospitalInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestUpdateHospitalInfo();
        }
    }
    /// <summary>
    /// 更新患者基本信息
    /// </summary>
    public class RequestUpdateHospitalInfo
    {
        /// <summary>
        /// 医院标识， 必须
        /// </summary>
        public string RelHspId { get; set; }
        /// <summary>
        /// 患者信息， 必须
        /// </summary>
        public List<UpdateHospitalInfo> Info { get; set; }
    }

    public class UpdateHospitalInfo
    {
        /// <summary>
        /// 病人证件号码
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 病人证件类型（0：身份证， 1：护照， 2：军官证， 3：士兵证， 4：其它）
        /// </summary>
        public short CardType { get; set; }
        /// <summary>
        /// 病人ID
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 病人性别（0：女， 1：男）
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// 出生年月
        /// </summary>
        public string BirthDate { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string PatientDep { get; set; }
        /// <summary>
        /// 病人床号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 病例号
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 病人电话
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 病人家庭住址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 病人身份证号
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 病人民族（默认：1 汉族）
        /// </summary>
        public short Nation { get; set; }
        /// <summary>
        /// 入院时间
        /// </summary>
        public string HospitalDate { get; set; }
        /// <summary>
        /// 病人诊断
        /// </summary>
        public string Diagnosis { get; set; }
    }
}
