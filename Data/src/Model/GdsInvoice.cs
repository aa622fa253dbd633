/*
 * Holds one invoice header with its BuyersId, creator, audit and check sign-offs, forecast date,
 * logistics number, barcode, check content, purchase snapshot text and note. The constructor gives
 * all nineteen properties a value: -1 for ids and Status, empty strings, and one fixed placeholder
 * date for each of the four dates.
 */
using System;
//药品发票
namespace Data.Model
{
	public class GdsInvoice
    {
		public  GdsInvoice () 
		{
			Id=-1;
			BuyersId=-1;
			AuditDate=DateTime.Parse("2000-01-01 23:59:59.000");
			AuditName="";
			AuditId=-1;
			Status=-1;
			CreateTime=DateTime.Parse("2000-01-01 23:59:59.000");
			CreateId=-1;
			ForecastDate=DateTime.Parse("2000-01-01 23:59:59.000");
			// ApplyDepId and DepId are two separate department ids, both int, while the other ids
			// are long.
			ApplyDepId=-1;
			DepId=-1;
			LogisticsNumber="";
			Barcode="";
			CheckContent="";
			CheckDate=DateTime.Parse("2000-01-01 23:59:59.000");
			CheckName="";
			CheckId=-1;
			PurchaseSnapshot="";
			Note="";
		}
		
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
		public string Note{get;set;}
    }	
}
