namespace Interface.Service
{
    /// <summary>报告单状态（chosen：1 上机 2 审核）</summary>
    public enum ReportTemplateStatus : short { 上机 = 1, 审核 = 2 }
}
