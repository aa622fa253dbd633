/*
 * Links one long FeeId to one int SampleId with a status, and all four members start at -1.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	项目样本关系表
 /// </sumary>
	public class InspFeeSample
	{
public InspFeeSample()
		{
Id = -1;
FeeId = -1;
Status = -1;
SampleId = -1;
		}
		public long Id { get; set; }
		public long FeeId { get; set; }
		public short Status { get; set; }
		public int SampleId { get; set; }


	}
}
