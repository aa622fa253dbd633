/*
 * Per-product quantity summary at department level. It holds the same seven decimal quantities as
 * GdsInventoryLog, keyed only by GdsBasisId and ProductId.
 */
namespace Data.Model
{
	public class GetGdsProductInventoryInfo
    {
		public  GetGdsProductInventoryInfo () {}
		
		public  decimal LastNumber{get;set;}
		public  int GdsBasisId { get; set; }
		public  long ProductId { get; set; }
		public  decimal PutNumber { get; set; }
		public  decimal OutNumber { get; set; }
		public decimal WasteNumber{get;set;}
		public  decimal CurrentNumber { get; set; }
		public  decimal AdjustNumber{get;set;}
		public decimal BackNumber{get;set;}
    }
}
