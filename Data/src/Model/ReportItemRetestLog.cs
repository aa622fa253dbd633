/*
 * Models one item result in the retest log: the barcode and template ids it belongs to, the Result
 * and NumberResult text, instrument names, unit, reference bound, patient id and several short
 * flags. The constructor sets every numeric field to -1 and every string field to an empty string,
 * so a new instance holds no null text until a caller assigns null. Each property is a plain
 * get/set over its private field, with no parsing, range checks or links between fields, and
 * Result and NumberResult are both strings.
 */
namespace Data.Model
{
	/// <summary>
	/// 检验项目log表
	/// </summary>
	public class ReportItemRetestLog
    {
        #region 构造方法
        /// <summary>
        /// All 25 backing fields are set here, so this constructor alone defines the unfilled
        /// state. Ids and short codes such as HandFlag, ResultStatus and DangerFlag get -1 instead
        /// of the default 0, and text fields get an empty string.
        /// </summary>
        public ReportItemRetestLog()
        {
            Id = -1;//主键
            ReportBarcodeId = -1;//检验条形码Id
            HandFlag = -1;//干预链接
            Result = "";//结果
            // The this. prefix reaches the same ResultStatus property as the unqualified
            // assignments around it and changes nothing.
            this.ResultStatus = -1;//结果标识
            GroupId = -1;//项目组别
            ItemId = -1;//检验项目
            MachineItemName = "";//仪器项目名称
            MachineItemEname = "";//仪器项目英文名称
            MachineItemUnit = "";//单位
            Bound = "";//参考值
            Description = "";//提示信息
            MachineId = -1;//仪器Id
            PatientId = "";//病人ID
            MachineGroupName = "";//仪器组
            NumberResult = "";//数字型结果  6-28用于乙肝
            ScopeType = -1;// 结果类型 6-28
            Expression = "";
            TemplateId = -1;//模板条形码Id
            DangerFlag = -1;
            MachineData = "";
            Remarks = "";//备注
            ResultsModule = "";
            AbnormalIdentification = "";
            // Dilution is an int, so this -1 is an int value, unlike the short values used for the
            // flag fields.
            Dilution = -1;
        }
        #endregion
        #region Model
        /// <summary>
        /// The row, barcode and template ids are long, while GroupId, ItemId, MachineId and
        /// Dilution are int and the flag codes are short. A value taken from a wider type must fit
        /// these sizes or be cast before it is assigned.
        /// </summary>
        private long _id;
		private long _reportbarcodeid;
		private short _handflag;
		private string _result;
		private short _resultstatus;
		private int _groupid;
		private int _itemid;
		private string _machineitemname;
		private string _machineitemename;
		private string _machineitemunit;
		private string _bound;
		private string _description;
		private int _machineid;
		private string _patientid;
		private string _machinegroupname;
		private string _numberresult;
		private short _scopetype;
		private string _expression;
		private long _templateid;
		private short _dangerflag;
		private string _machinedata;
		private string _remarks;
		private string _resultsmodule;
		private string _abnormalidentification;
		private int _dilution;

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
		/// 干预连接
		/// </summary>
		public short HandFlag
		{
			set{ _handflag=value;}
			get{return _handflag;}
		}
		/// <summary>
		/// 结果
		/// </summary>
		public string Result
		{
			set{ _result=value;}
			get{return _result;}
		}
		/// <summary>
		/// 结果标识
		/// </summary>
		public short ResultStatus
		{
			set{ _resultstatus=value;}
			get{return _resultstatus;}
		}
		/// <summary>
		/// 项目组别
		/// </summary>
		public int GroupId
		{
			set{ _groupid=value;}
			get{return _groupid;}
		}
		/// <summary>
		/// 检验项目
		/// </summary>
		public int ItemId
		{
			set{ _itemid=value;}
			get{return _itemid;}
		}
		/// <summary>
		/// 仪器项目名称
		/// </summary>
		public string MachineItemName
		{
			set{ _machineitemname=value;}
			get{return _machineitemname;}
		}
		/// <summary>
		/// 仪器项目英文名称
		/// </summary>
		public string MachineItemEname
		{
			set{ _machineitemename=value;}
			get{return _machineitemename;}
		}
		/// <summary>
		/// 单位
		/// </summary>
		public string MachineItemUnit
		{
			set{ _machineitemunit=value;}
			get{return _machineitemunit;}
		}
		/// <summary>
		/// 参考值
		/// </summary>
		public string Bound
		{
			set{ _bound=value;}
			get{return _bound;}
		}
		/// <summary>
		/// 提示信息
		/// </summary>
		public string Description
		{
			set{ _description=value;}
			get{return _description;}
		}
		/// <summary>
		/// 仪器Id
		/// </summary>
		public int MachineId
		{
			set{ _machineid=value;}
			get{return _machineid;}
		}
		/// <summary>
		/// 病人ID
		/// </summary>
		public string PatientId
		{
			set{ _patientid=value;}
			get{return _patientid;}
		}
		/// <summary>
		/// 仪器组
		/// </summary>
		public string MachineGroupName
		{
			set{ _machinegroupname=value;}
			get{return _machinegroupname;}
		}
		/// <summary>
		/// 数字型结果
		/// </summary>
		public string NumberResult
		{
			set{ _numberresult=value;}
			get{return _numberresult;}
		}
		/// <summary>
		/// Stores the result type code exactly as given. It starts at -1 from the constructor, and
		/// nothing in this class derives it from Result or NumberResult.
		/// </summary>
		public short ScopeType
		{
			set{ _scopetype=value;}
			get{return _scopetype;}
		}
		public string Expression
		{
			set{ _expression=value;}
			get{return _expression;}
		}
		/// <summary>
		/// 模板条形码Id
		/// </summary>
		public long TemplateId
		{
			set{ _templateid=value;}
			get{return _templateid;}
		}
		/// <summary>
		/// 结果提示
		/// </summary>
		public short DangerFlag
		{
			set{ _dangerflag=value;}
			get{return _dangerflag;}
		}
		public string MachineData
		{
			set{ _machinedata=value;}
			get{return _machinedata;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		public string ResultsModule
		{
			set{ _resultsmodule=value;}
			get{return _resultsmodule;}
		}
		public string AbnormalIdentification
		{
			set{ _abnormalidentification=value;}
			get{return _abnormalidentification;}
		}
		public int Dilution
		{
			set{ _dilution=value;}
			get{return _dilution;}
		}
		#endregion Model

	}
}
