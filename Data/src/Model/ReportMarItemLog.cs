namespace Data.Model
{
	/// <summary>
	/// 骨髓项目log表
	/// </summary>
	public class ReportMarItemLog
    {
        #region 构造方法
        public ReportMarItemLog()
        {
            Id = -1;//ID
            ReportBarcodeId = -1;//检验条形码ID
            BloodResult = "";//血结果
            MarrowResult = "";//骨髓结果
            ItemId = -1;//项目ID
            ItemName = "";//项目名称
            Expression = "";//表达式
            Unit = "";//单位
            Mean = "";//均值
            StandardDev = "";//标准差
            MarrowMachineData = "";//骨髓仪器数据
            BloodMachineData = "";//血仪器数据
            PatientId = "";//住院号
        }
        #endregion
        #region Model
        private long _id;
		private long _reportbarcodeid;
		private string _bloodresult;
		private string _marrowresult;
		private int _itemid;
		private string _itemname;
		private string _expression;
		private string _unit;
		private string _mean;
		private string _standarddev;
		private string _marrowmachinedata;
		private string _bloodmachinedata;
		private string _patientid;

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
		/// 血结果
		/// </summary>
		public string BloodResult
		{
			set{ _bloodresult=value;}
			get{return _bloodresult;}
		}
		/// <summary>
		/// 骨髓结果
		/// </summary>
		public string MarrowResult
		{
			set{ _marrowresult=value;}
			get{return _marrowresult;}
		}
		/// <summary>
		/// 项目ID
		/// </summary>
		public int ItemId
		{
			set{ _itemid=value;}
			get{return _itemid;}
		}
		/// <summary>
		/// 项目名称
		/// </summary>
		public string ItemName
		{
			set{ _itemname=value;}
			get{return _itemname;}
		}
		/// <summary>
		/// 表达式
		/// </summary>
		public string Expression
		{
			set{ _expression=value;}
			get{return _expression;}
		}
		/// <summary>
		/// 单位
		/// </summary>
		public string Unit
		{
			set{ _unit=value;}
			get{return _unit;}
		}
		/// <summary>
		/// 均值
		/// </summary>
		public string Mean
		{
			set{ _mean=value;}
			get{return _mean;}
		}
		/// <summary>
		/// 标准差
		/// </summary>
		public string StandardDev
		{
			set{ _standarddev=value;}
			get{return _standarddev;}
		}
		/// <summary>
		/// 骨髓仪器数据
		/// </summary>
		public string MarrowMachineData
		{
			set{ _marrowmachinedata=value;}
			get{return _marrowmachinedata;}
		}
		/// <summary>
		/// 血仪器数据
		/// </summary>
		public string BloodMachineData
		{
			set{ _bloodmachinedata=value;}
			get{return _bloodmachinedata;}
		}
		/// <summary>
		/// 病人ID
		/// </summary>
		public string PatientId
		{
			set{ _patientid=value;}
			get{return _patientid;}
		}
		#endregion Model

	}
}
