/*
 * Carries a Number for one item together with its name, GdsType, buyer and department names;
 * defaults are 0 and null.
 */
namespace Data.Model
{
	public class GetPutSumInfoByGdsBasisStatus
	{
		public string GdsBasisName { get; set; }
		public int GdsBasisId { get; set; }
		public short GdsType { get; set; }
		public string BuyersName { get; set; }
		public decimal Number { get; set; }
		public long BuyersId { get; set; }
		public string DepName { get; set; }
	}
}
