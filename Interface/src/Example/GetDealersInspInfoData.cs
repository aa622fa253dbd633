using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    /// <summary>
    /// 通过条码获取申请基本信息
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetDealersInspInfoData
    {
        public int ApplyHspId { get; set; }
        public string RelBarcode { get; set; }
        public IList<GetDealersFeeInfoData> FeeInfo { get; set; }
        public string PatientPhone { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string Diagnosis { get; set; }
        public string History { get; set; }
        public string Remarks { get; set; }
        public string IdHspOut { get; set; }
        public short PatientType { get; set; }
        public string BedNo { get; set; }
        public string BirthDate { get; set; }
        public string PatientIdCard { get; set; }
        public int DiseasesId { get; set; }
        public string CollectTime { get; set; }
        public short Age { get; set; }
        public short AgeUnit { get; set; }
    }
    /// <summary>
    /// 申请费坝数据
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetDealersFeeInfoData
    {
        public short ShareSingle { get; set; }
        public long ShareId { get; set; }
        public long FeeId { get; set; }
        public int DepId { get; set; }
        public long ApplyDocId { get; set; }
        public string ApplyDocName { get; set; }
        public int SampleId { get; set; }
        public int SampleFomartId { get; set; }
        public string FeeName { get; set; }
        public decimal Price { get; set; }
        public decimal DisPrice { get; set; }
        public string SampleName { get; set; }
    }
    [JsonObject(MemberSerialization.OptOut)]
    public class DealersFeeInfo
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
    /// 医院信息
    /// </summary>
    public class ApplyHspInfo
    {
        /// <summary>
        /// 医院名称， 必须
        /// </summary>
        public string ApplyName { get; set; }

        /// <summary>
        /// 医院所在省， 必须
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 医院所在市， 必须
        /// </summary>
        public string City { get; set; }
    }

    /// <summary>
    /// 申请单上传
    /// </summary>
    public class DealersInspInfo
    {
        public DealersInspInfo()
        {
            Sex = -1;
            PatientType = -1;
        }
        /// <summary>
        /// 医院信息
        /// </summary>
        public ApplyHspInfo HspInfo { get; set; }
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
        public IList<DealersFeeInfo> FeeInfo { get; set; }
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
        /// 节点， 必须
        /// </summary>
        public string RelDiseasesId { get; set; }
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
    }
}
