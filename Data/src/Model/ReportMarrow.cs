/*
 * Models one operation record that links a ReportMarrowLogId and a ReportBarcodeId to an operator,
 * a status and an operation type. Apart from the log id it points to, it has the same fields as
 * ReportMarItem. The constructor presets ids and codes to -1, OperaName to an empty string and
 * OperaTime to a fixed parsed date, and the properties are plain get/set.
 */
using System;

namespace Data.Model
{
	/// <summary>
	/// 骨髓标题表
	/// </summary>
	public class ReportMarrow
    {
        #region 构造方法
        public ReportMarrow()
        {
            Id = -1;
            Status = (short)-1;
            ReportMarrowLogId = -1;
            // The literal is parsed with the current culture on every construction. Code that
            // checks whether a time is still unset must compare with this parsed value, not with
            // DateTime.MinValue.
            OperaTime = DateTime.Parse("2000-01-01 23:59:59.000");
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            Type = (short)-1;
            ReportBarcodeId = -1;
        }
        #endregion
        #region Model
        private long _id;
		private short _status;
		/// <summary>
		/// Holds the id of the linked log row, but the class never loads or checks that row. The
		/// constructor's -1 stays until a caller assigns a link.
		/// </summary>
		private long _reportmarrowlogid;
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
		/// ReportMarrowLog ID
		/// </summary>
		public long ReportMarrowLogId
		{
			set{ _reportmarrowlogid=value;}
			get{return _reportmarrowlogid;}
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
