//科室药品盘点日志
namespace Data.Model
{
	/// <summary>
	/// Prof-level counterpart of GdsInventoryLog: it has the same quantity set, but GetNumber and
	/// UseNumber take the place of PutNumber and OutNumber, and it adds a ProfId.
	/// </summary>
	public class GdsInventoryLogProf
    {
		public  GdsInventoryLogProf () 
		{
			Id=-1;
			GdsBasisId=-1;
			ProductId=-1;
			Note="";
			// Every quantity, BackNumber included, defaults to decimal.MinusOne and every id to
			// -1, so no numeric field starts at zero.
			LastNumber=decimal.MinusOne;
			GetNumber=decimal.MinusOne;
			UseNumber=decimal.MinusOne;
			WasteNumber=decimal.MinusOne;
			AdjustNumber=decimal.MinusOne;
			CurrentNumber=decimal.MinusOne;
			DepId=-1;
			ProfId=-1;
			InventoryId=-1;
			BackNumber=decimal.MinusOne;
		}
		
		public long Id{get;set;}
		public int GdsBasisId{get;set;}
		public long ProductId{get;set;}
		public string Note{get;set;}
		public decimal LastNumber{get;set;}
		public decimal GetNumber{get;set;}
		public decimal UseNumber{get;set;}
		public decimal WasteNumber{get;set;}
		public decimal AdjustNumber{get;set;}
		public decimal CurrentNumber{get;set;}
		public int DepId{get;set;}
		public int ProfId{get;set;}
		public long InventoryId{get;set;}
		public decimal BackNumber{get;set;}
    }	
}
