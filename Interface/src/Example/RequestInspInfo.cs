using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestInspInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestInspInfo {
                Info = new List<InspInfo>() };
        }
    }
    /// <summary>
    /// 申请单上传
    /// </summary>
    public class RequestInspInfo
    {
        /// <summary>
        /// 医院标识， 必须
        /// </summary>
        public string RelHspId { get; set; }
        /// <summary>
        /// 申请单信息， 必须
        /// </summary>
        public List<InspInfo> Info { get; set; }
    }

    /// <summary>
    /// 申请单上传
    /// </summary>
    public class FeeInfo
    {
        /// <summary>
        /// 项目Id，必须
        /// </summary>
        public string RelFeeId { get; set; }
        /// <summary>
        /// 项目名称， 必须
        /// </summary>
        public string RelFeeName { get; set; }
        /// <summary>
        /// 样本类型Id， 必须
        /// </summary>
        public string RelSampleId { get; set; }
        /// <summary>
        /// 申请科室，必须
        /// </summary>
        public string ApplyDepName { get; set; }
        /// <summary>
        /// 申请医生，必须
        /// </summary>
        public string ApplyDocName { get; set; }
    }

    /// <summary>
    /// 申请单上传
    /// </summary>
    public class InspInfo
    {
        public InspInfo()
        {
            Sex = -1;
            PatientType = -1;
        }
        /// <summary>
        /// 采集时间，必须
        /// </summary>
        public string CollectTime { get; set; }

        /// <summary>
        /// 条形码， 必须
        /// </summary>
        public string RelBarcode { get; set; }
        /// <summary>
        /// 项目信息
        /// </summary>
        public IList<FeeInfo> FeeInfo { get; set; }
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
        /// 诊断， 必须
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// 历史诊断， 必须
        /// </summary>
        public string History { get; set; }
        /// <summary>
        /// 备注， 必须
        /// </summary>
        public string Remarks { get; set; }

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
        /// 出生年月（2015-10-10）， 必须
        /// </summary>
        public string BirthDate { get; set; }

        /// <summary>
        /// 病人证件号码， 必须
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 节点， 必须
        /// </summary>
        public string RelDiseasesId { get; set; }
    }
}
