/*
 * Stores prescription items that come from external messages (VibItem lists, M25.1 and M25.2
 * documents, and M96 messages) in the VibItem repository. It keeps their history chains, external
 * ids, item sources and treatment stops consistent with the records already stored.
 * PersistM25Message turns a M25 document into SamstemmingItems through the converter and may
 * reconcile each item in PersistItemsIfNeeded, which ends every item with
 * StopAutomaticallyIfNeeded. It then drops items whose stored history head already carries their
 * ids. PersistM96Message builds VibItems from the message, links each one to the item it replaces,
 * compares them with the stored items, and moves stored items missing from the message to NotInRf.
 * Several methods edit the caller's vibItemsFromRf list in place, swapping entries for freshly
 * loaded copies after links or undos, so the caller sees the updated state.
 */
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M251.V2013_10_08;
using FM.Common.DataModel.M252.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.MultidoseHandlers;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Businesslogic.VibItems;
using FM.Core.Repositories;
using FM.Core.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.M25;
using FM.Common.DataModel.M25.V2013_10_08;
using static FM.Common.DataModel.CodingSystems;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Holds no state of its own beyond the injected collaborators, which are assigned once in the
    /// constructor and never reassigned.
    /// </summary>
    public class ExternalPrescriptionPersister : IPersistExternalPrescriptions
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly ILinkVibItems vibLinker;
        private readonly ICheckM25IdsUniqueness checkM25IdsUniqueness;
        private readonly IInstitutionInformation institutionInformation;
        private readonly ISamstemmingConverter samstemmingConverter;
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IWrapVibItemsIntoVibItemInfo vibWrapper;
        private readonly IRfFmVibComparer rfFmVibComparer;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IRfReseptRefNumbersValidator reseptValidator;
        private readonly IPatientRepository patientRepository;
        private readonly IUserInformation userInformation;
        private readonly IM25MessagesRepository m25MessageRepository;
        private readonly IReseptStopper reseptStopper;
        private readonly IReseptGenerator reseptGenerator;
        /// <summary>
        /// Every IsStopped check and the multidose doctor lookup read the time from this clock, so
        /// stop decisions follow whatever time it reports.
        /// </summary>
        private readonly IClock clock;

        public ExternalPrescriptionPersister(IVibItemRepository vibItemRepository, ILinkVibItems vibLinker,
            ICheckM25IdsUniqueness checkM25IdsUniqueness, IInstitutionInformation institutionInformation,
            ISamstemmingConverter samstemmingConverter,
            IVibItemBuilder vibItemBuilder, IWrapVibItemsIntoVibItemInfo vibWrapper, IRfFmVibComparer rfFmVibComparer,
            IStateMachineProvider stateMachineProvider, IRfReseptRefNumbersValidator reseptValidator,
            IPatientRepository patientRepository, IUserInformation userInformation,
            IM25MessagesRepository m25MessageRepository, IReseptStopper reseptStopper, 
                       IDocumentRepository documentRepository, IReseptGenerator reseptGenerator, IClock clock)
        {
            // Each collaborator is stored as given, without null checks.
            this.checkM25IdsUniqueness = checkM25IdsUniqueness;
            this.vibItemRepository = vibItemRepository;
            this.vibLinker = vibLinker;
            this.institutionInformation = institutionInformation;
            this.samstemmingConverter = samstemmingConverter;
            this.vibItemBuilder = vibItemBuilder;
            this.vibWrapper = vibWrapper;
            this.rfFmVibComparer = rfFmVibComparer;
            this.stateMachineProvider = stateMachineProvider;
            this.patientRepository = patientRepository;
            this.userInformation = userInformation;
            this.m25MessageRepository = m25MessageRepository;
            this.reseptStopper = reseptStopper;
            this.reseptGenerator = reseptGenerator;
            this.clock = clock;
            this.reseptValidator = reseptValidator;
        }

        /// <summary>
        /// Null externalVibItems does nothing. Each remaining item is stored with its M1 document
        /// and then possibly linked, in list order.
        /// </summary>
        public void PersistExternalPrescriptions(PatientLimitedInfo patient, List<VibItem> externalVibItems,
            IList<VibItemInfoBase> allVibItemsFromExternalSource, CodedString source)
        {
            if (externalVibItems != null)
            {
                foreach (var vibItem in externalVibItems)
                {
                    // Items flagged as known for another patient are neither stored nor linked.
                    if (vibItem.KnowPrescriptionForAnotherPatient)
                        continue;

                    // The stored patient is loaded by the item's own PatientId, not by the patient
                    // argument. It is compared with the patient in the converted M1 message info,
                    // which is passed as null when the clone or its MsgInfo is missing.
                    var dbPatient = patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
                    var validated = reseptValidator.ValidateForPersisting(vibItem.M1ConvertedClone?.MsgInfo?.Patient,
                        dbPatient);

                    if (!validated)
                        continue;

                    // A new item gets a sequential guid. The first entry in
                    // allVibItemsFromExternalSource whose ReseptId equals the item's RfId is told
                    // the new id, so the caller's list points at the stored record. This path
                    // needs allVibItemsFromExternalSource to be non-null.
                    if (vibItem.Id == Guid.Empty)
                    {
                        vibItem.Id = SequentialGuid.NewGuid();

                        allVibItemsFromExternalSource.FirstOrDefault(y => y.ReseptId == vibItem.RfId)
                            ?.UpdateVibItemId(vibItem.Id);
                    }

                    // An item source already on the item is kept; the source argument only fills a
                    // missing one.
                    vibItem.ItemSource = vibItem.ItemSource ?? source;
                    // The item must be stored before RegisterSlvStatus and the linking below,
                    // because both refer to it by Id.
                    vibItemRepository.Update(vibItem, VibItemUpdateFlags.PersistM1Document, false);

                    if (vibItem.SlvApplicationStatus != null)
                    {
                        vibItemRepository.RegisterSlvStatus(vibItem.Id, vibItem.SlvApplicationStatus);
                    }

                    // Looks for a stored item whose NewReseptId equals this item's RfId. The two
                    // are linked only when neither is in Vib.
                    var linkable = vibItemRepository.LoadVibItemByNewReseptId(vibItem.RfId);
                    var canLink = !vibItem.InVib && linkable != null && !linkable.InVib;
                    if (canLink)
                    {
                        // userIsLibAnsvarlig comes from patient.HasLocalMultidoseDoctor, so the
                        // patient argument must be non-null when a link is made.
                        vibLinker.LinkRemoteItemsAutomatically(patient.Id,
                            vibItem.Id, linkable.Id, vibItem.ExternalId, userIsLibAnsvarlig: patient.HasLocalMultidoseDoctor);
                    }
                }
            }
        }


        /// <summary>
        ///     Persisting from a m25 message
        /// </summary>
        public PersistM25Result PersistM25Message(PatientItem patient, object m25, IList<VibItem> vibItemsFromRf,
            bool isAsync, bool fromKj, bool isRegisteringAsLibansvarlig, Common.DataModel.MsgHead.V2006_05_24.MsgHead m25MsgHead, 
            bool m25WasNeverProcessedBefore, IList<FM.Common.DataModel.M251.V2013_10_08.EnkeltoppforingLIB> stoppedList, 
            bool persistStopInfo, DateTime? m25Date)
        {
            // The type stays M251 unless an M252 document is recognised below. A null or
            // unrecognised m25 therefore returns an M251 result with an empty item list.
            var returnInfo = new PersistM25Result { MessageType = M25MessageType.M251 };
            var libItems = new List<SamstemmingItem>();
            // LastM95Time goes to the converter and is also handed on to PersistItemsIfNeeded as
            // its lastKnownM96Query.
            var patientM95Time = patient?.LastM95Time;
            var processingM251 = false;
            if (m25 != null)
            {
                if (m25 is FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk m251)
                {
                    libItems.AddRange(samstemmingConverter.FromM251(m251, patient, patientM95Time, fromKj));
                    // Duplicate ids are only reported in the result; they do not stop conversion
                    // or persisting.
                    returnInfo.ContainsDuplicateIds = checkM25IdsUniqueness.HasDuplicatedLibIds(m251);
                    processingM251 = true;
                }
                else if (m25 is FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk m252)
                {
                    // For M252 the stopped list comes from the caller. processingM251 stays false,
                    // which later disables the question-driven branches in PersistItemsIfNeeded
                    // and StopAutomaticallyIfNeeded.
                    libItems.AddRange(samstemmingConverter.FromM252(m252, patient, patientM95Time, fromKj, stoppedList));
                    returnInfo.ContainsDuplicateIds = checkM25IdsUniqueness.HasDuplicatedLibIds(m252);
                    returnInfo.MessageType = M25MessageType.M252;
                    // This is an explicit cast, so a Pakkeinfo of another runtime type throws
                    // InvalidCastException.
                    returnInfo.PakkeInfo =
                        (FM.Common.DataModel.M25.V2013_10_08.Pakkeinfo) m252.Pakkeinfo;
                }
            }

            // Nothing is written on asynchronous calls. On synchronous calls items are written
            // only when the message is new, stop info is requested or the user registers as
            // Libansvarlig. Otherwise the items are only converted and filtered.
            if (!isAsync && (m25WasNeverProcessedBefore || persistStopInfo || isRegisteringAsLibansvarlig))
            {
                PersistItemsIfNeeded(libItems, patient, vibItemsFromRf, patientM95Time, isAsync, fromKj, isRegisteringAsLibansvarlig, 
                    m25WasNeverProcessedBefore, processingM251, m25Date);
            }

            // The filter runs whether or not persisting happened, and it can add history pairs to
            // entries of vibItemsFromRf.
            returnInfo.M25Items = PreMatchingFilterToRemovePurelyExternalHistoryItemsFromPllList(vibItemRepository,
                libItems, vibItemsFromRf);

            return returnInfo;
        }

        /// <summary>
        ///     This is needed due to the fact that we don't delete items from PLL, we leave them for historic reasons
        /// </summary>
        private static List<SamstemmingItem> PreMatchingFilterToRemovePurelyExternalHistoryItemsFromPllList(
            IVibItemRepository vibItemRepository, List<SamstemmingItem> libItems, IList<VibItem> vibItemsFromRf)
        {
            // An item is dropped when it has a NewReseptId and a non-empty local HistoryGroupId,
            // and the group's head is present in vibItemsFromRf. Neither the head nor the local
            // item may be in Vib, and the head's history must already contain the item's ReseptId.
            // All other items pass through in their original order.
            var returnItems = new List<SamstemmingItem>();
            foreach (var item in libItems)
            {
                if (!string.IsNullOrWhiteSpace(item.NewReseptId) && item.LocalLibItemInfo?.HistoryGroupId != null &&
                    item.LocalLibItemInfo.HistoryGroupId != Guid.Empty)
                {
                    // Returns null when the history group has no head, and the item is then kept.
                    var head = vibItemRepository.LoadHeadOfHistoryChain(item.LocalLibItemInfo.HistoryGroupId);
                    if (head != null)
                    {
                        // FirstOrDefault gives null when no entry shares the head's Id, and
                        // IndexOf then returns -1 unless the list holds a null entry.
                        var index = vibItemsFromRf.IndexOf(vibItemsFromRf.FirstOrDefault(v => v.Id == head.Id));
                        if (index >= 0)
                        {
                            if (!head.InVib && !item.LocalLibItemInfo.InVib &&
                                head.RfIdHistoryInfo.HasRfId(item.ReseptId))
                            {
                                // The pair is added to the caller's list entry, not to the loaded
                                // head. The continue keeps the item out of the returned list.
                                vibItemsFromRf[index].RfIdHistoryInfo.AddPair(item.ReseptId, item.NewReseptId, true);
                                continue;
                            }
                        }
                    }
                }

                returnItems.Add(item);
            }

            return returnItems;
        }

        /// <summary>
        /// Only converts; nothing is persisted or filtered. A null item or message returns an empty
        /// M251 result, and a message type other than M251 or M252 throws ArgumentException.
        /// </summary>
        public PersistM25Result FetchPrescriptionsFromM25(M25Item m25, PatientItem patient,
            IList<VibItem> vibItemsFromRf, bool fromKj)
        {
            var returnInfo = new PersistM25Result { MessageType = M25MessageType.M251 };
            var libItems = new List<SamstemmingItem>();
            var patientM95Time = patient?.LastM95Time;
            if (m25?.M25Message != null)
            {
                // An explicit cast, so an M25Message of another runtime type throws
                // InvalidCastException.
                var msgHead = (Common.DataModel.MsgHead.V2006_05_24.MsgHead) m25.M25Message;
                switch (m25.MessageType)
                {
                    case M25MessageType.M251:
                        var m251 = msgHead.FindSingleDocument<FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk>();
                        libItems.AddRange(samstemmingConverter.FromM251(m251, patient, patientM95Time, fromKj));
                        returnInfo.ContainsDuplicateIds = checkM25IdsUniqueness.HasDuplicatedLibIds(m251);
                        break;
                    case M25MessageType.M252:
                        var m252 = msgHead.FindSingleDocument<FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk>();
                        // For M252 the stopped list is read from the latest stored M251 of the
                        // patient, instead of being passed in as in PersistM25Message.
                        libItems.AddRange(samstemmingConverter.FromM252(m252, patient, patientM95Time, fromKj,
                            m25MessageRepository.GetStoppedListFromLatestM251(patient?.Id)));
                        returnInfo.ContainsDuplicateIds = checkM25IdsUniqueness.HasDuplicatedLibIds(m252);
                        returnInfo.MessageType = M25MessageType.M252;
                        returnInfo.PakkeInfo =
                            (FM.Common.DataModel.M25.V2013_10_08.Pakkeinfo) m252.Pakkeinfo;
                        break;
                    default:
                        throw new ArgumentException("Not a M25.1 or M25.2 message");
                }
            }

            returnInfo.M25Items = libItems;

            return returnInfo;
        }

        /// <summary>
        /// Handles each item in turn. It first reconciles the vibItemsFromRf entry with the same
        /// RfId, then decides whether the incoming item must be stored as a new record. When
        /// stored, it is linked to the existing history. When not stored, external ids and item
        /// sources of existing records are corrected and chains may be linked. Both paths can end
        /// in stop handling. items[i] may be replaced by a freshly converted item after a link, so
        /// later steps read the replacement.
        /// </summary>
        private void PersistItemsIfNeeded(List<SamstemmingItem> items, PatientItem patient, IList<VibItem> vibItemsFromRf,
            DateTime? lastKnownM96Query, bool isAsync, bool fromKj, bool isRegisteringAsLibansvarlig, 
            bool m25WasNeverProcessedBefore, bool processingM251, DateTime? m25Date)
        {
            for (var i = 0; i < items.Count; i++)
            {
                var incomingVibItem = items[i].IncomingVibItem;

                var persistIncomingItem = true;

                // Async calls give M25. Otherwise fromKj picks M25FromKj, and the default is
                // M25FromRf. The value is the same for every item.
                var source = isAsync ? CodingSystems.ItemSource.M25
                    : fromKj ? CodingSystems.ItemSource.M25FromKj 
                    : CodingSystems.ItemSource.M25FromRf;

                // When vibItemsFromRf already has an entry with this RfId, the incoming item is
                // not stored as a new record. Only selected fields are copied onto that entry
                // instead.
                var existingFromRfVibItem = vibItemsFromRf?.FirstOrDefault(y => y.RfId == incomingVibItem.RfId);
                if (existingFromRfVibItem != null)
                {
                    persistIncomingItem = false;
                    var anyChange = false;

                    // The start date is copied whenever it differs, including when the incoming
                    // value is null.
                    if (existingFromRfVibItem.TreatmentStartDate != incomingVibItem.TreatmentStartDate)
                    {
                        existingFromRfVibItem.TreatmentStartDate = incomingVibItem.TreatmentStartDate;
                        anyChange = true;
                    }

                    // Questions are replaced by a copy only when registering as Libansvarlig and
                    // the incoming list is non-empty. An empty incoming list leaves the existing
                    // questions alone.
                    if (isRegisteringAsLibansvarlig && incomingVibItem.Questions != null && incomingVibItem.Questions.Any())
                    {
                        existingFromRfVibItem.Questions = new List<PrescriptionQuestion>(incomingVibItem.Questions);
                        anyChange = true;
                    }

                    // An entry outside Vib in a pending M5 state is undone in the repository, and
                    // the list entry takes the state the undo returns. This does not set
                    // anyChange.
                    if (!existingFromRfVibItem.InVib && VibItemStates.IsInPendingM5State(existingFromRfVibItem.CurrentState))
                    {
                        var undoneVibItem = vibItemRepository.Undo(existingFromRfVibItem.Id);

                        vibItemsFromRf[vibItemsFromRf.IndexOf(existingFromRfVibItem)].CurrentState =
                            undoneVibItem.CurrentState;
                    }

                    // InstitutedBy is only filled in: the incoming value must be non-null and
                    // non-empty, and the existing one null or empty, so a filled value is never
                    // overwritten.
                    if (incomingVibItem.PrescriptionProperties.InstitutedBy?.IsEmpty == false &&
                        existingFromRfVibItem.PrescriptionProperties.InstitutedBy?.IsEmpty != false)
                    {
                        existingFromRfVibItem.PrescriptionProperties.InstitutedBy =
                            incomingVibItem.PrescriptionProperties.InstitutedBy;
                        anyChange = true;
                    }

                    // The entry's source and the repository are updated only when a field above
                    // actually changed.
                    if (anyChange)
                    {
                        existingFromRfVibItem.ItemSource = source;
                        vibItemRepository.Update(existingFromRfVibItem, VibItemUpdateFlags.None);
                    }
                }

                // The multidose status is set on the incoming item on every path, including when
                // it is not stored.
                MultidoseProposedLibStatus.SetMultidoseStatus(incomingVibItem);
                // A RfId that fails the repository uniqueness check is never stored as a new
                // record.
                if (persistIncomingItem && !vibItemRepository.ValidateSingleReseptIdUniqueness(incomingVibItem.RfId, true))
                {
                    persistIncomingItem = false;
                }

                CodedString existingSource = null;
                var isChangineIncomingReceptKey = false;
                var handleExistingItemLinking = false;
                // The existing item is looked up only when the incoming item has an ExternalId.
                // The search tries the head by external id, then the head by RfId, then the item
                // whose NewReseptId equals the RfId. Without an ExternalId there is no existing
                // item.
                var existingVibItem = incomingVibItem.ExternalId.HasValue
                    ? (vibItemRepository.LoadHeadOfHistoryChainByExternalId(incomingVibItem.ExternalId.Value) ??
                       vibItemRepository.LoadHeadOfHistoryChainByRfId(incomingVibItem.RfId) ??
                       vibItemRepository.LoadVibItemByNewReseptId(incomingVibItem.RfId))
                    : null;
                var existingStatus = false;
                if (existingVibItem != null)
                {
                    var conv = vibWrapper.WrapSingleVibItem(existingVibItem, patient.LimitedInfo, lastKnownM96Query) as LibItemInfo;
                    // existingStatus is true when the wrapped item shows ImportedRegistration V
                    // and its multidose prescription type is set and not Eresept.
                    existingStatus = conv?.ImportedRegStatus == PrescriptionType.ImportedRegistration.V &&
                                     existingVibItem.MultidosePrescriptionType != null &&
                                     existingVibItem.MultidosePrescriptionType.V !=
                                     PrescriptiontypeM25.Eresept.V;
                }
                if (persistIncomingItem)
                {
                    // Because ?: binds loosest, this reads as (no existing item, or ((non-blank
                    // ReseptId, or existing neither RegistrationOnly nor existingStatus) and
                    // (existing not in Vib, or created before the issue date))). When that holds,
                    // the item is kept only if key properties differ; otherwise it stays marked
                    // for storing. Example: the existing item is outside Vib, the ReseptId is
                    // non-blank and the key properties are equal, so the item is not stored.
                    persistIncomingItem &= existingVibItem == null || (!string.IsNullOrWhiteSpace(items[i].ReseptId) ||
                                                  !(existingVibItem?.PrescriptionType ==
                                                    PrescriptionType.RegistrationOnly || existingStatus)) &&
                                           (!existingVibItem.InVib ||
                                            existingVibItem.PrescriptionCreateTime <
                                            items[i].PrescriptionIssueDate)
                                               ? Utilities.KeyLibItemPropertiesDiffer(existingVibItem, incomingVibItem)
                                               : true;

                    // Applies when a stored item replaces a different existing item outside Vib
                    // that is RegistrationOnly, or imported with a M25 source. The incoming item
                    // is then turned into RegistrationOnly and takes the existing InVib value. In
                    // all other stored cases the existing-item linking path is used.
                    isChangineIncomingReceptKey = persistIncomingItem && existingVibItem != null &&
                                                  incomingVibItem.PreviousVibItemId != existingVibItem.Id &&
                                                  !existingVibItem.InVib &&
                                                  (existingVibItem.PrescriptionType ==
                                                   PrescriptionType.RegistrationOnly ||
                                                   (existingVibItem.PrescriptionType ==
                                                    PrescriptionType.ImportedPrescription &&
                                                    CodingSystems.ItemSource.FromM25(existingVibItem.ItemSource)));
                    if (isChangineIncomingReceptKey)
                    {
                        incomingVibItem.PrescriptionType = PrescriptionType.RegistrationOnly;
                        incomingVibItem.InVib = existingVibItem.InVib;
                    }
                    else
                    {
                        handleExistingItemLinking = true;
                    }

                    // existingSource is recorded only when this block runs. After a vibItemsFromRf
                    // match or a failed uniqueness check it stays null, and the source is then
                    // resolved from the repository.
                    existingSource = existingVibItem?.ItemSource;
                }

                if (persistIncomingItem)
                {
                    if (incomingVibItem != null && incomingVibItem.Id == Guid.Empty)
                        incomingVibItem.Id = SequentialGuid.NewGuid();

                    // The source is written before the update so the stored record carries it. The
                    // wrapped copy and InternalId let the caller reach the stored record.
                    incomingVibItem.ItemSource = source;
                    vibItemRepository.Update(incomingVibItem, VibItemUpdateFlags.PersistM1Document);
                    items[i].ExternalVibItem =
                        vibWrapper.WrapSingleVibItem(incomingVibItem, patient.LimitedInfo,lastKnownM96Query);
                    items[i].InternalId = incomingVibItem.Id;
                    if (existingVibItem != null)
                    {
                        if (handleExistingItemLinking || isChangineIncomingReceptKey)
                        {
                            // Finds the head in vibItemsFromRf whose RfId or history holds the
                            // existing item's NewReseptId. It is linked only when it is a
                            // RecalledRf ImportedPrescription, is not already pointing back to the
                            // existing item, and neither it nor the incoming item is in Vib.
                            var extHead = vibItemsFromRf.FirstOrDefault(x =>
                                x.IsHeadOfHistoryChain &&
                                (x.RfId == existingVibItem.NewReseptId ||
                                 x.RfIdHistoryInfo.HasRfId(existingVibItem.NewReseptId)));
                            if (extHead != null && extHead.CurrentState == VibItemStates.RecalledRf &&
                                extHead.PreviousVibItemId != existingVibItem.Id && !extHead.InVib &&
                                !incomingVibItem.InVib &&
                                extHead.PrescriptionType == PrescriptionType.ImportedPrescription)
                            {
                                vibLinker.LinkRemoteItemsAutomatically(patient.Id, incomingVibItem.Id,
                                    extHead.Id, items[i].LibId, (patient.CurrentMultidoseDoctor?.LocalUser != null));
                                // The list entry is replaced by a reloaded copy so the caller sees
                                // the linked state.
                                vibItemsFromRf[vibItemsFromRf.IndexOf(extHead)] =
                                    vibItemRepository.LoadVibItemById(extHead.Id, false);
                            }

                            if (isChangineIncomingReceptKey)
                            {
                                // After relinking, the vibItemsFromRf entry of the old
                                // prescription is reloaded. existingVibItem is re-read as the head
                                // by external id (null without one), and items[i] is rebuilt from
                                // the link result.
                                var lRes = vibLinker.LinkToVibItem(existingVibItem.Id, incomingVibItem.Id, true, false,
                                    null, "", patient.Id);
                                var existingVib = vibItemsFromRf.FirstOrDefault(x => x.RfId == lRes.OldItem.PrescriptionId);
                                if (existingVib != null)
                                {
                                    vibItemsFromRf[vibItemsFromRf.IndexOf(existingVib)] =
                                        vibItemRepository.LoadVibItemById(existingVib.Id);
                                }

                                existingVibItem = incomingVibItem.ExternalId.HasValue
                                    ? vibItemRepository.LoadHeadOfHistoryChainByExternalId(incomingVibItem.ExternalId
                                        .Value)
                                    : null;

                                items[i] = samstemmingConverter.FromLibItemInfo(lRes.NewItem as LibItemInfo,
                                    fromM96: false, fromM25: true, patientId: patient.Id);
                            }
                            else if (items[i].LibId != null && existingVibItem.ExternalId == null)
                            {
                                // An existing item without an external id receives the LibId, both
                                // in the repository and in memory.
                                vibItemRepository.UpdateExternalId(existingVibItem.Id, items[i].LibId);
                                existingVibItem.ExternalId = items[i].LibId;
                            }

                            // One of the two flags is always set on this path, so every stored
                            // item that had an existing match gets stop handling. Stored items
                            // without a match get none.
                            StopAutomaticallyIfNeeded(items[i], existingFromRfVibItem, existingVibItem, processingM251, isRegisteringAsLibansvarlig,
                                (patient.CurrentMultidoseDoctor?.LocalUser != null), m25Date, source, vibItemsFromRf);
                        }
                    }
                }
                else
                {
                    // On this path at most one record receives the LibId as its external id. The
                    // vibItemsFromRf entry takes precedence over the previous item, and a null
                    // LibId can also be written to that entry.
                    var didUpdateExternalId = false;
                    var externalId = Guid.Empty;
                    if (existingFromRfVibItem != null &&
                        existingFromRfVibItem.ExternalId != items[i].LibId)
                    {
                        existingFromRfVibItem.ExternalId = items[i].LibId;
                        didUpdateExternalId = true;
                        externalId = existingFromRfVibItem.Id;
                    }

                    // The previous item is found by message id first. Failing that, it is the head
                    // found by LibId alone, and InternalId then points at that head.
                    var prevVibItem = vibItemRepository.LoadVibItemByMessageId(items[i].ReseptId);
                    if (prevVibItem == null)
                    {
                        var headId = vibItemRepository.GetHeadVibItemByNewReseptIdOrExternalId(null, items[i].LibId);
                        if (headId != null && headId != Guid.Empty)
                        {
                            prevVibItem = vibItemRepository.LoadVibItemById(headId.Value, false);
                            items[i].InternalId = prevVibItem.Id;
                        }
                    }
                    if (!didUpdateExternalId && prevVibItem != null && prevVibItem.ExternalId == null)
                    {
                        prevVibItem.ExternalId = items[i].LibId;
                        didUpdateExternalId = true;
                        externalId = prevVibItem.Id;
                    }

                    if (didUpdateExternalId)
                    {
                        vibItemRepository.UpdateExternalId(externalId, items[i].LibId);
                    }

                    // With a vibItemsFromRf entry, this run's source is used. Otherwise the
                    // existing item's source is used, then the source the repository knows for the
                    // ReseptId, and finally this run's source when both are null.
                    var currentSource = existingFromRfVibItem == null
                        ? existingSource ?? vibItemRepository.GetKnownItemSource(items[i].ReseptId, false, false, false)
                        : source;

                    if (currentSource == null)
                        currentSource = source;

                    var prevVibFromKj = CodingSystems.ItemSource.FromKj(prevVibItem?.ItemSource);
                    // The source is written only on synchronous calls, and only when the change is
                    // not from Kj, or the previous item came from Kj, or the vibItemsFromRf entry
                    // was persisted from M96. It is also skipped when the source equals the
                    // previous item's. Example: with no previous item, a non-null currentSource
                    // differs from null and is written under InternalId.
                    if (!isAsync &&
                        (!fromKj || prevVibFromKj || (existingFromRfVibItem?.PersistedFromM96 == true)) &&
                        currentSource != prevVibItem?.ItemSource)
                    {
                        vibItemRepository.UpdateItemSource(items[i].InternalId, currentSource);
                        if (existingVibItem != null)
                            existingVibItem.ItemSource = currentSource;
                    }

                    // Only the in-memory incoming item is changed. Sources from the Rf family
                    // become M25FromRf, those from the Kj family become M25FromKj, and any other
                    // source is kept as it is.
                    items[i].IncomingVibItem.ItemSource =
                        CodingSystems.ItemSource.FromRf(currentSource) ? CodingSystems.ItemSource.M25FromRf
                        : CodingSystems.ItemSource.FromKj(currentSource) ? CodingSystems.ItemSource.M25FromKj
                        : currentSource;

                    // Chains are joined only when the existing item is a history head and the
                    // previous item is a different record.
                    if (existingVibItem != null && existingVibItem.IsHeadOfHistoryChain &&
                        prevVibItem != null && existingVibItem.Id != prevVibItem.Id
                    )
                    {
                        // An M251 carrying an unanswered ShouldBeRenewed question, under a local
                        // multidose doctor and not registering as Libansvarlig, leaves the chains
                        // unlinked.
                        if (processingM251 && !isRegisteringAsLibansvarlig  &&
                            patient?.CurrentMultidoseDoctor?.LocalUser != null &&
                            items[i].PrescriptionQuestions != null &&
                            items[i].PrescriptionQuestions.Any(y => y.Type.V == PrescriptionQuestionTypes.ShouldBeRenewed.V && y.Answer == null))
                        {
                            //Do nothing for now
                        }
                        else
                        if (!incomingVibItem.InVib && !existingVibItem.InVib ||
                            prevVibItem.InVib && existingVibItem.InVib)
                        {
                            // The enclosing condition holds when incoming and existing are both
                            // outside Vib, or previous and existing are both in Vib, because &&
                            // binds tighter than ||.
                            var localMultidoseDoctor = (patient.GetMultidoseDoctor(clock)?.LocalUser != null);
                            // isRemoteItem is true when vibItemsFromRf has no entry with the
                            // existing item's RfId.
                            bool isRemoteItem = vibItemsFromRf.FirstOrDefault(v => v.RfId == existingVibItem.RfId) == null;
                            // A direct link needs both items outside Vib, different RfIds, a
                            // non-null LibId equal to the existing item's ExternalId, and M25
                            // sources on both items.
                            bool canLinkItems = !incomingVibItem.InVib && !existingVibItem.InVib && incomingVibItem.RfId != existingVibItem.RfId && items[i].LibId != null
                                                && items[i].LibId == existingVibItem.ExternalId && CodingSystems.ItemSource.FromM25(incomingVibItem.ItemSource) && CodingSystems.ItemSource.FromM25(existingVibItem.ItemSource);
                            if (canLinkItems)
                            {
                                // After linking, the vibItemsFromRf entry of the old prescription
                                // is reloaded and the head is re-read by external id.
                                // LocalLibItemInfo is rewrapped only when both were found.
                                var lRet = vibLinker.LinkToVibItem(existingVibItem.Id, prevVibItem.Id, true, isRemoteItem, null, "", patient.Id, items[i].LibId);
                                var existingVib = vibItemsFromRf.FirstOrDefault(x => x.RfId == lRet.OldItem.PrescriptionId);
                                if (existingVib != null)
                                {
                                    vibItemsFromRf[vibItemsFromRf.IndexOf(existingVib)] =
                                        vibItemRepository.LoadVibItemById(existingVib.Id);
                                }

                                existingVibItem = incomingVibItem.ExternalId.HasValue
                                    ? vibItemRepository.LoadHeadOfHistoryChainByExternalId(incomingVibItem.ExternalId
                                        .Value)
                                    : null;

                                if (existingVib != null && existingVibItem != null)
                                {
                                    items[i].LocalLibItemInfo = vibWrapper.WrapSingleVibItem(existingVibItem, patient.LimitedInfo, lastKnownM96Query) as LibItemInfo;
                                }
                            }
                            else
                            {
                                // For different history groups, the incoming stop is first copied
                                // to a previous item that has none. The chains are then linked,
                                // and items[i] is rebuilt from the result with the reloaded
                                // previous item as its incoming item.
                                if (prevVibItem.HistoryGroupId != existingVibItem.HistoryGroupId)
                                {
                                    if (prevVibItem.TreatmentStop == null && incomingVibItem.TreatmentStop != null)
                                    {
                                        prevVibItem.TreatmentStop = incomingVibItem.TreatmentStop;
                                        vibItemRepository.Update(prevVibItem, VibItemUpdateFlags.PersistM1Document);
                                    }

                                    var lRes = vibLinker.LinkToVibItem(existingVibItem.Id, prevVibItem.Id, false, isRemoteItem, null, "", patient.Id, null, false,
                                        userIsLibansvarlig: localMultidoseDoctor);
                                    if (lRes?.NewItem != null)
                                    {
                                        items[i] = samstemmingConverter.FromLibItemInfo(lRes.NewItem as LibItemInfo,
                                            fromM96: false, fromM25: true, patientId: patient.Id);
                                        items[i].IncomingVibItem =
                                            vibItemRepository.LoadVibItemById(prevVibItem.Id, false);
                                    }
                                }
                                else if (prevVibItem.PrescriptionType == PrescriptionType.RegistrationOnly &&
                                         string.Compare(existingVibItem.RfId, incomingVibItem.RfId,
                                             StringComparison.OrdinalIgnoreCase) == 0 &&
                                         items[i].PrescriptionIssueDate != null &&
                                         items[i].PrescriptionIssueDate >
                                         existingVibItem.PrescriptionCreateTime)
                                {
                                    // This applies within the same group when the previous item is
                                    // RegistrationOnly, the RfIds match ignoring case and the
                                    // issue date is later than the existing creation time. A new
                                    // M1 is built and the incoming item gets a fresh id even if it
                                    // had one, so it is stored as a separate record before
                                    // linking.
                                    var m1 = reseptGenerator.CreateM1FromReseptDokLegemiddel(patient.Patient, items[i].ReseptDokLegemiddel);
                                    incomingVibItem.UpdateM1(m1);
                                    incomingVibItem.Id = SequentialGuid.NewGuid();
                                    vibItemRepository.Update(incomingVibItem, VibItemUpdateFlags.PersistM1Document);


                                    var lRes = vibLinker.LinkToVibItem(existingVibItem.Id, incomingVibItem.Id, false, existingVibItem.InVib, null, "", patient.Id, null, false
                                        , userIsLibansvarlig: localMultidoseDoctor);
                                    if (lRes?.NewItem != null)
                                    {
                                        items[i] = samstemmingConverter.FromLibItemInfo(lRes.NewItem as LibItemInfo,
                                            fromM96: false, fromM25: true, patientId: patient.Id);
                                        items[i].IncomingVibItem =
                                            vibItemRepository.LoadVibItemById(prevVibItem.Id, false);
                                    }
                                }
                            }
                        }
                    }

                    if (existingFromRfVibItem != null)
                    {
                        // The caller's list entry carries the resolved source; this is not written
                        // to the repository here.
                        vibItemsFromRf[vibItemsFromRf.IndexOf(existingFromRfVibItem)].ItemSource =
                            currentSource;
                    }

                    // Stop handling targets the existing item when it is a history head. Otherwise
                    // it uses the previous item, falling back to the existing one.
                    StopAutomaticallyIfNeeded(items[i], existingFromRfVibItem, existingVibItem != null && existingVibItem.IsHeadOfHistoryChain ? existingVibItem : (prevVibItem ?? existingVibItem),
                        processingM251, isRegisteringAsLibansvarlig, 
                        patient.CurrentMultidoseDoctor?.LocalUser != null, m25Date, source, vibItemsFromRf);
                }
            }
        }

        /// <summary>
        /// Does nothing unless the item has a stop date. It compares that stop with the
        /// vibItemsFromRf entry (inRfM25Prescription), the persisted item and a previous head still
        /// in Vib. Depending on the result it stops the persisted item through the stopper and
        /// returns, writes a new stop to some of these records, or only fills an external name.
        /// Each path that does not return ends by updating the wrapped item's date.
        /// </summary>
        private void StopAutomaticallyIfNeeded(SamstemmingItem sItem, VibItem inRfM25Prescription, VibItem persistedItem,
            bool processingM251, bool isRegisteringAsLibansvarlig, bool mdIsLocal, DateTime? m25Date, CodedString presumedItemSource,
            IList<VibItem> vibItemsFromRf)
        {
            if (sItem.TreatmentStop?.StopDate != null)
            {
                // The last two terms are joined by &&. Example: with no inRfM25Prescription the
                // first two tests hold, so incomingIsStop is true. With stop dates on the 10th and
                // the 12th the days differ, so it is true unless the entry was already
                // AutomaticallyStopped.
                var incomingIsStop = inRfM25Prescription?.AutomaticallyStopped != true &&
                                     (inRfM25Prescription?.TreatmentStop?.StopDate == null ||
                                      inRfM25Prescription?.TreatmentStop?.StopDate.Date !=
                                      sItem.TreatmentStop.StopDate.Date ||
                                      inRfM25Prescription.TreatmentStop?.IsStopped(clock) != true &&
                                      sItem.TreatmentStop.IsStopped(clock, true));

                // This is true when there is no persisted item or stop date, when the days differ,
                // or when the persisted stop is not yet in effect while the incoming one is.
                var persistedIsStop = persistedItem?.TreatmentStop?.StopDate == null ||
                                      persistedItem.TreatmentStop.StopDate.Date !=
                                      sItem.TreatmentStop.StopDate.Date ||
                                      (persistedItem.TreatmentStop?.IsStopped(clock) != true &&
                                       sItem.TreatmentStop.IsStopped(clock, true));
                // This only fills a missing external stopper name. It needs the exact same stop
                // date, not just the same day, and a persisted stop not made by a user.
                var storeAsStopped = persistedItem?.TreatmentStop != null &&
                                     persistedItem.TreatmentStop.StopDate == sItem?.TreatmentStop?.StopDate &&
                                     !persistedItem.TreatmentStop.StoppedActivelyByUser &&
                                     !string.IsNullOrWhiteSpace(sItem.TreatmentStop?.StoppedByExternalName) &&
                                     string.IsNullOrWhiteSpace(persistedItem.TreatmentStop?.StoppedByExternalName);

                var updatedPrevId = false;
                // updatedPrevId is true only when a previous head exists and its stop day differs
                // from the incoming one. This guarantees prevHead is non-null where it is used
                // below.
                var prevHead = vibItemRepository.LoadPreviousItemIfStillHeadAndInVib(persistedItem?.Id, persistedItem?.ExternalId, persistedItem?.RfId, persistedItem?.PatientId);
                if (prevHead != null)
                {
                    updatedPrevId = sItem.TreatmentStop?.StopDate.Date != prevHead.TreatmentStop?.StopDate.Date;
                }

                // An M251 with an unanswered ShouldBeStopped question, under a local multidose
                // doctor and not registering as Libansvarlig, is routed to the stopper. That
                // happens when the incoming stop is new, or when a RegistrationOnly item's stop
                // differs. The return then skips all later updates, including the wrapped item's
                // date.
                if ((persistedItem != null) && !isRegisteringAsLibansvarlig &&
                    mdIsLocal &&
                    processingM251 && sItem.PrescriptionQuestions != null &&
                    sItem.PrescriptionQuestions.Any(y => y.Type.V == PrescriptionQuestionTypes.ShouldBeStopped.V && y.Answer == null))
                {
                    if (incomingIsStop || persistedItem.PrescriptionType == PrescriptionType.RegistrationOnly && persistedIsStop)
                    {
                        reseptStopper.Stop(persistedItem.Id, "", SeponeringReasonM25.TreatmentFinished, sItem.TreatmentStop.StopDate, false, RecallReasonCodes.None);
                        return;
                    }
                }

                if (incomingIsStop || persistedIsStop || updatedPrevId)
                {
                    // The new stop prefers PersistedStopDateTime. An unset ActionTime (MinValue)
                    // is replaced by m25Date, or stays MinValue when m25Date is null. The stop is
                    // never marked as made by a user.
                    var treatmentStop = new TreatmentStop(sItem.TreatmentStop.PersistedStopDateTime ??
                                                           sItem.TreatmentStop.StopDate)
                    {
                        StoppedActivelyByUser = false,
                        Comment = sItem.TreatmentStop.Comment, Reason = sItem.TreatmentStop.Reason,
                        ActionTime = sItem.TreatmentStop.ActionTime == DateTime.MinValue
                            ? (m25Date ?? DateTime.MinValue)
                            : sItem.TreatmentStop.ActionTime,
                        StoppedByUserId = null, StoppedByExternalName = sItem.TreatmentStop.StoppedByExternalName
                    };
                    // The persisted item is dropped, so only the vibItemsFromRf entry gets the
                    // stop, when three things hold. It is not the incoming prescription already
                    // stopped. It shares the entry's external id, is pending M1, RegistrationOnly
                    // or NotInRf, or was replaced by this item. Its NewReseptId differs from the
                    // ReseptId.
                    if (persistedItem != null && !(persistedItem.RfId == sItem.ReseptId && 
                                                   !string.IsNullOrWhiteSpace(sItem.ReseptId) && 
                                                   sItem.TreatmentStop.IsStopped(clock, true)) 
                        && ((persistedItem.ExternalId != null && persistedItem.ExternalId == inRfM25Prescription?.ExternalId) || 
                            VibItemStates.IsInPendingM1State(persistedItem.CurrentState) || persistedItem.PrescriptionType == PrescriptionType.RegistrationOnly ||
                            persistedItem.CurrentState == VibItemStates.NotInRf
                            || (persistedItem.PreviousVibItemId != Guid.Empty && persistedItem.PreviousVibItemId == sItem.InternalId)) 
                        && persistedItem.NewReseptId != sItem.ReseptId)
                    {
                        persistedItem = null;
                    }

                    // Only a history head is changed here, and only when the incoming stop counts
                    // as new.
                    if (persistedItem != null && incomingIsStop && persistedItem.IsHeadOfHistoryChain)
                    {
                        if (persistedItem.InVib)
                        {
                            persistedItem.AutomaticallyStopped = treatmentStop.IsStopped(clock, true);
                            sItem.MatchedItemStopUpdatedInSession = true;
                        }

                        var pendingCancel = false;
                        // A persisted item outside Vib whose RfId appears in the incoming history
                        // is taken as pending cancellation, which blocks the undo below.
                        if (persistedItem.RfId != sItem.ReseptId && sItem.RfIdHistoryInfo?.RfIds?.Contains(persistedItem.RfId) == true &&
                            !persistedItem.InVib)
                        {
                            pendingCancel = true;
                        }

                        // A pending M1 whose stop is already in effect is undone. The undone
                        // record then receives the stop, and its state is copied to the item and
                        // to the vibItemsFromRf entry.
                        if (!pendingCancel && persistedItem.CurrentState == VibItemStates.M1Pending &&
                            !persistedItem.PreviousVibItemId.IsEmpty() && treatmentStop.IsStopped(clock, true))
                        {
                            var undone = vibItemRepository.UndoPendingM1ByPreviousId(persistedItem.PreviousVibItemId);
                            if (undone != null)
                            {
                                sItem.CurrentVibItemState = undone.CurrentState;
                                if (inRfM25Prescription != null)
                                {
                                    vibItemsFromRf[vibItemsFromRf.IndexOf(inRfM25Prescription)].CurrentState = undone.CurrentState;
                                }

                                persistedItem = undone;
                            }
                        }

                        persistedItem.TreatmentStop = treatmentStop;
                        persistedItem.ItemSource = presumedItemSource;
                        vibItemRepository.Update(persistedItem, VibItemUpdateFlags.None);
                    }

                    // The register copy gets the stop separately unless it is the same record that
                    // was just updated. If it has no external id of its own, the persisted item's
                    // id is used when there is a persisted item.
                    if (inRfM25Prescription != null && inRfM25Prescription.Id != persistedItem?.Id)
                    {
                        inRfM25Prescription.TreatmentStop = treatmentStop;
                        // The AutomaticallyStopped flag follows whether the new stop is already in
                        // effect by the clock.
                        inRfM25Prescription.AutomaticallyStopped = treatmentStop.IsStopped(clock, true);
                        inRfM25Prescription.ItemSource = presumedItemSource;
                        vibItemRepository.Update(inRfM25Prescription, VibItemUpdateFlags.None);
                        var extId = (inRfM25Prescription.ExternalId ?? persistedItem?.ExternalId);
                        if (extId != null)
                        {
                            vibItemRepository.UpdateExternalId(inRfM25Prescription.Id, extId);
                        }
                    }

                    // The previous head receives the same stop. The persisted item's flag is only
                    // changed in memory by this step.
                    if (persistedItem?.IsHeadOfHistoryChain == true && updatedPrevId)
                    {
                        prevHead.TreatmentStop = treatmentStop;
                        prevHead.AutomaticallyStopped = persistedItem.AutomaticallyStopped = treatmentStop.IsStopped(clock, true);
                        vibItemRepository.Update(prevHead, VibItemUpdateFlags.None);
                        sItem.MatchedItemStopUpdatedInSession = true;
                    }
                }
                else if (storeAsStopped)
                {
                    // The incoming stop object itself is stored, which brings in the external
                    // stopper name.
                    persistedItem.TreatmentStop = sItem.TreatmentStop;
                    vibItemRepository.Update(persistedItem, VibItemUpdateFlags.None);
                }

                // Runs after every path except the stopper's early return.
                sItem.ExternalVibItem?.UpdateTreatmentStopDate(sItem.TreatmentStop.StopDate);
            }
        }

        /// <summary>
        /// Acts only when the item has a LibId, is not Eresept, and the repository reports an
        /// external id reset for that LibId within treatmentExternalIdResets. The item is then
        /// stored as a new record outside Vib with a M25 source. The result is converted from the
        /// record that LoadPreviousVibItemById returns for the new id. In every other case it
        /// returns null.
        /// </summary>
        public SamstemmingItem PersistSingleExternalItemIfNeeded(SamstemmingItem externalItem, 
            List<Guid> treatmentExternalIdResets, PatientLimitedInfo patientLimitedInfo, DateTime? lastKnownM96Query)
        {
            SamstemmingItem result = null;
            if (externalItem != null)
            {
                if (externalItem.LibId != null && externalItem.Type != PrescriptiontypeM25.Eresept &&
                    vibItemRepository.TreatmentHadExternalIdReset(externalItem.LibId, treatmentExternalIdResets))
                {
                    var newVibItem = externalItem.IncomingVibItem;
                    // An existing non-empty id is kept; only an empty id is replaced.
                    newVibItem.Id = newVibItem.Id == Guid.Empty ? SequentialGuid.NewGuid() : newVibItem.Id;
                    newVibItem.ItemSource = externalItem.FromKj
                        ? CodingSystems.ItemSource.M25FromKj
                        : CodingSystems.ItemSource.M25FromRf;

                    MultidoseProposedLibStatus.SetMultidoseStatus(newVibItem);

                    newVibItem.InVib = false;
                    vibItemRepository.Update(newVibItem, VibItemUpdateFlags.PersistM1Document);
                    result = samstemmingConverter.FromVibItem(
                        vibItemRepository.LoadPreviousVibItemById(newVibItem.Id), patientLimitedInfo, lastKnownM96Query, isExternal: true);
                    result.FromM25 = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Always persist from external M96 messages, since these 
        /// are async instructions that don't require confirmations from user
        /// </summary>
        public List<VibItem> PersistM96Message(Common.DataModel.MsgHead.V2006_05_24.MsgHead m96Message, PatientItem patient)
        {
            // fromMessageForNotification is false without a message. In that case m96Items stays
            // empty, and every stored item below counts as missing from the message.
            var m96Items = new List<VibItem>();
            var fromMessageForNotification = false;
            if (m96Message != null)
            {
                var m96Processor = new FM.Core.Businesslogic.ReseptFormidler.M96Processor(m96Message);
                // Pasientreservasjon set to true limits the NotInRf changes at the end to items
                // registered by the current user.
                fromMessageForNotification = m96Processor.M96Message.Pasientreservasjon == true;
                // Items are built with the Rf source and the message's GenDate.
                m96Items = vibItemBuilder.ConvertAndCreateVibItemForExternalResept(
                    patient.Id, m96Processor, m96Message.MsgInfo.GenDate, true, null, CodingSystems.ItemSource.Rf, null, false);

                // Collects the RfId pairs linked in this pass, so every item can later receive the
                // whole chain and not just its direct neighbour.
                var idChains = new ReseptIdChains();
                
                if (m96Items != null && m96Items.Count > 0)
                {
                    for (int i = 0; i < m96Items.Count; i++)
                    {
                        var headItem = m96Items[i];
                        if (!headItem.InVib)
                        {
                            // Only the first item in the message whose NewReseptId equals this
                            // item's RfId is treated as its predecessor.
                            var currentHead = m96Items.FirstOrDefault(r =>
                                r.NewReseptId == headItem.RfId);
                            var linkPrevChain = currentHead != null;
                            if (linkPrevChain)
                            {
                                if (!currentHead.InVib) //latest in chain
                                {
                                    if (currentHead.Id != headItem.PreviousVibItemId || currentHead.IsHeadOfHistoryChain) //No need to link if we already have correct linking
                                    {
                                        var merge = vibLinker.LinkRemoteItemsAutomatically(
                                            patient.Id, headItem.Id, currentHead.Id, headItem.ExternalId,
                                            userIsLibAnsvarlig: patient.CurrentMultidoseDoctor?.LocalUser != null);
                                        if (merge != null)
                                        {
                                            // The merged item takes this slot, and the predecessor
                                            // is reloaded into both its list slot and the local
                                            // variable. The history pairs are then added both
                                            // ways, flagged as M25 when either source comes from
                                            // M25.
                                            m96Items[i] = merge;
                                            m96Items[m96Items.IndexOf(currentHead)] = currentHead =
                                                vibItemRepository.LoadVibItemById(currentHead.Id, false);
                                            idChains.AddLinkPair(merge.RfId, currentHead.RfId);
                                            var m25 = (CodingSystems.ItemSource.FromM25(merge.ItemSource) ||
                                                       CodingSystems.ItemSource.FromM25(currentHead.ItemSource));
                                            m96Items[i].RfIdHistoryInfo.AddPair(currentHead.RfId, currentHead.NewReseptId, m25);
                                            m96Items[m96Items.IndexOf(currentHead)].RfIdHistoryInfo.AddPair(headItem.RfId, headItem.NewReseptId, m25);
                                        }
                                    }
                                }
                                else if (currentHead.Id != headItem.PreviousVibItemId) //Has already been processed from somewhere - undo any pending updates
                                {
                                    vibItemRepository.UndoPendingM1ByPreviousId(currentHead.Id);
                                }
                            }
                            else
                            {
                                // Without a predecessor in the message, the stored item whose
                                // NewReseptId equals this RfId is used instead.
                                var existing = vibItemRepository.LoadVibItemByNewReseptId(headItem.RfId);
                                if (existing != null)
                                {
                                    if (existing.Id != headItem.PreviousVibItemId || existing.IsHeadOfHistoryChain)
                                    {
                                        if (!existing.InVib)
                                        {
                                            // A stored predecessor outside Vib is moved to NotInRf
                                            // before linking. This happens when its state machine
                                            // allows it, or when it is deleted, RecalledRf and
                                            // still Ekspederbar.
                                            var sm = stateMachineProvider.GetStateMachineForItem(existing);
                                            if (sm.CanSetToNotInRf ||
                                                (existing.IsDeleted &&
                                                 existing.CurrentState == VibItemStates.RecalledRf &&
                                                 existing.ReseptStatus ==
                                                 CodingSystems.ReseptStatus.Ekspederbar))
                                            {
                                                sm.SetToNotInRf(true);
                                            }

                                            var merge = vibLinker.LinkRemoteItemsAutomatically(
                                                patient.Id, headItem.Id, existing.Id, headItem.ExternalId,
                                                userIsLibAnsvarlig: patient.CurrentMultidoseDoctor?.LocalUser != null);
                                            if (merge != null)
                                            {
                                                var m25 = (CodingSystems.ItemSource.FromM25(merge.ItemSource) || CodingSystems.ItemSource.FromM25(existing.ItemSource));
                                                m96Items[i] = merge;
                                                idChains.AddLinkPair(merge.RfId, existing.RfId);
                                                m96Items[i].RfIdHistoryInfo.AddPair(existing.RfId, existing.NewReseptId, m25);
                                            }
                                        }
                                        else if (existing.Id != headItem.PreviousVibItemId)
                                        {
                                            vibItemRepository.UndoPendingM1ByPreviousId(existing.Id);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Chain sets are spread to every item only when at least one link was made in
                    // this pass.
                    if (!idChains.IsEmpty)
                    {
                        foreach (var item in m96Items)
                        {
                            item.RfIdHistoryInfo.AddIdSets(idChains.GetChainForRfId(item.RfId), 
                                idChains.GetNewReseptsForChain(item.RfId), CodingSystems.ItemSource.FromM25(item.ItemSource));
                        }
                    }
                }
            }

            // All active, future-stopped and pending-recall items are loaded, but only those in
            // Vib are compared with the message.
            var existingFromRf = vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patient.Id);
            var existingFromRfInVib = existingFromRf.Where(x => x.InVib).ToList();

            // The membership tests below use this copy taken before the comparison, so they see
            // the items as built from the message.
            var m96ItemsClone = new List<VibItem>(m96Items);

            rfFmVibComparer.CompareAndUpdate(m96Items, existingFromRfInVib, patient.Id, true);

            // Stored items not already NotInRf whose RfId is absent from the message are removed,
            // along with stopped-in-Rf items that are absent too.
            var itemsToRemove = existingFromRf.Where(x => x.CurrentState != VibItemStates.NotInRf &&
                                                          m96ItemsClone.All(y => y.RfId != x.RfId)).ToList(); 

            itemsToRemove.AddRange(vibItemRepository.LoadStoppedInRfVibItems(patient.Id).Where(x =>
                m96ItemsClone.All(y => y.RfId != x.RfId)));
            foreach (var item in itemsToRemove)
            {
                // For a notification message, items registered by another user are left unchanged.
                if (fromMessageForNotification && item.AuthoringInfo?.PrescriptionRegisteredByUserId !=
                    userInformation.UserId)
                    continue;

                var sm = stateMachineProvider.GetStateMachineForItem(item);
                // The M5Pending test reads m96Items after the comparison, not the copy.
                if (sm.CanSetToNotInRf ||
                    (item.IsDeleted && item.CurrentState == VibItemStates.RecalledRf &&
                     item.ReseptStatus == CodingSystems.ReseptStatus.Ekspederbar)
                    || (m96Items.All(x => x.RfId != item.RfId) && item.CurrentState == VibItemStates.M5Pending)
                )
                {
                    sm.SetToNotInRf(true);
                }

            }

            // Returns the message items after linking and comparison, with merged items in the
            // slots of their originals.
            return m96Items;
        }
    }
}
