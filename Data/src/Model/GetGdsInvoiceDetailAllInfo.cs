/*
 * Invoice-line row with the GdsInvoiceDetail ids, quantity, batch and status, plus a confirmation
 * date, name, id and quantity. It has no ValidityDay.
 */
using System;
namespace Data.Model
{
	public class GetGdsInvoiceDetailAllInfo
    {
		public  GetGdsInvoiceDetailAllInfo () {}
		
		public long Id{get;set;}
		public long InvoiceId{get;set;}
		public long BuyId{get;set;}
		public long PutId{get;set;}
		public long BuyDetailId{get;set;}
		public decimal Number{get;set;}
		public string BatchNumber{get;set;}
		public short Status{get;set;}
		public DateTime ConfirmDate{get;set;}
		public string ConfirmName{get;set;}
		public long ConfirmId{get;set;}
		public decimal ConfirmNumber{get;set;}
   	}
}
