/*
 * Flat row for one outbound movement. It holds the GdsOut fields with the lot's batch, barcodes,
 * price, size and storage location, the basis and factory names, and the department and prof
 * names. Its constructor is empty, so strings start null and dates at DateTime.MinValue.
 */
using System;
namespace Data.Model
{
	public class GetOutInfoByGdsBasisStatus
    {
		public  GetOutInfoByGdsBasisStatus () {}
		
		public long Id{get;set;}
		public  int GdsBasisId{get;set;}
		public  string BatchNumber{get;set;}
		public  string Note{get;set;}
		public  DateTime ValidityDay{get;set;}
		public  int SaveLocation{get;set;}
		public  DateTime OutDate{get;set;}
		public  string OutName{get;set;}
		public  short Status{get;set;}
		public  DateTime CreateTime{get;set;}
		
		public long ProductId{get;set;}
		public decimal Number{get;set;}
		public decimal Price{get;set;}
		public string Barcode { get; set; }

		public string GdsBasisName { get; set; }
		public int Factory{get;set;}
		public string FactoryName { get; set; }
		public string SizeName { get; set; }
		public short Unit { get; set; }
		public decimal AfterNumber { get; set; }
		/// <summary>
		/// BeforeNumber and AfterNumber sit beside CurrentNumber, a field GdsOut does not have.
		/// </summary>
		public decimal BeforeNumber { get; set; }
		
		public long PutId { get; set; }
		public long OutNameId { get; set; }
		public string OutDepName { get; set; }
		public string FactoryBarcode { get; set; }
		public decimal CurrentNumber { get; set; }
		public int ProfId { get; set; }
		public string ProfName { get; set; }
		public long BuyersId { get; set; }
		public int Size { get; set; }
		public string Code { get; set; }
		public string DepName { get; set; }

		public string CreateName { get; set; }

    }
}
