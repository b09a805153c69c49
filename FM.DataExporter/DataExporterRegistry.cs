using FM.DataExporter.Authentication;
using FM.DataExporter.Certificates;
using FM.DataExporter.ExportLogic;
using FM.DataExporter.ExportTests;
using FM.DataExporter.Framework;
using StructureMap;

namespace FM.DataExporter
{
    /// <summary>
    /// The exporter's own classes. The window, the export manager and the exporters share one
    /// database configuration (the login overrides its connection string) and one set of workers.
    /// </summary>
    public class DataExporterRegistry : Registry
    {
        public DataExporterRegistry()
        {
            // Every other interface I{Name} of this program resolves to its class {Name}.
            Scan(scan =>
            {
                scan.TheCallingAssembly();
                scan.WithDefaultConventions();
            });

            For<IBaseViewModel>().Use<DataExportViewModel>();
            ForSingletonOf<IEncryptionKeys>().Use<EncryptionKeys>();
            ForSingletonOf<IDatabaseExportConfiguration>().Use<DatabaseExportConfiguration>();
            ForSingletonOf<IManageExport>().Use<ExportManager>();
            ForSingletonOf<IUnhandledExceptionManager>().Use<UnhandledExceptionManager>();
            ForSingletonOf<IBackgroundWorkStatistics>().Use<BackgroundWorkStatistics>();
            For<IHandleEncryption>().Use<EncryptionHandler>();
            For<IExportDataRegistryProvider>().Use<ExportDataRegistrations>();
            For<ICheckDuplicatePatients>().Use<DuplicatePatientChecker>();
            For<IHandleDrafts>().Use<DraftHandler>();
            For<ITestExportDuringExport>().Use<ExportDuringExportTester>();
        }
    }
}
