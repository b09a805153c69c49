/*
 * Holds the read and write paths for prescription items (VibItem) of a patient, built on LINQ to
 * SQL through FmDataContext. Static query delegates each take a data context plus filter values
 * and return rows. The injected collaborators, stored once by the constructor, do the conversion,
 * validation, audit and lookup work around those queries. State is shared in two ways: a static
 * clock that sets the cutoff for showing discarded items, and a per-instance prescriber cache.
 * LoadActiveVibItemsForPatient shows the usual flow: pick a query delegate, hand it to a shared
 * loader, then log how long the load took.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Epj;
using FM.Core.Businesslogic.Medication.SearchIndexing;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Businesslogic.VibItems;
using FM.Core.Repositories.Impl;
using FM.Core.Utilities;
using FM.Common.Framework.I18N;
using FM.Common.Framework.Logging;
using VibItemRow = System.Tuple<FM.Core.Repositories.Impl.PrescriptionEntity, FM.Core.Repositories.Impl.PrescriptionVersionEntity, FM.Core.Repositories.Impl.PrescriptionSlvStatusEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.TreatmentEntity, System.Linq.IOrderedEnumerable<FM.Core.Repositories.Impl.PrescriptionDeliverySummaryEntity>>;

namespace FM.Core.Repositories
{
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// Number of months a discarded item stays visible; OldestDiscardVisibleDate subtracts it
        /// from the current time, so with 3 an item discarded more than three months ago falls
        /// before the cutoff.
        /// </summary>
        private const int DiscardedMonthsVisible = 3;

        /// <summary>
        /// Each delegate takes the FmDataContext as its first argument, so one static delegate can
        /// run against whatever context the caller has open. The other arguments are the per-call
        /// filters, such as a patient or item Guid, cutoff dates and boolean switches.
        /// Row-returning queries yield VibItemRow tuples holding, in order: the prescription, its
        /// version, its SLV status, two documents, the treatment and the delivery summaries already
        /// ordered.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, bool, bool, bool, bool, bool, IQueryable<VibItemRow>> loadVibItemsForPatientQuery;
        private static readonly Func<FmDataContext, Guid, bool, IQueryable<VibItemRow>> loadDeletedPrescriptionsQuery;
        private static readonly Func<FmDataContext, Guid, IQueryable<VibItemRow>> loadLibItemInfoHistoryForPatientQuery;
        private static readonly Func<FmDataContext, Guid, DateTime, DateTime?, bool, IQueryable<VibItemRow>> loadActiveAndFutureStoppedAndPendingRecallVibItemsForM251Query;
        private static readonly Func<FmDataContext, Guid, DateTime, DateTime?, bool, IQueryable<VibItemRow>> loadActiveVibItemsWithStoppedSeponerDraftsForPatient;
        private static readonly Func<FmDataContext, Guid, DateTime, DateTime?, bool, IQueryable<VibItemRow>> loadActiveVibItemsForPatientQuery;
        private static readonly Func<FmDataContext, Guid, DateTime, DateTime, IQueryable<VibItemRow>> loadStoppedNotDeletedLibItemsForPllPatientSinceCompiledQuery;
        private static readonly Func<FmDataContext, Guid, DateTime, DateTime?, bool, IQueryable<VibItemRow>> loadActiveAndFutureStoppedAndPendingRecallVibItemsForPatientQuery;
        private static readonly Func<FmDataContext, Guid, DateTime, DateTime?, bool, IQueryable<VibItemRow>> loadActiveAndFutureStoppedAndPendingRecallVibItemsForPatientInDischargeQuery;
        private static readonly Func<FmDataContext, Guid, DateTime, DateTime?, bool, IQueryable<VibItemRow>> loadAutomaticallyStoppedVibItemsForPatientQuery;
        private static readonly Func<FmDataContext, string, bool, bool, bool, IQueryable<VibItemRow>> vibItemByMessageIdPrecompiledQuery;
        private static readonly Func<FmDataContext, string, IQueryable<VibItemRow>> vibItemByNewReseptIdPrecompiledQuery;
        /// <summary>
        /// Unlike the patient-wide queries above, this returns a single VibItemRow rather than an
        /// IQueryable, so the lookup runs as soon as the delegate is invoked.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, bool, bool, VibItemRow> loadVibItemByIdQuery;
        private static readonly Func<FmDataContext, Guid, VibItemRow> loadVibItemForSigningByIdQuery;
        private static readonly Func<FmDataContext, Guid, IQueryable<VibItemRow>> loadStoppedVibItemsInStateInRfOrM5FailedAndHaveRefNrPrecompiledQuery;
        /// <summary>
        /// Questions and answers are fetched by two separate queries over the same Guid key, one
        /// per entity type, instead of a joined row.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, IQueryable<PrescriptionQuestionEntity>> markQuestionsAndAnswersAsSentPrecompiledQuery1;
        private static readonly Func<FmDataContext, Guid, IQueryable<PrescriptionAnswerEntity>> markQuestionsAndAnswersAsSentPrecompiledQuery2;
        private static readonly Func<FmDataContext, Guid, IQueryable<SortedStrength>> convertToVibItemStrengthPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, IQueryable<IActiveIngredient>> convertToVibItemActiveIngredientPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, IQueryable<Guid>> convertToVibItemWarningIgnorePrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, bool, string, IQueryable<PrescriptionQuestionEntity>> loadPrescriptionQuestionsPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, IQueryable<Tuple<PrescriptionMessageEntity, DocumentEntity>>> prescriptionMessagesPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, VibItemRow> loadHeadOfHistoryChainPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, Guid?, bool, VibItemRow> loadHeadOfHistoryChainByExternalIdPrecompiledQuery;
        /// <summary>
        /// Projects only ids, a timestamp and three strings instead of full entities, which keeps
        /// the rows small.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, bool, IQueryable<Tuple<Guid, Guid?, DateTime, Guid, string, string, string>>> getSigningQueueItemsPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, IQueryable<Tuple<M251VibItem, DocumentEntity>>> loadM251VibItemChainPrecompiledQuery;
        /// <summary>
        /// These two return a bool directly, so the check runs at call time; one takes an extra
        /// Guid alongside the string, the other only the string.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, string, bool> validateReseptIdsUniquenessIgnorePrecompiledQuery;
        private static readonly Func<FmDataContext, string, bool> validateReseptIdsUniquenessRejectPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, IQueryable<VibItemRow>> getActivelyStoppedLibItemsWithStopCommentQuery;
        private static readonly Func<FmDataContext, Guid, IQueryable<Tuple<Guid, DocumentEntity>>> loadDocumentsForTreatmentPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, bool> hasThisVibItemBeenInRfQuery;
        private static readonly Func<FmDataContext, Guid, Guid, VibItemRow> loadVibItemByPreviousVibItemIdQuery;
        private static readonly Func<FmDataContext, Guid, LibCommentEntity> loadLastTreatmentCommentPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, PrescriptionEntity> getPrescriptionEntityByIdPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, PrescriptionVersionEntity> getActivePrescriptionVersionEntityByPrescriptionIdPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, string> getReservedForDeliveryByPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, IQueryable<Tuple<PrescriptionMessageEntity, DocumentEntity>>> loadPrescriptionMessagesWithDocumentsPrecompiledQuery;
        private static readonly Func<FmDataContext, Guid, DateTime, bool, IQueryable<VibItemRow>> loadExternalVibItemsForPatientQuery;
        private static readonly Func<FmDataContext, Guid, DateTime, DateTime?, bool, IQueryable<VibItemRow>> LoadStoppedVibItemsForPatientQuery;
        private static readonly Func<FmDataContext, Guid, bool, bool, VibItemRow> loadPreviousVibItemByIdQueryWithLoadOptions;
        private static readonly Func<FmDataContext, Guid, bool, bool, VibItemRow> loadPreviousVibItemByIdQuery;
        private static readonly Func<FmDataContext, Guid, string, string> GetReseptRfIdForPatientByRefNr;
        private static readonly Func<FmDataContext, Guid, Guid> LoadLatestM25Id;
        private static readonly Func<FmDataContext, Guid, IQueryable<Guid>> GetExternalIdsByM25MessageId;
        private static readonly Func<FmDataContext, Guid, bool> hasThisVibItemBeenInVib;
        private static readonly Func<FmDataContext, Guid, Guid?, string, Guid, Guid> LoadPreviousItemIfStillHeadAndInVibQuery;

        /// <summary>
        /// Static and assigned in the constructor, so every instance reads the clock passed to the
        /// most recently constructed repository, including through OldestDiscardVisibleDate.
        /// </summary>
        private static IClock clock;
        private static readonly I18NProperties I18N;

        /// <summary>
        /// The only fields here that are neither readonly nor set by the constructor.
        /// </summary>
        private IVibItemToReseptConverter reseptConverter;
        private IWrapVibItemsIntoVibItemInfo vibWrapper;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IServiceLocator serviceLocator;
        private readonly IUserInformation userInformation;
        private readonly IDistinctVibitems vibItemsDistinctor;
        private readonly IStateMachineProvider stateMachine;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IUserRepository userRepository;
        private readonly IDoseUnitKatalogHelper doseUnitKatalogHelper;
        private readonly IPatientRepository patientRepository;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IRootDocumentConverter converter;
        private readonly IServerConfigurationRepository serverConfigurationRepository;
        /// <summary>
        /// This field and m25MessagesRepository have the same interface type but are separate
        /// fields, each filled from its own constructor parameter, so they can hold different
        /// objects.
        /// </summary>
        private readonly IM25MessagesRepository m25Repository;
        private readonly IValidateAnticoagulantDosing anticoagulantDosingValidator;
        private readonly ILog log;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions;
        private readonly IDeliveryRepository deliveryRepository;
        private readonly ITryToParseAndValidateXmlFromBase64 decodeBase64;
        private readonly ICodingSystems codingSystems;
        private readonly IProvidePrescriberInfo providePrescriberInfo;
        private readonly ILibCommentRepository libCommentRepository;
        private readonly ISystemConfigurationAkItemRepository systemConfigurationAkItemRepository;
        private readonly IStructuredDosingDssnChecker structuredDosingDssnChecker;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IManageAuditTrail auditManager;

        /// <summary>
        /// Unlike the queries above, these take the treatment and prescription entities themselves
        /// rather than ids. They come in pairs with and without load options, so a context with
        /// eager-loading options and one without each have their own delegate; a LINQ to SQL data
        /// context cannot change its load options once it has run a query.
        /// </summary>
        private static readonly Func<FmDataContext, TreatmentEntity, PrescriptionEntity, Guid> FindNotInVibTreatmentIdWithReseptIdMatchingInputNewReseptIdHistoryCompiledQuery;
        private static readonly Func<FmDataContext, TreatmentEntity, PrescriptionEntity, Guid> FindNotInVibTreatmentIdWithReseptIdMatchingInputNewReseptIdHistoryCompiledQueryWithLoadOptions;
        private static readonly Func<FmDataContext, TreatmentEntity, PrescriptionEntity, Guid> FindInVibTreatmentIdWithNewReseptIdHistoryMachingInputReseptIdHistoryCompiledQuery;
        private static readonly Func<FmDataContext, TreatmentEntity, PrescriptionEntity, Guid> FindInVibTreatmentIdWithNewReseptIdHistoryMachingInputReseptIdHistoryCompiledQueryWithLoadOptions;
        private static readonly Func<FmDataContext, Guid, OtherTreatmentInfo> GetOtherTreatmentInfoByOtherTreatmentIdCompiledQuery;
        private static readonly Func<FmDataContext, Guid, OtherTreatmentInfo> GetOtherTreatmentInfoByOtherTreatmentIdCompiledQueryWithLoadOptions;
        private static readonly Func<FmDataContext, TreatmentEntity, PrescriptionEntity, bool, OtherTreatmentInfo> GetOtherTreatmentInfoByExternalIdMatchingCompiledQuery;
        private static readonly Func<FmDataContext, TreatmentEntity, PrescriptionEntity, bool, OtherTreatmentInfo> GetOtherTreatmentInfoByExternalIdMatchingCompiledQueryWithLoadOptions;
        /// <summary>
        /// Eager-loading options for the patient item load. LINQ to SQL only accepts these on a
        /// context before that context runs its first query, so they must be set on a context
        /// before it is used.
        /// </summary>
        private static readonly DataLoadOptions loadVibItemsForPatientQueryOptions;

        /// <summary>
        /// Stores each dependency as given, with no validation, so a missing service only shows up
        /// when a method first uses it.
        /// </summary>
        public VibItemRepository(
            IClock clock,
            IDataContextProvider dataContextProvider,
            IServiceLocator serviceLocator,
            IUserInformation userInformation,
            IDistinctVibitems vibItemsDistinctor,
            IStateMachineProvider stateMachine,
            IServerConfiguration serverConfiguration,
            IUserRepository userRepository,
            IDoseUnitKatalogHelper doseUnitKatalogHelper,
            IPatientRepository patientRepository,
            IVirkestoffRepository virkestoffRepository, 
            ILegemiddelRepository legemiddelRepository, 
            IRootDocumentConverter converter,
            IServerConfigurationRepository serverConfigurationRepository,
            IM25MessagesRepository m25Repository,
            IValidateAnticoagulantDosing anticoagulantDosingValidator,
            ILog log,
            ICheckUserPrivilege checkUserPrivilege,
            ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions,
            IDeliveryRepository deliveryRepository,
            ITryToParseAndValidateXmlFromBase64 decodeBase64,
            ICodingSystems codingSystems,
            IProvidePrescriberInfo providePrescriberInfo,
            ILibCommentRepository libCommentRepository,
            ISystemConfigurationAkItemRepository systemConfigurationAkItemRepository,
            IStructuredDosingDssnChecker structuredDosingDssnChecker,
            IM25MessagesRepository m25MessagesRepository,
            IManageAuditTrail auditManager)
        {
            // Written through the class name because the field is static; this replaces the clock
            // for all existing instances too.
            VibItemRepository.clock = clock;
            this.serviceLocator = serviceLocator;
            this.userInformation = userInformation;
            this.vibItemsDistinctor = vibItemsDistinctor;
            this.stateMachine = stateMachine;
            this.serverConfiguration = serverConfiguration;
            this.userRepository = userRepository;
            this.doseUnitKatalogHelper = doseUnitKatalogHelper;
            this.patientRepository = patientRepository;
            this.virkestoffRepository = virkestoffRepository;
            this.legemiddelRepository = legemiddelRepository;
            this.converter = converter;
            // The assignment order here has no effect, since nothing in the constructor reads
            // these fields.
            this.dataContextProvider = dataContextProvider;
            this.serverConfigurationRepository = serverConfigurationRepository;
            this.m25Repository = m25Repository;
            this.anticoagulantDosingValidator = anticoagulantDosingValidator;
            this.log = log;
            this.checkUserPrivilege = checkUserPrivilege;
            this.checkPrescriptionApproveConditions = checkPrescriptionApproveConditions;
            this.deliveryRepository = deliveryRepository;
            this.decodeBase64 = decodeBase64;
            this.codingSystems = codingSystems;
            this.providePrescriberInfo = providePrescriberInfo;
            this.libCommentRepository = libCommentRepository;
            this.systemConfigurationAkItemRepository = systemConfigurationAkItemRepository;
            this.structuredDosingDssnChecker = structuredDosingDssnChecker;
            this.m25MessagesRepository = m25MessagesRepository;
            this.auditManager = auditManager;
        }

        /// <summary>
        /// Recomputed on every access, so the cutoff moves with the clock. AddMonths clamps the day
        /// to the end of the target month, so a day 31 falls back to the last day of a shorter
        /// month.
        /// </summary>
        private static DateTime OldestDiscardVisibleDate => clock.Now.AddMonths(-1 * DiscardedMonthsVisible);

        /// <summary>
        /// Delegates to LoadActiveVibItemsForPatientUsingQuery with the active-items query and
        /// false for its last flag. includeDiscarded is passed through unchanged, and the returned
        /// list goes back to the caller as is.
        /// </summary>
        public IEnumerable<VibItem> LoadActiveVibItemsForPatient(Guid patientId, bool includeDiscarded)
        {
            // The timing covers the whole call to the shared loader, not only the database round
            // trip, and is used only for the verbose log line.
            Stopwatch stopWatch = Stopwatch.StartNew();
            // Kept as IList rather than IEnumerable so Count can be read for the log without
            // enumerating a second time.
            IList<VibItem> vibItems = LoadActiveVibItemsForPatientUsingQuery(patientId, includeDiscarded, loadActiveVibItemsForPatientQuery, false);
            stopWatch.Stop();
            log.Verbose($"LoadActiveVibItemsForPatient loaded {vibItems.Count} VibItems from DB in {stopWatch.ElapsedMilliseconds} ms");
            return vibItems;
        }

        /// <summary>
        /// Decides whether a version counts as a draft. The nullable flags IsDraftRecall and
        /// IsProposedToSeponate count as false when null. By default, any one of these makes it a
        /// draft: a recall draft flag, the Draft state, or a proposed-to-seponate flag. With
        /// skipRecallDraftTest set, a recall draft is excluded outright.
        /// </summary>
        private static bool VersionIsDraft(PrescriptionVersionEntity version, bool skipRecallDraftTest = false)
        {
            // In this branch the recall flag vetoes the result. A version in Draft state with
            // IsDraftRecall true returns false here but true in the default branch. A non-recall
            // version proposed for seponation returns true in both.
            if (skipRecallDraftTest)
                return !version.IsDraftRecall.GetValueOrDefault(false)
                       && (version.CurrentState == VibItemStates.Draft.V || version.IsProposedToSeponate.GetValueOrDefault(false));

            // Default branch: a plain OR, so a recall draft counts as a draft whatever its
            // CurrentState is.
            return version.IsDraftRecall.GetValueOrDefault(false)
                   || version.CurrentState == VibItemStates.Draft.V || version.IsProposedToSeponate.GetValueOrDefault(false);
        }

        /// <summary>
        /// Per-instance cache of Prescriber objects keyed by a string; it lives as long as this
        /// repository instance, and separate instances do not share entries.
        /// </summary>
        private readonly IDictionary<string, Prescriber> prescriberCache = new Dictionary<string, Prescriber>();
    }
}
