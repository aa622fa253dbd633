using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    internal class RequestResultLastItemExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestResultLastItem();
        }
    }

    public class RequestResultLastItem
    {
        public RequestResultLastItem()
        {
            PatientType = -1;
        }

        /// <summary>
        /// 病人唯一标识
        /// </summary>
        public string PatientId { get; set; }

        /// <summary>
        /// 病人身份证号
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 住院号
        /// </summary>
        public string IdHspOut { get; set; }

        /// <summary>
        /// 病人类型（-1：未填写，0：门诊， 1：住院， 2：体检）
        /// </summary>
        public short PatientType { get; set; }

        /// <summary>
        /// 床号
        /// </summary>
        public string BedNo { get; set; }

        /// <summary>
        /// 项目Id列表
        /// </summary>
        public IList<int> ItemId { get; set; }
    }

    /// <summary>
    /// 项目结果实体
    /// </summary>
    public class ResultLastItemData
    {
        /// <summary>
        /// 项目标识
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// 结果
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// 结果状态（-1：未知， 0： 正常， 1： 偏高， 2：偏低）
        /// </summary>
        public short ResultStatus { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public string OperaTime { get; set; }
    }
}
