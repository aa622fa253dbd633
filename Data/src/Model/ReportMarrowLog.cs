namespace Data.Model
{
	/// <summary>
	/// 日志表
	/// </summary>
	public class ReportMarrowLog
    {
        #region 构造方法
        public ReportMarrowLog()
        {
            Id = -1;//ID
            ReportBarcodeId = -1;//检验条形码ID
            GroupId = -1;//项目组ID
            GroupName = "";//组名称
            MarrowDec = "";//骨髓描述
            BloodDec = "";//血描述
        }
        #endregion
        #region Model
        private long _id;
		private long _reportbarcodeid;
		private int _groupid;
		private string _groupname;
		private string _marrowdec;
		private string _bloodec;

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
		/// 项目组ID
		/// </summary>
		public int GroupId
		{
			set{ _groupid=value;}
			get{return _groupid;}
		}
		/// <summary>
		/// 组名称
		/// </summary>
		public string GroupName
		{
			set{ _groupname=value;}
			get{return _groupname;}
		}
		/// <summary>
		/// 骨髓描述
		/// </summary>
		public string MarrowDec
		{
			set{ _marrowdec=value;}
			get{return _marrowdec;}
		}
		/// <summary>
		/// 血描述
		/// </summary>
		public string BloodDec
		{
			set{ _bloodec=value;}
			get{return _bloodec;}
		}
		#endregion Model

	}
}
