/*
 * Pairs a MainFee with a ChildFee under a hospital id and a status; every member starts at -1, in
 * the same shape as InspFeeRel.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	项目与项目的组合关系
 /// </sumary>
	public class InspFeeChild
	{
public InspFeeChild()
		{
Id = -1;
MainFee = -1;
ChildFee = -1;
HspId = -1;
Status = -1;
		}
		public long Id { get; set; }
		public long MainFee { get; set; }
		public long ChildFee { get; set; }
		public int HspId { get; set; }
		public short Status { get; set; }


	}
}
