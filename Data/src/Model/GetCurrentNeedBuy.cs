/*
 * Carries one row of item, size, factory and price data with Number and ConfirmNumber quantities,
 * a Unit code and a BuyId; with no constructor, numbers start at 0 and strings at null.
 */
namespace Data.Model
{
	public class GetCurrentNeedBuy
	{
		public long Id { get; set; }
		public long GdsBasisId { get; set; }
		public string SizeName { get; set; }
		public int Factory { get; set; }
		public string FactoryName { get; set; }
		public decimal Number { get; set; }
        public short Unit { get; set; }
		public decimal ConfirmNumber { get; set; }
		public decimal Price { get; set; }
		public string GdsBasisName { get; set; }
		public long BuyId { get; set; }
	}
}
