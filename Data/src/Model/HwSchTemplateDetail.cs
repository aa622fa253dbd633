/*
 * Holds a work name, WorkId, WorkType and a Num value for a ProfId, with a TemId that has the same
 * long type as HwSchTemplate.Id; every field starts at -1 or empty text.
 */
namespace Data.Model
{
	public class HwSchTemplateDetail
	{
		public HwSchTemplateDetail()
		{
			Id = -1;
			ProfId = -1;
			WorkName = "";
			WorkId = -1;
			Num = -1;
			TemId = -1;
			WorkType = -1;
		}
		public long Id { get; set; }
		public int ProfId { get; set; }
		public string WorkName { get; set; }
		public long WorkId { get; set; }
		public short Num { get; set; }
		public long TemId { get; set; }
		public int WorkType { get; set; }
	}
}
