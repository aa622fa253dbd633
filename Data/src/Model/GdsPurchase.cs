/*
 * Holds one purchase record with its audit, creation, latest-date, applying-department and
 * department fields and a note. The constructor gives every property a value up front: -1 for
 * numbers, empty text for strings, and 2000-01-01 23:59:59 for the three dates, so a new object
 * never holds 0, null or DateTime.MinValue.
 */
using System;

namespace Data.Model
{
	public class GdsPurchase
	{
		public GdsPurchase()
		{
			Id = -1;
			Level = -1;
			// The date text is parsed again with the current culture each time an object is built.
			AuditDate = DateTime.Parse("2000-01-01 23:59:59.000");
			AuditName = "";
			AuditId = -1;
			Status = -1;
			CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
			CreateName = "";
			CreateId = -1;
			LatestDate = DateTime.Parse("2000-01-01 23:59:59.000");
			ApplyDepId = -1;
			DepId = -1;
			Note = "";
		}
		public long Id { get; set; }
		public short Level { get; set; }
		public DateTime AuditDate { get; set; }
		public string AuditName { get; set; }
		public long AuditId { get; set; }
		public short Status { get; set; }
		public DateTime CreateTime { get; set; }
		public string CreateName { get; set; }
		public long CreateId { get; set; }
		public DateTime LatestDate { get; set; }
		public int ApplyDepId { get; set; }
		public int DepId { get; set; }
		public string Note { get; set; }
	}
}
