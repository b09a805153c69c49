/*
 * Builds the StructureMap registrations for the client, covering services, the smart card stack
 * and WCF proxies, mostly as singletons. Some proxies and IEpjApiUserContext are also registered
 * under RequestScopeLifecycle. Factory lambdas then choose between the singleton and the scoped
 * instance by checking whether RequestScope.Current is null. The constructor also assigns
 * WhoAmI.IAm, so building the registry marks the process as TheConfigClient.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.EpjApi;
using FM.Client.Model.SmartCard;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.ClientServerApi.Epj;
using FM.Common.Framework;
using FM.Common.Framework.Wcf;
using StructureMap;
using StructureMap.Configuration.DSL;
using VALMEBEX.Client.Framework;

namespace FM.Client
{
    /// <summary>
    /// All ServiceLocator/StructureMap lookup types used in the Client will
    /// be configured here. This class will be instanciated once when the application starts,
    /// it configures the application in the desired way..
    /// </summary>
    public class ConfigurationClientRegistry : Registry
    {
        /// <summary>
        /// StructureMap resolves registrations lazily, so the lambdas below run at GetInstance
        /// time, not while this constructor runs.
        /// </summary>
        public ConfigurationClientRegistry()
        {
            // Framework.
            ForSingletonOf<IUserContext>().Use<UserContext>();
            // The same UserContext class serves IEpjApiUserContext under RequestScopeLifecycle, so
            // a scoped lookup gets a different instance from the singleton IUserContext above.
            For<IEpjApiUserContext>().LifecycleIs(new RequestScopeLifecycle()).Use<UserContext>();            
            // No lifecycle is set, so this lambda is evaluated on each resolution. With no current
            // scope it reads the singleton's credentials, and otherwise it reads the scoped
            // context's. The as cast succeeds because the singleton registration requires
            // UserContext to implement IUserContext.
            For<IWcfServiceCredentials>().Use(ctx =>
                (RequestScope.Current == null ? ctx.GetInstance<IUserContext>() : ctx.GetInstance<IEpjApiUserContext>() as IUserContext).CurrentCredentials);
            // EnrichWith wraps the single EpjApi once, so every IEpjApi consumer receives the
            // EpjApiFaultHandlingDecorator. IEpjApiDebugLogger must be resolvable through
            // ObjectFactory when IEpjApi is first built.
            ForSingletonOf<IEpjApi>().Use<EpjApi>().EnrichWith(epjApi => new EpjApiFaultHandlingDecorator(epjApi, epjApi.I18N, ObjectFactory.GetInstance<IEpjApiDebugLogger>()));
            ForSingletonOf<IUnhandledExceptionManager>().Use<UnhandledExceptionManager>();
            ForSingletonOf<IViewNavigator>().Use<ViewNavigator>();
            ForSingletonOf<IViewAndModelProvider>().Use<ViewAndModelProvider>();
            ForSingletonOf<IViewModelBinder>().Use<ViewModelBinder>();
            ForSingletonOf<IBackgroundWorkStatistics>().Use<BackgroundWorkStatistics>();
            ForSingletonOf<IBlockAllUpdates>().Use<BlockAllUpdates>();
            ForSingletonOf<IHelpManager>().Use<HelpManager>();
            // These three registrations use the default lifecycle, so each resolution builds a new
            // instance instead of sharing one.
            For<IS56SmartCardSelectorPresenter>().Use<S56SmartCardSelectorPresenter>();
            For<IS97DynamicReportsPresenter>().Use<S97DynamicReportsPresenter>();
            For<IClearTheClipboard>().Use<ClearTheClipboard>();
            ForSingletonOf<IContextBuilder>().Use<ContextBuilder>();
            ForSingletonOf<IServerAddressConnectionManager>().Use<ServerAddressConnectionManager>();

            // Misc. services.
            ForSingletonOf<ISmartCardManager>().Use<SmartCardManager>();
            ForSingletonOf<ISmartCardDocumentSigner>().Use<SmartCardDocumentSigner>();
            ForSingletonOf<ISmartCardCertificateValidator>().Use<SmartCardCertificateValidator>();
            ForSingletonOf<ISmartCardInfoProvider>().Use<SmartCardInfoProvider>();

            ForSingletonOf<IInboxService>().Use<InboxService>();
            ForSingletonOf<IPatientService>().Use<PatientService>();
            ForSingletonOf<IUserService>().Use<UserService>();
            ForSingletonOf<IGenericAdminService>().Use<GenericAdminService>();
            ForSingletonOf<IConfigurationService>().Use<ConfigurationService>();
            ForSingletonOf<ICertificateService>().Use<CertificateService>();
            ForSingletonOf<IOrganizationHierachyService>().Use<OrganizationHierachyService>();
            // Unlike the services around it, IAnonymousConfigurationService is not a singleton.
            For<IAnonymousConfigurationService>().Use<AnonymousConfigurationService>();

            ForSingletonOf<IMedicationReviewService>().Use<MedicationReviewService>();
            ForSingletonOf<IPatientDischargeService>().Use<PatientDischargeService>();
            // WCF Proxies (Singleton).
            ForSingletonOf<IWcfPatientDischargeService>().Use<Model.WcfProxies.WcfPatientDischargeServiceProxy>();
            ForSingletonOf<IWcfInboxService>().Use<Model.WcfProxies.WcfInboxServiceProxy>();
            ForSingletonOf<IWcfPatientService>().Use<Model.WcfProxies.WcfPatientServiceProxy>();
            ForSingletonOf<IWcfUserService>().Use<Model.WcfProxies.WcfUserServiceProxy>();
            ForSingletonOf<IWcfGenericAdminService>().Use<Model.WcfProxies.WcfGenericAdminServiceProxy>();
            ForSingletonOf<IWcfConfigurationWizardService>().Use<Model.WcfProxies.WcfConfigurationWizardServiceProxy>();
            ForSingletonOf<IWcfConfigurationService>().Use<Model.WcfProxies.WcfConfigurationServiceProxy>();
            ForSingletonOf<IWcfRefusjonService>().Use<Model.WcfProxies.WcfRefusjonServiceProxy>();
            ForSingletonOf<IWcfOrganizationHierarchyService>().Use<Model.WcfProxies.WcfOrganizationHierarchyServiceProxy>();
            ForSingletonOf<IWcfMedicationReviewService>().Use<Model.WcfProxies.WcfMedicationReviewProxy>();
            // These non-scoped request proxies are what the IWcfRequestService and
            // IWcfAdminRequestService lambdas return when no request scope is active.
            ForSingletonOf<INonScopedWcfAdminRequestService>().Use<Model.WcfProxies.WcfAdminRequestServiceProxy>();
            ForSingletonOf<INonScopedWcfAnonymousRequestService>().Use<Model.WcfProxies.WcfAnonymousRequestServiceProxy>();
            ForSingletonOf<INonScopedWcfRequestService>().Use<Model.WcfProxies.WcfRequestServiceProxy>();
            // WCF Proxies (Request scoped).
            For<IWcfEpjApiPatientService>().LifecycleIs(new RequestScopeLifecycle()).Add<Model.WcfProxies.WcfPatientServiceProxy>();
            For<IRequestScopedWcfAdminRequestService>().LifecycleIs(new RequestScopeLifecycle()).Add<Model.WcfProxies.WcfAdminRequestServiceProxy>();
            For<IRequestScopedWcfRequestService>().LifecycleIs(new RequestScopeLifecycle()).Add<Model.WcfProxies.WcfRequestServiceProxy>();
            // The cast on the first branch gives the conditional operator a common type. When
            // RequestScope.Current is null the singleton proxy is returned, and otherwise the
            // scoped one.
            For<IWcfRequestService>().Use(ctx => RequestScope.Current == null ? (IWcfRequestService)ctx.GetInstance<INonScopedWcfRequestService>() : ctx.GetInstance<IRequestScopedWcfRequestService>());
            For<IWcfAdminRequestService>().Use(ctx => RequestScope.Current == null ? (IWcfAdminRequestService)ctx.GetInstance<INonScopedWcfAdminRequestService>() : ctx.GetInstance<IRequestScopedWcfAdminRequestService>());

            // This runs every time the registry is constructed, assigning WhoAmI.IAm as a side
            // effect of configuring the container.
            WhoAmI.IAm = InstaceOf.TheConfigClient;
        }
    }
}
