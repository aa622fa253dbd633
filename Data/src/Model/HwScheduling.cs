/*
 * Places a work item (WorkName, WorkId, WorkType) for a ProfId at a Time; the constructor leaves
 * Time unset, so it stays DateTime.MinValue until assigned.
 */
using System;

namespace Data.Model
{
	public class HwScheduling
	{
		public HwScheduling()
		{
			Id = -1;
			ProfId = -1;
			WorkName = "";
			WorkId = -1;
			WorkType = -1;
		}
		public long Id { get; set; }
		public int ProfId { get; set; }
		public string WorkName { get; set; }
		public DateTime Time { get; set; }
		public long WorkId { get; set; }
		public int WorkType { get; set; }
	}
}
