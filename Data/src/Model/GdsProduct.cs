/*
 * One stocked product lot at department level: basis id, quantity, both barcodes, batch, factory,
 * validity date, price, size, storage location and status, plus a PutId and a BuyersId.
 */
using System;
//药品产品表
namespace Data.Model
{
	public class GdsProduct
    {
		public  GdsProduct () 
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
			PutId=-1;
			DepId=-1;
			CreateTime=DateTime.Parse("2000-01-01 23:59:59.000");
			FlagEnd=-1;
			FactoryBarcode="";
			BuyersId=-1;
			SaveLocation= -1;
		}
		
		public long Id{get;set;}
		public int GdsBasisId{get;set;}
		public decimal Number{get;set;}
		public string Barcode{get;set;}
		public string BatchNumber{get;set;}
		public int Factory{get;set;}
		/// <summary>
		/// ValidityDay is the only property the constructor leaves unset, so a new instance holds
		/// DateTime.MinValue there.
		/// </summary>
		public DateTime ValidityDay{get;set;}
		public decimal Price{get;set;}
		public int Size{get;set;}
		public short Status{get;set;}
		public long PutId{get;set;}
		public int DepId{get;set;}
		public DateTime CreateTime{get;set;}
		public short FlagEnd{get;set;}
		public string FactoryBarcode{get;set;}
		public long BuyersId{get;set;}
		public int SaveLocation { get; set; }
    }	
}
