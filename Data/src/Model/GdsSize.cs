/*
 * Ties a SizeId to a GdsBasisId with a Status; the constructor sets all four fields to -1.
 */
namespace Data.Model
{
	public class GdsSize
	{
		public GdsSize()
		{
			Id = -1;
			SizeId = -1;
			GdsBasisId = -1;
			Status = -1;
		}
		public int Id { get; set; }
		public int SizeId { get; set; }
		public int GdsBasisId { get; set; }
		public short Status { get; set; }
	}
}
