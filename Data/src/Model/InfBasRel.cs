/*
 * InfBasRel ties a text RelId to a Type and SoftId with a Description, all preset to -1 or empty
 * text. GetInfBasRelInfoByTypeSoft keeps only Id and RelId, and SearchInfBasRelByContentFee holds
 * three strings, SoftName, FeeName and RelInfo, with no defaults.
 */
using System;

namespace Data.Model
{
	public class InfBasRel
	{
		public InfBasRel()
		{
			Id = -1;
			RelId = "";
			Type = -1;
			SoftId = -1;
			Description = "";
		}
		public long Id { get; set; }
		public string RelId { get; set; }
		public short Type { get; set; }
		public int SoftId { get; set; }
		public string Description { get; set; }
	}

	public class GetInfBasRelInfoByTypeSoft
	{
		public long Id { get; set; }
		public string RelId { get; set; }
	}

	public class SearchInfBasRelByContentFee
	{
		public string SoftName { get; set; }
		public string FeeName { get; set; }
		public string RelInfo { get; set; }
	}
}
