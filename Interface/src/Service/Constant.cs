/*
 * Holds shared constants: -1 as the invalid id, the cache fetch-level label, and the unregistered
 * center barcode state.
 */
namespace Interface.Service
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class Constant
    {
        public const long InvalidId = -1;
        public const string FetchLevel_CACHE = "Cache";
        /// <summary>中心条码组状态 1 未登记</summary>
        public const short CENTER_BARCODE_CENTER_BARCODE_STATUS_UNREGISTERED = 1;
    }
}
