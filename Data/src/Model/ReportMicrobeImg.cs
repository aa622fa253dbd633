using System;

namespace Data.Model
{
	/// <summary>
	/// 显微物表（微生物，寄生虫）
	/// </summary>
	public class ReportMicrobeImg
    {
        #region 构造方法
        public ReportMicrobeImg()
        {
            Id = -1;//ID
            ReportMicrobeLogId = -1;//ReportMicrobeLog ID
            ReportBarcodeId = -1;//检验条形码ID
        }
        #endregion
        #region Model
        private long _id;
		private long _reportmicrobelogid;
		private long _reportbarcodeid;
		private string _name;
		private string _imgecontent;
		private short _flagdisplay;
        private DateTime _createtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            set{ _createtime=value;}
            get{return _createtime;}
        }
		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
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
		/// 检验条形码ID
		/// </summary>
		public long ReportBarcodeId
		{
			set{ _reportbarcodeid=value;}
			get{return _reportbarcodeid;}
		}
		/// <summary>
		/// 保存文件名称
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// 图像base64编码
		/// </summary>
		public string ImgeContent
		{
			set{ _imgecontent=value;}
			get{return _imgecontent;}
		}
		/// <summary>
		/// 展示类型 直接展示1   或者点击2 弹框展示
		/// </summary>
		public short FlagDisplay
		{
			set{ _flagdisplay=value;}
			get{return _flagdisplay;}
		}
		#endregion Model

	}
}
