/*
 * Records one fee operation on an ApplyGroupId with operator, time, content, FeeType, InvoiceNo
 * and DepId. The constructor sets only the five numeric fields to -1, so InvoiceNo and the other
 * strings stay null until assigned.
 */
using System;

namespace Data.Model
{
	public class HisFeeLog
	{
		public HisFeeLog()
		{
			Id = -1;
			ApplyGroupId = -1;
			OperId = -1;
			FeeType = -1;
			DepId = -1;
		}
		public long Id { get; set; }
		public long ApplyGroupId { get; set; }
		public string ExternalId { get; set; }
		public string OperName { get; set; }
		public DateTime CreateTime { get; set; }
		public string Content { get; set; }
		public long OperId { get; set; }
		public short FeeType { get; set; }
		public string InvoiceNo { get; set; }
		public int DepId { get; set; }
	}
}
