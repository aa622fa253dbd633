namespace Interface.Utility
{
    /// <summary>
    /// 条码配置
    /// </summary>
    public static class BCodeWays
    {
        /// <summary>BARCODE_PRINT_MACHINE 配置值（chosen）</summary>
        public enum 条码增设方式 : short { 按照仪器增设 = 1 }
    }
}
