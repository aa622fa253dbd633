/*
 * One line of an invoice, linking InvoiceId to buy, buy-detail and put records, with a decimal
 * quantity, batch number, status and validity date; the constructor sets every property.
 */
using System;
//药品发票详细表
namespace Data.Model
{
    public class GdsInvoiceDetail
    {
		public  GdsInvoiceDetail () 
		{
			Id=-1;
			InvoiceId=-1;
			BuyId=-1;
			PutId=-1;
			BuyDetailId=-1;
			Number=decimal.MinusOne;
			BatchNumber="";
			Status=-1;
			ValidityDay=DateTime.Parse("2000-01-01 23:59:59.000");
		}
		
        public long Id { get; set; }
        public long InvoiceId { get; set; }
        public long BuyId { get; set; }
        public long PutId { get; set; }
        public long BuyDetailId { get; set; }
        public decimal Number { get; set; }
        public string BatchNumber { get; set; }
        public short Status { get; set; }
        public DateTime ValidityDay { get; set; }
    }
}
