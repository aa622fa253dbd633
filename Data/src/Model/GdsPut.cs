/*
 * Records one GdsPut entry for the item in GdsBasisId: batch, validity day, check, storage, audit
 * and creation details, quantity and price, and barcodes, tied to BuyId and BuyDetailId. The
 * constructor assigns all 25 properties, so ids, codes, Number and Price start at -1, most text
 * starts empty, and dates start at 2000-01-01 23:59:59.
 */
using System;

namespace Data.Model
{
	public class GdsPut
	{
		public GdsPut()
		{
			Id = -1;
			GdsBasisId = -1;
			BatchNumber = "";
			Note = "";
			ValidityDay = DateTime.Parse("2000-01-01 23:59:59.000");
			CheckContent = "";
			CheckDate = DateTime.Parse("2000-01-01 23:59:59.000");
			CheckName = "";
			CheckId = -1;
			SaveCondition = -1;
			SaveLocation = -1;
			AuditDate = DateTime.Parse("2000-01-01 23:59:59.000");
			AuditName = "";
			AuditId = -1;
			Status = -1;
			CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
			CreateId = -1;
			BuyId = -1;
			SplitNum = -1;
			DepId = -1;
			Number = -1;
			// Number and Price are decimals, so the -1 start value is exact and can be compared
			// directly.
			Price = -1;
			Barcode = "";
			// FactoryBarcode alone starts as the four-letter text "null", not as an empty string
			// or a null reference, so an empty or null check will not treat a new object as
			// lacking a factory barcode.
			FactoryBarcode = "null";
			BuyDetailId = -1;
		}
		public long Id { get; set; }
		public int GdsBasisId { get; set; }
		public string BatchNumber { get; set; }
		public string Note { get; set; }
		public DateTime ValidityDay { get; set; }
		public string CheckContent { get; set; }
		public DateTime CheckDate { get; set; }
		public string CheckName { get; set; }
		public long CheckId { get; set; }
		public short SaveCondition { get; set; }
		public int SaveLocation { get; set; }
		public DateTime AuditDate { get; set; }
		public string AuditName { get; set; }
		public long AuditId { get; set; }
		public short Status { get; set; }
		public DateTime CreateTime { get; set; }
		public long CreateId { get; set; }
		public long BuyId { get; set; }
		public int SplitNum { get; set; }
		public int DepId { get; set; }
		public decimal Number { get; set; }
		public decimal Price { get; set; }
		public string Barcode { get; set; }
		public string FactoryBarcode { get; set; }
		public long BuyDetailId { get; set; }
	}
}
