namespace Interface.Service
{
    /// <summary>
    /// 实体流水类别
    /// </summary>
    public static class BasEnumDefine
    {
        /// <summary>ReportPathology/ReportPathologyLog chosen，其余取自字面调用</summary>
        public enum MarsEntityEnum : short { DomFile = 282, DomFileUser = 284, DomFileLog = 285, DomFilePathology = 475, ReportPathology = 476, ReportPathologyLog = 477 }
    }
}
