/*
 * Prof-level counterpart of GetGdsProductInventoryInfo. It holds the GdsInventoryLogProf quantity
 * set, GetNumber and UseNumber included, keyed by GdsBasisId and ProductId.
 */
namespace Data.Model
{
	public class GetGdsProductProfInventoryInfo
    {
		public  GetGdsProductProfInventoryInfo () {}
		
		public  decimal LastNumber{get;set;}
		public  int GdsBasisId { get; set; }
		public  long ProductId { get; set; }
		public  decimal GetNumber { get; set; }
		public  decimal UseNumber { get; set; }
		public decimal WasteNumber{get;set;}
		public  decimal CurrentNumber { get; set; }
		public  decimal AdjustNumber{get;set;}
		public decimal BackNumber{get;set;}
    }
}
