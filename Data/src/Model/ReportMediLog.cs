namespace Data.Model
{
	/// <summary>
	/// 药敏结果日志表
	/// </summary>
	public class ReportMediLog
    {
        #region 构造方法
        public ReportMediLog()
        {
            Id = -1;//ID
            ReportBarcodeId = -1;//检验条形码ID
            GermId = -1;//病原体Id
            MediId = -1;//药物Id
            MediResult = -2;//药敏结果
            Grouping = -2;//分组号
            TestResult = "";//实验条件
            FlagNatural = -1;//是否天然耐药
            MediCardId = -1;//药物编码
            MediType = -1;//药敏类型 0是普通药敏 1是危急值药敏 2是谱线药敏 3 耐药机制 
            Description = "";
            Paper = "";
        }
        #endregion
        #region Model
        private long _id;
		private long _reportbarcodeid;
		private int _germid;
		private int _mediid;
		private string _commentcontent;
		private short _mediresult;
		private short _grouping;
		private string _mediname;
		private string _medienname;
		private string _bound;
		private string _testresult;
		private short _flagnatural;
		private short _method;
		private long _medicardid;
		private short _meditype;
		private string _description;
		private string _paper;

		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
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
		/// 病原体Id
		/// </summary>
		public int GermId
		{
			set{ _germid=value;}
			get{return _germid;}
		}
		/// <summary>
		/// 药物Id
		/// </summary>
		public int MediId
		{
			set{ _mediid=value;}
			get{return _mediid;}
		}
		/// <summary>
		/// 备注内容
		/// </summary>
		public string CommentContent
		{
			set{ _commentcontent=value;}
			get{return _commentcontent;}
		}
		/// <summary>
		/// 药敏结果
		/// </summary>
		public short MediResult
		{
			set{ _mediresult=value;}
			get{return _mediresult;}
		}
		/// <summary>
		/// 分组号
		/// </summary>
	   public short Grouping
		{
			set{ _grouping=value;}
			get{return _grouping;}
		}
		/// <summary>
		/// 药物名称
		/// </summary>
		public string MediName
		{
			set{ _mediname=value;}
			get{return _mediname;}
		}
		/// <summary>
		/// 药物英文名称
		/// </summary>
		public string MediEngName
		{
			set{ _medienname=value;}
			get{return _medienname;}
		}
		/// <summary>
		/// 药物判定标准
		/// </summary>
		public string Bound
		{
			set{ _bound=value;}
			get{return _bound;}
		}
		/// <summary>
		/// 实验条件
		/// </summary>
		public string TestResult
		{
			set{ _testresult=value;}
			get{return _testresult;}
		}
		/// <summary>
		/// 是否天然耐药
		/// </summary>
		public short FlagNatural
		{
			set{ _flagnatural=value;}
			get{return _flagnatural;}
		}
		/// <summary>
		/// 实验方法
		/// </summary>
		public short Method
		{
			set{ _method=value;}
			get{return _method;}
		}
		/// <summary>
		/// 药物编码
		/// </summary>
		public long MediCardId
		{
			set{ _medicardid=value;}
			get{return _medicardid;}
		}
		/// <summary>
		/// 药敏类型 0是普通药敏 1是危急值药敏 2是谱线药敏
		/// </summary>
		public short MediType
		{
			set{ _meditype=value;}
			get{return _meditype;}
		}
		/// <summary>
		/// 提示
		/// </summary>
		public string Description
		{
			set{ _description=value;}
			get{return _description;}
		}
		/// <summary>
		/// 药敏类型
		/// </summary>
		public string Paper
		{
			set{ _paper=value;}
			get{return _paper;}
		}
		#endregion Model

	}
}
