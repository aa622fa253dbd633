/*
 * Holds one GroupId and ItemId pair with seven decimal values, Base plus three Up and Down pairs.
 * Every member starts at -1, and there is no separate id.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	小组检测提示表
 /// </sumary>
	public class MachineGroupItemScore
	{
public MachineGroupItemScore()
		{
GroupId = -1;
ItemId = -1;
Up = -1;
Down = -1;
Base = -1;
Up2 = -1;
Down2 = -1;
Up3 = -1;
Down3 = -1;
		}
		public long GroupId { get; set; }
		public long ItemId { get; set; }
		public decimal Up { get; set; }
		public decimal Down { get; set; }
		public decimal Base { get; set; }
		public decimal Up2 { get; set; }
		public decimal Down2 { get; set; }
		public decimal Up3 { get; set; }
		public decimal Down3 { get; set; }


	}
}
