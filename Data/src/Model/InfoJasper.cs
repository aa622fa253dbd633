/*
 * Holds one Jasper entry with a WgpId, a name and a Key string; the constructor sets the ids to -1
 * and the strings to empty.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	菜单Jasper表
 /// </sumary>
	public class InfoJasper
	{
public InfoJasper()
		{
Id = -1;
WgpId = -1;
Name = "";
Key = "";
		}
		public long Id { get; set; }
		public int WgpId { get; set; }
		public string Name { get; set; }
		public string Key { get; set; }


	}
}
