/*
 * Defines a pipeline sync request (machine IDs, barcode, sample type) and the
 * PipeliningChannelData result that carries channel items, flags and patient details. Each has a
 * constructor that sets default state, and an example provider gives Swagger a sample request.
 */
using Data.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    internal class RequestSynchPipeliningApplyInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestSynchPipeliningApplyInfo { DCSample = -1 };
        }
    }
    /// <summary>
    /// 流水线同步申请信息请求
    /// </summary>
    public class RequestSynchPipeliningApplyInfo
    {
        public RequestSynchPipeliningApplyInfo()
        {
            // Newtonsoft.Json runs this constructor before it fills in the properties that are
            // present, so a request without DCSample keeps -1 rather than the int default of 0.
            DCSample = -1;
        }
        /// <summary>
        /// 仪器ID
        /// </summary>
        public IList<int> MachineId { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string DCBarcode { get; set; }
        /// <summary>
        /// 标本类型ID
        /// </summary>
        public int DCSample { get; set; }
    }

    /// <summary>
    /// 申请单返回参数
    /// </summary>
    public class PipeliningChannelData
    {
        /// <summary>
        /// Declaring the parameterless constructor keeps an empty instance available to object
        /// initializers, which the other constructor would otherwise remove.
        /// </summary>
        public PipeliningChannelData()
        {
        }

        /// <summary>
        /// The parameters share the property names, which is why each assignment uses this. Fields
        /// from TemplateId on are not set and stay at their defaults until assigned.
        /// </summary>
        public PipeliningChannelData(IList<GetChannelItemName> listItemChannel, short FastFlag, short RetestFlag, string DCBarcode, int DCSample, string DCLocation, string DCShelf)
        {
            this.listItemChannel = listItemChannel;
            this.FastFlag = FastFlag;
            this.RetestFlag = RetestFlag;
            this.DCBarcode = DCBarcode;
            this.DCSample = DCSample;
            this.DCLocation = DCLocation;
            this.DCShelf = DCShelf;

        }

        /// <summary>
        /// 项目通道信息
        /// </summary>
        public IList<GetChannelItemName> listItemChannel { get; set; }

        /// <summary>
        /// 加急标志
        /// </summary>
        public short FastFlag { get; set; }
        /// <summary>
        /// 复查标志
        /// </summary>
        public short RetestFlag { get; set; }
        /// <summary>
        /// 条码，
        /// </summary>
        public string DCBarcode { get; set; }
        /// <summary>
        /// 标本类型ID，
        /// </summary>
        public int DCSample { get; set; }

        public string DCShelf { get; set; }

        public string DCLocation { get; set; }

        public long TemplateId { get; set; }

        public string SampleName { get; set; }

        public string PatientName { get; set; }

        /// <summary>
        /// Here Sex and AgeUnit are strings, while GetInspInfoData stores them as short codes.
        /// </summary>
        public string Sex { get; set; }

        public short Age { get; set; }

        public string AgeUnit { get; set; }

        public string PatientType { get; set; }

        public string ApplyDep { get; set; }
    }
}
