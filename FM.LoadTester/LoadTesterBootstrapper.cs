/*
 * Builds the StructureMap container for the load tester and returns its service locator. Bootstrap
 * first initializes the container from the common, client and load-tester registries. It then
 * layers explicit mappings from each WCF service interface to a client proxy class on top. Both
 * steps work on the static ObjectFactory container, so their order matters: the proxy mappings are
 * added to the container that the registries produced. Callers resolve use cases, operations and
 * WCF proxies through the returned locator.
 */
using System;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model.WcfProxies;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;
using FM.Common.Framework;
using StructureMap;
using StructureMap.Configuration.DSL;

namespace FM.LoadTester
{
    public static class LoadTesterBootstrapper
    {
        #region config

        /// <summary>
        /// Registries are applied in this order, so the load-tester registry adds its use cases,
        /// operations and test-data singletons after the shared common and client registrations.
        /// </summary>
        private static readonly Action<IInitializationExpression> initCommands = x =>
        {
            x.AddRegistry<CommonRegistry>();
            x.AddRegistry<ClientRegistry>();
            x.AddRegistry<LoadTesterRegistry>();
        };

        private static readonly Func<Type, bool> wcfInterfaceFilter = t =>
                                                                      t != null &&
                                                                      t.Namespace == "FM.Common.ClientServerApi" &&
                                                                      t.Name.StartsWith("IWcf") &&
                                                                      t.Name.EndsWith("Service");

        /// <summary>
        /// Each entry binds a WCF contract interface to the proxy class the container builds
        /// whenever that interface is requested, for example when an operation's constructor takes
        /// IWcfMedicationService or IWcfRefusjonService.
        /// </summary>
        private static readonly Action<ConfigurationExpression> registerWcfCommands =
            x =>
            {
                x.For<IWcfCaveService>().Use<WcfCaveServiceProxy>();
                x.For<IWcfExportService>().Use<WcfExportServiceProxy>();
                x.For<FM.Common.ClientServerApi.StagingModeOnly.Anonymous.IWcfImportService>().Use<WcfImportServiceProxy>();
                x.For<IWcfApplicationService>().Use<WcfApplicationServiceProxy>();
                x.For<IWcfAddressRegisterService>().Use<WcfAddressRegisterServiceProxy>();
                x.For<IWcfInboxService>().Use<WcfInboxServiceProxy>();
                x.For<IWcfMedicationInteractionService>().Use<WcfMedicationInteractionServiceProxy>();
                x.For<IWcfMedicationService>().Use<WcfMedicationServiceProxy>();
                x.For<IWcfMedicationSearchService>().Use<WcfMedicationSearchServiceProxy>();
                x.For<IWcfWarningService>().Use<WcfWarningServiceProxy>();
                x.For<IWcfPatientService>().Use<WcfPatientServiceProxy>();
                x.For<IWcfRfService>().Use<WcfRfServiceProxy>();
                x.For<IWcfUserService>().Use<WcfUserServiceProxy>();
                x.For<IWcfVibService>().Use<WcfVibServiceProxy>();
                x.For<IWcfLibHistoryService>().Use<WcfLibHistoryProxy>();
                x.For<IWcfSlvWarningService>().Use<WcfSlvWarningServiceProxy>();
                x.For<IWcfCodingSystemService>().Use<WcfCodingSystemServiceProxy>();
                x.For<FM.Common.ClientServerApi.StagingModeOnly.Anonymous.IWcfImportService>().Use<WcfImportServiceProxy>();
                x.For<IWcfMessageRequestService>().Use<WcfMessageRequestServiceProxy>();
                x.For<IWcfProductTreeService>().Use<WcfProductTreeServiceProxy>();
                x.For<IWcfMappingService>().Use<WcfMappingServiceProxy>();
                x.For<IWcfFreeTextMedicationService>().Use<WcfFreeTextMedicationServiceProxy>();
                x.For<IWcfPreparationService>().Use<WcfPreparationServiceProxy>();
                x.For<FM.Common.ClientServerApi.IWcfLoggingService>().Use<WcfLoggingServiceProxy>();
                x.For<FM.Common.ClientServerApi.IWcfFestUpdateService>().Use<WcfFestUpdateServiceProxy>();
                x.For<IWcfGenericAdminService>().Use<WcfGenericAdminServiceProxy>();
                x.For<IWcfPrintService>().Use<WcfPrintServiceProxy>();
                x.For<IWcfRateService>().Use<WcfRateServiceProxy>();
                x.For<FM.Common.ClientServerApi.Anonymous.IWcfConfigurationWizardService>().Use<WcfConfigurationWizardServiceProxy>();
                x.For<IWcfConfigurationService>().Use<WcfConfigurationServiceProxy>();

                x.For<IWcfRefusjonService>().Use<WcfRefusjonServiceProxy>();
            };
        #endregion config

        /// <summary>
        /// Sets up the container from the registries, then maps the WCF services to their proxies,
        /// and returns the container's service locator.
        /// </summary>
        public static IServiceLocator Bootstrap()
        {
            // Initialize builds the container from scratch, so it must run before Configure;
            // running it afterwards would replace the container and drop the proxy mappings.
            ObjectFactory.Initialize(initCommands);
            ObjectFactory.Configure(registerWcfCommands);

            // IServiceLocator has to be registered by one of the registries. It is resolved only
            // after both configuration steps, so it sees the full set of mappings.
            return ObjectFactory.GetInstance<IServiceLocator>();
        }

         
    }
}
