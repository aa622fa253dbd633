/*
 * Invoice row with every GdsInvoice property under the same name and type, plus ApplyDepName and
 * BuyersName. Unlike GdsInvoice, its constructor is empty, so the four dates default to
 * DateTime.MinValue and the strings to null.
 */
using System;
namespace Data.Model
{
	public class GetGdsInvoiceAllInfo
    {
		public  GetGdsInvoiceAllInfo () 
		{}
		
		public long Id{get;set;}
		public long BuyersId{get;set;}
		public DateTime AuditDate{get;set;}
		public string AuditName{get;set;}
		public long AuditId{get;set;}
		public short Status{get;set;}
		public DateTime CreateTime{get;set;}
		public long CreateId{get;set;}
		public DateTime ForecastDate{get;set;}
		public int ApplyDepId{get;set;}
		public int DepId{get;set;}
		public string LogisticsNumber{get;set;}
		public string Barcode{get;set;}
		public string CheckContent{get;set;}
		public DateTime CheckDate{get;set;}
		public string CheckName{get;set;}
		public long CheckId{get;set;}
		public string PurchaseSnapshot{get;set;}
		public string Note { get; set; }
		
		public string ApplyDepName { get; set; }
		public string BuyersName { get; set; }
    }
}
