/*
 * Holds one entry with a name, a class name, a linked FeeId, group text and a batch tag. The
 * constructor sets the numbers to -1 and the strings to empty.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	微生物表
 /// </sumary>
	public class InfoContagion
	{
public InfoContagion()
		{
Id = -1;
Status = -1;
Name = "";
ClassName = "";
FeeId = -1;
GroupInfo = "";
BatchTag = "";
		}
		public int Id { get; set; }
		public short Status { get; set; }
		public string Name { get; set; }
		public string ClassName { get; set; }
		public long FeeId { get; set; }
		public string GroupInfo { get; set; }
		public string BatchTag { get; set; }


	}
}
