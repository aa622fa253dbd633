/*
 * Records one operation on an ApplyGroupId with its ExternalId, operator, time, content, OperType
 * and DepId. The constructor sets only the five numeric fields to -1; strings stay null and
 * CreateTime stays DateTime.MinValue.
 */
using System;

namespace Data.Model
{
	public class HisCheckLog
	{
		public HisCheckLog()
		{
			Id = -1;
			ApplyGroupId = -1;
			OperId = -1;
			OperType = -1;
			DepId = -1;
		}
		public long Id { get; set; }
		public long ApplyGroupId { get; set; }
		public string ExternalId { get; set; }
		public long OperId { get; set; }
		public string OperName { get; set; }
		public DateTime CreateTime { get; set; }
		public string Content { get; set; }
		public short OperType { get; set; }
		public int DepId { get; set; }
	}
}
