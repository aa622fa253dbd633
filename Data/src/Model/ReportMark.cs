/*
 * Models one remark attached to a report barcode: its status, remark type, text content, the
 * operator who wrote it and a string Key. The constructor sets the numeric fields to -1 and
 * Content, OperaName and Key to empty strings. OperaTime is not set there, so it reads
 * DateTime.MinValue until assigned.
 */
using System;

namespace Data.Model
{
	/// <summary>
	/// 备注表
	/// </summary>
	public class ReportMark
    {
        #region 构造方法
        /// <summary>
        /// Status and Type are short, which is why they get explicit (short) casts. OperaDepId is
        /// int and the other ids are long, and all of them start at -1 rather than 0.
        /// </summary>
        public ReportMark()
        {
            Id = -1;
            Status = (short)-1;
            Type = (short)-1;
            Content = "";
            ReportBarcodeId = -1;
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            Key = "";
        }
        #endregion
        #region Model
        private long _id;
		private short _status;
		private short _type;
		private string _content;
		private long _reportbarcodeid;
		private DateTime _operatime;
		private string _operaname;
		private long _operaid;
		private int _operadepid;
		/// <summary>
		/// Key is only stored here: this class neither computes nor checks it, so whatever fills it
		/// decides its format.
		/// </summary>
		private string _key;

		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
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
		/// 备注类型
		/// </summary>
		public short Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		/// <summary>
		/// 备注内容
		/// </summary>
		public string Content
		{
			set{ _content=value;}
			get{return _content;}
		}
		/// <summary>
		/// 检验条形码ID
		/// </summary>
		public long ReportBarcodeId
		{
			set{ _reportbarcodeid=value;}
			get{return _reportbarcodeid;}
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
		/// 哈希键值
		/// </summary>
		public string Key
		{
			set{ _key=value;}
			get{return _key;}
		}
		#endregion Model

	}
}
