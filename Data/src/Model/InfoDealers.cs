/*
 代码由模板生成器创建，如果修改本文件，请务必保证本文件与未修改的文件处在同一目录下
*/
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	经销商表
 /// </sumary>
	public class InfoDealers
	{
/// <summary>
/// Every numeric member starts at -1 and every string, Url and InvoiceTitle included, starts empty,
/// so no member is null on a new instance.
/// </summary>
public InfoDealers()
		{
Id = -1;
CenterHspId = -1;
Name = "";
Address = "";
Code = "";
Status = -1;
InvoiceTitle = "";
PreFlag = -1;
Number = -1;
Level = -1;
Url = "";
		}
		public int Id { get; set; }
		public int CenterHspId { get; set; }
		public string Name { get; set; }
		public string Address { get; set; }
		public string Code { get; set; }
		public short Status { get; set; }
		public string InvoiceTitle { get; set; }
		public short PreFlag { get; set; }
		/// <summary>
		/// Number is long while Level and PreFlag are shorts; all three start at -1 rather than
		/// their type default of 0.
		/// </summary>
		public long Number { get; set; }
		public short Level { get; set; }
		public string Url { get; set; }


	}
}
