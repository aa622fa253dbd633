/*
 * Has the same fields as HwInspMachine plus MachineName, with WorkType held as a string instead of
 * an int. With no constructor, ids start at 0, dates at DateTime.MinValue and strings at null.
 */
using System;

namespace Data.Model
{
	public class HwInspMachineContent
	{
		public long Id { get; set; }
		public int MachineId { get; set; }
		public string MachineName { get; set; }
		public string ReportSample { get; set; }
		public string ReportNote { get; set; }
		public string MachineNote { get; set; }
		public string DeliverNote { get; set; }
		public string DeliverName { get; set; }
		public DateTime DeliverTime { get; set; }
		public long DeliverId { get; set; }
		public string ReceiveNote { get; set; }
		public string ReceiveName { get; set; }
		public DateTime ReceiveTime { get; set; }
		public long ReceiveId { get; set; }
		public string WorkType { get; set; }
		public DateTime BeginTime { get; set; }
		public DateTime EndTime { get; set; }
		public short Status { get; set; }
	}
}
