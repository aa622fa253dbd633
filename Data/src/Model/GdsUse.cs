/*
 * Records one use of an item, giving its GdsBasisId and ProductId, the quantities before, used and
 * after, the use window, the user, the machine, and department and related ids. The constructor
 * assigns all 21 properties: -1 for numbers, empty text for strings, and 2000-01-01 23:59:59 for
 * the three dates.
 */
using System;

namespace Data.Model
{
	public class GdsUse
	{
		public GdsUse()
		{
			Id = -1;
			GdsBasisId = -1;
			ProductId = -1;
			Note = "";
			// Nothing in the class links BeforeNumber, Number and AfterNumber; all three are set
			// independently, and none is computed from the others.
			BeforeNumber = -1;
			Number = -1;
			AfterNumber = -1;
			CreateId = -1;
			CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
			CreateName = "";
			UseBeginDate = DateTime.Parse("2000-01-01 23:59:59.000");
			UseEndDate = DateTime.Parse("2000-01-01 23:59:59.000");
			UseName = "";
			UseMachine = -1;
			UseId = -1;
			Status = -1;
			DepId = -1;
			ProfId = -1;
			OutId = -1;
			UseHsp = -1;
			UseObject = -1;
		}
		public long Id { get; set; }
		public int GdsBasisId { get; set; }
		public long ProductId { get; set; }
		public string Note { get; set; }
		public decimal BeforeNumber { get; set; }
		public decimal Number { get; set; }
		public decimal AfterNumber { get; set; }
		public long CreateId { get; set; }
		public DateTime CreateTime { get; set; }
		public string CreateName { get; set; }
		public DateTime UseBeginDate { get; set; }
		public DateTime UseEndDate { get; set; }
		public string UseName { get; set; }
		public long UseMachine { get; set; }
		public long UseId { get; set; }
		public short Status { get; set; }
		public int DepId { get; set; }
		public int ProfId { get; set; }
		public long OutId { get; set; }
		public int UseHsp { get; set; }
		public short UseObject { get; set; }
	}
}
