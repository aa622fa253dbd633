//通过药品统计出库总量
namespace Data.Model
{
	/// <summary>
	/// Summary row holding one decimal Number for a basis item against an out person, a prof and a
	/// department, with a name for each.
	/// </summary>
	public class GetOutSumInfoByGdsBasisStatus
    {
		public  GetOutSumInfoByGdsBasisStatus () {}
		

		public string GdsBasisName{get;set;}
		public int GdsBasisId{get;set;}
		public long OutNameId{get;set;}
		public string OutName{get;set;}
		public int ProfId{get;set;}
		public string OutProf{get;set;}
		public string OutDep{get;set;}
		public decimal Number{get;set;}
		public short GdsType { get; set; }
		public string DepName { get; set; } 
    }
}
