using System;

namespace Data.Model
{
	/// <summary>
	/// 多向日志表
	/// </summary>
	public class ReportMultistageLog
    {
        #region 构造方法
        public ReportMultistageLog()
        {
            Id = -1;//ID
            MultistageId = -1;//标题Id
            Status = -1;//状态
            OperaTime = DateTime.Parse("2000-01-01 23:59:59.000");//操作时间
            OperaName = "";//操作人
            OperaId = -1;//操作人Id
            OperaDepId = -1;//操作人部门
            Type = -1;//操作类型
        }
        #endregion
        #region Model
        private long _id;
		private long _multistageid;
		private short _status;
		private DateTime _operatime;
		private string _operaname;
		private long _operaid;
		private int _operadepid;
		private short _type;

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
		public long MultistageId
		{
			set{ _multistageid=value;}
			get{return _multistageid;}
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
		#endregion Model

	}
}
