/*
 * Flat row for a product lot. It adds factory, size, prof and basis names and warning fields to
 * the stored lot columns. The empty constructor leaves every string null, every number zero and
 * ValidityDay at DateTime.MinValue.
 */
using System;
//获取药品信息
namespace Data.Model
{
	public class GetGdsAllProductSimpleInfo
    {
		public  GetGdsAllProductSimpleInfo () {}
		

		public  long Id{get;set;}
		public string Barcode { get; set; }
        public int GdsBasisId { get; set; }
        public int Factory { get; set; }
		public string FactoryName { get; set; }
		public string SizeName { get; set; }
		public short Level{get;set;}
		public decimal Number { get; set; }
		public int DepId{get;set;}
		public decimal Price{get;set;}
		public string BatchNumber { get; set; }
		public DateTime ValidityDay{get;set;}
		public int ProfId { get; set; }
		public string ProfName { get; set; }
		public string GdsBasisName { get; set; } 
		public short Unit { get; set; }
		public short WarnInfo { get; set; }
		public string FactoryBarcode { get; set; }
		public decimal OutPutNumber {get;set;}   
    }
}
