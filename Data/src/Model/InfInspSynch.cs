/*
 * InfInspSynch records a RelationId for a SoftId and Type, with every field preset and CreateTime
 * set to 2000-01-01 23:59:59. Each of the three Get classes pairs a Barcode with log ids:
 * SendLogId plus TemplateId, ReportLogId alone, or SignLogId plus SignType. None of them sets
 * defaults.
 */
using System;

namespace Data.Model
{
	public class InfInspSynch
	{
		public InfInspSynch()
		{
			Id = -1;
			SoftId = -1;
			Type = -1;
			RelationId = "";
			CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
		}
		public long Id { get; set; }
		public int SoftId { get; set; }
		public short Type { get; set; }
		public string RelationId { get; set; }
		public DateTime CreateTime { get; set; }
	}
	public class GetSendSynchInfo
	{
		public string Barcode { get; set; }
		public long SendLogId { get; set; }
		public long TemplateId { get; set; }
	}
	public class GetMachineSynchInfo
	{
		public string Barcode { get; set; }
		public long ReportLogId { get; set; }
	}
	public class GetSignSynchInfo
	{
		public string Barcode { get; set; }
		public long SignLogId { get; set; }
		public short SignType { get; set; }
	}
}
