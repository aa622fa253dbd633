using System;

namespace Data.Model
{
	/// <summary>
	/// 微生物标题表
	/// </summary>
	public class ReportMicrobe
    {
        #region 构造方法
        public ReportMicrobe()
        {
            Id = -1;//主键
            Status = -1;//状态
            ReportMicrobeLogId = -1;//ReportMicrobeLog ID
            OperaName = "";//操作人
            OperaId = -1;//操作人Id
            OperaDepId = -1;//操作人部门
            Type = -1;//操作类型
            ReportBarcodeId = -1;//检验条形码ID
        }
        #endregion
        #region Model
        private long _id;
		private short _status;
		private long _reportmicrobelogid;
		private DateTime _operatime;
		private string _operaname;
		private long _operaid;
		private int _operadepid;
		private short _type;
		private long _reportbarcodeid;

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
		/// ReportMicrobeLog ID
		/// </summary>
		public long ReportMicrobeLogId
		{
			set{ _reportmicrobelogid=value;}
			get{return _reportmicrobelogid;}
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
		/// 检验条形码ID
		/// </summary>
		public long ReportBarcodeId
		{
			set{ _reportbarcodeid=value;}
			get{return _reportbarcodeid;}
		}
		#endregion Model

	}
}
