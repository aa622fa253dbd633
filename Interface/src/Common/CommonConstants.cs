namespace Interface.Common
{
    /// <summary>
    /// 通用常量
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>返回状态 1 成功 -1 失败（配置错误 chosen）</summary>
        public enum ReturnState { Success = 1, Fail = -1, ConfigurationError = -2 }
    }
    /// <summary>共管 OnlySingle 1 为单独</summary>
    public enum OnlySingleType : short { Yes = 1 }
    /// <summary>加急标志 0：默认</summary>
    public enum ApplyFastFlagType : short { Empty = 0 }
}
