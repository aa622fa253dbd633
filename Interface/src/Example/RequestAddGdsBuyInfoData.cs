using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    /// <summary>
    /// 采购管理-物资信息添加
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class RequestAddGdsBuyInfoData
    {
        /// <summary>
        /// 物资采购Id，必须
        /// </summary>
        public long BuyId { get; set; }

        /// <summary>
        /// 关联mmail_rel, 必须
        /// </summary>
        public string RelId { get; set; }

        /// <summary>
        /// 验证人姓名 .必须
        /// </summary>
        public string AuditUser { get; set; }

        /// <summary>
        /// 确认人姓名 ，必须
        /// </summary>
        public string ConfirmUser { get; set; }

        /// <summary>
        /// 物资ID， 必须
        /// </summary>
        public string GdsId { get; set; }

        /// <summary>
        /// 审核人ID， 必须
        /// </summary>
        public string BuyersId { get; set; }

        /// <summary>
        /// 供应商ID，必须
        /// </summary>
        public string FactoryId { get; set; }

        /// <summary>
        /// 审核科室ID， 必须
        /// </summary>
        public string DepId { get; set; }

        /// <summary>
        /// 审核人姓名 .必须
        /// </summary>
        public string BuyersName { get; set; }

        /// <summary>
        /// 物资名称， 必须
        /// </summary>
        public string GdsName { get; set; }

        /// <summary>
        /// 物资英文名称， 必须
        /// </summary>
        public string GdsEngName { get; set; }

        /// <summary>
        /// 物资简称， 必须
        /// </summary>
        public string GdsShortName { get; set; }

        /// <summary>
        /// 物资类型， 必须
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 单位名称， 必须
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// 物资规格， 必须
        /// </summary>
        public string SizeName { get; set; }

        /// <summary>
        /// 供应商名称， 必须
        /// </summary>
        public string FactoryName { get; set; }

        /// <summary>
        /// 物资价格， 必须
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 产品批号， 必须
        /// </summary>
        public string Approval { get; set; }

        /// <summary>
        ///生产批号， 必须
        /// </summary>
        public string BatchNumber { get; set; }

        /// <summary>
        /// 效日期， 必须
        /// </summary>
        public string ValidityDay { get; set; }

        /// <summary>
        /// 生产商条码， 必须
        /// </summary>
        public string FactoryBarcode { get; set; }

        /// <summary>
        /// 物资数量， 必须
        /// </summary>
        public decimal Number { get; set; }

        /// <summary>
        /// 医院备注， 必须
        /// </summary>
        public string Note { get; set; }

    }


}
