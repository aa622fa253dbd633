/*
 * One basis item's settings as seen from a department: high, low and day warning values at both
 * prof and department level, note and status, and the item's names, type, search codes and unit.
 */
using System;
//获得药品信息根据科室ID
namespace Data.Model
{
	public class GetInfoByDepId
    {
		public  GetInfoByDepId () {}

		public int Id{get;set;}
		public int GdsBasisId{get;set;}
		public int WarnHighProf{get;set;}
		public int WarnHighDep{get;set;}
		public int WarnLowProf{get;set;}
		public int WarnLowDep{get;set;}
		public int WarnDayDep{get;set;}
		public int WarnDayProf{get;set;}
		public string Note{get;set;}
		public short Status{get;set;}
		
		public int DepId{get;set;}

		public string Name { get; set; }
		public string EngName { get; set;}
		public string ShortName { get; set;}
        public short Type { get; set; }
        public string PyName { get; set; }
        public string WbCode { get; set; }
        				   
		public short Unit{get;set;}
    }	
}
