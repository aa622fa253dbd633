/*
 * Repeats every field of GdsPurchase with the same types and adds ApplyDepName. Unlike GdsPurchase
 * it has no constructor, so numbers start at 0, dates at DateTime.MinValue and strings at null.
 */
using System;

namespace Data.Model
{
	public class GetGdsPurchaseAllInfo
	{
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
        public string ApplyDepName { get; set; }
    }
}
