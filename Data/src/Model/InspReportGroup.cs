/*
 * Declares two holders. InspReportGroup presets its three ids to -1, while
 * GetFeeIdByReportBarcodeId has no constructor, so its FeeId and HspId start at 0.
 */
namespace Data.Model
{
    public partial class InspReportGroup
    {
        public InspReportGroup()
        {
            Id = -1;
            ApplyGroupId = -1;
            ReportBarcodeId = -1;

        }

        public long Id { get; set; }

        public long ApplyGroupId { get; set; }

        public long ReportBarcodeId { get; set; }
    }


    public partial class GetFeeIdByReportBarcodeId
    {
        public long FeeId { get; set; }

        public int HspId { get; set; }
    }
}
