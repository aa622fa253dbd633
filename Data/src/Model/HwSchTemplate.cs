/*
 * Names a template for one ProfId; Id and ProfId start at -1 and Name starts as empty text.
 */
namespace Data.Model
{
	public class HwSchTemplate
	{
		public HwSchTemplate()
		{
			Id = -1;
			Name = "";
			ProfId = -1;
		}
		public long Id { get; set; }
		public string Name { get; set; }
		public int ProfId { get; set; }
	}
}
