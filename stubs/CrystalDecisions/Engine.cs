// Stand-in for Crystal Reports, namespace CrystalDecisions.CrystalReports.Engine: ReportDocument and the report objects
// that Utility/CrystalReportPrint.cs uses. The .rpt templates are not read (the project has none): the report's layout
// holds no objects, and the export lists the report name and the data set given to SetDataSource (PdfRenderer.cs).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        string reportName;
        DataSet dataSource;

        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        /// <summary>Takes the report's name from the template path (either separator); the file itself is not read.</summary>
        public void Load(string filename, OpenReportMethod openMethod = OpenReportMethod.OpenReportByDefault)
        {
            string name = filename.Substring(filename.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            reportName = name.EndsWith(".rpt", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name;
        }

        public void SetDataSource(DataSet dataSet) { dataSource = dataSet; }

        /// <summary>Parameter fields belong to the template, which the stand-in does not read: the value has no place in the export.</summary>
        public void SetParameterValue(string name, object value) { }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            if (formatType != ExportFormatType.PortableDocFormat)
                throw new NotSupportedException("The Crystal Reports stand-in exports PDF only, not " + formatType);
            var stream = new MemoryStream();
            PdfRenderer.Render(reportName, dataSource, stream);
            stream.Position = 0;
            return stream;
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            using (var stream = ExportToStream(formatType))
            using (var file = File.Create(fileName))
                stream.CopyTo(file);
        }

        public void Dispose() { dataSource = null; }
    }

    public class ReportDefinition
    {
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class ReportObjects
    {
        readonly Dictionary<string, ReportObject> objects = new Dictionary<string, ReportObject>();

        public ReportObject this[string name]
        {
            get
            {
                if (!objects.TryGetValue(name, out var found))
                    throw new ArgumentException("The report has no object named '" + name + "' (the stand-in reads no template).");
                return found;
            }
        }
    }

    /// <summary>A placed object of the report layout; positions and sizes in twips, as in Crystal Reports.</summary>
    public abstract class ReportObject
    {
        public string Name { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class TextObject : ReportObject { }

    public class FieldObject : ReportObject { }

    public class BlobFieldObject : ReportObject { }
}
