/*
 * Records one system log entry: an action id, the operator's id and name, a time, submitted and
 * returned data, a related id as text, an IP and a department.
 */
using System;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model{
 /// <sumary>
 /// 
///	系统日志表
 /// </sumary>
	public class LogSystem
	{
        /// <summary>
        /// OperTime is the only member not set here, and it stays at DateTime.MinValue until
        /// assigned.
        /// </summary>
        public LogSystem()
		{
Id = -1;
ActionId = -1;
OperId = -1;
SubmitData = "";
BackData = "";
RelationId = "";
Ip = "";
OperName = "";
DepId = -1;
		}
		public long Id { get; set; }
		public long ActionId { get; set; }
		public long OperId { get; set; }
		public DateTime OperTime { get; set; }
		public string SubmitData { get; set; }
		public string BackData { get; set; }
		public string RelationId { get; set; }
		public string Ip { get; set; }
		public string OperName { get; set; }
		public int DepId { get; set; }

    }
}
