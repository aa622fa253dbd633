/*
 * Shapes one return query row: the return's quantity, note, return and audit details and status,
 * joined with its product's name, barcode, batch, factory, size, validity, price and unit, plus
 * current and outgoing quantities and department names. There is no constructor, so text members
 * start null, numbers 0 and DateTime members DateTime.MinValue.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;


namespace Data.Model
{
    /// <summary>
    /// 退货单
    /// </summary>
    public class GetBackInfoByGdsBasisStatus
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public string GdsBasisName { get; set; }

        public string Barcode { get; set; }

        public string BatchNumber { get; set; }

        public int Factory { get; set; }

        public string FactoryName { get; set; }

        public string SizeName { get; set; }

        public  DateTime ValidityDay { get; set; }

        public decimal Number { get; set; }

        public  string Note { get; set; }

        public  decimal Price { get; set; }

        public short Unit { get; set; }

        public string ProfName { get; set; }

        public  DateTime BackDate { get; set; }

        public string BackName { get; set; } 

        public string BackDepName { get; set; }

        public  DateTime AuditDate { get; set; }

        public string AuditName { get; set; } 

        public long AuditId { get; set; }

        public short Status { get; set; }

        /// <summary>
        /// CurrentNumber and OutNumber are decimal like Number, so all three quantities keep
        /// fractional amounts.
        /// </summary>
        public decimal CurrentNumber { get; set; }

        public decimal OutNumber { get; set; }

        public string ProductDepName { get; set; }

        
    }
}
