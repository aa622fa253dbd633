using System;

namespace Data.Model
{
	/// <summary>
	/// 报告表
	/// </summary>
	public class ReportSample
    {
        #region 构造方法
        public ReportSample()
        {
            Id = -1;//ID
            ReportBarcodeId = -1;//检验条形码Id
            OperaName = "";//操作人
            OperaId = -1;//操作人Id
            OperaDepId = -1;//操作人部门
            IdCard = "";//身份证
            Sex = -1;//性别
            PatientName = "";//病人姓名
            Diagnosis = "";//诊断
            History = "";//病史
            Price = decimal.MinusOne;//价格
            AgeUnit = -1;//年龄单位
            Age = -1;//年龄
            ApplyDep = -1;//科室
            ApplyDoc = "";//申请医师
            ApplyDocId = -1;//申请医师Id
            CommentContent = "";//备注
            Remarks = "";//检验目的备注
            IdHspOut = "";//门诊号
            PatientType = -1;//病人类型
            BedNo = "";//床号
            SampleId = -1;//样本ID
            SampleFomartId = -1;//样本初始ID
            FastFlag = -1;//是否急诊
            SurfaceComment = "";//表面备注
            SkillComment = "";//技术备注
            CardType = -1;//证件类型
            PatientId = "";//住院号
            PatientIdCard = "";//病人唯一识别码
            SampleStatus = -1;//样本状态
            FirstTime = -1;//是否初检
        }
        #endregion
        #region Model
        private long _id;
		private long _reportbarcodeid;
		private string _opername;
		private long _operaid;
		private int _operadepid;
		private DateTime _createtime;
		private string _idcard;
		private short _sex;
		private string _patientname;
		private string _diagnosis;
		private string _history;
		private decimal _price;
		private short _ageunit;
		private short _age;
		private int _applydep;
		private string _applydoc;
		private long _applydocid;
		private DateTime _applytime;
		private string _commentcontent;
		private string _remarks;
		private DateTime _signtime;
		private string _idhspout;
		private short _patienttype;
		private string _bedno;
		private int _sampleid;
		private int _sampleformartid;
		private string _patientphone;
		private DateTime _collecttime;
		private short _fastflag;
		private string _surfacecomment;
		private string _skillcomment;
		private short _cardtype;
		private string _patientid;
		private string _patientidcard;
		private short _samplestatus;
		private DateTime _operatime;
		private short _firstTime;

		/// <summary>
		/// ID
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 检验条形码Id
		/// </summary>
		public long ReportBarcodeId
		{
			set{ _reportbarcodeid=value;}
			get{return _reportbarcodeid;}
		}
		/// <summary>
		/// 操作人
		/// </summary>
		public string OperaName
		{
			set{ _opername=value;}
			get{return _opername;}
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
		/// 身份证
		/// </summary>
		public string IdCard
		{
			set{ _idcard=value;}
			get{return _idcard;}
		}
		/// <summary>
		/// 性别
		/// </summary>
		public short Sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string PatientName
		{
			set{ _patientname=value;}
			get{return _patientname;}
		}
		/// <summary>
		/// 诊断
		/// </summary>
		public string Diagnosis
		{
			set{ _diagnosis=value;}
			get{return _diagnosis;}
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
		/// 价格
		/// </summary>
		public decimal Price
		{
			set{ _price=value;}
			get{return _price;}
		}
		/// <summary>
		/// 年龄单位
		/// </summary>
		public short AgeUnit
		{
			set{ _ageunit=value;}
			get{return _ageunit;}
		}
		/// <summary>
		/// 年龄
		/// </summary>
		public short Age
		{
			set{ _age=value;}
			get{return _age;}
		}
		/// <summary>
		/// 科室
		/// </summary>
		public int ApplyDep
		{
			set{ _applydep=value;}
			get{return _applydep;}
		}
		/// <summary>
		/// 申请医师
		/// </summary>
		public string ApplyDoc
		{
			set{ _applydoc=value;}
			get{return _applydoc;}
		}
		/// <summary>
		/// 申请医师Id
		/// </summary>
		public long ApplyDocId
		{
			set{ _applydocid=value;}
			get{return _applydocid;}
		}
		/// <summary>
		/// 申请时间
		/// </summary>
		public DateTime ApplyTime
		{
			set{ _applytime=value;}
			get{return _applytime;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string CommentContent
		{
			set{ _commentcontent=value;}
			get{return _commentcontent;}
		}
		/// <summary>
		/// 检验目的备注
		/// </summary>
		public string Remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		/// <summary>
		/// 签字时间
		/// </summary>
		public DateTime SignTime
		{
			set{ _signtime=value;}
			get{return _signtime;}
		}
		/// <summary>
		/// 门诊号
		/// </summary>
		public string IdHspOut
		{
			set{ _idhspout=value;}
			get{return _idhspout;}
		}
		/// <summary>
		/// 病人类型
		/// </summary>
		public short PatientType
		{
			set{ _patienttype=value;}
			get{return _patienttype;}
		}
		/// <summary>
		/// 床号
		/// </summary>
		public string BedNo
		{
			set{ _bedno=value;}
			get{return _bedno;}
		}
		/// <summary>
		/// 样本ID
		/// </summary>
		public int SampleId
		{
			set{ _sampleid=value;}
			get{return _sampleid;}
		}
		/// <summary>
		/// 样本初始ID
		/// </summary>
		public int SampleFomartId
		{
			set{ _sampleformartid=value;}
			get{return _sampleformartid;}
		}
		/// <summary>
		/// 联系电话
		/// </summary>
		public string PatientPhone
		{
			set{ _patientphone=value;}
			get{return _patientphone;}
		}
		/// <summary>
		/// 采集时间
		/// </summary>
		public DateTime CollectTime
		{
			set{ _collecttime=value;}
			get{return _collecttime;}
		}
		/// <summary>
		/// 是否急诊
		/// </summary>
		public short FastFlag
		{
			set{ _fastflag=value;}
			get{return _fastflag;}
		}
		/// <summary>
		/// 表面备注
		/// </summary>
		public string SurfaceComment
		{
			set{ _surfacecomment=value;}
			get{return _surfacecomment;}
		}
		/// <summary>
		/// 技术备注
		/// </summary>
		public string SkillComment
		{
			set{ _skillcomment=value;}
			get{return _skillcomment;}
		}
		/// <summary>
		/// 证件类型
		/// </summary>
		public short CardType
		{
			set{ _cardtype=value;}
			get{return _cardtype;}
		}
		/// <summary>
		/// 住院号
		/// </summary>
		public string PatientId
		{
			set{ _patientid=value;}
			get{return _patientid;}
		}
		/// <summary>
		/// 病人唯一识别码
		/// </summary>
		public string PatientIdCard
		{
			set{ _patientidcard=value;}
			get{return _patientidcard;}
		}
		/// <summary>
		/// 样本状态
		/// </summary>
		public short SampleStatus
		{
			set{ _samplestatus=value;}
			get{return _samplestatus;}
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
		/// 是否初检
		/// </summary>
		public short FirstTime
		{
			set{ _firstTime=value;}
			get{return _firstTime;}
		}
		#endregion Model

	}
}
