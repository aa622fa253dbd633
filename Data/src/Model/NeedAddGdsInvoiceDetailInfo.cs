//需要添加的发票单药品信息
namespace Data.Model
{
	/// <summary>
	/// Candidate invoice line for a BuyId: the basis item, its size, factory and unit names and
	/// codes, its price, and a decimal NeedNumber.
	/// </summary>
	public class NeedAddGdsInvoiceDetailInfo
    {
		public  NeedAddGdsInvoiceDetailInfo () {}
		
		public long BuyId{get;set;}
		public string GdsBasisName{get;set;}
		public string SizeName{get;set;}
		public int Size{get;set;}
		public int Factory{get;set;}
		public string FactoryName{get;set;}
		public short Unit{get;set;}
		public decimal Price{get;set;}
		public int GdsBasisId { get; set; }
		public decimal NeedNumber { get; set; }
		
    }
}
