/*
 * Single-member enums for external report import, each naming the one value used for a status,
 * type or flag field. Most values are 0 or 1; ReportTemplateLogStatus.Print is 3,
 * ReportBarcodeStatus.ReportIn and RelType2_IdType.ReportId are 2, and DeputyFlag.None is -1.
 */
namespace Data.Common
{
    /// <summary>
    /// 外部报告导入用枚举（值取自同字段的字面调用；注明 chosen 者为选定值）
    /// </summary>
    public static class EnumController
    {
        /// <summary>报告单状态（chosen：1 上机 2 审核 3 外部报告）</summary>
        public enum ReportTemplateLogStatus : short { Print = 3 }
        /// <summary>危急值确认 0 未确认</summary>
        public enum ConfirmST : short { No = 0 }
        /// <summary>
        /// Each enum is a separate type even where the values match, so PrintFlag.No and
        /// ConfirmST.No can't stand in for each other without an explicit cast.
        /// </summary>
        public enum PrintFlag : short { No = 0 }
        /// <summary>报告状态（chosen，外部导入即确认）</summary>
        public enum ReportBarcodeStatus : short { ReportIn = 2 }
        public enum SampleStatus : short { Regist = 0 }
        public enum BoundType : short { No = 0 }
        /// <summary>
        /// The only negative value in the class, which the short underlying type allows.
        /// </summary>
        public enum DeputyFlag : short { None = -1 }
        /// <summary>参考范围类型（chosen）</summary>
        public enum ScopeType : short { NotDifferGender = 0 }
        /// <summary>审批流水 Status 1，Type 0（同 MachineSample）</summary>
        public enum ReportItemResultStatus : short { Regist = 1 }
        public enum ReportResultStatus : short { Regist = 1 }
        public enum ReportMediStatus : short { Regist = 1 }
        public enum ReportMicrobeStatus : short { Regist = 1 }
        public enum ReportResultType : short { ItemResult = 0 }
        /// <summary>折点类型（chosen）</summary>
        public enum BreakpointType : short { Bacteria = 0 }
        public enum ReportConfirmLogType : short { NormalConfirm = 0 }
        public enum ReportSendType : short { NormalSend = 0 }
        /// <summary>InfInspRel 类型（0 为申请组合，2 报告：AddReport 按类型 2 查重）</summary>
        public enum RelType2_IdType : short { ReportId = 2 }
        /// <summary>字典状态 1 启用</summary>
        public enum BasDictStatus : short { Use = 1 }
        /// <summary>药敏明细（chosen）</summary>
        public enum MediDetailType : short { NoDetail = 0 }
    }
}
