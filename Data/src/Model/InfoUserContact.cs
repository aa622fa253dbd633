/*
 * Holds one contact text and one email address for a UserId; the ids start at -1 and both strings
 * start empty.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	用户联系方式表
 /// </sumary>
	public class InfoUserContact
	{
public InfoUserContact()
		{
Id = -1;
UserId = -1;
Contact = "";
Email = "";
		}
		public long Id { get; set; }
		public long UserId { get; set; }
		public string Contact { get; set; }
		public string Email { get; set; }


	}
}
