/*
 * Widens a purchase detail row with item, size, buyer and factory names, buyer and item units, a
 * Transform value, quantities, Amont, status and price; it sets no defaults.
 */
namespace Data.Model
{
	public class GetGdsPurchaseDetailBuyInfo
	{
		public long Id { get; set; }
		public long PurchaseId { get; set; }
		public long BuyersId { get; set; }
		public long BuyId { get; set; }
		public string GdsBasisName { get; set; }
		public string SizeName { get; set; }
		public string BuyersName { get; set; }
		public int Factory { get; set; }
		public string FactoryName { get; set; }
		public decimal Number { get; set; }
		public short BuyersUnit { get; set; }
		public short Unit { get; set; }
		public decimal CurrentNumber { get; set; }
		public short Transform { get; set; }
		public decimal Amont { get; set; }
		public short Status { get; set; }
		/// <summary>
		/// ConfirmNumber is a short, while Number and CurrentNumber are decimals, so this field
		/// holds only whole values from -32768 to 32767.
		/// </summary>
		public short ConfirmNumber { get; set; }
		public decimal Price { get; set; }
	}
}
