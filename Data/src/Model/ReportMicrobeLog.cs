namespace Data.Model
{
	/// <summary>
	/// 微生物结果log表
	/// </summary>
	public class ReportMicrobeLog
    {
        #region 构造方法
        public ReportMicrobeLog()
        {
            Id = -1;//ID
            ReportBarcodeId = -1;//检验条形码ID
            Property = -1;//0是阴性 1是阳性
            GermResult = "";//病原体结果
            GroupId = -1;//组合ID
            MachineGroupName = "";//仪器组合名称
            SampleId = -1;//标本ID
            MicrobePurpose = "";//微生物检验目的
        }
        #endregion
        #region Model
        private long _id;
		private long _reportbarcodeid;
		private short _property;
		private string _germresult;
		private int _groupid;
		private string _machinegroupname;
		private int _sampleid;
		private string _microbepurpose;
		private string _machinebarcode;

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
		/// 0是阴性 1是阳性
		/// </summary>
		public short Property
		{
			set{ _property=value;}
			get{return _property;}
		}
		/// <summary>
		/// 病原体结果
		/// </summary>
		public string GermResult
		{
			set{ _germresult=value;}
			get{return _germresult;}
		}
		/// <summary>
		/// 组合ID
		/// </summary>
		public int GroupId
		{
			set{ _groupid=value;}
			get{return _groupid;}
		}
		/// <summary>
		/// 仪器组合名称
		/// </summary>
		public string MachineGroupName
		{
			set{ _machinegroupname=value;}
			get{return _machinegroupname;}
		}
		/// <summary>
		/// 标本ID
		/// </summary>
		public int SampleId
		{
			set{ _sampleid=value;}
			get{return _sampleid;}
		}
		/// <summary>
		/// 微生物检验目的
		/// </summary>
		public string MicrobePurpose
		{
			set{ _microbepurpose=value;}
			get{return _microbepurpose;}
		}
		/// <summary>
		/// 条码
		/// </summary>
		public string MachineBarcode
		{
			set{ _machinebarcode=value;}
			get{return _machinebarcode;}
		}
		#endregion Model

	}
}
