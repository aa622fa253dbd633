namespace Interface.Service
{
    /// <summary>
    /// 通用变量
    /// </summary>
    public static class CommonVariable
    {
        /// <summary>月结（简易申请）结算标志（chosen）</summary>
        public const short EasyApply = 1;
    }
}
