/*
 * Flat row for one department-level inventory line: the GdsInventoryLog quantities placed beside
 * product, department, factory, size, batch, barcode and validity details and search codes. It has
 * no initialisation, so strings start null, counts at zero and dates at DateTime.MinValue.
 */
using System;
//获取药品盘点信息
namespace Data.Model
{
	public class GetGdsInventoryLogSimpleInfo
    {
		public  GetGdsInventoryLogSimpleInfo () {}

        public long Id { get; set; }
        public long ProductId { get; set; }
        public string GdsBasisName { get; set; } 
        public string PyName { get; set; }
        public string WbCode { get; set; }
        public string DepName { get; set; }
        public int Factory { get; set; }
        public string FactoryName { get; set; }
        /// <summary>
        /// SaveLocation is a long here, while GdsProduct stores it as an int, so a value copied
        /// from there fits without narrowing.
        /// </summary>
        public long SaveLocation { get; set; }
        public string SizeName { get; set; }
        public DateTime ValidityDay { get; set; }
        public string Barcode { get; set; }
        public string BatchNumber { get; set; }
        public short Unit { get; set; }

        public decimal LastNumber { get; set; }
        public decimal PutNumber { get; set; }
        public decimal OutNumber { get; set; }
        public decimal WasteNumber { get; set; }
        public decimal AdjustNumber { get; set; }
        public decimal CurrentNumber { get; set; }
        public short FlagEnd { get; set; }
        public DateTime LastListerDate { get; set; }
        public string Code { get; set; }
        public decimal BackNumber { get; set; }
		public string FactoryBarcode { get; set; }
        public string Approval { get; set; }
    }
}
