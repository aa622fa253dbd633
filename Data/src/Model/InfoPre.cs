/*
 * Holds one pre-entry template with a name, status, note, department id and hospital id. The
 * constructor sets the numbers to -1 and the strings to empty.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	预先录入模板
 /// </sumary>
	public class InfoPre
	{
public InfoPre()
		{
Id = -1;
Name = "";
Status = -1;
Note = "";
DepId = -1;
HspId = -1;
		}
		public long Id { get; set; }
		public string Name { get; set; }
		public short Status { get; set; }
		public string Note { get; set; }
		public int DepId { get; set; }
		public int HspId { get; set; }


	}
}
