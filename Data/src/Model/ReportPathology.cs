using System;

namespace Data.Model
{
	/// <summary>
	/// 病理
	/// </summary>
	public class ReportPathology
    {
        #region 构造方法
        public ReportPathology()
        {
            Id = -1;//ID
            ReportBarcodeId = -1;//检验报告Id
            History = "";//病史
            Organization = "";//组织起源
            Diagnosis = "";//病理诊断
            Analysis = "";//免疫分析
            Sample = "";//取样描述
            Reference = "";//参考资料
            DiagnoseUser = "";//诊断医师
            DiagnoseUserImg = "";//诊断医师签字
            AuditUser = "";//审核医师
            SynchStatus = -1;//同步状态
        }
        #endregion
        #region Model
        private long _id;
		private long _reportbarcodeid;
		private string _history;
		private string _organization;
		private string _diagnosis;
		private string _analysis;
		private string _sample;
		private string _reference;
		private DateTime _diagnosistime;
		private string _diagnoseuser;
		private string _diagnoseuserimg;
		private string _audituser;
		private short _synchstatus;

		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 检验报告Id
		/// </summary>
		public long ReportBarcodeId
		{
			set{ _reportbarcodeid=value;}
			get{return _reportbarcodeid;}
		}
		/// <summary>
		/// 病史
		/// </summary>
		public string History
		{
			set{ _history=value;}
			get{return _history;}
		}
		/// <summary>
		/// 组织起源
		/// </summary>
		public string Organization
		{
			set{ _organization=value;}
			get{return _organization;}
		}
		/// <summary>
		/// 病理诊断
		/// </summary>
		public string Diagnosis
		{
			set{ _diagnosis=value;}
			get{return _diagnosis;}
		}
		/// <summary>
		/// 免疫分析
		/// </summary>
		public string Analysis
		{
			set{ _analysis=value;}
			get{return _analysis;}
		}
		/// <summary>
		/// 取样描述
		/// </summary>
		public string Sample
		{
			set{ _sample=value;}
			get{return _sample;}
		}
		/// <summary>
		/// 参考资料
		/// </summary>
		public string Reference
		{
			set{ _reference=value;}
			get{return _reference;}
		}
		/// <summary>
		/// 诊断时间
		/// </summary>
		public DateTime DiagnosisTime
		{
			set{ _diagnosistime=value;}
			get{return _diagnosistime;}
		}
		/// <summary>
		/// 诊断医师
		/// </summary>
		public string DiagnoseUser
		{
			set{ _diagnoseuser=value;}
			get{return _diagnoseuser;}
		}
		/// <summary>
		/// 诊断医师签字
		/// </summary>
		public string DiagnoseUserImg
		{
			set{ _diagnoseuserimg=value;}
			get{return _diagnoseuserimg;}
		}
		/// <summary>
		/// 审核医师
		/// </summary>
		public string AuditUser
		{
			set{ _audituser=value;}
			get{return _audituser;}
		}
		/// <summary>
		/// 同步状态
		/// </summary>
		public short SynchStatus
		{
			set{ _synchstatus=value;}
			get{return _synchstatus;}
		}
		#endregion Model

	}
}
