/*
 * Records one product requisition: the product and item it concerns, the quantities involved, who
 * applied and who audited, its status and its department. Quantities are decimal, so fractional
 * amounts fit. The constructor sets ids, quantities and Status to -1 and the name and note strings
 * to empty.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;

namespace Data.Model
{
    /// <summary>
    /// 产品请领
    /// </summary>
    public class GdsApply
    {
        /// <summary>
        /// AuditDate, CreateTime and ApplyDate are not set, so they remain DateTime.MinValue until
        /// assigned, and AuditNumber starts at -1, which differs from an audited quantity of 0.
        /// </summary>
        public GdsApply()
        {
            Id = -1;
            GdsBasisId = -1;
            ProductId = -1;
            Note = "";
            BeforeNumber = -1;
            Number = -1;
            AfterNumber = -1;
            AuditNumber = -1;
            AuditName = "";
            AuditId = -1;
            Status = -1;
            CreateId = -1;
            ApplyName = "";
            ApplyId = -1;
            ProfId = -1;
            DepId = -1;
            OutId = -1;
        }
        public long Id { get; set; }
        public int GdsBasisId { get; set; }
        public long ProductId { get; set; }
        public string Note { get; set; }
        public decimal BeforeNumber { get; set; }
        public decimal Number { get; set; }
        public decimal AfterNumber { get; set; }
        public DateTime AuditDate { get; set; }
        public decimal AuditNumber { get; set; }
        public string AuditName { get; set; }
        public long AuditId { get; set; }
        public short Status { get; set; }
        public long CreateId { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime ApplyDate { get; set; }
        public string ApplyName { get; set; }
        public long ApplyId { get; set; }
        public int ProfId { get; set; }
        public int DepId { get; set; }
        public long OutId { get; set; }
    }

    


}
