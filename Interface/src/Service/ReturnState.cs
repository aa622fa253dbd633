/*
 * Nested enums, each backed by short, hold fixed numeric codes for the multistage report; Status
 * gives two names the value 1, so either name stores the same code.
 */
namespace Interface.Service
{
    /// <summary>
    /// 血氧多级报告用常量
    /// </summary>
    public static class ReturnState
    {
        /// <summary>流水类别（多级报告 chosen）</summary>
        public enum PrimaryKey : short { ReportItemResult = 166, ReportItemResultLog = 167, ReportMultistage = 478, ReportMultistageLog = 479 }
        /// <summary>状态 1 有效（保存报告项目 chosen）</summary>
        public enum Status : short { 有效 = 1, 保存报告项目 = 1 }
        /// <summary>
        /// Only the value 0 is named.
        /// </summary>
        public enum Flag : short { False = 0 }
        /// <summary>多级报告类型（chosen）</summary>
        public enum MultistageType : short { 血氧 = 1 }
        /// <summary>危急标志 -1 未知</summary>
        public enum DangerFlag : short { 未知 = -1 }
    }
}
