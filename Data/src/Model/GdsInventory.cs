/*
 * Holds one inventory-check header: an id, audit, lister and check sign-offs each stored as a
 * date, name and id, a status, and department and prof ids.
 */
using System;
//药品盘点表
namespace Data.Model
{
	public class GdsInventory
    {
		public  GdsInventory () 
		{
			Id=-1;
			// The three dates all start at the same fixed placeholder. DateTime.Parse reads it
			// from text each time an instance is built, using the current culture's date rules.
			AuditDate=DateTime.Parse("2000-01-01 23:59:59.000");
			AuditName="";
			AuditId=-1;
			ListerDate=DateTime.Parse("2000-01-01 23:59:59.000");
			ListerName="";
			ListerId=-1;
			CheckDate=DateTime.Parse("2000-01-01 23:59:59.000");
			CheckName="";
			CheckId=-1;
			Status=-1;
			DepId=-1;
			ProfId=-1;
		}
		
		public long Id{get;set;}
		public DateTime AuditDate{get;set;}
		public string AuditName{get;set;}
		public long AuditId{get;set;}
		public DateTime ListerDate{get;set;}
		public string ListerName{get;set;}
		public long ListerId{get;set;}
		public DateTime CheckDate{get;set;}
		public string CheckName{get;set;}
		public long CheckId{get;set;}
		public short Status{get;set;}
		public int DepId{get;set;}
		public int ProfId{get;set;}
    }	
}
