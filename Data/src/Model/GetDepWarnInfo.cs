//获取科室预警信息
namespace Data.Model
{
	/// <summary>
	/// Pairs a basis item's high, low and day department warning values with an int Number and a
	/// NumberStatus. The empty constructor leaves strings null and numbers zero.
	/// </summary>
	public class GetDepWarnInfo
    {
		public  GetDepWarnInfo () {}
		
		public string GdsBasisName { get ; set ; }
		public short GdsType { get ; set ; }
		public int WarnHighDep{get;set;}
		public int WarnLowDep{get;set;}
		public int WarnDayDep{get;set;}
		public int Number{get;set;}
		public short NumberStatus{get;set;}
        public int GdsBasisId { get; set; } 
    }	
}
