/*
 * Warning row for a prof-level product lot. It puts the WarnDayProf value and a WarnInfo code
 * beside the lot's validity date and quantity and its get, use, back, waste and adjust counts.
 * Creator, names and search codes are included for display.
 */
using System;
namespace Data.Model
{
	public class GetGdsProductProfWarnInfo
    {
		public  GetGdsProductProfWarnInfo () {}
	
		public string GdsBasisName { get; set; } 
		public string ProfName { get; set; }
		public int Factory{get;set;}
		public string FactoryName { get; set; }
		public DateTime ValidityDay{get;set;}
		public decimal Price{get;set;}
		public string SizeName { get; set; }
		public short Unit { get; set; }
		public decimal Number { get; set; }
		public string Barcode{get;set;}
		public string BatchNumber { get; set; }
		public int WarnDayProf{get;set;}
		public short WarnInfo { get; set; }
		public decimal GetNumber{get;set;}
		public decimal UseNumber{get;set;}
		public decimal BackNumber{get;set;}
		public decimal WasteNumber{get;set;}
		public decimal AdjustNumber{get;set;}
		public string CreateName { get; set; }
		public DateTime CreateTime{get;set;}
		public string PyName { get; set; }
		public string WbCode { get; set; }
   	}
}
