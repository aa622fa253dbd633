/*
 * Nests the standard web service log type codes in a static class, so callers write
 * PubEnumHelper.eLogType. The fourteen values run without gaps from 140 to 153, below the 160
 * block in LogType, so the two ranges don't overlap.
 */
namespace Interface.Controllers
{
    /// <summary>
    /// 接口日志类型（InsertLog 的 Type；chosen：取其它接口未用的 140 起编号）
    /// </summary>
    public static class PubEnumHelper
    {
        public enum eLogType : short
        {
            StandardWebService_UpdateSample = 140,
            StandardWebService_DeleteSample = 141,
            StandardWebService_UpdateCenterBatch = 142,
            StandardWebService_DelCenterBatch = 143,
            StandardWebService_UpdateCenterGroupInfo = 144,
            StandardWebService_DelCenterGroup = 145,
            StandardWebService_CenterRegister_ApprovalPrint = 146,
            StandardWebService_BatchSubmitOrder = 147,
            StandardWebService_SubmitOrder = 148,
            StandardWebService_BarcodeReplace = 149,
            StandardWebService_ChangeFeeStatus = 150,
            StandardWebService_SearchSampleInfo = 151,
            StandardWebService_UpdateSampleByMix = 152,
            StandardWebService_CenterRegisterController_YueJieTiaoJiaByBarcode = 153
        }
    }
}
