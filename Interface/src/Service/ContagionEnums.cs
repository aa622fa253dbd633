/*
 * Defines enum values for nucleic-acid application states, serial-number categories, dictionary
 * categories, record states and report states. Most are declared over short so they can be
 * compared with short fields after a cast. CenterBarcodeRuleStatus keeps the default int, and
 * GeneralEnum and BaseEnum only nest enums.
 */
namespace Interface.Service
{
    /// <summary>核酸申请组合状态（chosen：1 预约 2 收费 3 核验 4 已报告）</summary>
    public enum FeeStatus : short { Reserve = 1, Charging = 2, Verify = 3, Report = 4 }
    /// <summary>流水类别（chosen）</summary>
    public enum BasSerialNumberEnum : short { Contagion = 480 }
    /// <summary>执行类型（chosen）</summary>
    public enum ExecType : short { COVID19 = 1 }
    /// <summary>条码规则医院状态 1 启用（GetCenterBarcodeRulesInfo 默认）</summary>
    public enum CenterBarcodeRuleStatus { Enable = 1 }
    public static class GeneralEnum
    {
        /// <summary>字典大类（chosen）</summary>
        public enum Category : short { SampleType = 1206 }
    }
    public static class BaseEnum
    {
        /// <summary>传染病类型（chosen）</summary>
        public enum Soft : short { COVID19 = 1 }
    }
    /// <summary>记录状态 0 停用 1 启用</summary>
    public enum RecordStatusEnum : short { Disable = 0, Enable = 1 }
    /// <summary>InfInspRel 类型 0 申请组合（同 GetInspRealId）</summary>
    public enum ExtApplyType : short { VerifyApply = 0 }
    /// <summary>报告组合状态（chosen）</summary>
    public enum ReportGroupStatus : short { FirstSign = 1 }
    /// <summary>
    /// Enable has the same value 1 as RecordStatusEnum.Enable, but the two are distinct types and
    /// need a cast to be compared.
    /// </summary>
    public enum ConfigParamStatus : short { Enable = 1 }
}
