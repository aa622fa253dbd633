/*
 * Shapes requisition query results. GetApplyInfoByGdsBasisStatus combines a requisition's
 * quantities, audit fields and status with its product's name, barcode, batch, factory, size,
 * validity, price and unit, plus stock quantities and department names. GetApplyInfoByProductId
 * pairs a product id with two quantity counts. Neither class has a constructor, so strings start
 * null, numbers 0 and dates DateTime.MinValue.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;


namespace Data.Model
{
    /// <summary>
    /// 产品请领单
    /// </summary>
    public class GetApplyInfoByGdsBasisStatus
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public string GdsBasisName { get; set; }

        public string Barcode { get; set; }

        public string BatchNumber { get; set; }

        public int Factory { get; set; }

        public string FactoryName { get; set; }

        public string SizeName { get; set; }

        public DateTime ValidityDay { get; set; }

        public decimal Number { get; set; }

        public string Note { get; set; }

        public decimal Price { get; set; }

        public short Unit { get; set; }

        /// <summary>
        /// String and string name the same System.String type, so ProfName, ApplyName and AuditName
        /// behave like the other text members.
        /// </summary>
        public String ProfName { get; set; }

        public DateTime ApplyDate { get; set; }

        public String ApplyName { get; set; }

        public DateTime AuditDate { get; set; }

        public String AuditName { get; set; }

        public decimal AuditNumber { get; set; }
        
        public long AuditId { get; set; }

        public short Status { get; set; }
        public decimal CurrentNumber { get; set; }

        /// <summary>
        /// 产品申请数量
        /// </summary>
        public decimal ApplyNumber { get; set; }
        /// <summary>
        /// 产品在申请中数量
        /// </summary>
        public decimal ApplyingNumber { get; set; }

        /// <summary>
        /// 产品库房
        /// </summary>
        public string ProductDep { get; set; }

        /// <summary>
        /// 申请科室
        /// </summary>
        public string ApplyDep { get; set; }

        public DateTime CreateTime { get; set; }

    }

    /// <summary>
    /// 获取在请领中的产品批次的列表
    /// </summary>
    public class GetApplyInfoByProductId
    {
        /// <summary>
        /// ApplyingNumber and ApplyNumber are int here but decimal in GetApplyInfoByGdsBasisStatus,
        /// so moving a value from there to here needs an explicit cast that drops any fraction.
        /// </summary>
        public int ApplyingNumber { get; set; }

        public int ApplyNumber { get; set; }

        public long ProductId { get; set; }
    }

    
}
