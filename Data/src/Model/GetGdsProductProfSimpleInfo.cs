/*
 * Flat row for a prof-level product lot: barcodes, batch, factory, validity, price, size, unit,
 * and basis and prof names, with Number and OutNumber as separate decimals. The empty constructor
 * leaves all of these at their default values.
 */
using System;
namespace Data.Model
{
	public class GetGdsProductProfSimpleInfo
    {
		public  GetGdsProductProfSimpleInfo () {}
		
		public  long Id{get;set;}
		public  string Barcode{get;set;}
		public  string BatchNumber{get;set;}
		public  int Factory{get;set;}
		public string FactoryName { get; set; }
		public  DateTime ValidityDay{get;set;}
		public decimal Price{get;set;}
		public string SizeName { get; set; }
		public short Unit { get; set; }
		public string GdsBasisName { get; set; }
		public decimal Number { get; set; }
		public string FactoryBarcode { get; set; }
        public decimal OutNumber { get; set; }
        public string ProfName { get; set; }
    }	
}
