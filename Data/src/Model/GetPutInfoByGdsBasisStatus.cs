/*
 * Contains every GdsPut field with the same types and adds display data: item, factory, size,
 * unit, buyer, ProfId and ProfName, department, creator and a Code. It has no constructor, so ids
 * and numbers start at 0, dates at DateTime.MinValue and text at null, not at the -1 and empty
 * values GdsPut presets.
 */
using System;

namespace Data.Model
{
	public class GetPutInfoByGdsBasisStatus
	{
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
		public string GdsBasisName { get; set; }
		public int Factory { get; set; }
		public string FactoryName { get; set; }
		public string SizeName { get; set; }
		public short Unit { get; set; }
		/// <summary>
		/// Here FactoryBarcode starts as a null reference, not as the text "null" that GdsPut gives
		/// it.
		/// </summary>
		public string FactoryBarcode { get; set; }
		public long BuyDetailId { get; set; }
		public string BuyersName { get; set; }
		public int ProfId { get; set; }
		public string ProfName { get; set; }
		public long BuyersId { get; set; }
		public int Size { get; set; }
		public string Code { get; set; }
		public string DepName { get; set; }
		public string CreateName { get; set; }
	}
}
