/*
 * Holds, for one GroupId, an AddFormula and a SubtractFormula as strings and an int Total. The
 * constructor sets the numbers to -1 and the formulas to empty.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	计算公式表
 /// </sumary>
	public class MachineGroupScore
	{
public MachineGroupScore()
		{
GroupId = -1;
AddFormula = "";
SubtractFormula = "";
Total = -1;
		}
		public long GroupId { get; set; }
		public string AddFormula { get; set; }
		public string SubtractFormula { get; set; }
		public int Total { get; set; }


	}
}
