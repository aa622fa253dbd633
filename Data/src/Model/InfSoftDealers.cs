/*
 * Links a SoftId to a DealersId with a status, all starting at -1; DealersId is long, although
 * InfoDealers.Id is int.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	客户端与经销商关系表
 /// </sumary>
	public class InfSoftDealers
	{
public InfSoftDealers()
		{
Id = -1;
SoftId = -1;
Status = -1;
DealersId = -1;
		}
		public long Id { get; set; }
		public int SoftId { get; set; }
		public short Status { get; set; }
		public long DealersId { get; set; }


	}
}
