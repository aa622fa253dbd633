/*
 * Links a MachineId, a GroupId and an ItemId with its own Id and a status, and all five members
 * start at -1.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	组小项关系表
 /// </sumary>
	public class MachineGroupCheck
	{
public MachineGroupCheck()
		{
MachineId = -1;
GroupId = -1;
ItemId = -1;
Id = -1;
Status = -1;
		}
		public int MachineId { get; set; }
		public long GroupId { get; set; }
		public long ItemId { get; set; }
		public long Id { get; set; }
		public short Status { get; set; }


	}
}
