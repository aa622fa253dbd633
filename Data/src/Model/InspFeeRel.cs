/*
 * Pairs a MainFee with a BelongFee under a hospital id and a status; every member starts at -1, in
 * the same shape as InspFeeChild.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	项目关联表
 /// </sumary>
	public class InspFeeRel
	{
public InspFeeRel()
		{
Id = -1;
MainFee = -1;
BelongFee = -1;
HspId = -1;
Status = -1;
		}
		public long Id { get; set; }
		public long MainFee { get; set; }
		public long BelongFee { get; set; }
		public int HspId { get; set; }
		public short Status { get; set; }


	}
}
