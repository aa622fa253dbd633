/*
 * Holds one process-log row in auto-properties and has no constructor, so every field starts at
 * the .NET default: 0 for the Int16 and Int64 fields, null for the strings, and DateTime.MinValue
 * for the times.
 */
using System;

namespace Data.Model
{
	/// <summary>
	/// 日志表
	/// </summary>
	public class GetProcessLogByLogId
	{
        /// <summary>
        /// 主键
        /// </summary>
        public Int64 Id
        {
            set; get;
        }
        /// <summary>
        /// The other models preset their fields to -1, but nothing presets this class, so an unset
        /// Id, ProcessId or FlagRetest reads 0 and an unset CreateTime or OperaTime reads
        /// DateTime.MinValue.
        /// </summary>
        public DateTime CreateTime
        {
            set; get;
        }
        public Int64 ProcessId
        {
            set; get;
        }
        public String ProcessName
        {
            set; get;
        }
        public Int16 ProcessTypeId
        {
            set; get;
        }
        public String ProcessType
        {
            set; get;
        }
        public String ProcessStype
        {
            set; get;
        }
        public Int64 ReportBarcodeId
        {
            set; get;
        }
        public DateTime OperaTime
        {
            set; get;
        }
        public String OperaName
        {
            set; get;
        }
        public Int64 OperaId
        {
            set; get;
        }
        public String OperaDep
        {
            set; get;
        }
       /// <summary>
        /// /是否重测流程
        /// </summary>
        public Int16 FlagRetest
        {
            set; get;
        }
	}
}
