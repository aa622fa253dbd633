/*
 * Department-level warning row. It places a product lot's validity date and quantity beside the
 * WarnDayDep value and a WarnInfo code. It also holds the lot's put, out, back, waste and adjust
 * counts, the creator, department and storage location, and search names.
 */
using System;
//预警信息
namespace Data.Model
{
	public class GetGdsProductWarnInfo
    {
		public  GetGdsProductWarnInfo () {}

		public string GdsBasisName { get; set; } 
		public int SaveLocation{get;set;}
		public int Factory{get;set;}
		public string FactoryName { get; set; }
		public DateTime ValidityDay{get;set;}
		public decimal Price{get;set;}
		public string SizeName { get; set; }
		public short Unit { get; set; }
		public decimal Number { get; set; }
		public string Barcode{get;set;}
		public string BatchNumber { get; set; }
		public int WarnDayDep{get;set;}
		public short WarnInfo { get; set; }
		public decimal PutNumber{get;set;}
		public decimal OutNumber{get;set;}
		public decimal BackNumber{get;set;}
		public decimal WasteNumber{get;set;}
		public decimal AdjustNumber{get;set;}
		public string CreateName { get; set; }
		public DateTime CreateTime{get;set;}
		public string DepName { get; set; }
		public string PyName { get; set; }
		public string WbCode { get; set; }
   	}
}
