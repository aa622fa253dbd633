//药品证明附件
namespace Data.Model
{
	/// <summary>
	/// Attachment for a proof record, found by ProveId, which is a long like GdsProveInfo.Id.
	/// Location and Name default to empty.
	/// </summary>
	public class GdsProveInclosure
    {
		public  GdsProveInclosure () 
		{
			Id=-1;
			ProveId=-1;
			Location="";
			Name="";
		}
		
		public long Id{get;set;}
		public long ProveId{get;set;}
		public string Location{get;set;}
		public string Name{get;set;}
    }	
}
