/*
 * Has the same four ids as GdsPurchaseDetail, without Lock, and they start at 0 rather than -1.
 */
namespace Data.Model
{
	public class GetGdsPurchaseDetailAllInfo
	{
		public long Id { get; set; }
		public long PurchaseId { get; set; }
		public long BuyersId { get; set; }
		public long BuyId { get; set; }
	}
}
