/*
 * InfInspRel links a text RelId to a Type and SoftId; its constructor leaves CreateTime unset, so
 * that field starts at DateTime.MinValue. SimpleInfInspRel keeps only Id and RelId, and
 * GetInspRelBarcode adds a Barcode to them.
 */
using System;

namespace Data.Model
{
	public class InfInspRel
	{
		public InfInspRel()
		{
			Id = -1;
			RelId = "";
			Type = -1;
			SoftId = -1;
		}
		public long Id { get; set; }
		public string RelId { get; set; }
		public short Type { get; set; }
		public int SoftId { get; set; }
		public DateTime CreateTime { get; set; }
	}
	public class SimpleInfInspRel
	{
		public long Id { get; set; }
		public string RelId { get; set; }
	}
	public class GetInspRelBarcode
	{
		public long Id { get; set; }
		public string RelId { get; set; }
		public string Barcode { get; set; }
	}
}
