/*
 * Defines two data shapes that Newtonsoft.Json serializes in opt-out mode, so every public
 * property is read and written unless it is excluded. GetInspInfoData holds patient and request
 * fields, and its FeeInfo list nests GetFeeInfoData entries, each with IDs, names and two prices.
 */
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
    public class GetInspInfoData
    {
        public string RelBarcode { get; set; }
        /// <summary>
        /// Has no initializer, so this stays null when it is not assigned or when JSON omits it.
        /// </summary>
        public IList<GetFeeInfoData> FeeInfo { get; set; }
        public string PatientPhone { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string Diagnosis { get; set; }
        public string History { get; set; }
        public string Remarks { get; set; }
        public string IdHspOut { get; set; }
        public short PatientType { get; set; }
        public string BedNo { get; set; }
        /// <summary>
        /// Is a string rather than a DateTime, so no date format is enforced here.
        /// </summary>
        public string BirthDate { get; set; }
        public string PatientIdCard { get; set; }
        public int DiseasesId { get; set; }
        public string CollectTime { get; set; }
        /// <summary>
        /// Read together with AgeUnit, because the number alone does not say which unit it is in.
        /// </summary>
        public short Age { get; set; }
        public short AgeUnit { get; set; }

    }
    /// <summary>
    /// 申请费坝数据
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetFeeInfoData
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

        /// <summary>
        /// Price and DisPrice are decimal, so money values keep exact digits.
        /// </summary>
        public decimal Price { get; set; }

        public decimal DisPrice { get; set; }

        public string SampleName { get; set; }

    }
}
