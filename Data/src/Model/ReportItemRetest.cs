/*
 * Models one retest-log entry that ties a template barcode id and a RetestLogId to the operator
 * who acted, with a status and an operation type stored as short codes. The constructor fills the
 * numeric ids and codes with -1 and OperaName with an empty string, and each property only reads
 * and writes its private field, with no checks.
 */
using System;

namespace Data.Model
{
	/// <summary>
	/// 检验项目重测log表
	/// </summary>
	public class ReportItemRetest
    {

        #region 构造方法
        /// <summary>
        /// These starting values differ from the .NET defaults, so code testing for an unfilled id
        /// or code should compare with -1 rather than 0.
        /// </summary>
        public ReportItemRetest()
        {
            Id = -1;
            TemplateId = -1;
            Status = -1;
            RetestLogId = -1;
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            Type = -1;
        }
        #endregion
        #region Model
        private long _id;
		private long _templateid;
		private short _status;
		private long _retestlogid;
		/// <summary>
		/// The constructor never assigns this field, so OperaTime reads DateTime.MinValue until a
		/// caller sets it.
		/// </summary>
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
		/// 模板条形码ID
		/// </summary>
        public long TemplateId
		{
			set{ _templateid=value;}
            get { return _templateid;}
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
		/// ReportItemRetestLog表
		/// </summary>
		public long RetestLogId
		{
			set{ _retestlogid=value;}
			get{return _retestlogid;}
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
