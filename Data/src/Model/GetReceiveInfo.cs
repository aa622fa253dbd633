/*
 * Holds machine, sample and note text with the deliver name, time and Id. Time and WorkType are
 * strings here, where similar classes use DateTime and int, so this class holds them only as text
 * and converts nothing.
 */
using System;

namespace Data.Model
{
	public class GetReceiveInfo
	{
		public string MachineName { get; set; }
		public string Time { get; set; }
		public string ReportSample { get; set; }
		public string WorkType { get; set; }
		public string ReportNote { get; set; }
		public string MachineNote { get; set; }
		public string DeliverNote { get; set; }
		public string DeliverName { get; set; }
		public DateTime DeliverTime { get; set; }
		public long Id { get; set; }
	}
}
