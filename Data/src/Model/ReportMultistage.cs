using System;

namespace Data.Model
{
	/// <summary>
	/// 多向标题表
	/// </summary>
	public class ReportMultistage
    {
        #region 构造方法
        public ReportMultistage()
        {
            Id = -1;//ID
            SendTime = DateTime.Parse("2000-01-01 23:59:59.000");//发送时间
            SendId = -1;//发送人Id
            SendName = "";//发送人
            Type = -1;//发送渠道
            ReportBarcodeId = -1;//检验报告Id
            FlagSend = -1;//是否发送过
            BloodNumber = "";//血编号
            Remarks = "";//备注
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");//创建时间
        }
        #endregion
        #region Model
        private long _id;
		private DateTime _sendtime;
		private long _sendid;
		private string _sendname;
		private short _type;
		private long _reportbarcodeid;
		private short _flagsend;
		private string _bloodnumber;
		private string _remarks;
		private DateTime _createtime;

		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 发送时间
		/// </summary>
		public DateTime SendTime
		{
			set{ _sendtime=value;}
			get{return _sendtime;}
		}
		/// <summary>
		/// 发送人Id
		/// </summary>
		public long SendId
		{
			set{ _sendid=value;}
			get{return _sendid;}
		}
		/// <summary>
		/// 发送人
		/// </summary>
		public string SendName
		{
			set{ _sendname=value;}
			get{return _sendname;}
		}
		/// <summary>
		/// 发送渠道
		/// </summary>
		public short Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		/// <summary>
		/// 检验报告Id
		/// </summary>
		public long ReportBarcodeId
		{
			set{ _reportbarcodeid=value;}
			get{return _reportbarcodeid;}
		}
		/// <summary>
		/// 是否发送过
		/// </summary>
		public short FlagSend
		{
			set{ _flagsend=value;}
			get{return _flagsend;}
		}
		/// <summary>
		/// 血编号
		/// </summary>
		public string BloodNumber
		{
			set{ _bloodnumber=value;}
			get{return _bloodnumber;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		#endregion Model

	}
}
