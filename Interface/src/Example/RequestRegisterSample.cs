using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    internal class RequestRegisterSampleExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestRegisterSample { Age = 0 };
        }
    }
    /// <summary>
    /// 样本登记申请
    /// </summary>
    public class RequestRegisterSample
    {
        /// <summary>
        /// 医院标识， 必须
        /// </summary>
        public string RelHspId { get; set; }

        /// <summary>
        /// 申请单信息， 必须
        /// </summary>
        public IList<RegisterSampleFeeData> listRegisterSampleFeeData { get; set; }

        /// <summary>
        /// 条形码， 必须
        /// </summary>
        public string RelBarcode { get; set; }

        /// <summary>
        /// 样本类型标识（0：默认）， 必须
        /// </summary>
        public string RelSampleId { get; set; }

        /// <summary>
        /// 执行科室标识（0：默认）， 必须
        /// </summary>
        public string RelExcuteDepId { get; set; }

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
        /// 住院号
        /// </summary>
        public string IdHspOut { get; set; }

        /// <summary>
        /// 患者类型（0：门诊， 1：住院）（-1：未填写）
        /// </summary>
        public short PatientType { get; set; }

        /// <summary>
        /// 床位（门诊留空）
        /// </summary>
        public string BedNo { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string PatientPhone { get; set; }

        /// <summary>
        /// 证件类型（1：身份证， 2：护照， 3：军官证， 4：士兵证， 99：其它）
        /// </summary>
        public short CardType { get; set; }

        /// <summary>
        /// 出生年月
        /// </summary>
        public string BirthDate { get; set; }

        /// <summary>
        /// 病人唯一标识
        /// </summary>
        public string PatientId { get; set; }

        /// <summary>
        /// 病人证件号码
        /// </summary>
        public string PatientIdCard { get; set; }

        /// <summary>
        /// 诊断
        /// </summary>
        public string Diagnosis { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 采集时间
        /// </summary>
        public string CollectTime { get; set; }

        /// <summary>
        /// 采集人
        /// </summary>
        public string RelCollectId { get; set; }

        /// <summary>
        /// 采集人科室标识
        /// </summary>
        public string RelCollectDepId { get; set; }

        /// <summary>
        /// 采集人名称
        /// </summary>
        public string CollectName { get; set; }

        /// <summary>
        /// 送检时间
        /// </summary>
        public string DeliverTime { get; set; }

        /// <summary>
        /// 送样人
        /// </summary>
        public string RelDeliverId { get; set; }

        /// <summary>
        /// 送样人科室标识
        /// </summary>
        public string RelDeliverDepId { get; set; }

        /// <summary>
        /// 送样人名称
        /// </summary>
        public string DeliverName { get; set; }

        /// <summary>
        /// 年龄（最多3位数）（-1：未填写）， 必须
        /// </summary>
        public short Age { get; set; }
        /// <summary>
        /// 年龄单位（0：岁， 1：月， 2：天）， 必须
        /// </summary>
        public short AgeUnit { get; set; }
        
    }
    public class RegisterSampleFeeData
    {
        /// <summary>
        /// 项目标识， 必须
        /// </summary>
        public string RelFeeId { get; set; }

        /// <summary>
        /// 项目名称， 必须
        /// </summary>
        public string FeeName { get; set; }

        /// <summary>
        /// 项目价格， 必须
        /// </summary>
        public decimal InspPrice { get; set; }
        /// <summary>
        /// 开单时间
        /// </summary>
        public string OpenTime { get; set; }

        /// <summary>
        /// 开单人
        /// </summary>
        public string RelOpenId { get; set; }

        /// <summary>
        /// 开单人名称
        /// </summary>
        public string OpenName { get; set; }

        /// <summary>
        /// 开单人科室标识
        /// </summary>
        public string RelOpenDepId { get; set; }

        /// <summary>
        /// 开单人科室名称
        /// </summary>
        public string OpenDepName { get; set; }

        /// <summary>
        /// 确认时间
        /// </summary>
        public string ConfirmTime { get; set; }

        /// <summary>
        /// 确认人
        /// </summary>
        public string RelConfirmId { get; set; }

        /// <summary>
        /// 确认人科室标识
        /// </summary>
        public string RelConfirmDepId { get; set; }

        /// <summary>
        /// 确认人名称
        /// </summary>
        public string ConfirmName { get; set; }
    }
}
