/*
 * Flat row for one prof-level inventory line: the GdsInventoryLogProf quantities placed beside
 * product names, search codes, batch, validity and barcode details. Nothing is initialised, so
 * unfilled quantities read zero rather than the -1 that GdsInventoryLogProf uses.
 */
using System;
//获取药品盘点信息
namespace Data.Model
{
	public class GetGdsInventoryLogProfSimpleInfo
    {
		public  GetGdsInventoryLogProfSimpleInfo () {}

		public long ProductId{get;set;}
		public long Id{get;set;}
		public string GdsBasisName{get;set;}
		public string WbCode{get;set;}
		public string PyName{get;set;}
		public string DepName{get;set;}
		public string ProfName{get;set;}
		public int Factory{get;set;}
		public string FactoryName{get;set;}
		public string SizeName{get;set;}
		public DateTime ValidityDay{get;set;}
		public string Barcode{get;set;}
		public string BatchNumber{get;set;}
		public short Unit{get;set;}

		/// <summary>
		/// The quantity block uses the same names and decimal type as GdsInventoryLogProf,
		/// GetNumber and UseNumber included.
		/// </summary>
		public decimal LastNumber{get;set;}
		public decimal GetNumber{get;set;}
		public decimal UseNumber{get;set;}
		public decimal WasteNumber{get;set;}
		public decimal AdjustNumber{get;set;}
		public decimal CurrentNumber{get;set;}
		public short FlagEnd{get;set;}
		public DateTime LastListerDate{get;set;}
		public string Code{get;set;}
		public decimal BackNumber{get;set;}
		public string FactoryBarcode { get; set; }
        public string Approval { get; set; }
   	}
}
