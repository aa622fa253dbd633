/*
 * Holds a Transform value between a Unit and an AfterUnit for one GdsBuyersId; all five fields
 * start at -1, and the three codes are shorts.
 */
namespace Data.Model
{
	public class GdsUnit
	{
		public GdsUnit()
		{
			Id = -1;
			GdsBuyersId = -1;
			Transform = -1;
			Unit = -1;
			AfterUnit = -1;
		}
		public long Id { get; set; }
		public long GdsBuyersId { get; set; }
		public short Transform { get; set; }
		public short Unit { get; set; }
		public short AfterUnit { get; set; }
	}
}
