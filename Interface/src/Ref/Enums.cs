namespace Ref
{
    /// <summary>
    /// 报告外送接口用枚举（值取自同字段的字面调用；注明 chosen 者为选定值）
    /// </summary>
    public static class Enums
    {
        /// <summary>报告状态（PrintTool：0 未审核 1 编辑 2 确认，只有这三种；确认即发送）</summary>
        public enum ReportBarcodeStatus : short { Audit = 1, Confirm = 2, Send = 2 }
        /// <summary>辅助打印标志（chosen）</summary>
        public enum HelpPrintFlag : short { noStatus = 0 }
        /// <summary>流水类别</summary>
        public enum ColumnNo : short { DbReportBarcodeLog = 165, DbReportConfirmLog = 170, DbReportSendLog = 171, DbReportMark = 207 }
        /// <summary>报告日志类型：0 生成 1 手工上机 2 审核 3 发送（安全警报/撤销发送 chosen）</summary>
        public enum ReportBarcodeLogType : short { Confirm = 2, Send = 3, SafetyAlarm = 4, Unforward = 5 }
        /// <summary>发送日志类型：0 发送（撤销 chosen）</summary>
        public enum ReportSendType : short { Out = 0, Cancel = 1 }
        /// <summary>审核日志类型：0 审核 1 撤销审核</summary>
        public enum ReportConfirmType : short { CheckSend = 0, Cancel = 1 }
        /// <summary>危急值确认（chosen）</summary>
        public enum ReportDangerSure : short { Cancel = -1, WaitSure = 1 }
        public enum ReportMarkStatus : short { Enable = 1 }
        /// <summary>危急值处理标识（chosen）</summary>
        public enum ReportMarkType : short { DangerAction = 19 }
        /// <summary>申请组合状态（chosen，签收后为 6）</summary>
        public enum FeeStatus : short { WaitRegister = 6, Check = 7, Audit = 8, Send = 9, Printed = 10, Received = 11 }
        /// <summary>申请组合状态（chosen）</summary>
        public enum InspApplyGroupStatus : short { Audit = 8, Send = 9 }
        /// <summary>GetTemplateIdByNumBarcode 的 IdType：1 条码</summary>
        public enum InspBarcodeStatus : short { Apply = 1 }
        /// <summary>MachineSample 的 FlagSampleTime：0 取当前时间（SignTime 为空）</summary>
        public enum PrintWarningStatus : short { Print = 0 }
        /// <summary>MachineSample 的 FlagInspTime（chosen）</summary>
        public enum MachineStatus : short { Auto = 0 }
        public enum OperType { NoName = -1 }
        public enum SendSoftMachine : short { Yes = 1 }
        /// <summary>UpdateReportInfo 返回 1 成功</summary>
        public enum FeeUpdateStatus : short { Update = 1 }
        /// <summary>危急值内容/值（chosen）</summary>
        public enum DangerContent : short { NoValue = 0 }
        public enum DangerValue : short { NoValue = 0 }
        /// <summary>近期就诊（chosen）/不限（-1）</summary>
        public enum ReportVisitType : short { NoStatus = -1, Recently = 1 }
        public enum ReportEmergencySelect : short { No = -1 }
        /// <summary>对照类型：1 科室 2 人员（同 GetBasRelId 的字面调用）</summary>
        public enum ColumnConstantNo : short { Department = 1, Dictionary = 2 }
    }
}
