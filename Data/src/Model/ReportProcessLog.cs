using System;

namespace Data.Model
{
	/// <summary>
	/// 流程表
	/// </summary>
	public class ReportProcessLog
    {
        #region 构造方法
        public ReportProcessLog()
        {
            Id = -1;//ID
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");//创建时间
            ProcessId = -1;//流程Id
            ProcessName = "";//流程名称
            ProcessType = -1;//流程类型
            ReportBarcodeId = -1;//检验条形码Id
            FlagRetest = -1;//是否重测流程
        }
        #endregion
        #region Model
        private long _id;
		private DateTime _createtime;
		private long _processid;
		private string _processname;
		private short _processtype;
		private long _reportbarcodeid;
		private short _flagretest;

		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		/// <summary>
		/// 流程Id
		/// </summary>
		public long ProcessId
		{
			set{ _processid=value;}
			get{return _processid;}
		}
		/// <summary>
		/// 流程名称
		/// </summary>
		public string ProcessName
		{
			set{ _processname=value;}
			get{return _processname;}
		}
		/// <summary>
		/// 流程类型
		/// </summary>
		public short ProcessType
		{
			set{ _processtype=value;}
			get{return _processtype;}
		}
		/// <summary>
		/// 检验条形码Id
		/// </summary>
		public long ReportBarcodeId
		{
			set{ _reportbarcodeid=value;}
			get{return _reportbarcodeid;}
		}
		/// <summary>
		/// 是否重测流程
		/// </summary>
		public short FlagRetest
		{
			set{ _flagretest=value;}
			get{return _flagretest;}
		}
		#endregion Model

	}
}
