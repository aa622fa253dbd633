/*
 * Holds short category codes as constants, plus one-value enums for a barcode-group operation
 * state and an inspection-barcode state.
 */
namespace Interface.Service
{
    /// <summary>流水类别（HisExcuteLog chosen）</summary>
    public static class DataTableCode
    {
        /// <summary>
        /// The values are plain shorts rather than an enum, so callers can pass them directly.
        /// </summary>
        public const short InspApply = 140, InspApplyGroup = 141, InspOpenLog = 142, InspBarcode = 144, InspBarcodeGroup = 145,
            HisFeeLog = 154, HisExcuteLog = 153, CenterApplyPrice = 354, CenterRegister = 355;
    }
    /// <summary>条码组操作状态 2 待执行</summary>
    public enum OperateDo : short { 申请 = 2 }
    /// <summary>检验条码状态 1 已生成（同 InspBarcodeState.NewBorn：送检由它改送检中，0 的条码签收时为未交接）</summary>
    public enum BarcodeStatus : short { 已生成 = 1 }
}
