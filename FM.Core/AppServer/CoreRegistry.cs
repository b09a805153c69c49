namespace FM.Core.AppServer
{
    using System.Linq;

    using FM.Common.Framework;
    using FM.Core.Framework;
    using FM.Core.Framework.Monitoring;
    using FM.Core.Framework.Tib.Persistence;
    using FM.Core.Repositories;
    using FM.Core.Repositories.Impl;

    using StructureMap;
    using StructureMap.Graph;
    using StructureMap.Graph.Scanning;

    /// <summary>
    /// The application server's registrations, added after CommonRegistry by
    /// ApplicationServerBootstrapper. Every interface I{Name} of FM.Core resolves to its class
    /// {Name}, an interface with one class only to that class; each message type's IMessageHandler&lt;T&gt; to
    /// its handler (MessagePipeline routes by it), each IEntityLinkBuilder&lt;T&gt; likewise (LinkBuilder);
    /// every IService is registered so the
    /// application server can start them all. The data context provider lives for one request
    /// scope, as the repositories of one request share its connection; the server-wide state
    /// (the application server itself, the TIB runner, the host name) is single.
    /// </summary>
    public class CoreRegistry : Registry
    {
        public CoreRegistry()
        {
            Scan(scan =>
            {
                scan.AssemblyContainingType<CoreRegistry>();
                // The prescription forms measure text with WPF (PresentationCore), which Mono lacks: a scan that
                // touches the measuring class (and its nested SizedString) would stop the whole registry.
                scan.Exclude(type => type.FullName.StartsWith("FM.Core.AppServer.ReseptReport.ReportTextFormatter"));
                scan.WithDefaultConventions();
                scan.SingleImplementationsOfInterface();
                scan.With(new InternalClassConvention());
                scan.AddAllTypesOf<IService>();
                scan.ConnectImplementationsToTypesClosing(typeof(IMessageHandler<>));
                scan.ConnectImplementationsToTypesClosing(typeof(IEntityLinkBuilder<>));
            });

            // The default conventions pair no open generic types: each catalogue record type's repository.
            For(typeof(IFestRecordRepository<>)).Use(typeof(FestRecordRepository<>));
            ForSingletonOf<IApplicationServer>().Use<ApplicationServer>();
            ForSingletonOf<IResolveHostName>().Use<ResolveHostName>();
            // One schedule manager for the server: the scheduled tasks service adds its schedules to it and the admin dashboard reads their next runs.
            ForSingletonOf<FM.Core.Framework.ScheduleManager.IScheduleManager>().Use<FM.Core.Framework.ScheduleManager.ScheduleManager>();
            // One notifier, whose FEST settings change the scheduled tasks service listens to.
            ForSingletonOf<FM.Core.Businesslogic.FestUpdates.ConfigurationChangeNotifier>().Use<FM.Core.Businesslogic.FestUpdates.ConfigurationChangeNotifier>();
            For<FM.Core.Businesslogic.FestUpdates.IConfigurationChangeNotifier>().Use(context => context.GetInstance<FM.Core.Businesslogic.FestUpdates.ConfigurationChangeNotifier>());
            For<Alvitia.DoseConverter.IDoseConverter>().Use<Alvitia.DoseConverter.DoseConverter>();
            // One export and one database merge (or its check) at a time, whose progress later calls read; the report
            // caches keep the reports and the threads generating them for later calls.
            ForSingletonOf<FM.Core.Businesslogic.Export.IExportTaskManager>().Use<FM.Core.Businesslogic.Export.ExportTaskManager>();
            ForSingletonOf<FM.Core.Businesslogic.Import.IImportTaskManager>().Use<FM.Core.Businesslogic.Import.ImportTaskManager>();
            ForSingletonOf<FM.Core.Businesslogic.OrganizationHierarchyUpdates.IOrganizationHierarchyUpdateManager>().Use<FM.Core.Businesslogic.OrganizationHierarchyUpdates.OrganizationHierarchyUpdateManager>();
            ForSingletonOf<FM.Core.Businesslogic.DatabaseMerge.IDatabaseMergeCheckManager>().Use<FM.Core.Businesslogic.DatabaseMerge.DatabaseMergeCheckManager>();
            ForSingletonOf<FM.Core.Businesslogic.DatabaseMerge.IDatabaseMergeManager>().Use<FM.Core.Businesslogic.DatabaseMerge.DatabaseMergeManager>();
            ForSingletonOf<FM.Core.AppServer.DynamicReports.IDynamicReportCache>().Use<FM.Core.AppServer.DynamicReports.DynamicReportCache>();
            ForSingletonOf<FM.Core.AppServer.DynamicReports.ICancellationReportCache>().Use<FM.Core.AppServer.DynamicReports.CancellationReportCache>();
            For<VALMEBEX.Common.DataModel.Warnings.IConstructMedicationWarnings>().Use<VALMEBEX.Common.DataModel.Warnings.MedicationWarningProvider>();

            // The TIB's messages are kept in SQL Server; each change of their state also updates the
            // performance counters (the decorator wraps the persister).
            For<IMessagePersister>().Use<SqlServer2005Persister>();
            For<IMessagePersister>().DecorateAllWith<PerformanceCountersMessagePersisterDecorator>();

            For<IDataContextProvider>().LifecycleIs(new RequestScopeLifecycle()).Use<DataContextProvider>();
        }

        /// <summary>
        /// The scan sees exported types only: an internal class {Name} beside its interface I{Name}
        /// pairs with it by the same default convention.
        /// </summary>
        private class InternalClassConvention : IRegistrationConvention
        {
            public void ScanTypes(TypeSet types, Registry registry)
            {
                foreach (var contract in types.FindTypes(TypeClassification.Interfaces).Where(type => type.Name.StartsWith("I")))
                {
                    var type = contract.Assembly.GetType(contract.Namespace + "." + contract.Name.Substring(1));
                    if (type != null && !type.IsPublic && !type.IsAbstract && contract.IsAssignableFrom(type))
                    {
                        registry.For(contract).Use(type);
                    }
                }
            }
        }
    }
}
