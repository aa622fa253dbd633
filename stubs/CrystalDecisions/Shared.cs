// Stand-in for Crystal Reports, namespace CrystalDecisions.Shared: the enums the Interface names (Utility/CrystalReportPrint.cs).
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { Excel, PortableDocFormat }

    public enum OpenReportMethod { OpenReportByDefault, OpenReportByTempCopy }
}
