/*
 * Carries price, size, buyer, item and factory names, a GdsBuyersId and a Unit code for one row;
 * with no constructor, numbers start at 0 and strings at null.
 */
namespace Data.Model
{
	public class NeedAddGdsPurchaseDetailInfo
	{
		public decimal Price { get; set; }
		public string SizeName { get; set; }
		public string BuyersName { get; set; }
		public string GdsBasisName { get; set; }
		public int Factory { get; set; }
		public string FactoryName { get; set; }
		public long GdsBuyersId { get; set; }
        public short Unit { get; set; }
    }
}
