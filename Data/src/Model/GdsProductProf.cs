/*
 * A product lot held at prof level. It mirrors GdsProduct but is tied back through DepProductId, a
 * long like GdsProduct.Id, and through OutId. It carries a ProfId in place of a storage location.
 */
using System;
//科室药品产品表
namespace Data.Model
{
	public class GdsProductProf
    {
				public  GdsProductProf () 
		{
			Id=-1;
			GdsBasisId=-1;
			Number=decimal.MinusOne;
			Barcode="";
			BatchNumber="";
			Factory=-1;
			Price=decimal.MinusOne;
			Size=-1;
			Status=-1;
			DepProductId=-1;
			OutId=-1;
			DepId=-1;
			ProfId=-1;
			CreateTime=DateTime.Parse("2000-01-01 23:59:59.000");
			FlagEnd=-1;
			FactoryBarcode="";
			BuyersId=-1;
		}
		
		public long Id{get;set;}
		public int GdsBasisId{get;set;}
		public decimal Number{get;set;}
		public string Barcode{get;set;}
		public string BatchNumber { get; set; }
		public int Factory{get;set;}
		/// <summary>
		/// As in GdsProduct, the constructor does not set ValidityDay, so it starts at
		/// DateTime.MinValue, while CreateTime gets the placeholder date.
		/// </summary>
		public DateTime ValidityDay{get;set;}
		public decimal Price{get;set;}
		public int Size{get;set;}
		public short Status{get;set;}
		public long DepProductId{get;set;}
		public long OutId{get;set;}
		public int DepId{get;set;}
		public int ProfId{get;set;}
		public DateTime CreateTime{get;set;}
		public short FlagEnd{get;set;}
		public string FactoryBarcode{get;set;}
		public long BuyersId { get; set; } 
    }	
}
