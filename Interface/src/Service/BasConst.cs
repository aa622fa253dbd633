namespace Interface.Service
{
    /// <summary>
    /// 对照类型与流水类别
    /// </summary>
    public static class BasConst
    {
        /// <summary>InfBasRel 类型 2 人员（同 GetBasRelId 的字面调用）</summary>
        public const short InspId = 2;
        /// <summary>InfDictRel 类型（1 样本；以下 chosen）</summary>
        public const short Item = 2, Germ = 3, Medi = 4, InspType = 5;
        /// <summary>流水类别</summary>
        public const short ReportSample = 143, ReportItemResult = 166, ReportItemResultLog = 167, ReportTemplateLog = 169,
            ReportConfirmLog = 170, ReportSendLog = 171, ReportMicrobe = 174, ReportMicrobeLog = 180,
            ReportGermLog = 194, ReportGerm = 195, ReportMediLog = 196, ReportMedi = 197;
    }
}
