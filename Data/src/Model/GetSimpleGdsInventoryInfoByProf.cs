/*
 * The same list row as GetSimpleGdsInventoryInfoByDep with a ProfName added. As there, the
 * sign-off ids are absent and unset dates read DateTime.MinValue.
 */
using System;
namespace Data.Model
{
	public class GetSimpleGdsInventoryInfoByProf
    {
		public  GetSimpleGdsInventoryInfoByProf () {}
		
		public  long Id{get;set;}
		public  string DepName{get;set;}
		public  string ProfName{get;set;}
        public DateTime CheckDate { get; set; }
        public string CheckName { get; set; }
        public DateTime AuditDate { get; set; }
        public string AuditName { get; set; }
        public DateTime ListerDate { get; set; }
        public string ListerName { get; set; }
        public short Status { get; set; }

    }
}
