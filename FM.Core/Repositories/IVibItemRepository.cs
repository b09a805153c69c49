/*
 * Defines the contract that core logic uses to read and write VibItem records and the data tied to
 * them. Lookups are keyed by patient id, item id, history chain group id, external id, rfId,
 * ReseptId or varenummer. Reads return either full VibItem entities or lighter VibItemInfoBase,
 * LibItemInfo, NibItemInfo or FibItemInfo summaries. Many reads take flags that add deleted,
 * discarded or removed items to the result. Writes cover updating, removing, discarding, deleting,
 * undoing and restoring items, and registering messages, statuses, treatments and answers. The
 * interface itself imposes no call order between these members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Repositories.Impl;
using ReseptDokLegemiddel = FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel;

namespace FM.Core.Repositories
{
    public interface IVibItemRepository
    {
        /// <summary>
        /// includeDiscarded has no default, so every caller must choose it; no flag here covers
        /// deleted or removed items.
        /// </summary>
        IEnumerable<VibItem> LoadActiveVibItemsForPatient(Guid patientId, Boolean includeDiscarded);
        /// <summary>
        /// The overload with only a patient id returns a flat sequence of
        /// VibItemWithPreviousVibItemRfIdAndDraftBasis entries rather than a LesVarerIBrukLists
        /// object.
        /// </summary>
        IEnumerable<VibItemWithPreviousVibItemRfIdAndDraftBasis> LoadVibItemsForLesVarerIBruk(Guid patientId);
        /// <summary>
        /// vibDate is nullable but has no default, so callers must pass it. Callers that omit the
        /// rest get a null vibEndDate and false for both convertM1ToV24 and includeDeleted.
        /// </summary>
        LesVarerIBrukLists LoadVibItemsForLesVarerIBruk(Guid patientId, DateTime? vibDate, DateTime? vibEndDate = null, bool convertM1ToV24 = false, bool includeDeleted = false);
        /// <summary>
        /// Returns IQueryable, so filters or projections the caller adds are still composed before
        /// execution. Patient ids arrive as strings rather than Guids, and only endTime may be
        /// null.
        /// </summary>
        IQueryable<DynamicReportsViewEntity> LoadVibItemsForLesVarerIBrukForReports(IList<String> patientIds, DateTime startTime, DateTime? endTime, Boolean includeDeleted);
        IEnumerable<VibItem> LoadActiveAndSentTodayVibItemsForPatient(Guid patientId);
        /// <summary>
        /// Returns IList, unlike the IEnumerable-returning M251 variants below, so callers can
        /// index the result and take its count directly.
        /// </summary>
        IList<VibItem> LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(Guid patientId);
        IEnumerable<VibItem> LoadActiveAndFutureStoppedAndPendingRecallVibItemsForM251(Guid patientId);
        /// <summary>
        /// Uses the same selection name as the M251 method above but yields only prescription
        /// Guids, for callers that need no entity.
        /// </summary>
        IEnumerable<Guid> LoadPrescriptionIdsForActiveAndFutureStoppedAndPendingRecallVibItemsForM251(Guid patientId);
        /// <summary>
        /// includeDeleted has no default here, unlike the by-id loaders further down.
        /// </summary>
        IEnumerable<VibItem> LoadVibAtPointInTime(Guid patientId, DateTime pointInTime, bool includeDeleted);
        /// <summary>
        /// Both ends of the period are required; includeStoppDrafts and includeDeleted are separate
        /// flags, and both must be given.
        /// </summary>
        IEnumerable<VibItem> LoadVibWithChangesInATimePeriod(Guid patientId, DateTime startTime, DateTime endTime, Boolean includeStoppDrafts, Boolean includeDeleted);
        IEnumerable<VibItemInfoBase> LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(Guid patientId);
        ExternalPrescriptionsFromLookupInfo LoadExternalPrescriptionsFromLookup(Guid patientId);
        /// <summary>
        /// since is required, while lastM251Date and lastM253GenDate may each be null; the result
        /// is a list of VibItemIds rather than entities.
        /// </summary>
        List<VibItemIds> LoadStoppedNotDeletedLibItemsForPllPatientSince(Guid patientId, DateTime since, DateTime? lastM251Date, DateTime? lastM253GenDate);
        /// <summary>
        /// lastM251Date may be null; the result is a list of LinkRemovalInfo records.
        /// </summary>
        List<LinkRemovalInfo> GetPllLibIdsReplacedByLinking(Guid patientId, DateTime? lastM251Date);

        PrescriptionSlvStatusEntity GetSlvStatusEntityForVibItem(Guid vibItemId);
        /// <summary>
        /// start and stop are both required, non-nullable dates.
        /// </summary>
        IEnumerable<VibItem> LoadLibItemsWithStopDateWithingDateRange(Guid patientId, DateTime start, DateTime stop);
        /// <summary>
        /// Batch and single-id loaders come in pairs: this one and LoadVibItemInfoByIds take many
        /// ids, and LoadVibItemById takes one.
        /// </summary>
        IEnumerable<VibItem> LoadVibItemsByIds(IEnumerable<Guid> ids);
        IEnumerable<VibItemInfoBase> LoadVibItemInfoByIds(IEnumerable<Guid> ids);
        /// <summary>
        /// The key is the string rfId rather than a Guid. All three include flags default to false,
        /// so a bare call passes false for deleted, discarded and removed.
        /// </summary>
        VibItem LoadVibItemByMessageId(string rfId, bool includeDeleted = false, bool includeDiscarded = false, bool includeRemoved = false);
        VibItem LoadVibItemByNewReseptId(string reseptId);
        /// <summary>
        /// filterOutPllQuestions has no default, while includeDeleted and includeRemoved default to
        /// false.
        /// </summary>
        VibItem LoadVibItemById(Guid id, bool filterOutPllQuestions, bool includeDeleted = false, bool includeRemoved = false);
        /// <summary>
        /// The form the callers that do not filter use: as LoadVibItemById(id, false).
        /// </summary>
        VibItem LoadVibItemById(Guid id);
        /// <summary>
        /// Both flags default to false, so a call with just the id passes false for the recall
        /// draft test and the inactive-in-Rf test.
        /// </summary>
        VibItem LoadLastNonDraftInDraftChain(Guid id, bool skipRecallDraftTest = false, bool testForInactiveInRf = false);
        /// <summary>
        /// Uses the same includeDeleted and includeRemoved defaults as LoadVibItemById.
        /// </summary>
        VibItem LoadPreviousVibItemById(Guid id, bool includeDeleted = false, bool includeRemoved = false);
        /// <summary>
        /// The signing loaders mirror LoadVibItemsByIds and LoadVibItemById: one takes a batch of
        /// ids, the other a single id.
        /// </summary>
        IEnumerable<VibItem> LoadVibItemForSigningByIds(IEnumerable<Guid> ids);
        VibItem LoadVibItemForSigningById(Guid id);

        IEnumerable<VibItemInfoBase> LoadAllVibItemInfoForPatient(Guid patientId);
        /// <summary>
        /// Both export loaders return IList and take only the patient id.
        /// </summary>
        IList<VibItem> LoadPrescriptionsToExportForPatient(Guid patientId);
        IList<VibItem> LoadPrescriptionHistoryToExportForPatient(Guid patientId);
        IEnumerable<LibItemInfo> LoadLibItemInfoHistoryForPatient(Guid patientId);
        IEnumerable<NibItemInfo> LoadNibItemInfoHistoryForPatient(Guid patientId);
        IEnumerable<FibItemInfo> LoadFibItemInfoHistoryForPatient(Guid patientId);
        /// <summary>
        /// Returns IList; the patient id is the only input.
        /// </summary>
        IList<VibItem> LoadStoppedVibItemsInStateInRfOrM5FailedAndHaveRefNr(Guid patientId);
        IEnumerable<NibItemInfo> LoadActiveAndStoppedNibItemsInfoForPatient(Guid patientId);
        IEnumerable<FibItemInfo> LoadActiveAndStoppedFibItemsInfoForPatient(Guid patientId);

        /// <summary>
        /// Ten optional parameters follow the item. Their defaults are updateFlags None,
        /// keepLastEditedBy true and updatePrescriptionQuestions true, with every other flag false.
        /// Because most are positional bools, naming the arguments keeps a value from shifting into
        /// the wrong flag.
        /// </summary>
        void Update(VibItem vibItem, VibItemUpdateFlags updateFlags = VibItemUpdateFlags.None, bool keepLastEditedBy = true, bool addUndoCheckpoint = false,
                    bool updateApprovedBy = false, bool addUndoableVibItemId = false, bool forceUpdateLastVibItemId = false, 
                    bool updatePrescriptionQuestions = true, bool updateExternalId = false, bool ensurePublicM1 = false, bool skipUpdateRemoteOtherPrescriptionRefs = false);
        /// <summary>
        /// removeQuestions and expirePendingM5s both default to true, so opting out needs an
        /// explicit false. The call hands back a VibItem.
        /// </summary>
        VibItem Remove(VibItem vibItem, Boolean removeQuestions = true, Boolean expirePendingM5s = true);
        /// <summary>
        /// Returns a nullable Guid, so callers must handle the case where no id comes back.
        /// </summary>
        Guid? RestoreVib(Guid restoreAuditId);
        /// <summary>
        /// Takes the same restoreAuditId key as RestoreVib and adds a prescriptionId to select one
        /// item.
        /// </summary>
        VibItem RestoreVibItemFromDischarge(Guid restoreAuditId, Guid prescriptionId);
        /// <summary>
        /// Takes only the restoreAuditId, with no prescription id.
        /// </summary>
        void CompleteDischargeForItems(Guid restoreAuditId);
        /// <summary>
        /// No patient or id argument narrows this call.
        /// </summary>
        void DeleteAll();

        VibItem LoadHeadOfHistoryChain(Guid historyChainGroupId);
        /// <summary>
        /// excludeVibId lets a caller skip one VibItem id in the lookup; it defaults to null, and
        /// includeRemoved defaults to false.
        /// </summary>
        VibItem LoadHeadOfHistoryChainByExternalId(Guid externalId, Guid? excludeVibId = null, bool includeRemoved = false);
        /// <summary>
        /// includeRemoved has no default here, unlike in LoadHeadOfHistoryChainByExternalId.
        /// </summary>
        VibItem LoadMostRecentItemOnChainByExternalIdForExternal(Guid vibItemExternalId, bool includeRemoved);
        CodedString GetVibItemCurrentState(Guid vibItemId);
        CodedString GetVibItemStateBeforeRecall(Guid vibItemId);
        IEnumerable<VibItem> GetActivelyStoppedLibItemsWithStopComment(Guid patientId);

        /// <summary>
        /// rollbackToCheckpoint is a nullable bool, so it has three states: null, true and false.
        /// rejectTargetIds defaults to null, isRejecting to false and runAudit to true.
        /// </summary>
        VibItem Undo(Guid vibItemId, bool? rollbackToCheckpoint = null, bool isRejecting = false, List<Guid?> rejectTargetIds = null, bool runAudit = true);

        /// <summary>
        /// sessionCreateTime may be null. LoadQueueForPatient takes the same three inputs but
        /// defaults the time to null and returns a SigningQueue.
        /// </summary>
        IEnumerable<QueueItem> GetSigningQueueItems(Guid patientId, Boolean externalIdincludeRegistrationOnlyInDraftState, DateTime? sessionCreateTime);
        /// <summary>
        /// Requires the acting user's id and a CodedString reason; MarkUndelete takes only the item
        /// id.
        /// </summary>
        void Delete(Guid vibItemId, Guid userId, CodedString reason);
        IEnumerable<Guid> GetPatientIdsWithExpiredItemsForSigning(DateTime expireTime);

        /// <summary>
        /// This overload takes the message as an XElement and returns a Guid. The overload below
        /// links an existing message document id to a prescription and returns nothing.
        /// </summary>
        Guid RegisterMessage(string messageType, XElement message);
        /// <summary>
        /// isPaperPrescription defaults to false and varenummer to null.
        /// </summary>
        void RegisterMessage(Guid prescriptionId, Guid messageDocumentId, String messageType, Boolean isPaperPrescription = false, String varenummer = null);

        Guid GetRegisteredByUserId(Guid vibItemId);
        Guid GetCreatedByUserId(Guid vibItemId);

        void RegisterSlvStatus(Guid vibItemId, SlvApplicationStatus slvStatus);
        void MoveHistoryChainToVib(Guid historyGroupId);
        void RegisterReservedForDeliveryBy(Guid prescriptionId, string reservedForDeliveryBy);
        IList<LibItemInfo> LoadDistinctVibItemsForMedication(Guid patientId, ILegemiddel medication, Guid? freeTextMedicationId, Guid? preparationId);
        /// <summary>
        /// Returns a nullable Guid; forceNew defaults to false.
        /// </summary>
        Guid? SaveAsTemplate(PrescriptionTemplateDataAbstract data, VibItem vibItem, Boolean forceNew = false);

        IList<VibItem> LoadVibItemHavingSlvApplicationForPatient(Guid patientId);
        void UpdateRequestedByDoctorId(IEnumerable<Guid> vibItemIds, Guid requestingDoctorId);

        /// <summary>
        /// Only drafts and printouts created after createdAfter are in scope, and the counts are
        /// for the given user and patient pair.
        /// </summary>
        DraftAndPrintoutCounters CountDraftsAndPrintoutsByUserForPatientCreatedAfterGivenDate(Guid patientId, Guid userId, DateTime createdAfter);
        IList<string> GetTemplateIdsForMedications(List<String> medicationIds);

        /// <summary>
        /// The VibItem overload returns void; the Guid overload returns the DeliveryInfo and adds
        /// includeDeliveryReservedBy, which defaults to true.
        /// </summary>
        void ReloadDeliveryInfo(VibItem item, DateTime? lastM253GenDate);
        DeliveryInfo ReloadDeliveryInfo(Guid prescriptionId, DateTime? lastM253GenDate, bool includeDeliveryReservedBy = true);

        List<string> LoadAllPrescribedMedicationIdsForPatient(Guid patientId);
        /// <summary>
        /// Takes any sequence of VibItem entities and returns nothing.
        /// </summary>
        void BulkInsert(IEnumerable<VibItem> prescriptions);

        /// <summary>
        /// Takes no filter and returns an int.
        /// </summary>
        int NumberOfPrescriptions();
        DraftCountInfo CountDraftsForPatient(Guid patientId);
        int CountPrintedPrescriptionForPatient(Guid patientId, Guid userId, DateTime sessionCreated);

        /// <summary>
        /// Batch and single forms of the same question: the batch returns Guids, the single form
        /// returns a bool.
        /// </summary>
        IEnumerable<Guid> WhichOfTheseVibItemsHaveBeenInRf(IEnumerable<Guid> vibItemIds);
        bool HasThisVibItemBeenInRf(Guid vibItemId);
        /// <summary>
        /// Both varenummer lookups are scoped to one patient; this one is further narrowed by M8
        /// messages.
        /// </summary>
        VibItem GetVibItemThatHasM8MessagesWithVarenummer(String varenummer, Guid patientId);
        VibItem GetVibItemThatHasVarenummer(String varenummer, Guid patientId);
        void UpdateRecallsWithRequestingDoctor(Guid userId, Guid requestingDoctorId, DateTime sessionCreated);
        IList<VibItem> GetVibItemsOfPrescriptionsLatestKnownAsInRfInHistoryOfPrescription(Guid prescriptionId);


        /// <summary>
        /// rfItems is a read-only string sequence, while vibsFm and updatedVibsFm are passed as
        /// List&lt;VibItem&gt;.
        /// </summary>
        IEnumerable<VibItem> GetActiveNotInRfVibsOrThatNeedToCleanInRfState(Guid patientId, IEnumerable<String> rfItems, List<VibItem> vibsFm, List<VibItem> updatedVibsFm, String userHprId);
        List<M251VibItem> LoadVibItemChainForM25(Guid historyGroupId);

        /// <summary>
        /// externalId may be null; the method returns nothing.
        /// </summary>
        void CreateTreatmentIfNeeded(Guid treatmentId, Guid patientId, Guid? externalId);
        bool TreatmentExists(Guid treatmentId);
        /// <summary>
        /// externalItemLibId is nullable and the reset treatments arrive as a list of Guids.
        /// </summary>
        bool TreatmentHadExternalIdReset(Guid? externalItemLibId, List<Guid> externallyResetTreatment);
        Guid UpdateExternalIdIfNeeded(Guid historyGroupId);
        IEnumerable<VibItemInfoBase> LoadDeletedPrescriptions(Guid patientId);
        DraftStates CompareDraftToPrevious(VibItem item);
        DiffBase GetPrescriptionPropertyPairsForPreviousOrLatestVersion(VibItem currentItem);
        void RegisterDoctorComment(Guid treatmentId, string comment);
        /// <summary>
        /// isForUpdate defaults to false here and in UpdateTreatmentExternalId; externalid may be
        /// null.
        /// </summary>
        void UpdateExternalId(Guid id, Guid? externalid, Boolean isForUpdate = false);
        void UpdateTreatmentExternalId(Guid treatmentId, Guid? externalid, Boolean isForUpdate = false);
        void ResetExternalIds(List<Guid> treatmentIds);
        /// <summary>
        /// Returns void, so its only way to pass data back to the caller is through the dictionary
        /// or the M25Samstemming objects it holds.
        /// </summary>
        void LoadVibItemByMatchingVirkestoff(Dictionary<Guid, M25Samstemming> samstemming, Guid patientId);

        bool MarkQuestionsAndAnswersAsSent(Guid treatmentId);
        void UpdateAnswerComment(Guid answerId, string comment);
        void UpdateAnswer(Guid answerId, string comment, string type, bool accepted);
        void RemoveAnswers(Guid treatmentId);
        void MarkUndelete(Guid vibItemId);
        /// <summary>
        /// Also returns void and passes data back the same way; skipLibIds defaults to null.
        /// </summary>
        void LoadHeadsOfHistoryChainByExternalId(Dictionary<Guid, M25Samstemming> externalIds, Guid patientId, IEnumerable<Guid> skipLibIds = null);
        VibItem LoadHeadOfHistoryChainByRfId(string rfId);
        VibItem LoadLatestNotLockedVibItemInChain(Guid historyGroupId);
        /// <summary>
        /// Matched and unmatched ReseptIds each arrive as pairs of Guid and string; two Guid lists
        /// come back as Item1 and Item2.
        /// </summary>
        Tuple<IList<Guid>, IList<Guid>> ValidateReseptIdsUniqueness(List<Tuple<Guid, string>> matchedReseptIds, List<Tuple<Guid, string>> unmatchedReseptIds);
        IEnumerable<Guid> GetActivePrescriptionRfIdsForPatient(Guid patientId);
        /// <summary>
        /// Returns a bool together with a DateTime that may be null.
        /// </summary>
        Tuple<bool, DateTime?> LoadVibItemMergeDetails(Guid historyGroupId);
        bool UpdateDeliveryMode(Guid vibItemId, DeliveryModes deliveryMode);
        /// <summary>
        /// includeNotInVib defaults to true in both overloads, while includeDeleted must be given.
        /// The second overload adds an excludedId Guid.
        /// </summary>
        bool ValidateSingleReseptIdUniqueness(string reseptId, bool includeDeleted, bool includeNotInVib = true);
        bool ValidateSingleReseptIdUniqueness(string reseptId, Guid excludedId, bool includeDeleted, bool includeNotInVib = true);
        /// <summary>
        /// lastKnownM96Query may be null; the call returns a VibItemInfoBase.
        /// </summary>
        VibItemInfoBase UpdateM253DeliveryModeChangesToSeen(Guid vibItemId, DateTime? lastKnownM96Query);

        /// <summary>
        /// patientId may be null here, while historyGroupId is required.
        /// </summary>
        IEnumerable<VibItem> LoadVibItemAkJournalEntries(Guid historyGroupId, Guid? patientId);
        IEnumerable<VibItem> LoadAllAKVibItemsWithJournalForPatient(Guid patientId);
        /// <summary>
        /// Both control dates may be null; the patients are passed as a list of Guids.
        /// </summary>
        List<UnsignedAkEntry> LoadUnsignedAkEntries(DateTime? controlDateStart, DateTime? controlDateEnd, List<Guid> patientIds);
        bool HasAnticoagulantJournals(Guid patientId, bool onlyActiveJournals);
        /// <summary>
        /// Returns a nullable Guid.
        /// </summary>
        Guid? GetActiveAnticoagulantJournalHistoryGroupId(Guid patientId);
        IEnumerable<VibItem> GetAllAnticoagulantVibItems(Guid patientId, bool onlyActiveItems);
        bool HasAnticoagulantVibItems(Guid patientId, bool onlyActiveItems);
        /// <summary>
        /// The M25 lines not matched yet, looked up by their ReseptId among the patient's prescriptions: with
        /// renewable true the lines whose prescription can be renewed, else the lines to reject. Item1 is the line's
        /// key, Item2 the local prescription, Item3 whether the line is rejected, Item4 whether its ReseptId
        /// conflicts with another line of the message.
        /// </summary>
        IEnumerable<Tuple<Guid, VibItem, bool, bool>> LoadVibItemsForSamstemmingViaReseptId(Dictionary<Guid, M25Samstemming> m25Lines, bool renewable, Guid patientId);
        /// <summary>
        /// Whether a medication with the ATC code and active ingredients can be an anticoagulant.
        /// </summary>
        bool GetCanBeAntiCoagulant(string atc, IList<string> ingredientNames);
        VibItem GetLastValidAkDosing(Guid historyId);

        /// <summary>
        /// questionId may be null.
        /// </summary>
        PrescriptionQuestion GetQuestionByQuestionId(Guid? questionId);
        IList<Tuple<Guid, string>> GetUndoableVibItemIds(Guid patientId);

        /// <summary>
        /// Both overloads return a string; the second takes the rfId to use explicitly.
        /// </summary>
        string UpdateRfId(Guid vibItemId);
        string UpdateRfId(Guid vibItemId, string rfId);

        
        IList<Administrering> GetAdministreringDayHistory(Guid vibItemId, DateTime toTime);
        string GetReseptRfIdById(string prescriptionId);
        /// <summary>
        /// Takes many prescription ids and returns one int.
        /// </summary>
        int GetLibCountsFromPrescriptionId(IEnumerable<Guid> prescriptionIds);
        DateTime? GetCreationDateForLesVarerIBrukIfPreviousVersionWasDraft(Guid vibItemId, DateTime dateTime);
        IEnumerable<IVibItem> LoadHistoryForPatientAsVibItems(Guid patientId);
        /// <summary>
        /// isInDischarge has no default and must be given.
        /// </summary>
        IList<IVibItem> LoadPatientLibForSamstemming(Guid patientId, bool isInDischarge);
        IList<LocalLibEntryWithRfIdHistory> LoadPatientLibForDischarge(Guid patientId);
        IList<IVibItem> LoadAutomaticallyStoppedForSamstemming(Guid patientId);
        /// <summary>
        /// m96CompareTime may be null.
        /// </summary>
        IList<MessageNode> GetM1HistoryAndDeliveries(Guid vibItemId, DateTime? m96CompareTime);
        VibItem LoadVibItemByPreviousVibItemId(Guid previousVibItemId, Guid historyGroupId);
        void RemoveEmptyTreatment(Guid treatmentId);
        void DisableUndo(List<Guid> linkedIds);
        VibItem LoadLatestNonRegVibItemInChain(Guid historyGroupId);
        Guid? GetM1DocumentIdByPrescriptionRfId(string id);
        Tuple<Guid, Guid?> GetM1DocumentIdsByPrescriptionRfId(string id);
        void SetUndoCheckPoint(Guid itemId);
        bool WasReplacedByLinking(Guid vibItemId);

        /// <summary>
        /// reseptIds defaults to null; excludeVibItemIds has no default.
        /// </summary>
        ExternalPrescriptionsResult LoadExternalPrescriptions(Guid patientId, IList<Guid> excludeVibItemIds, IList<string> reseptIds = null);

        /// <summary>
        /// rejectProposal defaults to false; reason is a plain string.
        /// </summary>
        VibItem Discard(Guid vibItemId, string reason, bool rejectProposal = false);
        /// <summary>
        /// forKjLookup has no default and must be given.
        /// </summary>
        RemoveLocalLibResult RemoveLocalLib(List<Guid> vibItemIds, string comment, bool forKjLookup);
        /// <summary>
        /// sessionCreateTime defaults to null.
        /// </summary>
        SigningQueue LoadQueueForPatient(Guid patientId, bool includeRegistrationOnlyInDraftState, DateTime? sessionCreateTime = null);

        NumberOfMessagesToSign GetNumberOfMessagesToSign(Guid userId);

        IEnumerable<VibItem> LoadStoppedInRfVibItems(Guid patientId);
        /// <summary>
        /// vibItemId may be null; sendingM251 defaults to false.
        /// </summary>
        void UpdateItemSource(Guid? vibItemId, CodedString itemSource, Boolean sendingM251 = false);
        /// <summary>
        /// None of the three include flags has a default.
        /// </summary>
        CodedString GetKnownItemSource(String rfId, Boolean includeDeleted, Boolean includeDiscarded, Boolean includeRemoved);

        String VibSnapShot(Guid patientId);
        List<SortedStrength> LoadPrescriptionSortedStrength(Guid prescriptionVersionId);
        Dictionary<Guid, RemovalInfo> LoadRemovalInfo(IEnumerable<Guid> vibItemIds);
        /// <summary>
        /// Both flags default to false.
        /// </summary>
        bool HasPendingMessagesOnTheSigningQueue(Guid patientId, bool includeDeleted = false, bool ignoreM5s = false);
        ReseptComparison GetPrescriptionPropertyPairsForLocalAndPublic(VibItem vibItem);
        NameInfoForActiveStop GetStopNamesForHistoryItem(Guid vibItemId);

        void UpdateDischargeState(Guid prescriptionId, Common.DataModel.DischargeState dischargeState);

        List<string> GetPrescriptionReferenceNumbersForPatient(Guid patientId);
        void SetToNotInRfByKnownRefNrAndMissingRfId(Guid patientId, IList<String> refNrs, IEnumerable<String> rfReseptIds);
        /// <summary>
        /// Both lookups take a string newReseptId and a nullable externalId and return a nullable
        /// Guid.
        /// </summary>
        Guid? GetInVibOrDeletedVibItemIdByNewReseptIdOrExternalId(string newReseptId, Guid? externalId);
        Guid? GetHeadVibItemByNewReseptIdOrExternalId(string newReseptId, Guid? externalId);
        void DisableUndoForPatient(Guid patientId);
        User GetRequestedByUserId(Guid prescriptionId);
        string GetUndoableVibItemDescription(Guid prescriptionId);
        Boolean HasThisVibItemBeenInVib(Guid vibItemId);
        /// <summary>
        /// Each of the four keys is nullable or a reference type, so any of them may be left empty.
        /// </summary>
        VibItem LoadPreviousItemIfStillHeadAndInVib(Guid? id, Guid? externalId, string rfId, Guid? patientId);
        void SetNewReseptIdIfPersisted(String reseptId, String newReseptId);
        VibItem UndoPendingM1ByPreviousId(Guid previousPrescriptionId);
        bool HasMismatchingDosing(ReseptDokLegemiddel reseptDok);
    }
}
