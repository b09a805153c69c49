using FM.Common.Framework;
using FM.FhirDataExporter.Framework;

namespace FM.FhirDataExporter.ExportTests
{
    /// <summary>
    /// The checks run alongside the FHIR export: the XML exporter's ExportDuringExportTester (same
    /// queries, same TestLog.txt) serves this exporter's interface as well.
    /// </summary>
    public class ExportDuringExportTester : FM.DataExporter.ExportTests.ExportDuringExportTester, ITestExportDuringExport
    {
        public ExportDuringExportTester(IDatabaseExportConfiguration databaseConfiguration, IClock clock)
            : base(databaseConfiguration, clock)
        {
        }
    }
}
