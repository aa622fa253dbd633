namespace Interface.Service
{
    /// <summary>
    /// 医院条码类别
    /// </summary>
    public static class HospitalStat
    {
        /// <summary>条码类别（0 为标本条码；送检批次 chosen）</summary>
        public static class BarcodeText
        {
            public const short InspBatch = 2;
        }
    }
}
