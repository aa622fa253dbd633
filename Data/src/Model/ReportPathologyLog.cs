using System;

namespace Data.Model
{
	/// <summary>
	/// 病理日志
	/// </summary>
	public class ReportPathologyLog
    {
        #region 构造方法
        public ReportPathologyLog()
        {
            Id = -1;//ID
            LogId = -1;//标题Id
            Status = -1;//状态
            OperaName = "";//操作人
            OperaId = -1;//操作人Id
            OperaDepId = -1;//操作人部门
            Type = -1;//操作类型
            Content = "";//内容
        }
        #endregion
        #region Model
        private long _id;
		private long _logid;
		private short _status;
		private DateTime _operatime;
		private string _operaname;
		private long _operaid;
		private int _operadepid;
		private short _type;
		private string _content;

		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 标题Id
		/// </summary>
		public long LogId
		{
			set{ _logid=value;}
			get{return _logid;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public short Status
		{
			set{ _status=value;}
			get{return _status;}
		}
		/// <summary>
		/// 操作时间
		/// </summary>
		public DateTime OperaTime
		{
			set{ _operatime=value;}
			get{return _operatime;}
		}
		/// <summary>
		/// 操作人
		/// </summary>
		public string OperaName
		{
			set{ _operaname=value;}
			get{return _operaname;}
		}
		/// <summary>
		/// 操作人Id
		/// </summary>
		public long OperaId
		{
			set{ _operaid=value;}
			get{return _operaid;}
		}
		/// <summary>
		/// 操作人部门
		/// </summary>
		public int OperaDepId
		{
			set{ _operadepid=value;}
			get{return _operadepid;}
		}
		/// <summary>
		/// 操作类型
		/// </summary>
		public short Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		/// <summary>
		/// 内容
		/// </summary>
		public string Content
		{
			set{ _content=value;}
			get{return _content;}
		}
		#endregion Model

	}
}
