/*
 * List row for an inventory header at department level: the GdsInventory id, status and three
 * sign-off dates and names, with the department name. The sign-off ids are not included.
 */
using System;
//获取药品盘点信息
namespace Data.Model
{
	public class GetSimpleGdsInventoryInfoByDep
    {
		public  GetSimpleGdsInventoryInfoByDep () {}
		
		public  long Id{get;set;}
		public  string DepName{get;set;}
        public DateTime CheckDate { get; set; }
        public string CheckName { get; set; }
        public DateTime AuditDate { get; set; }
        public string AuditName { get; set; }
        public DateTime ListerDate { get; set; }
        public string ListerName { get; set; }
        public short Status { get; set; }

    }
}
