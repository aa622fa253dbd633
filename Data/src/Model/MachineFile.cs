/*
 * Holds one instrument file entry with a MachineId, a BarcodeMatching string and a name; ids start
 * at -1 and strings start empty.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	仪器文件表
 /// </sumary>
	public class MachineFile
	{
public MachineFile()
		{
Id = -1;
MachineId = -1;
BarcodeMatching = "";
Name = "";
		}
		public long Id { get; set; }
		public int MachineId { get; set; }
		public string BarcodeMatching { get; set; }
		public string Name { get; set; }


	}
}
