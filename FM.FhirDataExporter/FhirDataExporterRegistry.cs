using FM.FhirDataExporter.Builders;
using FM.FhirDataExporter.ExportLogic;
using FM.FhirDataExporter.ExportTests;
using FM.FhirDataExporter.Framework;
using StructureMap;

namespace FM.FhirDataExporter
{
    /// <summary>
    /// The FHIR exporter's own classes. The window and the exporters share one source database
    /// configuration and one target connection string (both set at login), and one set of workers.
    /// </summary>
    public class FhirDataExporterRegistry : Registry
    {
        public FhirDataExporterRegistry()
        {
            // Every other interface I{Name} of this program resolves to its class {Name}.
            Scan(scan =>
            {
                scan.TheCallingAssembly();
                scan.WithDefaultConventions();
            });

            For<IBaseViewModel>().Use<DataExportViewModel>();
            ForSingletonOf<IDatabaseExportConfiguration>().Use<DatabaseExportConfiguration>();
            ForSingletonOf<ITargetConnectionString>().Use<TargetConnectionString>();
            ForSingletonOf<IManageExport>().Use<ExportManager>();
            ForSingletonOf<IUnhandledExceptionManager>().Use<UnhandledExceptionManager>();
            ForSingletonOf<IBackgroundWorkStatistics>().Use<BackgroundWorkStatistics>();
            For<IExportDataRegistryProvider>().Use<ExportDataRegistrations>();
            For<IMedicationBundleBuilder>().Use<MedicationBundleBuilder>();
            For<IMonitorServerHeartBeats>().Use<MonitorServerHeartBeats>();
            For<ITestExportDuringExport>().Use<ExportDuringExportTester>();
        }
    }
}
