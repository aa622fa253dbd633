/*
 * Records one GdsWaste entry for an item and product, with its level, quantities before, wasted
 * and after, audit, creation and application details, department ids and a Type code. The
 * constructor presets 20 of the 21 properties to -1, empty text, or 2000-01-01 23:59:59 for dates.
 */
using System;

namespace Data.Model
{
	public class GdsWaste
	{
		public GdsWaste()
		{
			Id = -1;
			GdsBasisId = -1;
			Level = -1;
			ProductId = -1;
			Note = "";
			BeforeNumber = -1;
			Number = -1;
			AfterNumber = -1;
			AuditDate = DateTime.Parse("2000-01-01 23:59:59.000");
			AuditName = "";
			AuditId = -1;
			Status = -1;
			CreateId = -1;
			CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
			ApplyDate = DateTime.Parse("2000-01-01 23:59:59.000");
			ApplyName = "";
			ApplyId = -1;
			ProfId = -1;
			DepId = -1;
			Type = -1;
		}
		public long Id { get; set; }
		public int GdsBasisId { get; set; }
		public short Level { get; set; }
		public long ProductId { get; set; }
		public string Note { get; set; }
		public decimal BeforeNumber { get; set; }
		public decimal Number { get; set; }
		public decimal AfterNumber { get; set; }
		public DateTime AuditDate { get; set; }
		public string AuditName { get; set; }
		public long AuditId { get; set; }
		public short Status { get; set; }
		public long CreateId { get; set; }
		public DateTime CreateTime { get; set; }
		public DateTime ApplyDate { get; set; }
		public string ApplyName { get; set; }
		public long ApplyId { get; set; }
		public int ProfId { get; set; }
		public int DepId { get; set; }
		/// <summary>
		/// OutPutId is the one property the constructor leaves alone, so a new object holds 0 here
		/// rather than -1.
		/// </summary>
		public long OutPutId { get; set; }
		public short Type { get; set; }
	}
}
