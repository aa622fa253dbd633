//科室药品表
namespace Data.Model
{
	/// <summary>
	/// Links a prof id to a GdsId and a GdsBasisId within a department. Unlike most rows here,
	/// every id is an int.
	/// </summary>
	public class GdsProf
    {
		public  GdsProf () 
		{
			Id=-1;
			ProfId=-1;
			GdsId=-1;
			Status=-1;
			DepId=-1;
			GdsBasisId=-1;
		}
		
		public int Id{get;set;}
		public int ProfId{get;set;}
		public int GdsId{get;set;}
		public short Status{get;set;}
		public int DepId{get;set;}
		public int GdsBasisId{get;set;}
    }	
}
