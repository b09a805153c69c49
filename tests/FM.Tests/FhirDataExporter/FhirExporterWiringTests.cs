using FM.Common;
using FM.Core.AppServer;
using FM.FhirDataExporter;
using FM.FhirDataExporter.ExportLogic;
using FM.FhirDataExporter.ExportTests;
using StructureMap;
using Xunit;

namespace FM.Tests.FhirDataExporter
{
    /// <summary>
    /// The FHIR exporter's container gives its export the server heartbeat monitor and the checks run alongside
    /// the export (the XML exporter's, which write the same TestLog.txt).
    /// </summary>
    public class FhirExporterWiringTests
    {
        [Fact]
        public void TheExportersContainerGivesTheHeartbeatMonitorAndTheExportChecks()
        {
            var container = new Container(x =>
            {
                x.AddRegistry<CommonRegistry>();
                x.AddRegistry<CoreRegistry>();
                x.AddRegistry<FhirDataExporterRegistry>();
            });

            Assert.IsType<FM.FhirDataExporter.Framework.MonitorServerHeartBeats>(container.GetInstance<IMonitorServerHeartBeats>());
            Assert.IsAssignableFrom<FM.DataExporter.ExportTests.ExportDuringExportTester>(container.GetInstance<ITestExportDuringExport>());
        }
    }
}
