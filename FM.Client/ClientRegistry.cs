/*
 * Configures the StructureMap container for the client by mapping interfaces to implementations
 * and choosing how long each instance lives. Most infrastructure, local services and WCF proxies
 * are singletons shared across the client. Presenters, helpers and a few services keep the default
 * lifetime, so they are built anew for each resolution. A request-scope lifecycle gives code
 * running inside an active RequestScope its own user context and proxies, and factory lambdas
 * check RequestScope.Current at resolution time to choose between the shared and the scoped
 * instance. Assembly scans collect main-view closing listeners, a nested registry is included, and
 * the constructor ends by recording in a static that the running instance is the client.
 */
using System.ServiceModel;
using FM.Client.Components.Reporting;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.EpjApi;
using FM.Client.Model.EpjApi.EpjApiCom;
using FM.Client.Model.HtmlPreview;
using FM.Client.Model.PatientImport;
using FM.Client.Model.Printing;
using FM.Client.Model.SmartCard;
using FM.Client.Model.Utilities;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Client.ViewModel.HelperClasses.S03;
using FM.Client.ViewModel.HelperClasses.S09;
using FM.Client.ViewModel.HelperClasses.S14;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.ViewModel.HelperClasses.S47;
using FM.Client.ViewModel.HelperClasses.S103;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.ClientServerApi.Epj;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework.Wcf;
using FM.Common.Utilities;
using StructureMap;
using StructureMap.Configuration.DSL;
using FM.Common.Framework;
using StructureMap.Pipeline;
using FM.Client.ViewModel.HelperClasses.S02;
using FM.Client.ViewModel.HelperClasses.S05;
using Alvitia.DoseConverter;

using IEpjApi = FM.Common.ClientServerApi.Epj.IEpjApi;
using IInstitutionCache = FM.Common.DataModel.EpjApi.IInstitutionCache;
using IHelfoApplicationStatusProvider = FM.Common.DataModel.Viewer.IHelfoApplicationStatusProvider;
using HelfoApplicationStatusProvider = FM.Client.Model.HelfoApplicationStatusProvider;
using IAmountAndLastUntilCalculator = FM.Client.Model.Utilities.IAmountAndLastUntilCalculator;
using AmountAndLastUntilCalculator = FM.Client.Model.Utilities.AmountAndLastUntilCalculator;
using IValidatePrescriptionAmountRules = FM.Client.Model.Utilities.IValidatePrescriptionAmountRules;
using ValidatePrescriptionAmountRules = FM.Client.Model.Utilities.ValidatePrescriptionAmountRules;
using InstaceOf = FM.Common.Framework.InstaceOf;
using WcfProxies = FM.Client.Model.WcfProxies;
using Admin = FM.Common.ClientServerApi.Admin;
using Anonymous = FM.Common.ClientServerApi.Anonymous;
using VALMEBEX.Client.Components.Reporting;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.View.Presenters;
using VALMEBEX.Client.ViewModel.HelperClasses.S47;
using IWcfFestUpdateService = FM.Common.ClientServerApi.IWcfFestUpdateService;
using IWcfLoggingService = FM.Common.ClientServerApi.IWcfLoggingService;

namespace FM.Client
{
    /// <summary>
    /// StructureMap reads the registrations made here when the registry is added to a container.
    /// Lambdas and enrichers declared here run only when an instance is requested, so nothing is
    /// resolved while the constructor runs.
    /// </summary>
    public class ClientRegistry : Registry
    {
        /// <summary>
        /// All registrations sit in this constructor. Order between registrations of different
        /// interfaces does not matter, because factories and enrichers are deferred until
        /// resolution.
        /// </summary>
        public ClientRegistry()
        {
            // The singleton UserContext serves code running outside any request scope. It is a
            // different object from the request-scoped UserContext registered next, even though
            // both come from the same class, because each registration keeps its own instances
            // under its own lifecycle.
            ForSingletonOf<IUserContext>().Use<UserContext>();
            // Each RequestScope gets its own UserContext for IEpjApiUserContext. Any state held
            // for one scope therefore stays apart from the shared IUserContext singleton and from
            // other scopes.
            For<IEpjApiUserContext>().LifecycleIs(new RequestScopeLifecycle()).Use<UserContext>();
            // This lambda runs each time IWcfServiceCredentials is requested. When
            // RequestScope.Current is null, the credentials come from the singleton IUserContext;
            // otherwise they come from the current scope's IEpjApiUserContext. Example: a proxy
            // built inside a scope receives that scope's CurrentCredentials, while one built
            // outside receives the shared context's.
            For<IWcfServiceCredentials>().Use(ctx => (RequestScope.Current == null ? ctx.GetInstance<IUserContext>() : ctx.GetInstance<IEpjApiUserContext>()).CurrentCredentials);
            // The single EpjApi instance is wrapped once, on first resolution, in
            // EpjApiFaultHandlingDecorator, so consumers of IEpjApi receive the decorator rather
            // than the bare class. The decorator takes the inner instance's I18N and fetches
            // IEpjApiDebugLogger from the static ObjectFactory, not from the resolving context.
            // The logger is therefore whatever ObjectFactory holds at that moment.
            ForSingletonOf<IEpjApi>().Use<Model.EpjApi.EpjApi>()
                .EnrichWith(epjApi => new EpjApiFaultHandlingDecorator(epjApi, epjApi.I18N, ObjectFactory.GetInstance<IEpjApiDebugLogger>()));

            // Shell-level services from here down are singletons. Navigation, view and model
            // binding, update blocking, help and the other services each exist once, and every
            // consumer shares that instance and any state it keeps.
            ForSingletonOf<IUnhandledExceptionManager>().Use<UnhandledExceptionManager>();
            ForSingletonOf<IViewNavigator>().Use<ViewNavigator>();
            ForSingletonOf<IViewAndModelProvider>().Use<ViewAndModelProvider>();
            ForSingletonOf<IViewModelBinder>().Use<ViewModelBinder>();
            ForSingletonOf<IBackgroundWorkStatistics>().Use<BackgroundWorkStatistics>();
            ForSingletonOf<IBlockAllUpdates>().Use<BlockAllUpdates>();
            ForSingletonOf<ILoginWindowProvider>().Use<S30LoginWindowProvider>();
            ForSingletonOf<IHelpManager>().Use<HelpManager>();
            ForSingletonOf<IRfStatusInformationProvider>().Use<RfStatusInformationProvider>();
            ForSingletonOf<IStartWebBrowser>().Use<StartWebBrowser>();
            // This is the mapping that the EpjApi enrichment above asks ObjectFactory for when it
            // builds the fault-handling decorator.
            ForSingletonOf<IEpjApiDebugLogger>().Use<EpjApiDebugLogger>();
            // The alias at the top of the file makes IInstitutionCache mean the
            // FM.Common.DataModel.EpjApi interface. As a singleton, one cache instance serves the
            // whole client.
            ForSingletonOf<IInstitutionCache>().Use<InstitutionCache>();
            ForSingletonOf<IDraftChainTextProvider>().Use<DraftChainTextProvider>();

            // Presenters use For without a lifecycle and so get StructureMap's default lifetime
            // rather than a singleton. Two resolutions of the same presenter interface therefore
            // yield two presenters, each with its own state.
            For<ILibCommentPresenter>().Use<LibCommentPresenter>();
            For<IS11MedicationSearchPresenter>().Use<S11MedicationSearchPresenter>();
            For<IS12MedicationSearchByIndicationPresenter>().Use<S12MedicationSearchByIndicationPresenter>();
            For<IS13RegisterFreeTextMedicationPresenter>().Use<S13RegisterFreeTextMedicationPresenter>();
            For<IS14RegisterMedicationPreparationPresenter>().Use<S14RegisterMedicationPreparationPresenter>();
            For<IS15MedicationPrescriptionPresenter>().Use<S15MedicationPrescriptionPresenter>();
            For<IS16HelfoApplicationPresenter>().Use<S16HelfoApplicationPresenter>();
            For<IS17SearchInHerPresenter>().Use<S17SearchInHerPresenter>();
            For<IS19NewFoodstuffPresenter>().Use<S19NewFoodstuffPresenter>();
            For<IS20NewMedicalDisposablePresenter>().Use<S20NewMedicalDisposablePresenter>();
            For<IS22SignAndSendPrescriptionPresenter>().Use<S22SignAndSendPrescriptionPresenter>();
            For<IS23CreateDeliveryRequestPresenter>().Use<S23CreateDeliveryRequestPresenter>();
            For<IS27SpecifyReasonForDiscontinuationPresenter>().Use<S27SpecifyReasonForDiscontinuationPresenter>();
            For<IS31ManualRegistrationOfHelfoApplicationPresenter>().Use<S31ManualRegistrationOfHelfoApplicationPresenter>();
            For<IS33FestUpdatePresenter>().Use<S33FestUpdatePresenter>();
            For<IS36UpdateLocalCavePresenter>().Use<S36UpdateLocalCavePresenter>();
            For<IS39MessageOverviewPresenter>().Use<S39MessageOverviewPresenter>();
            For<IS44SignMsgHeadPresenter>().Use<S44SignMsgHeadPresenter>();
            For<IS46CodedValueSearchPresenter>().Use<S46CodedValueSearchPresenter>();
            For<IS49EditCaveRecordPresenter>().Use<S49EditCaveRecordPresenter>();
            For<IS50MedicationWarningsPresenter>().Use<S50MedicationWarningsPresenter>();
            For<IS53PreviousPrescriptionsPresenter>().Use<S53PreviousPrescriptionsPresenter>();
            For<IS56SmartCardSelectorPresenter>().Use<S56SmartCardSelectorPresenter>();
            For<IS58ImportOrExportPatientDataPresenter>().Use<S58ImportOrExportPatientDataPresenter>();
            For<IS34SystemParameterPresenter>().Use<S34SystemParameterPresenter>();
            For<IS35PrescriptionAndDeliveryMsgPresenter>().Use<S35PrescriptionAndDeliveryMsgPresenter>();
            For<IS38PatientSearchPresenter>().Use<S38PatientSearchPresenter>();
            For<IS57EditUsersPresenter>().Use<S57EditUsersPresenter>();
            For<IS60ProgressPresenter>().Use<S60ProgressPresenter>();
            For<IS61OrganizationHierarchyPresenter>().Use<S61OrganizationHierarchyPresenter>();
            For<IS62CreateNewPrescriptionTemplatePresenter>().Use<S62CreateNewPrescriptionTemplatePresenter>();
            For<IS66PrintOrCopyVibReportsPresenter>().Use<S66PrintOrCopyVibReportsPresenter>();
            For<IS67SigningQueueRecallsInfoPresenter>().Use<S67SigningQueueRecallsInfoPresenter>();
            For<IS68SybevelPresenter>().Use<S68SybevelPresenter>();
            For<IS69KortdosePresenter>().Use<S69KortdosePresenter>();
            For<IS70EditKortdosePresenter>().Use<S70EditKortdosePresenter>();
            For<IS71PrintlogDetailsPresenter>().Use<S71PrintlogDetailsPresenter>();
            For<IS72AddKortdosePresenter>().Use<S72AddKortdosePresenter>();
            For<IS74PreliminaryVibConfirmationPresenter>().Use<S74PreliminaryVibConfirmationPresenter>();
            For<IS75EditPrescriptionProtocolPresenter>().Use<S75EditPrescriptionProtocolPresenter>();
            For<IS76LinkTemplateToProtocolsPresenter>().Use<S76LinkTemplateToProtocolsPresenter>();
            For<IS77SimpleMessagePresenter>().Use<S77SimpleMessagePresenter>();
            For<IS78AdvancedStructuredDosingPresenter>().Use<S78AdvancedStructuredDosingPresenter>();
            For<IS79ViewDeletedPrescriptionsPresenter>().Use<S79ViewDeletedPrescriptionsPresenter>();
            For<IS80ManagePreparationsAndFreetextMedsPresenter>().Use<S80ManagePreparationsAndFreetextMedsPresenter>();
            For<IS91PrintDosettPresenter>().Use<Is91PrintDosettPresenter>();
            For<IS92AkJournalHistoricPresenter>().Use<S92AkJournalHistoricPresenter>();
            For<IS95ViewDeletedCavePresenter>().Use<S95ViewDeletedCavePresenter>();
            For<IS97DynamicReportsPresenter>().Use<S97DynamicReportsPresenter>();
            For<IS101UndoRejectHistoryPresenter>().Use<S101UndoRejectHistoryPresenter>();
            For<IScheduleMedicineReviewPresenter>().Use<ScheduleMedicineReviewPresenter>();
            For<IS81ViewPatientGeneralCommentPresenter>().Use<S81ViewPatientGeneralCommentPresenter>();
            For<IS82EditInstitutionInfoPresenter>().Use<S82EditInstitutionInfoPresenter>();
            For<IS84EditPreparationIngredientPresenter>().Use<S84EditPreparationIngredientPresenter>();
            For<IS86SigningQueueInfoPresenter>().Use<S86SigningQueueInfoPresenter>();
            For<IS87SelectFromPrescriptionListPresenter>().Use<S87SelectFromPrescriptionListPresenter>();
            For<IS90DatabaseMergerPresenter>().Use<S90DatabaseMergerPresenter>();
            For<IS93SelectDateIntervalPresenter>().Use<S93SelectDateIntervalPresenter>();
            For<IS94PatientMergePresenter>().Use<S94PatientMergePresenter>();
            For<IS103HelseIdLoginPresenter>().Use<S103HelseIdLoginPresenter>();
            For<IS104EditPrescriptionPresenter>().Use<S104EditPrescriptionPresenter>();
            For<IS105PatientDischargeMessagePresenter>().Use<S105PatientDischargeMessagePresenter>();
            For<IS106PatientConsentPresenter>().Use<S106PatientConsentPresenter>();
            For<IS107RegisterOperationSupplierPresenter>().Use<S107RegisterOperationSupplierPresenter>();
            For<IS108SelectInstitutionPresenter>().Use<S108SelectInstitutionPresenter>();
            For<IS109HandleLookupStatusPresenter>().Use<S109HandleLookupStatusPresenter>();
            For<IS09SamstemmingPresenter>().Use<S09SamstemmingPresenter>();
            // Message box, printing, report and clipboard helpers follow the same per-resolution
            // lifetime as the presenters above.
            For<IMessageBoxPresenter>().Use<MessageBoxPresenter>();
            For<IPrintReseptQueue>().Use<PrintReseptQueue>();
            For<IPrintVib>().Use<PrintVib>();
            For<ICopyToClipboard>().Use<CopyToClipboard>();
            For<IPrintPrescriptionCopies>().Use<PrintPrescriptionCopies>();
            For<IReportPresenter>().Use<ReportPresenter>();
            For<IAggregateDocumentPaginator>().Use<AggregateDocumentPaginator>();
            For<ICheckForResponsibleDoctor>().Use<CheckForResponsibleDoctor>();
            For<ILegemiddelToMerkevareMapper>().Use<LegemiddelToMerkevareMapper>();
            For<IClearTheClipboard>().Use<ClearTheClipboard>();
            For<IInteractionMedicationBuilder>().Use<InteractionMedicationBuilder>();
            For<IWeeklyDosingGenerator>().Use<WeeklyDosingGenerator>();
            For<IHandlePrescriber>().Use<PrescriberHandler>();
            For<IValidateBruksomrade>().Use<ValidateBruksomrade>();
            For<IAlertOfNoPrescriptionsInRfLookupResponse>().Use<AlertOfNoPrescriptionsInRfLookupResponse>();
            For<IKnowWhenToShowOperationSupplierWarning>().Use<KnowWhenToShowOperationSupplierWarning>();
            For<ICopyReportToClipboard>().Use<CopyReportToClipboard>();
            For<IGetReportColumnHeader>().Use<ColumnHeaderProvider>();
            // ICodingSystems is built per resolution, whereas ICodingSystemService further down is
            // a single shared instance.
            For<ICodingSystems>().Use<CodingSystems>();

            // The EPJ bridge, patient importer, persister, cache and callback are singletons. The
            // patient cache and the callback are therefore one object seen by every consumer for
            // the life of the container.
            ForSingletonOf<IEpjApiBridge>().Use<EpjApiBridge>();
            ForSingletonOf<IPatientImporter>().Use<PatientImporter>();
            ForSingletonOf<IPatientPersister>().Use<PatientPersister>();
            ForSingletonOf<IPatientCache>().Use<PatientCache>();
            ForSingletonOf<IEpjCallback>().Use<EpjCallback>();

            // Both notifiers are singletons, so a publisher and a subscriber that resolve the same
            // interface meet on one instance. A per-resolution lifetime would give each side its
            // own notifier.
            ForSingletonOf<IWantNotifcationOnCaveChanges>().Use<CaveChangeNotifier>();
            ForSingletonOf<IWantNotificationOnSamstemming>().Use<SamstemmingNotifier>();

            // ContextBuilder and ServerAddressConnectionManager are single instances shared by
            // every consumer.
            ForSingletonOf<IContextBuilder>().Use<ContextBuilder>();
            ForSingletonOf<IServerAddressConnectionManager>().Use<ServerAddressConnectionManager>();

            // One LastLoggedInUser instance is kept for the whole container lifetime.
            ForSingletonOf<ILastLoggedInUser>().Use<LastLoggedInUser>();

            // The smart-card manager, signer, certificate validator and info provider are each one
            // shared instance. Any card state kept inside them lives as long as the container.
            ForSingletonOf<ISmartCardManager>().Use<SmartCardManager>();
            ForSingletonOf<ISmartCardDocumentSigner>().Use<SmartCardDocumentSigner>();
            ForSingletonOf<ISmartCardCertificateValidator>().Use<SmartCardCertificateValidator>();
            ForSingletonOf<ISmartCardInfoProvider>().Use<SmartCardInfoProvider>();

            // Each HTML transformer is a singleton, so every preview that uses a transformer works
            // through the same instance.
            ForSingletonOf<ISigningQueueToHtmlTransformer>().Use<SigningQueueToHtmlTransformer>();
            ForSingletonOf<IPrescriptionToHtmlTransformer>().Use<PrescriptionToHtmlTransformer>();
            ForSingletonOf<IDeliveryToHtmlTransformer>().Use<DeliveryToHtmlTransformer>();
            ForSingletonOf<IHelfoApplicationToHtmlTransformer>().Use<HelfoApplicationToHtmlTransformer>();
            ForSingletonOf<IMultidoseToHtmlTransformer>().Use<MultidoseToHtmlTransformer>();

            // VibItemRenewer backs both IRenewVibItems and ICreatePrescriptionFromTemplate through
            // two separate mappings, each with the default lifetime. A consumer of one interface
            // and a consumer of the other get separate renewer objects, and changing one mapping
            // leaves the other untouched.
            For<IRenewVibItems>().Use<VibItemRenewer>();
            For<ICreatePrescriptionFromTemplate>().Use<VibItemRenewer>();
            For<ICreatePrescriptionsForProtocol>().Use<CreatePrescriptionsForProtocol>();
            For<IChangeVibItems>().Use<VibItemChanger>();
            For<IRecallVibItems>().Use<VibItemRecaller>();
            // The importer is registered per closed generic pair, so this registry resolves only
            // these four IImportVibItems combinations. VaccineListItem reuses LibItemInfo as its
            // info type rather than having its own.
            For<IImportVibItems<LibListItem, LibItemInfo>>().Use<VibItemImporter<LibListItem, LibItemInfo>>();
            For<IImportVibItems<FibListItem, FibItemInfo>>().Use<VibItemImporter<FibListItem, FibItemInfo>>();
            For<IImportVibItems<NibListItem, NibItemInfo>>().Use<VibItemImporter<NibListItem, NibItemInfo>>();
            For<IImportVibItems<VaccineListItem, LibItemInfo>>().Use<VibItemImporter<VaccineListItem, LibItemInfo>>();
            For<ISendVibItems>().Use<VibItemSender>();
            For<IUndoVibItems>().Use<VibItemUndoer>();
            For<IDeleteCaveAndVibItem>().Use<CaveAndVibItemDeleter>();

            // The helpers from here to the Cef initializer keep the default lifetime and are built
            // anew per resolution.
            For<IFileChooser>().Use<FileChooser>();
            For<ICheckForPatientWarnings>().Use<PatientWarningChecker>();
            // The S15-specific refusjon config provider and the general one are separate
            // interfaces with separate mappings, so replacing one does not affect the other.
            For<IS15RefusjonConfigProvider>().Use<S15RefusjonConfigProvider>();
            For<IRefusjonConfigProvider>().Use<RefusjonConfigProvider>();
            // The aliases at the top bind IHelfoApplicationStatusProvider to the
            // FM.Common.DataModel.Viewer interface and HelfoApplicationStatusProvider to the
            // FM.Client.Model class. This line maps across those two namespaces, not to any
            // same-named type in the imported namespaces.
            For<IHelfoApplicationStatusProvider>().Use<HelfoApplicationStatusProvider>();
            For<IFlattenOrganizationHierarchyTreeForCombobox>().Use<FlattenOrganizationHierarchyTreeForCombobox>();
            For<ITemplateEditor>().Use<TemplateEditor>();
            For<IMedicationFetcher>().Use<MedicationFetcher>();
            For<IShowMedicationWarnings>().Use<ShowMedicationWarnings>();
            For<IFilterInteractionPopUpWarnings>().Use<InteractionPopUpWarningsFilter>();
            // The aliases at the top pin IAmountAndLastUntilCalculator,
            // AmountAndLastUntilCalculator and the two amount-rule validator types to
            // FM.Client.Model.Utilities. This settles which same-named types these mappings use.
            For<IAmountAndLastUntilCalculator>().Use<AmountAndLastUntilCalculator>();
            For<IValidatePrescriptionAmountRules>().Use<ValidatePrescriptionAmountRules>();
            For<IDoseConverter>().Use<DoseConverter>();
            For<IStructuredDosageConverter>().Use<StructuredDosageConverter>();
            For<IDoseConverter>().Use<DoseConverter>();
            For<ICalculateAmountForStructuredDosing>().Use<StructuredDosingCalculator>();
            For<IRegisterMultidoseDoctor>().Use<MultidoseDoctorRegister>();
            For<IMarkM25GeneralCommentsAsRead>().Use<MarkM25GeneralCommentsAsRead>();
            For<IRfQueryHandler>().Use<RfQueryHandler>();
            For<IKjernejournalQueryHandler>().Use<KjernejournalQueryHandler>();
            For<ICombineQueries>().Use<CombinedQueries>();
            For<IFilterSamstemmingLibItems>().Use<FilterSamstemmingLibItems>();
            For<IHandleCaveSamstemmingActions>().Use<CaveSamstemmingActionsHandler>();
            For<ILibSamstemmingActionHandler>().Use<LibSamstemmingActionHandler>();
            For<IUndoSamstemmingActions>().Use<SamstemmingActionUndoer>();
            For<IUpdateSamstemmingActions>().Use<UpdateSamstemmingActions>();
            For<ISamstemmingSorting>().Use<SamstemmingSorting>();
            For<IDetermineRfQueryButtonBehavior>().Use<DetermineRfQueryButtonBehavior>();
            For<IKnowWhenVIBChanges>().Use<VIBChangesProvider>();
            For<IRegisterKjPatientConsent>().Use<RegisterKjPatientConsent>();
            For<IRegisterForM8>().Use<RegisterForM8>();
            // SignOnlyIfSmartCardAndPinAreCached is mapped to itself, so the concrete class is the
            // plugin type. Consumers request the class directly and still get it through the
            // container, with its dependencies injected and at the default lifetime.
            For<SignOnlyIfSmartCardAndPinAreCached>().Use<SignOnlyIfSmartCardAndPinAreCached>();

            // A new CefInitializer is built for each resolution of ICefInitializer.
            For<ICefInitializer>().Use<CefInitializer>();


            ////////////////////////////////////////////////////
            ///
            /// Singletons
            /// 

            ForSingletonOf<ICaveService>().Use<CaveService>();
            // Client-side services from here on are singletons, so each service object is shared
            // across the client for the life of the container.
            ForSingletonOf<IExportService>().Use<ExportService>();
            ForSingletonOf<IImportService>().Use<ImportService>();
            ForSingletonOf<IApplicationService>().Use<ApplicationService>();
            ForSingletonOf<IAddressRegisterSearchService>().Use<AddressRegisterSearchService>();
            ForSingletonOf<IHpRegistrySearchService>().Use<HpRegistrySearchService>();
            ForSingletonOf<IInboxService>().Use<InboxService>();
            ForSingletonOf<IMedicationInteractionService>().Use<MedicationInteractionService>();
            ForSingletonOf<IMedicationService>().Use<MedicationService>();
            ForSingletonOf<IMedicationSearchService>().Use<MedicationSearchService>();
            ForSingletonOf<IWarningService>().Use<WarningService>();
            ForSingletonOf<IPatientService>().Use<PatientService>();
            ForSingletonOf<IRfService>().Use<RfService>();
            ForSingletonOf<IUserService>().Use<UserService>();
            ForSingletonOf<IUsageLogService>().Use<UsageLogService>();
            ForSingletonOf<IVibService>().Use<VibService>();
            ForSingletonOf<IPatientHistoryService>().Use<PatientHistoryService>();
            ForSingletonOf<ILibHistoryService>().Use<LibHistoryService>();
            ForSingletonOf<ISlvWarningService>().Use<SlvWarningService>();
            ForSingletonOf<ICodingSystemService>().Use<CodingSystemService>();
            ForSingletonOf<IMessageRequestService>().Use<MessageRequestService>();
            ForSingletonOf<IProductTreeService>().Use<ProductTreeService>();
            ForSingletonOf<IInboxService>().Use<InboxService>();
            ForSingletonOf<IMappingService>().Use<MappingService>();
            ForSingletonOf<IFreeTextMedicationService>().Use<FreeTextMedicationService>();
            ForSingletonOf<ILoggingService>().Use<LoggingService>();
            ForSingletonOf<IPreparationService>().Use<PreparationService>();
            ForSingletonOf<IFestUpdateService>().Use<FestUpdateService>();
            ForSingletonOf<IGenericAdminService>().Use<GenericAdminService>();
            ForSingletonOf<IPrintService>().Use<PrintService>();
            ForSingletonOf<IRateService>().Use<RateService>();
            ForSingletonOf<IConfigurationService>().Use<ConfigurationService>();
            ForSingletonOf<IRefusjonService>().Use<RefusjonService>();
            ForSingletonOf<ICertificateService>().Use<CertificateService>();
            ForSingletonOf<IOrganizationHierachyService>().Use<OrganizationHierachyService>();
            ForSingletonOf<IPrescriptionTemplateService>().Use<PrescriptionTemplateService>();
            ForSingletonOf<IPrescriptionProtocolService>().Use<PrescriptionProtocolService>();
            ForSingletonOf<IOrganizationUpdateService>().Use<OrganizationUpdateService>();
            ForSingletonOf<IShipmentLocationService>().Use<ShipmentLocationService>();
            ForSingletonOf<ISybevelService>().Use<SybevelService>();
            ForSingletonOf<IKortdoseService>().Use<KortdoseService>();
            ForSingletonOf<IInstitutionService>().Use<InstitutionService>();
            ForSingletonOf<IDatabaseMergeService>().Use<DatabaseMergeService>();
            ForSingletonOf<IM95SenderService>().Use<M95SenderService>();
            ForSingletonOf<IM911SenderService>().Use<M911SenderService>();
            ForSingletonOf<IKjernejournalSenderService>().Use<KjernejournalSenderService>();
            ForSingletonOf<ICombineQueriesSenderService>().Use<CombinedQuerySenderService>();
            // IM97SenderService uses For rather than ForSingletonOf. Unlike the neighbouring
            // sender services, a new M97SenderService is built per resolution.
            For<IM97SenderService>().Use<M97SenderService>();
            ForSingletonOf<IAkJournalService>().Use<AkJournalService>();
            ForSingletonOf<IEpjApiReportPrinter>().Use<EpjApiReportPrinter>();
            // IAnonymousConfigurationService also keeps the default lifetime, so each resolution
            // builds a new AnonymousConfigurationService.
            For<IAnonymousConfigurationService>().Use<AnonymousConfigurationService>();
            ForSingletonOf<IProcessSamstemmingService>().Use<ProcessSamstemmingService>();
            ForSingletonOf<IDynamicReportsService>().Use<DynamicReportsService>();
            ForSingletonOf<ILibCommentService>().Use<LibCommentService>();
            ForSingletonOf<IMedicationReviewService>().Use<MedicationReviewService>();
            ForSingletonOf<IOpioidLinkService>().Use<OpioidLinkService>();
            ForSingletonOf<IPrescriptionAuditTrailService>().Use<PrescriptionAuditTrailService>();
            ForSingletonOf<IPatientDischargeService>().Use<PatientDischargeService>();
            ForSingletonOf<IOperationSupplierService>().Use<OperationSupplierService>();
            // The proxy classes come from FM.Client.Model.WcfProxies through the WcfProxies alias.
            // Each proxy mapped with ForSingletonOf is one object shared by every consumer for the
            // life of the container.
            ForSingletonOf<IWcfCaveService>().Use<WcfProxies.WcfCaveServiceProxy>();
            ForSingletonOf<IWcfExportService>().Use<WcfProxies.WcfExportServiceProxy>();
            ForSingletonOf<IWcfImportService>().Use<WcfProxies.WcfImportServiceProxy>();
            ForSingletonOf<IWcfApplicationService>().Use<WcfProxies.WcfApplicationServiceProxy>();
            ForSingletonOf<IWcfAddressRegisterService>().Use<WcfProxies.WcfAddressRegisterServiceProxy>();
            ForSingletonOf<IWcfInboxService>().Use<WcfProxies.WcfInboxServiceProxy>();
            ForSingletonOf<IWcfMedicationService>().Use<WcfProxies.WcfMedicationServiceProxy>();
            ForSingletonOf<IWcfMedicationSearchService>().Use<WcfProxies.WcfMedicationSearchServiceProxy>();
            ForSingletonOf<IWcfWarningService>().Use<WcfProxies.WcfWarningServiceProxy>();
            ForSingletonOf<IWcfPatientService>().Use<WcfProxies.WcfPatientServiceProxy>();
            ForSingletonOf<IWcfPatientMergeService>().Use<WcfProxies.WcfPatientMergeServiceProxy>();
            ForSingletonOf<IWcfRfService>().Use<WcfProxies.WcfRfServiceProxy>();
            ForSingletonOf<IWcfUserService>().Use<WcfProxies.WcfUserServiceProxy>();
            ForSingletonOf<IWcfUsageLogService>().Use<WcfProxies.WcfUsageLogServiceProxy>();
            ForSingletonOf<IWcfVibService>().Use<WcfProxies.WcfVibServiceProxy>();
            ForSingletonOf<IWcfLibHistoryService>().Use<WcfProxies.WcfLibHistoryProxy>();
            ForSingletonOf<IWcfSlvWarningService>().Use<WcfProxies.WcfSlvWarningServiceProxy>();
            ForSingletonOf<IWcfCodingSystemService>().Use<WcfProxies.WcfCodingSystemServiceProxy>();
            ForSingletonOf<IWcfImportService>().Use<WcfProxies.WcfImportServiceProxy>();
            ForSingletonOf<IWcfMessageRequestService>().Use<WcfProxies.WcfMessageRequestServiceProxy>();
            ForSingletonOf<IWcfProductTreeService>().Use<WcfProxies.WcfProductTreeServiceProxy>();         
            ForSingletonOf<IWcfMappingService>().Use<WcfProxies.WcfMappingServiceProxy>();
            ForSingletonOf<IWcfFreeTextMedicationService>().Use<WcfProxies.WcfFreeTextMedicationServiceProxy>();
            ForSingletonOf<IWcfPreparationService>().Use<WcfProxies.WcfPreparationServiceProxy>();
            ForSingletonOf<IWcfLoggingService>().Use<WcfProxies.WcfLoggingServiceProxy>();
            ForSingletonOf<IWcfPatientLoggingService>().Use<WcfProxies.WcfPatientLoggingServiceProxy>();
            ForSingletonOf<IWcfFestUpdateService>().Use<WcfProxies.WcfFestUpdateServiceProxy>();
            ForSingletonOf<IWcfOrganizationUpdateService>().Use<WcfProxies.WcfOrganizationUpdateServiceProxy>();
            ForSingletonOf<IWcfGenericAdminService>().Use<WcfProxies.WcfGenericAdminServiceProxy>();
            ForSingletonOf<IWcfPrintService>().Use<WcfProxies.WcfPrintServiceProxy>();
            ForSingletonOf<IWcfRateService>().Use<WcfProxies.WcfRateServiceProxy>();
            ForSingletonOf<IWcfConfigurationWizardService>().Use<WcfProxies.WcfConfigurationWizardServiceProxy>();
            ForSingletonOf<IWcfConfigurationService>().Use<WcfProxies.WcfConfigurationServiceProxy>();
            ForSingletonOf<IWcfRefusjonService>().Use<WcfProxies.WcfRefusjonServiceProxy>();
            ForSingletonOf<IWcfOrganizationHierarchyService>().Use<WcfProxies.WcfOrganizationHierarchyServiceProxy>();
            ForSingletonOf<IWcfPrescriptionTemplateService>().Use<WcfProxies.WcfPrescriptionTemplateServiceProxy>();
            ForSingletonOf<IWcfPrescriptionProtocolService>().Use<WcfProxies.WcfPrescriptionProtocolServiceProxy>();
            ForSingletonOf<IWcfShipmentLocationService>().Use<WcfProxies.WcfShipmentLocationProxy>();
            // The anonymous configuration proxy keeps the default lifetime, matching the
            // per-resolution IAnonymousConfigurationService above.
            For<IWcfAnonymousConfigurationService>().Use<WcfProxies.WcfAnonymousConfigurationServiceProxy>();
            ForSingletonOf<IWcfAnonymousLoggingService>().Use<WcfProxies.WcfAnonymousLoggingServiceProxy>();
            ForSingletonOf<IWcfSybevelService>().Use<WcfProxies.WcfSybevelServiceProxy>();
            ForSingletonOf<IWcfKortdoseService>().Use<WcfProxies.WcfKortdoseServiceProxy>();
            ForSingletonOf<IWcfPatientHistoryService>().Use<WcfProxies.WcfPatientHistoryServiceProxy>();
            ForSingletonOf<IWcfInstitutionService>().Use<WcfProxies.WcfInstitutionServiceProxy>();
            ForSingletonOf<IWcfInstitutionService>().Use<WcfProxies.WcfInstitutionServiceProxy>();
            ForSingletonOf<IWcfDatabaseMergeService>().Use<WcfProxies.WcfDatabaseMergeServiceProxy>();
            ForSingletonOf<IWcfAkJournalService>().Use<WcfProxies.WcfAkJournalProxy>();
            ForSingletonOf<IWcfOperationSupplierService>().Use<WcfProxies.WcfOperationSupplierServiceProxy>();
            // This proxy is built per resolution, unlike the singleton proxies around it.
            For<IWcfMarkM25GeneralCommentAsRead>().Use<WcfProxies.WcfMarkM25GeneralCommentAsReadProxy>();
            ForSingletonOf<IWcfAnonymousOrganizationService>().Use<WcfProxies.WcfAnonymousOrganizationServiceProxy>();
            // The anonymous VIB proxy is likewise built per resolution rather than shared.
            For<IWcfAnonymousVibService>().Use<WcfProxies.WcfAnonymousVibServiceProxy>();
            ForSingletonOf<IWcfLibCommentService>().Use<WcfProxies.WcfLibCommentServiceProxy>();
            ForSingletonOf<IWcfMedicationReviewService>().Use<WcfProxies.WcfMedicationReviewProxy>();
            ForSingletonOf<IWcfOpioidLinkService>().Use<WcfProxies.WcfOpioidLinkServiceProxy>();
            ForSingletonOf<IWcfPrescriptionAuditTrailService>().Use<WcfProxies.WcfPrescriptionAuditTrailServiceProxy>();
            ForSingletonOf<IWcfM95Sender>().Use<WcfProxies.WcfM95SenderProxy>();
            ForSingletonOf<IWcfM911Sender>().Use<WcfProxies.WcfM911SenderProxy>();
            ForSingletonOf<IWcfMessageSenderService>().Use<WcfProxies.WcfMessageSenderServiceProxy>();
            ForSingletonOf<IWcfM97Sender>().Use<WcfProxies.WcfM97SenderProxy>();
            ForSingletonOf<IWcfProcessSamstemming>().Use<WcfProxies.WcfProcessSamstemmingProxy>();
            ForSingletonOf<IWcfDynamicReportsService>().Use<WcfProxies.WcfDynamicReportsServiceProxy>();
            ForSingletonOf<IWcfKjernejournalSender>().Use<WcfProxies.WcfKjernejournalSenderProxy>();
            ForSingletonOf<IWcfHpRegistryService>().Use<WcfProxies.WcfHpRegistryServiceProxy>();
            ForSingletonOf<IWcfCombineQueriesSender>().Use<WcfProxies.WcfCombinedQuerySenderProxy>();
            ForSingletonOf<IWcfPatientDischargeService>().Use<WcfProxies.WcfPatientDischargeServiceProxy>();
            // These three non-scoped request-service singletons are what the selectors at the end
            // of the file return when no RequestScope is active.
            ForSingletonOf<INonScopedWcfAdminRequestService>().Use<WcfProxies.WcfAdminRequestServiceProxy>();
            ForSingletonOf<INonScopedWcfAnonymousRequestService>().Use<WcfProxies.WcfAnonymousRequestServiceProxy>();
            ForSingletonOf<INonScopedWcfRequestService>().Use<WcfProxies.WcfRequestServiceProxy>();
            // IWcfNewEpjApiService has only a request-scoped mapping, with no singleton
            // counterpart like the request services below. Each RequestScope gets its own proxy.
            For<IWcfNewEpjApiService>().LifecycleIs(new RequestScopeLifecycle()).Use<WcfProxies.WcfNewEpjApiServiceProxy>();


            ////////////////////////////////////////////////////
            ///
            /// Per Request Contexts
            /// 


            For<IWcfEpjApiPatientService>().LifecycleIs(new RequestScopeLifecycle())
                .Add<WcfProxies.WcfPatientServiceProxy>();

            // The same proxy classes that back the singleton IWcfPatientService and
            // IWcfInstitutionService are registered again for the EpjApi interfaces under the
            // request-scope lifecycle. Inside a scope, these are therefore separate proxy objects
            // from the shared singletons.
            For<IWcfEpjApiInstitutionService>().LifecycleIs(new RequestScopeLifecycle())
                .Add<WcfProxies.WcfInstitutionServiceProxy>();


            // These are the scoped counterparts of the three non-scoped request services, one
            // proxy of each kind per RequestScope. If a scoped proxy depends on
            // IWcfServiceCredentials, the credentials lambda near the top resolves it while the
            // scope is active, so it reads the scoped user context.
            For<IRequestScopedWcfRequestService>().LifecycleIs(new RequestScopeLifecycle())
                .Add<WcfProxies.WcfRequestServiceProxy>();

            // The Admin alias names the admin scoped interface, which keeps it apart from the
            // same-named types in the other imported namespaces.
            For<Admin.IRequestScopedWcfAdminRequestService>().LifecycleIs(new RequestScopeLifecycle())
                .Add<WcfProxies.WcfAdminRequestServiceProxy>();

            // The Anonymous alias serves the same purpose for the anonymous scoped interface.
            For<Anonymous.IRequestScopedWcfAnonymousRequestService>().LifecycleIs(new RequestScopeLifecycle())
                .Add<WcfProxies.WcfAnonymousRequestServiceProxy>();
           

            // This selector runs each time IWcfRequestService is requested. With
            // RequestScope.Current null it returns the non-scoped singleton; otherwise it returns
            // the current scope's proxy. The cast on the first branch gives the conditional
            // operator a common type, to which the other branch converts implicitly. A consumer
            // built inside a scope keeps that scope's proxy for as long as it holds the reference.
            For<IWcfRequestService>().Use(ctx => (RequestScope.Current == null ? (IWcfRequestService)ctx.GetInstance<INonScopedWcfRequestService>() : ctx.GetInstance<IRequestScopedWcfRequestService>()));
            // The admin request service uses the same selection, with the Admin alias naming its
            // scoped interface.
            For<IWcfAdminRequestService>().Use(ctx => (RequestScope.Current == null ? (IWcfAdminRequestService)ctx.GetInstance<INonScopedWcfAdminRequestService>() : ctx.GetInstance<Admin.IRequestScopedWcfAdminRequestService>()));
            // The anonymous request service uses the same selection, between the non-scoped
            // singleton and the scoped proxy named through the Anonymous alias.
            For<IWcfAnonymousRequestService>().Use(ctx => (RequestScope.Current == null ? (IWcfAnonymousRequestService)ctx.GetInstance<INonScopedWcfAnonymousRequestService>() : ctx.GetInstance<Anonymous.IRequestScopedWcfAnonymousRequestService>()));

            // Every concrete type implementing IWantToBeNotifiedWhenMainViewIsClosing in the
            // assembly that calls Scan, the one containing this registry, is registered as an
            // additional instance. GetAllInstances for that interface therefore returns one of
            // each, and a new listener class only needs to implement the interface to be picked
            // up.
            Scan(x =>
            {
                x.TheCallingAssembly();
                x.AddAllTypesOf<IWantToBeNotifiedWhenMainViewIsClosing>();
            });

            // This is a separate scan for the has-closed interface. The Exclude filter drops any
            // type assignable to IViewModel, so view models implementing
            // IWantToBeNotifiedWhenMainViewHasClosed are not among the instances the container
            // lists for it. The filter applies only to this scan, not to the closing scan above.
            Scan(x =>
            {
                x.TheCallingAssembly();
                x.Exclude(type => typeof(IViewModel).IsAssignableFrom(type));
                x.AddAllTypesOf<IWantToBeNotifiedWhenMainViewHasClosed>();
            });
            
            // One NotifyWhenMainViewIsClosing instance is shared by every consumer of
            // INotifyWhenMainViewIsClosing.
            ForSingletonOf<INotifyWhenMainViewIsClosing>().Use<NotifyWhenMainViewIsClosing>();

            // Adds every registration of ClientViewRegistry to the container configuration,
            // alongside the ones made above.
            IncludeRegistry<ClientViewRegistry>();

            // Sets the static WhoAmI.IAm as a side effect of constructing the registry, so it
            // already holds TheClient before anything is resolved from the container. It is
            // reassigned each time a ClientRegistry is constructed.
            WhoAmI.IAm = InstaceOf.TheClient; //Registrere instans spesifikk kode her
        }
    }
}
