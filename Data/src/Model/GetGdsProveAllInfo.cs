/*
 * Holds one record for a BuyersId and GdsBasisId, with status, name, note, IdNumber, ValidDate and
 * item name; it sets no defaults, so ValidDate starts at DateTime.MinValue.
 */
using System;

namespace Data.Model
{
	public class GetGdsProveAllInfo
	{
		public long Id { get; set; }
		public long BuyersId { get; set; }
		public int GdsBasisId { get; set; }
		public short Status { get; set; }
		public string Name { get; set; }
		public string Note { get; set; }
		public string IdNumber { get; set; }
		public DateTime ValidDate { get; set; }
        public string GdsBasisName { get; set; }
    }
}
