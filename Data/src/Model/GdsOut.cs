/*
 * Records one outbound movement of a product: the quantity moved with the quantities before and
 * after it, the creator and the person who performed it with their dates, a status, and the
 * department, prof and put ids it belongs to.
 */
using System;
//药品出库
namespace Data.Model
{
	public class GdsOut
    {
		public  GdsOut () 
		{
			Id=-1;
			GdsBasisId=-1;
			ProductId=-1;
			Note="";
			Number=decimal.MinusOne;
			BeforeNumber=decimal.MinusOne;
			AfterNumber=decimal.MinusOne;
			OutDate=DateTime.Parse("2000-01-01 23:59:59.000");
			OutName="";
			OutId=-1;
			Status=-1;
			CreateTime=DateTime.Parse("2000-01-01 23:59:59.000");
			CreateName="";
			CreateId=-1;
			DepId=-1;
			ProfId=-1;
			PutId=-1;
		}
		
		public long Id{get;set;}
		public int GdsBasisId{get;set;}
		public long ProductId{get;set;}
		public string Note{get;set;}
		public decimal Number{get;set;}
		public decimal BeforeNumber{get;set;}
		public decimal AfterNumber{get;set;}
		public DateTime OutDate{get;set;}
		public string OutName{get;set;}
		public long OutId{get;set;}
		public short Status{get;set;}
		public DateTime CreateTime{get;set;}
		public string CreateName{get;set;}
		public long CreateId{get;set;}
		public int DepId{get;set;}
		public int ProfId{get;set;}
		/// <summary>
		/// PutId is a long, the same type as GdsProduct.PutId.
		/// </summary>
		public long PutId{get;set;}
    }	
}
