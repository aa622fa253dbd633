/*
 * Defines the short-backed codes that the report service writes and compares. ModelCode values
 * select the serial-number sequence for each kind of report row. The status and type enums give
 * the numbers stored in new report rows or matched during pipeline sync.
 */
namespace Interface.Service
{
    /// <summary>流水类别</summary>
    public enum ModelCode : short
    {
        /// <summary>
        /// AddReportInner passes each value to BasCommon.GetSerialNumber when it creates a row of
        /// the matching kind, for example ReportSample for the sample row.
        /// </summary>
        ReportSample = 143, ReportItemResult = 166, ReportItemResultLog = 167, ReportTemplateLog = 169, ReportConfirmLog = 170,
        ReportSendLog = 171, ReportMicrobe = 174, ReportMicrobeLog = 180, ReportGermLog = 194, ReportGerm = 195, ReportMediLog = 196, ReportMedi = 197
    }
    /// <summary>审批流水状态 1 有效</summary>
    public enum LogStatus : short { Valid = 1 }
    /// <summary>审批流水类型（chosen，同结果生成 0）</summary>
    public enum ReportResultType : short { Approve = 0 }
    /// <summary>对照类型：InfInspRel 1 报告（chosen）；InfBasRel 5 费用（chosen，1 科室 2 人员 3 医院 4 采购单位）</summary>
    public enum RelType : short { ReBusiness = 1, InspFee = 5 }
    /// <summary>报告单状态（chosen：0 未上样 1 上机 2 已出结果 3 阳性）</summary>
    public enum ReportTemplateLogStatus : short { NoSamp = 0 }
    /// <summary>
    /// Untreated (1) shares a switch in SynchPipeliningApplyInfo with ResultStatus 2 and 3, so
    /// these values must stay distinct.
    /// </summary>
    public enum TemplateLogStatus : short { Untreated = 1 }
    /// <summary>报告单状态，流水线同步时跳过已有结果者（chosen）；非 Data.Model.ResultStatus（那是结果状态的 JSON 结构）</summary>
    public enum ResultStatus : short { Normal = 2, Plus = 3 }
    /// <summary>流水线同步状态：0 待同步 1 已接收（同 ReportItemResultLogDAO）</summary>
    public enum ReportTemplateLogPipeliningStatus : short { SyncToPipelining = 0, Receive = 1 }
    public enum DangerSure : short { NoConfirm = 0 }
    public enum PrintFlag : short { NoPrint = 0 }
    /// <summary>报告状态 0 未审核</summary>
    public enum ReportBarcodeStatus : short { NoReceive = 0 }
    public enum ReportSampleStatus : short { NoRec = 0 }
    public enum DangerFlag : short { Ignore = 0 }
    /// <summary>审核日志类型 0 审核</summary>
    public enum ConfirmType : short { Confirm = 0 }
    /// <summary>发送日志类型 0 发送</summary>
    public enum SendType : short { Approve = 0 }
}
