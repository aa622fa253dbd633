/*
 * Links a PurchaseId with a BuyersId, a BuyId and a Lock value; every field, Lock included, starts
 * at -1 rather than 0.
 */
namespace Data.Model
{
	public class GdsPurchaseDetail
	{
		public GdsPurchaseDetail()
		{
			Id = -1;
			PurchaseId = -1;
			BuyersId = -1;
			BuyId = -1;
			Lock  = -1;
		}
		public long Id { get; set; }
		public long PurchaseId { get; set; }
		public long BuyersId { get; set; }
		public long BuyId { get; set; }
		public long Lock { get; set; }
	}
}
