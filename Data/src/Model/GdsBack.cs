/*
 * Records one product return with its product, a second product id and stock figures under the
 * Prof prefix, the quantity, the audit and return details, its status and its department. The
 * constructor sets every id and quantity to -1 and the text members to empty strings.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;

namespace Data.Model
{
    /// <summary>
    /// 退货表
    /// </summary>
    public class GdsBack
    {
        /// <summary>
        /// AuditDate, CreateTime and BackDate stay at DateTime.MinValue because they are not
        /// assigned here.
        /// </summary>
        public GdsBack()
        {
            Id = -1;
            GdsBasisId = -1;
            ProductId = -1;
            ProfProductId = -1;
            Note = "";
            BeforeNumber = -1;
            ProfBeforeNumber = -1;
            Number = -1;
            AfterNumber = -1;
            ProfAfterNumber = -1;
            AuditName = "";
            AuditId = -1;
            Status = -1;
            CreateId = -1;
            ProfId = -1;
            DepId = -1;
            OutId = -1;
            BackName = "";
            BackId = -1;
        }
        public long Id { get; set; }
        public int GdsBasisId { get; set; }
        public long ProductId { get; set; }
        /// <summary>
        /// ProfProductId, ProfBeforeNumber and ProfAfterNumber form a separate set beside
        /// ProductId, BeforeNumber and AfterNumber, and both sets start at -1.
        /// </summary>
        public long ProfProductId { get; set; }
        public string Note { get; set; }
        public decimal BeforeNumber { get; set; }
        public decimal ProfBeforeNumber { get; set; }
        public decimal Number { get; set; }
        public decimal AfterNumber { get; set; }
        public decimal ProfAfterNumber { get; set; }
        public DateTime AuditDate { get; set; }
        public string AuditName { get; set; }
        public long AuditId { get; set; }
        public short Status { get; set; }
        public long CreateId { get; set; }
        public DateTime CreateTime { get; set; }
        public int ProfId { get; set; }
        public int DepId { get; set; }
        public long OutId { get; set; }
        public string BackName { get; set; }
        public long BackId { get; set; }
        public DateTime BackDate { get; set; }
    }

    
}
