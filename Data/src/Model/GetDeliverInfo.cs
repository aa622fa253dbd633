/*
 * Holds report, machine and deliver notes, a machine name and a report sample, with WorkType as an
 * int; with no constructor, unset strings stay null.
 */
namespace Data.Model
{
	public class GetDeliverInfo
	{
		public string ReportNote { get; set; }
		public string MachineNote { get; set; }
		public string DeliverNote { get; set; }
		public int WorkType { get; set; }
		public string MachineName { get; set; }
		public string ReportSample { get; set; }
	}
}
