namespace Data.Model
{
	/// <summary>
	/// One barcode with its group, its batch, its status, and the id and name of its sample.
	/// </summary>
	public class GetCenterBarcodeInfo
	{
		public long Id { get; set; }

		
		public long BarcodeGroupId { get; set; }

		
		public long CenterBatchId { get; set; }

		
		public short Status { get; set; }

		
		public string Barcode { get; set; }

		
		public int SampleId { get; set; }

		public string SampleName { get; set; }
	}
}
