using System;

namespace Data.Model
{
	/// <summary>
	/// 重测关联表
	/// </summary>
	public class ReportRetestRelation
    {
        #region 构造方法
        public ReportRetestRelation()
        {
            Id = -1;//ID
            TemplateNumber = -1;//原始结果顺序号
            TemplateId = -1;//原始结果条码
            Status = -1;//状态
            OperaName = "";//操作人
            OperaId = -1;//操作人Id
            OperaDepId = -1;//操作人部门
            RetestNumber = -1;//重测结果顺序号
            RetestId = -1;//重测结果条码
        }
        #endregion
        #region Model
        private long _id;
		private int _templatenumber;
		private long _templateid;
		private short _status;
		private string _operaname;
		private long _operaid;
		private int _operadepid;
		private DateTime _createtime;
		private int _retestnumber;
		private long _retestid;

		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 原始结果顺序号
		/// </summary>
		public int TemplateNumber
		{
			set{ _templatenumber=value;}
			get{return _templatenumber;}
		}
		/// <summary>
		/// 原始结果条码
		/// </summary>
		public long TemplateId
		{
			set{ _templateid=value;}
			get{return _templateid;}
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
		/// 创建时间
		/// </summary>
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		/// <summary>
		/// 重测结果顺序号
		/// </summary>
		public int RetestNumber
		{
			set{ _retestnumber=value;}
			get{return _retestnumber;}
		}
		/// <summary>
		/// 重测结果条码
		/// </summary>
		public long RetestId
		{
			set{ _retestid=value;}
			get{return _retestid;}
		}
		#endregion Model

	}
}
