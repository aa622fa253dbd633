//药品盘点信息
namespace Data.Model
{
	/// <summary>
	/// One counted line within an inventory, tied to a product and its basis id. InventoryId is a
	/// long, the same type as GdsInventory.Id.
	/// </summary>
	public class GdsInventoryLog
    {
		public  GdsInventoryLog () 
		{
			Id=-1;
			GdsBasisId=-1;
			ProductId=-1;
			Note="";
			// All seven quantities, BackNumber included, start at decimal.MinusOne rather than
			// zero, so a count that is never assigned reads as -1.
			LastNumber=decimal.MinusOne;
			PutNumber=decimal.MinusOne;
			OutNumber=decimal.MinusOne;
			WasteNumber=decimal.MinusOne;
			AdjustNumber=decimal.MinusOne;
			CurrentNumber=decimal.MinusOne;
			DepId=-1;
			InventoryId=-1;
			BackNumber=decimal.MinusOne;
		}
		
		public long Id{get;set;}
		public int GdsBasisId{get;set;}
		public long ProductId{get;set;}
		public string Note{get;set;}
		public decimal LastNumber{get;set;}
		public decimal PutNumber{get;set;}
		public decimal OutNumber{get;set;}
		public decimal WasteNumber{get;set;}
		public decimal AdjustNumber{get;set;}
		public decimal CurrentNumber{get;set;}
		public int DepId{get;set;}
		public long InventoryId{get;set;}
		public decimal BackNumber{get;set;}
    }	
}
