/*
 * Pairs a ReportPathologyId with a ReportBarcodeId; both are longs and both start at 0.
 */
namespace Data.Model
{
public class GetReportPathologyInfo
{
	public long ReportPathologyId { get; set; }
	public long ReportBarcodeId { get; set; }
}
}
