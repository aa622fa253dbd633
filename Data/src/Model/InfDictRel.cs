/*
 * InfDictRel adds a MainId to the RelId, Type, SoftId and Description shape of InfBasRel, and all
 * of its fields are preset to -1 or empty text. The three Search classes share SoftName and
 * RelInfo and differ only in the middle field: ItemName, SampleName or DiseasesName. They set no
 * defaults, so every string starts as null.
 */
using System;

namespace Data.Model
{
	public class InfDictRel
	{
		public InfDictRel()
		{
			Id = -1;
			RelId = "";
			Type = -1;
			SoftId = -1;
			Description = "";
			MainId = -1;
		}
		public long Id { get; set; }
		public string RelId { get; set; }
		public short Type { get; set; }
		public int SoftId { get; set; }
		public string Description { get; set; }
		public long MainId { get; set; }
	}
	public class SearchInfDictRelByContentItem
	{
		public string SoftName { get; set; }
		public string ItemName { get; set; }
		public string RelInfo { get; set; }
	}
	public class SearchInfDictRelByContentSample
	{
		public string SoftName { get; set; }
		public string SampleName { get; set; }
		public string RelInfo { get; set; }
	}
	public class SearchInfDictRelByContentDiseases
	{
		public string SoftName { get; set; }
		public string DiseasesName { get; set; }
		public string RelInfo { get; set; }
	}
}
