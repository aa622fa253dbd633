using System;

namespace Data.Model
{
	/// <summary>
	/// 签收阅读日志表
	/// </summary>
	public class ReportReadLog
    {
        #region 构造方法
        public ReportReadLog()
        {
           Id = -1;//ID
            OperName =  "";//关联操作人名称
            OperId = -1;//关联操作人Id
            DepId = -1;//关联操作人部门
            ReportBarcodeId = -1;//检验条形码Id
        }
        #endregion
        #region Model
        private long _id;
		private string _opername;
		private long _operid;
		private DateTime _createtime;
		private int _depid;
		private string _depname;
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
		/// 关联操作人名称
		/// </summary>
		public string OperName
		{
			set{ _opername=value;}
			get{return _opername;}
		}
		/// <summary>
		/// 关联操作人Id
		/// </summary>
		public long OperId
		{
			set{ _operid=value;}
			get{return _operid;}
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
		/// 关联操作人部门
		/// </summary>
		public int DepId
		{
			set{ _depid=value;}
			get{return _depid;}
		}
		/// <summary>
		/// 关联操作人部门名称
		/// </summary>
		public string DepName
		{
			set{ _depname=value;}
			get{return _depname;}
		}
		/// <summary>
		/// 检验条形码Id
		/// </summary>
		public long ReportBarcodeId
		{
			set{ _reportbarcodeid=value;}
			get{return _reportbarcodeid;}
		}
		#endregion Model

	}
}
