namespace Data.Model
{
	/// <summary>
	/// PDF日志
	/// </summary>
	public class ReportPdfLog
    {
        #region 构造方法
        public ReportPdfLog()
        {
            Id = -1;//ID
            ReportBarcodeId = -1;//检验条形码ID
            LocalFile = "";//本地文件
            ExternalFile = "";//外部文件
        }
        #endregion
        #region Model
        private long _id;
		private long _reportbarcodeid;
		private string _localfile;
		private string _externalfile;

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
		/// 本地文件
		/// </summary>
		public string LocalFile
		{
			set{ _localfile=value;}
			get{return _localfile;}
		}
		/// <summary>
		/// 外部文件
		/// </summary>
		public string ExternalFile
		{
			set{ _externalfile=value;}
			get{return _externalfile;}
		}
		#endregion Model

	}
}
