/*
 * InfLog keeps SubmitData and BackData text with a Type, RelationId and CreateTime, all preset to
 * -1, empty text or 2000-01-01 23:59:59. BasSimpleInfLog has the same fields except SubmitData and
 * sets no defaults, so its strings start as null.
 */
using System;

namespace Data.Model
{
	public class InfLog
	{
		public InfLog()
		{
			Id = -1;
			Type = -1;
			SubmitData = "";
			BackData = "";
			RelationId = "";
			CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
		}
		public long Id { get; set; }
		public short Type { get; set; }
		public string SubmitData { get; set; }
		public string BackData { get; set; }
		public string RelationId { get; set; }
		public DateTime CreateTime { get; set; }
	}
	public class BasSimpleInfLog
	{
		public long Id { get; set; }
		public short Type { get; set; }
		public string BackData { get; set; }
		public string RelationId { get; set; }
		public DateTime CreateTime { get; set; }
	}
}
