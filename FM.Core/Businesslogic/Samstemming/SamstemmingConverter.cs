/*
 * Turns prescription data from three sources into SamstemmingItem objects for display: entries of
 * M251 and M252 LegemidlerIBruk messages, stored VibItems, and LibItemInfo records. For each
 * message entry, the code decodes the Base64 prescription document and builds an unpersisted
 * VibItem with state NotInRf. LoadExternalVibItemByMessageId then picks the counterpart to show,
 * either the local stored item or the incoming one. Every path ends with the same steps in the
 * same order: PopulateSamstemmingItem (message paths and stored LibItemInfo), then CanRecall, then
 * UpdateItemWithExternalVibItem (message paths), then HandleAkItem. CanRecall and IsInRf combine
 * the RF prescription status with user privileges and server configuration. The class keeps only
 * injected collaborators and no mutable state of its own, so calls do not affect one another
 * through the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Viewer;
using FM.Core.Businesslogic.MultidoseHandlers;
using FM.Core.Businesslogic.Medication;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories;
using DocumentConverter = FM.Common.DataModel.DocumentConverter;
using M1 = FM.Common.DataModel.M1.V2013_10_08;
using M25 = FM.Common.DataModel.M25.V2013_10_08;
using M251 = FM.Common.DataModel.M251.V2013_10_08;
using M252 = FM.Common.DataModel.M252.V2013_10_08;
using Forskrivning = FM.Common.DataModel.Forskrivning.V2013_10_08;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.Samstemming
{
    public class SamstemmingConverter : ISamstemmingConverter
    {
        /// <summary>
        /// Every collaborator is set once in the constructor and never reassigned. converter
        /// decodes the Base64 prescription documents carried inside M251 and M252 entries.
        /// </summary>
        private readonly FM.Common.DataModel.DocumentConverter.IRootDocumentConverter converter;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemWrapper;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IClock clock;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IUserInformation userInformation;
        private readonly IServerConfiguration serverConfiguration;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly ICreateVibItemFromEnkeltoppforingVib createVibItemFromEnkeltoppforingVib;
        private readonly FM.Core.Businesslogic.Medication.ILegemiddelMapper legemiddelMapper;
        private readonly FM.Common.ClientServerApi.IWcfMedicationService medicationService;
        private readonly FM.Common.DataModel.ICodingSystems codingSystems;
        private readonly IUserRepository userRepository;
        private readonly IInstitutionInformation institutionInformation;
        private readonly ISystemConfigurationAkItemRepository systemConfigurationAkItemRepository;
        private readonly FM.Common.ClientServerApi.IWcfAkJournalService wcfAkJournalService;

        /// <summary>
        /// Stores each dependency exactly as given, with no null checks. A missing dependency
        /// therefore only shows up as a NullReferenceException when a method that uses it runs.
        /// </summary>
        public SamstemmingConverter(FM.Common.DataModel.DocumentConverter.IRootDocumentConverter converter, 
            IVirkestoffRepository virkestoffRepository,
            IWrapVibItemsIntoVibItemInfo vibItemWrapper,
            IVibItemRepository vibItemRepository,
            IClock clock,
            ICheckUserPrivilege checkUserPrivilege,
            IUserInformation userInformation,
            IPatientRepository patientRepository,
            IServerConfiguration serverConfiguration,
            ILegemiddelRepository legemiddelRepository,
            ICreateVibItemFromEnkeltoppforingVib createVibItemFromEnkeltoppforingVib,
            FM.Core.Businesslogic.Medication.ILegemiddelMapper legemiddelMapper,
            IWcfMedicationService medicationService,
            FM.Common.DataModel.ICodingSystems codingSystems,
            IUserRepository userRepository,
            IInstitutionInformation institutionInformation,
            ISystemConfigurationAkItemRepository systemConfigurationAkItemRepository,
            IWcfAkJournalService wcfAkJournalService)
        {
            this.converter = converter;
            this.virkestoffRepository = virkestoffRepository;
            this.vibItemWrapper = vibItemWrapper;
            this.vibItemRepository = vibItemRepository;
            this.clock = clock;
            this.checkUserPrivilege = checkUserPrivilege;
            this.userInformation = userInformation;
            this.patientRepository = patientRepository;
            this.serverConfiguration = serverConfiguration;
            this.legemiddelRepository = legemiddelRepository;
            this.createVibItemFromEnkeltoppforingVib = createVibItemFromEnkeltoppforingVib;
            this.legemiddelMapper = legemiddelMapper;
            this.medicationService = medicationService;
            this.codingSystems = codingSystems;
            this.userRepository = userRepository;
            this.institutionInformation = institutionInformation;
            this.systemConfigurationAkItemRepository = systemConfigurationAkItemRepository;
            this.wcfAkJournalService = wcfAkJournalService;
        }

        /// <summary>
        /// Produces one SamstemmingItem per M251 entry, in message order, with no deduplication.
        /// Each item is marked FromM25 and head of its history chain. Guid.Parse on the entry Id
        /// throws FormatException for an Id that is not a GUID, and that aborts the whole
        /// conversion. An empty entry list gives an empty result.
        /// </summary>
        public IList<SamstemmingItem> FromM251(M251.LegemidlerIBruk m251, PatientItem patient, DateTime? lastKnownM96Query, bool fromKj)
        {
            var result = new List<SamstemmingItem>();

            // Enumerable.Any throws on a null sequence, so the message must always carry a
            // (possibly empty) entry collection.
            if (m251.EnkeltoppforingLIB.Any())
            {
                // The entries are copied with ToList so List.ForEach can be used. Each iteration
                // only adds to the local result list.
                m251.EnkeltoppforingLIB.ToList().ForEach(x =>
                {
                    // The M25 form of the entry is what the VibItem factory needs and what is kept
                    // as EVibElement.
                    var item = (M25.EnkeltoppforingLIB)x;
                    // The decoded prescription document feeds both the stop information below and
                    // PopulateSamstemmingItem. If decoding yields no Forskrivning,
                    // PopulateSamstemmingItem leaves the item untouched.
                    var resept = Utilities.ConvertReseptDokLegemiddel(x.ReseptDokLegemiddelB64, this.converter);
                    // Builds the incoming VibItem as NotInRf. The pharmacy HerId argument is null
                    // here, whereas FromM252 passes the HerId it reads from the pharmacist role.
                    var incomingVibItem = this.createVibItemFromEnkeltoppforingVib.CreateUnpersistedVibItem(item, patient, true, VibItemStates.NotInRf, null, null);
                    // Passing the entry's ReseptId means an eLib entry (non-empty ReseptId) skips
                    // the newest-on-chain comparison and only matches a local item by RfId.
                    var externalVibItem = LoadExternalVibItemByMessageId(incomingVibItem, patient.LimitedInfo, lastKnownM96Query, x.ReseptId);
                    // InternalId reuses the VibItemId of the chosen external item when there is
                    // one. Otherwise it falls back to a new sequential GUID, so the item always
                    // has an id. Delivery data, history info and the LibItemInfo view come only
                    // from the external item. HasMismatchedDosing is false when none was found.
                    // The PrescriptionNode and HasSignedM1 are first taken from the incoming
                    // item's converted M1 clone, and UpdateItemWithExternalVibItem may replace
                    // them later.
                    var samstemmingItem = new SamstemmingItem
                    {
                        LibId = Guid.Parse(x.Id),
                        InternalId = GuidUtils.GetValueOrDefaultIfNullOrEmpty(externalVibItem?.VibItemId, SequentialGuid.NewGuid()),
                        ReseptId = x.ReseptId,
                        NewReseptId = externalVibItem?.NewReseptId,
                        Type = x.Type,
                        CreateDate = x.DatoOppstart,
                        PrescriptionIssueDate = x.SistEndret,
                        TreatmentStop = Utilities.ConvertSeponering(x.Seponering, resept),
                        FromM25 = true,
                        EVibElement = item.Untyped,
                        CurrentVibItemState = VibItemStates.NotInRf,
                        PrescribedBy = GetM25PrescribedBy(x),
                        DeliveryInfo = externalVibItem?.DeliveryDetails,
                        DeliverySummaryInfo = externalVibItem?.DeliverySummaries?.ToList(),
                        PrescriptionQuestions = this.GetQuestions(x.Sporsmal),
                        MessageFromDoctor = this.GetMessageFromDoctor(x.Sporsmal),
                        IncomingVibItem = incomingVibItem,
                        ExternalVibItem = externalVibItem,
                        IsHeadOfHistoryChain = true,
                        PrescriptionNode = new PrescriptionNode(incomingVibItem?.M1ConvertedClone, incomingVibItem?.PublicMsgHead, null),
                        HasSignedM1 = incomingVibItem?.M1ConvertedClone?.Signature != null,
                        FromKj = fromKj,
                        PrescribedDate = x.DatoOppstart,
                        RfIdHistoryInfo = externalVibItem?.RfIdHistoryInfo,
                        LocalLibItemInfo = externalVibItem as LibItemInfo,
                        HasMismatchedDosing = externalVibItem?.HasMismatchingDosing ?? false
                    };

                    // This call must come before CanRecall because it sets Atc, Refusjon and
                    // IsExternal, which CanRecall and HandleAkItem read. It also overwrites Name,
                    // Dssn, SortedStrength and StopDate from the prescription document.
                    PopulateSamstemmingItem(resept, samstemmingItem);

                    // CanRecall runs before the external item's recall and RF flags are copied in
                    // by the next call. It therefore sees the NotInRf state set in the
                    // initializer, not the state of the external item.
                    samstemmingItem.CanRecall = this.CanRecall(samstemmingItem, patient.LimitedInfo);
                    // Merges the state, prescriber, signature node, discard/remove flags and id of
                    // the chosen external item into the item built from the message.
                    UpdateItemWithExternalVibItem(samstemmingItem);
                    // Runs last so that clearing the stop date for anticoagulant items is not
                    // undone by the earlier steps.
                    HandleAkItem(samstemmingItem, patient.Id);
                    result.Add(samstemmingItem);
                });
            }

            return result;
        }

        /// <summary>
        /// Copies state from the external item onto an item built from a message. The external item
        /// takes precedence over message data for state, recall reason, discard/remove flags and
        /// the prescription node. Prescriber and signature are copied only when the external item
        /// is not NotInRf. Nothing happens when the item or its external item is null.
        /// </summary>
        private static void UpdateItemWithExternalVibItem(SamstemmingItem item)
        {
            var externalItem = item?.ExternalVibItem;
            if (externalItem != null)
            {
                // Any difference in state is resolved in favour of the external item. For example,
                // a message item NotInRf whose stored item is InRf becomes InRf.
                if (item.CurrentVibItemState != externalItem.VibItemState)
                {
                    // external is more recent
                    item.CurrentVibItemState = externalItem.VibItemState;
                }

                // When the external item is still NotInRf, the prescriber and signature flag read
                // from the message are kept.
                if (externalItem.VibItemState != VibItemStates.NotInRf)
                {
                    // Overwrite info from received tb01
                    item.PrescribedBy = externalItem.PrescribedBy;
                    item.HasSignedM1 = externalItem.HasSignedM1;
                }
                
                // These flags are copied unconditionally, so a false or null on the external item
                // clears whatever the message path set.
                item.RecallReason = externalItem.RecallReason;
                item.NotRecalledInRF = externalItem.NotRecalledInRF;
                // Replaces the node built from the incoming M1 clone. The signature shown
                // therefore always follows the external item when one exists.
                item.PrescriptionNode = externalItem.PrescriptionNode; // contains signature information
                item.IsDiscarded = externalItem.IsDiscarded;
                item.IsRemoved = externalItem.IsRemovedLocally;
                // An empty VibItemId is skipped, so the id chosen when the item was built is kept.
                if (externalItem.VibItemId != Guid.Empty) // VibItemId is set on client
                {
                    item.InternalId = externalItem.VibItemId;
                }
            }
        }

        /// <summary>
        /// Works like FromM251, but the stop data of each M252 entry comes from the matching entry
        /// in stoppedList, matched by Id. Matched entries are removed from the caller's
        /// stoppedList. Whatever is left afterwards is emitted as extra items after all M252
        /// entries. For example, with M252 ids A and C and stopped ids A and B: A gets B's sibling
        /// stop data from the stopped A entry, C gets no TreatmentStop, and B is appended as its
        /// own item, giving A, C, B.
        /// </summary>
        public IEnumerable<SamstemmingItem> FromM252(M252.LegemidlerIBruk m252, PatientItem patient, DateTime? lastKnownM96Query, bool fromKj, IList<M251.EnkeltoppforingLIB> stoppedList)
        {
            var result = new List<SamstemmingItem>();

            // The pharmacy HerId is read once from the M252 roles and used for every entry,
            // including the leftover stopped entries.
            var pharmacyHerId = GetM252PharmacyHerId(m252);

            if (m252.EnkeltoppforingLIB.Any())
            {
                m252.EnkeltoppforingLIB.ToList().ForEach(x =>
                {
                    var item = (M25.EnkeltoppforingLIB)x;
                    var resept = Utilities.ConvertReseptDokLegemiddel(x.ReseptDokLegemiddelB64, this.converter);
                    var incomingVibItem = this.createVibItemFromEnkeltoppforingVib.CreateUnpersistedVibItem(item, patient, true, VibItemStates.NotInRf, null, pharmacyHerId);
                    var externalVibItem = LoadExternalVibItemByMessageId(incomingVibItem, patient.LimitedInfo, lastKnownM96Query, x.ReseptId);

                    // The match uses plain string equality on Id. stoppedList may be null, in
                    // which case no entry is ever stopped.
                    var stoppedItem = stoppedList?.FirstOrDefault(sl => sl.Id == x.Id);
                    TreatmentStop treatmentStop = null;

                    if (stoppedItem != null)
                    {
                        // The stop date and reason come from the stopped entry's Seponering. The
                        // external-user flag is computed from the M252 entry itself.
                        treatmentStop = Utilities.ConvertSeponering(stoppedItem.Seponering, resept, Utilities.StoppedByExternalUser(item));
                        // Removing the matched entry keeps the loop at the end from emitting a
                        // duplicate item. It also mutates the list the caller passed in.
                        stoppedList.Remove(stoppedItem);
                    }

                    // Apart from the stop handling and UseM251OrgForStopInfo, this initializer
                    // matches the one in FromM251. An M252 entry without a stopped counterpart
                    // gets no TreatmentStop, whatever its own content.
                    var samstemmingItem = new SamstemmingItem
                    {
                        LibId = Guid.Parse(x.Id),
                        InternalId = GuidUtils.GetValueOrDefaultIfNullOrEmpty(externalVibItem?.VibItemId, SequentialGuid.NewGuid()),
                        ReseptId = x.ReseptId,
                        NewReseptId = externalVibItem?.NewReseptId,
                        Type = x.Type,
                        CreateDate = x.DatoOppstart,
                        PrescriptionIssueDate = x.SistEndret,
                        TreatmentStop = treatmentStop,
                        UseM251OrgForStopInfo = stoppedItem != null,
                        FromM25 = true,
                        PrescriptionQuestions = this.GetQuestions(x.Sporsmal),
                        MessageFromDoctor = this.GetMessageFromDoctor(x.Sporsmal),
                        EVibElement = item.Untyped,
                        CurrentVibItemState = VibItemStates.NotInRf,
                        PrescribedBy = GetM25PrescribedBy(x),
                        IncomingVibItem = incomingVibItem,
                        ExternalVibItem = externalVibItem,
                        IsHeadOfHistoryChain = true,
                        PrescriptionNode = new PrescriptionNode(incomingVibItem?.M1ConvertedClone, incomingVibItem?.PublicMsgHead, null),
                        HasSignedM1 = incomingVibItem?.M1ConvertedClone?.Signature != null,
                        FromKj = fromKj,
                        PrescribedDate = x.DatoOppstart,
                        LocalLibItemInfo = externalVibItem as LibItemInfo,
                        RfIdHistoryInfo = externalVibItem?.RfIdHistoryInfo,
                        HasMismatchedDosing = externalVibItem?.HasMismatchingDosing ?? false
                    };

                    PopulateSamstemmingItem(resept, samstemmingItem);
                    
                    samstemmingItem.CanRecall = this.CanRecall(samstemmingItem, patient.LimitedInfo);
                    UpdateItemWithExternalVibItem(samstemmingItem);
                    HandleAkItem(samstemmingItem, patient.Id);
                    result.Add(samstemmingItem);
                });
            }

            // Handles stopped entries that had no M252 counterpart. Each one becomes an item built
            // from its own Seponering, with the same population, recall, merge and anticoagulant
            // steps as above.
            if (stoppedList != null)
            {
                // Iterating over a copy keeps this loop independent of the list mutated in the
                // first loop. By this point no further removals happen.
                stoppedList.ToList().ForEach(x =>
                {
                    var item = (M25.EnkeltoppforingLIB)x;
                    var resept = Utilities.ConvertReseptDokLegemiddel(x.ReseptDokLegemiddelB64, this.converter);
                    var incomingVibItem = this.createVibItemFromEnkeltoppforingVib.CreateUnpersistedVibItem(item, patient, true, VibItemStates.NotInRf, null, pharmacyHerId);
                    var externalVibItem = LoadExternalVibItemByMessageId(incomingVibItem, patient.LimitedInfo, lastKnownM96Query, x.ReseptId);
                    // Unlike the initializers above, this one does not set NewReseptId,
                    // DeliveryInfo, RfIdHistoryInfo or HasMismatchedDosing. Those keep their
                    // SamstemmingItem defaults unless UpdateItemWithExternalVibItem sets them.
                    var samstemmingItem = new SamstemmingItem
                    {
                        LibId = Guid.Parse(x.Id),
                        InternalId = GuidUtils.GetValueOrDefaultIfNullOrEmpty(externalVibItem?.VibItemId, SequentialGuid.NewGuid()),
                        ReseptId = x.ReseptId,
                        Type = x.Type,
                        CreateDate = x.DatoOppstart,
                        PrescriptionIssueDate = x.SistEndret,
                        TreatmentStop = Utilities.ConvertSeponering(x.Seponering, resept, Utilities.StoppedByExternalUser(item)),
                        FromM25 = true,
                        PrescriptionQuestions = this.GetQuestions(x.Sporsmal),
                        MessageFromDoctor = this.GetMessageFromDoctor(x.Sporsmal),
                        EVibElement = item.Untyped,
                        CurrentVibItemState = VibItemStates.NotInRf,
                        PrescribedBy = GetM25PrescribedBy(x),
                        IncomingVibItem = incomingVibItem,
                        ExternalVibItem = externalVibItem,
                        IsHeadOfHistoryChain = true,
                        PrescriptionNode = new PrescriptionNode(incomingVibItem?.M1ConvertedClone, incomingVibItem?.PublicMsgHead, null),
                        HasSignedM1 = incomingVibItem?.M1ConvertedClone?.Signature != null,
                        FromKj = fromKj,
                        PrescribedDate = x.DatoOppstart,
                        LocalLibItemInfo = externalVibItem as LibItemInfo,
                    };

                    // The same four-step tail as the other paths, in the same order. CanRecall
                    // must follow PopulateSamstemmingItem, and HandleAkItem must come last.
                    PopulateSamstemmingItem(resept, samstemmingItem);
                    samstemmingItem.CanRecall = this.CanRecall(samstemmingItem, patient.LimitedInfo);
                    UpdateItemWithExternalVibItem(samstemmingItem);
                    HandleAkItem(samstemmingItem, patient.Id);
                    result.Add(samstemmingItem);
                });
            }

            return result;
        }

        /// <summary>
        /// Returns the HerId of the first role coded as pharmacist. It returns an empty string,
        /// never null, when Rolle is null, when no pharmacist role exists, or when that role has no
        /// organisation or HerId. Every role scanned must have a non-null Rolle1.
        /// </summary>
        private static string GetM252PharmacyHerId(M252.LegemidlerIBruk item)
        {
            return item.Rolle?.Any(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.Pharmacist.V) == true
                ? item.Rolle.FirstOrDefault(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.Pharmacist.V).Organisasjon?.HerId?.Id ?? String.Empty
                : string.Empty;
        }

        /// <summary>
        /// Get VibItemInfo for items where there may be a difference in the local client's current state and the state in RF.
        /// In this case we want to consider an item from RF as an external item/object and present this list to the local client
        /// to get a conclusive list of the items from RF.
        /// </summary>
        /// <param name="vibItem"></param>
        /// <param name="patientLimitedInfo"></param>
        /// <param name="lastKnownM96Query"></param>
        /// <param name="eLibReseptId"></param>
        /// <returns></returns>
        private VibItemInfoBase LoadExternalVibItemByMessageId(VibItem vibItem, PatientLimitedInfo patientLimitedInfo, DateTime? lastKnownM96Query, string eLibReseptId)
        {
            // A local item with the same RfId always wins and is wrapped as it is. The repository
            // is only asked when the incoming item has an RfId.
            var localVibItem = vibItem?.RfId != null
                ? vibItemRepository.LoadVibItemByMessageId(vibItem.RfId, true, true, true)
                : null;

            if (localVibItem != null)
            {
                // The patient info and last query time are passed through to the wrapper unchanged
                // on every return path.
                return vibItemWrapper.WrapSingleVibItem(localVibItem, patientLimitedInfo, lastKnownM96Query);
            }

            // Item is not in local db - but there are other situations. 
            if (vibItem != null)
            {
                // 1. If RF has an item which is newer than/as new the item we have locally we don't use it. Ignored for eLibs.
                if (vibItem.ExternalId.HasValue && string.IsNullOrEmpty(eLibReseptId))
                {
                    // Only non-eLib items that have an ExternalId are compared against the newest
                    // local item on the same external chain.
                    localVibItem = vibItemRepository.LoadMostRecentItemOnChainByExternalIdForExternal(vibItem.ExternalId.Value, true);
                    if (localVibItem != null)
                    {
                        var localLibItemInfo = vibItemWrapper.WrapSingleVibItem(localVibItem, patientLimitedInfo, lastKnownM96Query) as LibItemInfo;
                        // Works out the registration code to test. It is ImportedRegistration when
                        // the local item is NotInRf, an imported draft, or marked as an imported
                        // registration, and also has a multidose type other than Eresept.
                        // Otherwise it is the item's own prescription type code. For example, a
                        // NotInRf local item with a non-Eresept multidose type counts as an
                        // imported registration.
                        var importedRegistrationStatus = (localVibItem.CurrentState == VibItemStates.NotInRf
                                                          || localVibItem.CurrentDraftState == DraftStates.Imported
                                                          || localLibItemInfo?.ImportedRegStatus == CodingSystems.PrescriptionType.ImportedRegistration.V)
                                                         && localVibItem.MultidosePrescriptionType != null
                                                         && localVibItem.MultidosePrescriptionType.V != CodingSystems.PrescriptiontypeM25.Eresept.V
                            ? CodingSystems.PrescriptionType.ImportedRegistration.V
                            : localVibItem.PrescriptionType.V;

                        // Only registrations and drafts are kept in preference to the incoming
                        // item. Any other local prescription type falls through to the incoming
                        // item.
                        if (CodingSystems.PrescriptionType.IsRegistration(localVibItem.PrescriptionType, importedRegistrationStatus) || localVibItem.IsDraft)
                        {
                            // The comparison date is the creation time of the local item, unless
                            // the draft chain has a last non-draft item. In that case the
                            // non-draft item's state-change date is used and that item becomes the
                            // candidate.
                            var previousDate = localVibItem.PrescriptionCreateTime;
                            var lastNonDraftFromImport = vibItemRepository.LoadLastNonDraftInDraftChain(localVibItem.Id, false, false);
                            // When a non-draft item is found, that item, not the draft, is the one
                            // returned below.
                            if (lastNonDraftFromImport != null)
                            {
                                previousDate = lastNonDraftFromImport.StateChangeDate;
                                localVibItem = lastNonDraftFromImport;
                            }

                            // The local item is kept when it is as new as the incoming one or
                            // newer. For example, local 10:00 against incoming 09:00 keeps the
                            // local item, while incoming 11:00 falls through to the incoming item.
                            if (previousDate >= vibItem.PrescriptionCreateTime)
                            {
                                return vibItemWrapper.WrapSingleVibItem(localVibItem, patientLimitedInfo, lastKnownM96Query);
                            }
                        }
                    }
                }
            }
            // 2. If RF has a resc which is either a new prescription or an update to one we already have we use the item from RF.
            // "No need to check anything this is the normal scenario - woohoo!"
            return vibItemWrapper.WrapSingleVibItem(vibItem, patientLimitedInfo, lastKnownM96Query);
        }

        /// <summary>
        /// Builds a SamstemmingItem from a stored VibItem using the wrapper's LibItemInfo view. It
        /// throws ArgumentException when the wrapper yields anything other than a LibItemInfo. The
        /// item is also cast to VibItem in several places, so any other IVibItem implementation
        /// fails. PreviousItem is filled recursively, one link at a time along PreviousVibItemId.
        /// </summary>
        public SamstemmingItem FromVibItem(IVibItem item, PatientLimitedInfo patientLimitedInfo, DateTime? lastKnownM96Query, bool isExternal)
        {
            var libItemInfo = this.vibItemWrapper.WrapSingleVibItem(item as VibItem, patientLimitedInfo, lastKnownM96Query) as LibItemInfo;
            if (libItemInfo == null)
            {
                throw new ArgumentException("Converting from non-LIB Vib Item");
            }

            // Find previous Vibitem in chain if one exists (only show from current activity chain)
            VibItem previousVibItem = null;
            // The previous item is looked up only for the unsent states Draft, M1Pending, M1Failed
            // and NotInRf. Items in any other state never get a PreviousItem.
            if (libItemInfo.VibItemState == VibItemStates.Draft || libItemInfo.VibItemState == VibItemStates.M1Pending || libItemInfo.VibItemState == VibItemStates.M1Failed || libItemInfo.VibItemState == VibItemStates.NotInRf)
            {
                // previous item can also be a discarded item
                if (libItemInfo.PreviousVibItemId != Guid.Empty && !isExternal) // "full chain" can't be in RF...
                {
                    // The lookup is skipped for external items and when PreviousVibItemId is
                    // empty. The loaded item may be a discarded one.
                    previousVibItem = this.vibItemRepository.LoadVibItemById(libItemInfo.PreviousVibItemId, false, false, true);
                }
            }

            // Stops a chain that points to itself. Without this check, the recursive PreviousItem
            // conversion below would never end.
            if (previousVibItem != null && previousVibItem.Id == item.Id)
            {
                throw new ArgumentException("The VibItem Id is the same as its PreviousVibItemId.");
            }

            // A registration-only item counts as renewed from RF only when RegIsRenewal accepts
            // the latest non-registration item in its history group.
            var regIsRenewedFromRf = libItemInfo.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly && RegIsRenewal(libItemInfo.HistoryGroupId);
            // An imported prescription that has a public M1 document id was imported with
            // prescription changes.
            var isResceptImportedPrescription = libItemInfo.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription && libItemInfo.PublicM1DocumentId != null;

            var prescription = item.Prescription;
            // For external imported prescriptions, the public M1 prescription replaces the item's
            // own prescription for issue date, Bruk, refund, SPC link and expiry.
            if (isResceptImportedPrescription && isExternal && ((VibItem)item).PublicM1Resept != null)
            {
                prescription = ((VibItem)item).PublicM1Resept;
            }

            // For automatically stopped items, the persisted stop time is used instead of the stop
            // date in the preliminary StopDate below and in stopDate further down.
            var stopped = ((VibItem)item).AutomaticallyStopped;
            // Dssn uses the wrapper's value only for a recall-re-requested draft state on external
            // or non-head items; otherwise it uses the item's own value. PreviousItem recursion is
            // skipped for NotInRf even when a previous item was loaded. RecallProposedBy is filled
            // only when a requester id exists and the current user may see it. StopDate here is
            // provisional and is replaced further down. Questions are split so that
            // MessageFromDoctor entries go only to MessageFromDoctor.
            var samstemmingItem = new SamstemmingItem
            {
                Name = item.PrescriptionName,
                ReseptId = item.RfId,
                LibId = item.ExternalId,
                InternalId = item.Id,
                CreateDate = item.PrescriptionCreateTime,
                CreatedBy = item?.AuthoringInfo?.LastChangeMadeByUserId,
                LastEditedBy = item?.AuthoringInfo?.LastEditedBy,
                PrescriptionIssueDate = prescription.Forskrivningsdato,
                NewReseptId = item.NewReseptId,
                TreatmentStop = item.TreatmentStop,
                Type = item.PrescriptionType,
                Bruk = prescription.ReseptDokLegemiddel?.Forskrivning?.Bruk != null ? GetBruk(prescription.ReseptDokLegemiddel.Forskrivning.Bruk) : null,
                Atc = item.Atc,
                SortedStrength = libItemInfo.SortedStrength,
                Bruksomrade = prescription.ReseptDokLegemiddel?.Forskrivning?.Bruksomrade,
                Dssn = (isExternal || !libItemInfo.IsHeadOfHistoryChain) && libItemInfo.CurrentDraftState == DraftStates.ReRecallRequested
                    ? libItemInfo.Dssn
                    : item.DssnWithForholdsRegel,
                ActiveIngredient = (item.VirkestoffList != null && item.VirkestoffList.Any())
                    ? string.Join(", ", item.VirkestoffList.Select(x => x.Name))
                    : null,
                FromM25 = false,
                CurrentVibItemState = libItemInfo.VibItemState,
                IsProposedToSeponate = libItemInfo.IsProposedToSeponate,
                DraftState = item.CurrentDraftState,
                PreviousItem = previousVibItem != null && libItemInfo.VibItemState != VibItemStates.NotInRf ? this.FromVibItem(previousVibItem, patientLimitedInfo, lastKnownM96Query, isExternal) : null,
                Refusjon = GetRefusjon(prescription),
                Reit = libItemInfo.Reiterasjon.ToString(),
                PackageInformationDetails = libItemInfo.PackageInformationDetails,
                DeliveryInfo = libItemInfo.DeliveryDetails,
                DeliverySummaryInfo = libItemInfo.DeliverySummaries?.ToList(),
                RequiresDrugAuthorization = libItemInfo.RequiresDrugAuthorization,
                ProposedBy = libItemInfo.LastEditedBy,
                VibItemCanAccept = libItemInfo.CanAccept,
                VibItemCanReject = libItemInfo.CanReject,
                CanBeAnticoagulant = item.CanBeAnticoagulant,
                IsAnticoagulant = item.IsAnticoagulant,
                LocalLibItemInfo = libItemInfo,
                CaveItems = libItemInfo.CaveItems,
                RecallReason = libItemInfo.RecallReason,
                NotRecalledInRF = libItemInfo.NotRecalledInRF,
                IsRegRenewedFromRf = regIsRenewedFromRf,
                ReseptDokLegemiddel = prescription.ReseptDokLegemiddel,
                IsHeadOfHistoryChain = item.IsHeadOfHistoryChain,
                SpcLink = GetSpcLinkForVibItem(prescription.ReseptDokLegemiddel),
                StopDate = stopped ? item.TreatmentStop?.PersistedStopDateTime : item.TreatmentStop?.StopDate,
                Deleted = item.IsDeleted,
                HasSignedM1 = libItemInfo.HasSignedM1,
                IsDraftRecall = libItemInfo.IsDraftRecall,
                RecallProposedBy = item.RecallRequestedByUserId != null ? this.checkUserPrivilege.CanViewRecallRequestedBy(this.userInformation.User, libItemInfo.Item.IsDraft, this.userInformation.IsUserAuthenticated) ? this.userRepository.GetUserByUserId(item.RecallRequestedByUserId.Value) : null : null,
                DraftRecallComment = libItemInfo.RecallReason,
                IsDraftChainFromImport = libItemInfo.IsDraftChainFromImport,
                StateInRf = libItemInfo.RfReseptStatus,
                CanUndo = libItemInfo.CanUndo,
                ExternalVibItem = libItemInfo,
                IsDiscarded = libItemInfo.IsDiscarded,
                DiscardComment = libItemInfo.DiscardComment,
                IsRemoved = libItemInfo.IsRemovedLocally,
                IsFullyDelivered = item.HasBeenDelivered,
                PrescriptionNode = new PrescriptionNode(item.M1ConvertedClone, item.PublicMsgHead, null),
                IsExternal = isExternal,
                FromKj = CodingSystems.ItemSource.FromKj(item.ItemSource),
                IsPaperM8 = CodingSystems.ItemSource.FromPaperM8(item.ItemSource),
                PrescriptionOwnerUserRole = libItemInfo.PrescriptionOwnerUserRole,
                PrescriptionQuestions = libItemInfo.PrescriptionQuestions?.Where(q => q.Type.V != CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V).ToList(),
                MessageFromDoctor = libItemInfo.PrescriptionQuestions?.Where(q => q.Type.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V).ToList(),
                ImportedWithReseptChanges = isResceptImportedPrescription && !isExternal,
                DischargeState = ((VibItem)item).DischargeState,
                EpjStatus = ((VibItem)item).EpjStatus,
                IsKosttilskudd = item.Prescription?.Legemiddel?.ReseptGruppe == CodingSystems.PrescriptionGroup.ReseptGruppeK.V,
                IsStoppedRfNotRecalled = libItemInfo.NeedsPllHandlingForStopped,
                AutoStopped = stopped,
                StateChangedDate = item.StateChangeDate,
                RfIdHistoryInfo = item.RfIdHistoryInfo,
                HasMismatchedDosing = libItemInfo.HasMismatchingDosing,
            };

            // Evaluated after the initializer because it reads StateInRf, NotRecalledInRF,
            // IsDraftRecall and Atc from the finished item.
            samstemmingItem.CanRecall = this.CanRecall(samstemmingItem, patientLimitedInfo);
            // Drafts keep no prescriber. For other items, the sent date falls back to GenDate when
            // ReseptSentDate is missing.
            if (!samstemmingItem.IsDraft)
            {
                samstemmingItem.UpdatePrescriber(libItemInfo.PrescribedBy, libItemInfo.OrganizationName, libItemInfo.ReseptSentDate ?? libItemInfo.GenDate, libItemInfo.Prescriber);
            }

            // CanUndo from the wrapper is narrowed only for draft recalls and proposed stops. The
            // user whose action would be undone is checked against the current user's privileges.
            if (samstemmingItem.CanUndo && (libItemInfo.IsDraftRecall || libItemInfo.IsProposedToSeponate))
            {
                // For proposed stops, the relevant user is the last editor, loaded by id. For
                // draft recalls it is the recall proposer resolved in the initializer, which may
                // be null if hidden.
                var usr = !libItemInfo.IsDraftRecall
                    ? (libItemInfo.LastEditedByUserId != null ? this.userRepository.GetUserByUserId(libItemInfo.LastEditedByUserId.Value) : null)
                    : samstemmingItem.RecallProposedBy;
                samstemmingItem.CanUndo = this.checkUserPrivilege.CanUndo(this.userInformation.User, usr?.Id, null, libItemInfo.IsDiscarded, true);
            }

            // The expiry stays null when the prescription has no ReseptDokLegemiddel. In that case
            // IsExpired is not set at all.
            DateTime? prescriptionExpiryDate = null;
            if (prescription?.ReseptDokLegemiddel != null)
            {
                // The expiry is the Sluttidspunkt of the last dosing entry only. Earlier dosing
                // entries are not considered.
                prescriptionExpiryDate = prescription.ReseptDokLegemiddel.Forskrivning.Dosering != null && prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Any() && prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Last().Sluttidspunkt != null
                    ? prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Last().Sluttidspunkt.ToDateTime()
                    : (DateTime?)null;

                // An anticoagulant-capable item with a valid AK dosing never expires by dosing
                // end.
                if (item.IsValidAkDosering && item.CanBeAnticoagulant) 
                {
                    prescriptionExpiryDate = null;
                }

                // Expired means the expiry has passed and the item is external, has no stop, or is
                // already stopped. For example, a local item with a future stop and an expiry
                // yesterday is not expired, because its stop date governs.
                samstemmingItem.IsExpired = (samstemmingItem.IsExternal || samstemmingItem.TreatmentStop == null || !samstemmingItem.IsNotStopped(this.clock))
                                            && prescriptionExpiryDate.HasValue && prescriptionExpiryDate.Value < this.clock.Now;
            }

            // Treatment will have ended the day before when expiry is midnight
            DateTime? expiryDate = samstemmingItem.IsExternal && prescriptionExpiryDate.HasValue && prescriptionExpiryDate.Value.TimeOfDay == new TimeSpan(0, 0, 0)
                ? prescriptionExpiryDate.Value.AddDays(-1d)
                : samstemmingItem.StopDate ?? prescriptionExpiryDate;

            // StopDate is used in list view. If user itemstate is not in rf found, know item is stopped if stop date is set.
            // If item is stopped, name is shown with strikethrough. For external items stopDate must be whatever is earliest of stop and expiration date.
            var stopDate = item.AutomaticallyStopped ? item.TreatmentStop?.PersistedStopDateTime : item.TreatmentStop?.StopDate;
            // Picks the displayed stop date. When both dates exist, the expiry is used if it is
            // earlier and the item is external or the expiry is after today; otherwise the stop
            // date is used. When only one exists, that one is used. For example, an external item
            // with expiry in three days and a stop in ten shows the expiry. A local item whose
            // expiry was yesterday, before a stop in ten days, shows the stop. For external items
            // the expiry has already moved back a day when it falls at midnight.
            DateTime? extExpiry = expiryDate.HasValue && stopDate.HasValue
                ? expiryDate.Value < stopDate.Value && (samstemmingItem.IsExternal || expiryDate.Value > this.clock.Now.Date)
                    ? expiryDate.Value
                    : stopDate
                : stopDate ?? expiryDate;

            // Replaces the provisional StopDate from the initializer. HandleAkItem may still clear
            // it.
            samstemmingItem.StopDate = extExpiry;

            // The patient id comes from the passed patient info, so patientLimitedInfo must be
            // non-null here.
            this.HandleAkItem(samstemmingItem, patientLimitedInfo.Id);
            return samstemmingItem;
        }

        /// <summary>
        /// Converts a list of stored items that all belong to the patient of the first item; the
        /// patient is not checked per item. The patient info and the last M95 time are loaded once
        /// and shared. An empty list returns an empty result without any repository call.
        /// </summary>
        public List<SamstemmingItem> FromVibItemList(IList<IVibItem> lib, bool isExternal)
        {
            var result = new List<SamstemmingItem>();

            if (lib.Any())
            {
                var patientId = lib.First().PatientId;
                var patientBasicInfo = this.patientRepository.GetPatientLimitedInfoById(patientId);
                // The value passed on as lastKnownM96Query is the patient's LastM95Time, read by
                // GetLastKnownM96Query.
                var lastKnownM96Query = this.GetLastKnownM96Query(patientId);

                lib.ToList().ForEach(x =>
                {
                    var samstemmingItem = this.FromVibItem(x, patientBasicInfo, lastKnownM96Query, isExternal);

                    if (!isExternal)
                    {
                        // Only local drafts get an immediate history. It holds the last non-draft
                        // item of their draft chain, converted as a non-external item.
                        if (x.IsDraft)
                        {
                            var vibItemFromDraftImport = this.vibItemRepository.LoadLastNonDraftInDraftChain(x.Id, false, false);
                            if (vibItemFromDraftImport != null)
                            {
                                samstemmingItem.ImmediateHistory = new List<SamstemmingItem> { this.FromVibItem(vibItemFromDraftImport, patientBasicInfo, lastKnownM96Query, false) };
                            }
                        }
                    }
                    
                    result.Add(samstemmingItem);
                });
            }

            return result;
        }

        /// <summary>
        /// Builds a SamstemmingItem from an already wrapped LibItemInfo, for example a search
        /// result. TreatmentStop is always null for M96 data. Otherwise it is built in the "new"
        /// style when a stop action time other than DateTime.MinValue exists. It is "old" style
        /// when only a stop date other than MinValue exists, and in that case an existing
        /// TreatmentStop is preferred over a newly built one. In any other case it is null.
        /// Proposed stops are also ignored for M96 data.
        /// </summary>
        public SamstemmingItem FromLibItemInfo(LibItemInfo libItemInfo, bool fromM96, bool fromM25, Guid? patientId = null, bool firstSamstemmingLink = false)
        {
            var item = new SamstemmingItem
            {
                Name = libItemInfo.NavnFormStyrke,
                ReseptId = libItemInfo.ReseptId,
                LibId = libItemInfo.ExternalId,
                InternalId = libItemInfo.VibItemId == Guid.Empty ? SequentialGuid.NewGuid() : libItemInfo.VibItemId,
                CreateDate = libItemInfo.PrescriptionCreateTime,
                CreatedBy = libItemInfo.Item?.AuthoringInfo?.LastChangeMadeByUserId,
                LastEditedBy = libItemInfo.Item?.AuthoringInfo?.LastEditedBy,
                PrescriptionIssueDate = libItemInfo.PrescriptionIssueDate,
                NewReseptId = libItemInfo.NewReseptId,
                TreatmentStop = fromM96 ? null : libItemInfo.VibItemTreatmentStopActionTime != null && libItemInfo.VibItemTreatmentStopActionTime.Value != DateTime.MinValue
                    ? new TreatmentStop(null) // "New" style
                    {
                        StopDate = libItemInfo.VibItemTreatmentStopDate,
                        Comment = libItemInfo.VibItemTreatmentStopComment,
                        ActionTime = libItemInfo.VibItemTreatmentStopActionTime.Value,
                        Reason = libItemInfo.VibItemTreatmentStopReason,
                        StoppedActivelyByUser = libItemInfo.VibItemTreatmentStopStoppedActivelyByUser,
                        StoppedByExternalName = libItemInfo.VibItemTreatmentStoppedByExternalName
                    }
                    : libItemInfo.VibItemTreatmentStopDate != DateTime.MinValue
                        ? libItemInfo.TreatmentStop ?? new TreatmentStop(null) // "Old" style
                        {
                            StopDate = libItemInfo.VibItemTreatmentStopDate,
                            Comment = libItemInfo.VibItemTreatmentStopComment,
                            Reason = libItemInfo.VibItemTreatmentStopReason
                        }
                        : null,
                Type = libItemInfo.Item?.PrescriptionType,
                Bruk = libItemInfo.Bruk,
                Atc = libItemInfo.AtcCode,
                SortedStrength = libItemInfo.SortedStrength,
                Bruksomrade = libItemInfo.Bruksomrade,
                Dssn = libItemInfo.DssnWithForholdsRegel,
                ActiveIngredient = (libItemInfo.VirkestoffList != null && libItemInfo.VirkestoffList.Any())
                ? string.Join(", ", libItemInfo.VirkestoffList.Select(x => x.Name))
                : null,
                FromM25 = fromM25 || CodingSystems.ItemSource.FromM25(libItemInfo.ItemSource),
                CurrentVibItemState = libItemInfo.VibItemState,
                IsProposedToSeponate = libItemInfo.IsProposedToSeponate && !fromM96,
                FromM96 = fromM96,
                Refusjon = FormatRefusjon(libItemInfo.Refusjonshjemmel, libItemInfo.RefusjonKode),
                PackageInformationDetails = libItemInfo.PackageInformationDetails,
                DeliveryInfo = libItemInfo.DeliveryDetails,
                DraftState = libItemInfo.CurrentDraftState,
                RequiresDrugAuthorization = libItemInfo.RequiresDrugAuthorization,
                CanBeAnticoagulant = libItemInfo.CanBeAnticoagulant,
                IsAnticoagulant = libItemInfo.IsAnticoagulant,
                ProposedBy = libItemInfo.LastEditedBy,
                LocalLibItemInfo = libItemInfo,
                PrescriptionNode = libItemInfo.PrescriptionNode,
                CaveItems = libItemInfo.CaveItems,
                RecallReason = libItemInfo.RecallReason,
                NotRecalledInRF = libItemInfo.NotRecalledInRF,
                IsHeadOfHistoryChain = libItemInfo.VibItemIsHeadOfHistoryChain,
                PrescriptionQuestions = libItemInfo.PrescriptionQuestions?.Where(q => q.Type.V != CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V).ToList(),
                MessageFromDoctor = libItemInfo.PrescriptionQuestions?.Where(q => q.Type.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V).ToList(),
                HasSignedM1 = libItemInfo.HasSignedM1,
                RecallProposedBy = libItemInfo.RecallProposedByUserId != null ? this.userRepository.GetUserByUserId(libItemInfo.RecallProposedByUserId.Value) : null,
                DraftRecallComment = libItemInfo.RecallReason,
                VibItemCanAccept = libItemInfo.CanAccept,
                VibItemCanReject = libItemInfo.CanReject,
                IsDraftChainFromImport = libItemInfo.IsDraftChainFromImport,
                StateInRf = libItemInfo.RfReseptStatus,
                CanUndo = libItemInfo.CanUndo,
                ExternalVibItem = libItemInfo,
                IsDraftRecall = libItemInfo.IsDraftRecall,
                IsDiscarded = libItemInfo.IsDiscarded,
                DiscardComment = libItemInfo.DiscardComment,
                IsRemoved = libItemInfo.IsRemovedLocally,
                FromKj = CodingSystems.ItemSource.FromKj(libItemInfo.ItemSource),
                IsPaperM8 = CodingSystems.ItemSource.FromPaperM8(libItemInfo.ItemSource),
                PrescriptionOwnerUserRole = libItemInfo.PrescriptionOwnerUserRole,
                ImportedWithReseptChanges = libItemInfo.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription && libItemInfo.PublicM1DocumentId != null,
                DischargeState = libItemInfo.Item?.DischargeState ?? DischargeState.NotDischarged,
                EpjStatus = libItemInfo.Item?.EpjStatus ?? EpjStatus.NotDischarged,
                IsStoppedRfNotRecalled = libItemInfo.NeedsPllHandlingForStopped,
                RfIdHistoryInfo = libItemInfo.Item?.RfIdHistoryInfo,
                HasMismatchedDosing = libItemInfo.HasMismatchingDosing
            };

            // samstemmingItem and item refer to the same object, so the changes made through
            // either name below apply to the one returned.
            var samstemmingItem = item;
            if (libItemInfo.Item != null)
            {
                // Only stored items are populated from their prescription document. That call
                // forces IsExternal to true, which is why IsExternal is assigned again below.
                this.PopulateSamstemmingItem(libItemInfo.Item.Prescription.ReseptDokLegemiddel, samstemmingItem);            
            }

            // Determine if drafts in search results should have interaction link and recall button
            var patientInfo = patientId.HasValue ? patientRepository.GetPatientLimitedInfoById(patientId.Value) : null;

            // The final IsExternal depends only on where the data came from. The item is external
            // for M96 or M25 input, or on a first samstemming link when the item source is M25.
            item.IsExternal = fromM96 || fromM25 || (firstSamstemmingLink && CodingSystems.ItemSource.FromM25(libItemInfo.ItemSource));

            // Without a patient id, CanRecall gets a null patient info.
            item.CanRecall = this.CanRecall(item, patientInfo);

            // Update prescriber
            if (!item.IsDraft)
            {
                // Here the sent date falls back to the creation time, whereas FromVibItem falls
                // back to GenDate.
                item.UpdatePrescriber(libItemInfo.PrescribedBy, libItemInfo.OrganizationName, libItemInfo.ReseptSentDate ?? libItemInfo.PrescriptionCreateTime, libItemInfo.Prescriber);
            }

            // For external draft recalls with a known patient, CanUndo stays true only if the
            // current user may undo the recall proposer's action.
            if (item.IsExternal && item.IsDraftRecall && patientId.HasValue)
            {
                item.IsDraftRecall = true;
                item.CanUndo = item.CanUndo && this.checkUserPrivilege.CanUndo(this.userInformation.User, item.RecallProposedBy?.Id, null, item.IsDiscarded, true);
            }

            // HandleAkItem needs a patient to query journals, so without a patient id the stop
            // date is left as computed.
            if (patientId.HasValue)
            {
                this.HandleAkItem(item, patientId.Value);
            }

            return item;
        }

        /// <summary>
        /// A registration counts as a renewal only if the latest non-registration item in the chain
        /// exists, was not replaced by linking, and did not come from a paper M8. It must also
        /// either have been in RF, or be an imported prescription that is neither NotInRf nor an
        /// imported draft. When there is no such item, the result is false.
        /// </summary>
        private bool RegIsRenewal(Guid treatmentId)
        {
            var lastVibItem = this.vibItemRepository.LoadLatestNonRegVibItemInChain(treatmentId);
            return lastVibItem != null
                && !lastVibItem.ReplacedByLinking
                && !CodingSystems.ItemSource.FromPaperM8(lastVibItem.ItemSource)
                && (this.vibItemRepository.HasThisVibItemBeenInRf(lastVibItem.Id) ||
                   (lastVibItem.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription
                   && lastVibItem.CurrentState != VibItemStates.NotInRf && lastVibItem.CurrentDraftState != DraftStates.Imported));
        }

        /// <summary>
        /// The first product form present in the prescription decides which SPC lookup runs:
        /// merkevare, then virkestoff, then pakning. A prescription with none of these, such as a
        /// blanding, gets null.
        /// </summary>
        private string GetSpcLinkForVibItem(M1.ReseptDokLegemiddel reseptDok)
        {
            // we only search for merkevare in Md30 and FHI - not ØLM / not reseptId
            Uri spcLink = null;
            if (reseptDok?.Forskrivning != null)
            {
                if (reseptDok.Forskrivning.LegemiddelMerkevare != null)
                {
                    spcLink = this.medicationService.GetSpcLinkForLegemiddelMerkevareId(reseptDok.Forskrivning.LegemiddelMerkevare.Id);
                }
                else if (reseptDok.Forskrivning.LegemiddelVirkestoff != null)
                {
                    spcLink = this.medicationService.GetSpcLinkForLegemiddelVirkestoffId(reseptDok.Forskrivning.LegemiddelVirkestoff.Id);
                }
                else if (reseptDok.Forskrivning.Legemiddelpakning != null)
                {
                    spcLink = this.medicationService.GetSpcLinkForLegemiddelPakningId(reseptDok.Forskrivning.Legemiddelpakning.Varenr);
                }
            }

            // Returns the link's original text, or null when no link was found.
            return spcLink != null ? spcLink.OriginalString : null;
        }

        /// <summary>
        /// Keeps only unanswered questions that are not messages from the doctor, converted with
        /// the clock. They are sorted by question type. For null or empty input the result is an
        /// empty list, not null.
        /// </summary>
        private IList<PrescriptionQuestion> GetQuestions(IList<M252.Sporsmal> questions)
        {
            var result = new List<PrescriptionQuestion>();
            if (questions != null && questions.Any())
            {
                result.AddRange(questions.Where(x => x.Svar == null && x.Kode.V != CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V).Select(q => PrescriptionQuestion.FromSporsmal(q, this.clock)));
            }

            // List.Sort is not stable, so questions of the same type may not keep their message
            // order.
            result.Sort(QuestionsSort);

            return result;
        }

        /// <summary>
        /// Same filter and sort as the M252 overload, applied to M251 questions.
        /// </summary>
        private IList<PrescriptionQuestion> GetQuestions(IList<M251.Sporsmal> questions)
        {
            var result = new List<PrescriptionQuestion>();
            if (questions != null && questions.Any())
            {
                result.AddRange(questions.Where(x => x.Svar == null && x.Kode.V != CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V).Select(q => PrescriptionQuestion.FromSporsmal(q, this.clock)));
            }

            result.Sort(QuestionsSort);

            return result;
        }

        /// <summary>
        /// The subtraction cannot overflow because the ranks only range from 0 to 4.
        /// </summary>
        private static int QuestionsSort(PrescriptionQuestion question1, PrescriptionQuestion question2)
        {
            return GetSortOrderForQuestion(question1) - GetSortOrderForQuestion(question2);
        }

        /// <summary>
        /// Ranks question types for sorting. Types not listed, including a null type, get 0 and
        /// sort first, followed by ShouldBeIncludedInLib, ShouldBeStopped, ShouldBeRenewed and
        /// OtherQuestion. For example, the list OtherQuestion, ShouldBeStopped sorts to
        /// ShouldBeStopped, OtherQuestion.
        /// </summary>
        private static int GetSortOrderForQuestion(PrescriptionQuestion question)
        {
            var sortOrder = 0;
            if (question.Type?.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V)
            {
                sortOrder = 1;
            }
            else if (question.Type?.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped.V)
            {
                sortOrder = 2;
            }
            else if (question.Type?.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed.V)
            {
                sortOrder = 3;
            }
            else if (question.Type?.V == CodingSystems.PrescriptionQuestionTypes.OtherQuestion.V)
            {
                sortOrder = 4;
            }

            return sortOrder;
        }

        /// <summary>
        /// Returns every message from the doctor, answered or not, in message order and unsorted.
        /// For null or empty input the result is an empty list.
        /// </summary>
        private IList<PrescriptionQuestion> GetMessageFromDoctor(IList<M251.Sporsmal> questions)
        {
            var result = new List<PrescriptionQuestion>();
            if (questions != null && questions.Any())
            {
                result.AddRange(questions.Where(x => x.Kode.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V).Select(q => PrescriptionQuestion.FromSporsmal(q, this.clock)));
            }

            return result;
        }

        /// <summary>
        /// M252 twin of the overload above, with the same filter and ordering.
        /// </summary>
        private IList<PrescriptionQuestion> GetMessageFromDoctor(IList<M252.Sporsmal> questions)
        {
            var result = new List<PrescriptionQuestion>();
            if (questions != null && questions.Any())
            {
                result.AddRange(questions.Where(x => x.Kode.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V).Select(q => PrescriptionQuestion.FromSporsmal(q, this.clock)));
            }

            return result;
        }

        /// <summary>
        /// Returns the name of the person in the first prescriber role, with an empty middle name.
        /// The name order follows the server setting. It returns null when there is no prescriber
        /// role. The role's Helseperson must be non-null.
        /// </summary>
        private string GetM25PrescribedBy(M251.EnkeltoppforingLIB item)
        {
            if (item.Rolle != null && item.Rolle.Any(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.Prescriber.V))
            {
                var prescriber = item.Rolle.First(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.Prescriber.V).Helseperson;
                return FormatFullName.GetFullName(prescriber.Fornavn, string.Empty, prescriber.Etternavn, this.serverConfiguration.ShowLastNameFirstInFullName);
            }

            return null;
        }

        /// <summary>
        /// M252 twin of the overload above, with the same role match and name format.
        /// </summary>
        private string GetM25PrescribedBy(M252.EnkeltoppforingLIB item)
        {
            if (item.Rolle != null && item.Rolle.Any(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.Prescriber.V))
            {
                var prescriber = item.Rolle.First(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.Prescriber.V).Helseperson;
                return FormatFullName.GetFullName(prescriber.Fornavn, string.Empty, prescriber.Etternavn, this.serverConfiguration.ShowLastNameFirstInFullName);
            }

            return null;
        }

        /// <summary>
        /// Fills display fields from a prescription document. The first product form present
        /// decides the lookups: merkevare, then virkestoff, then pakning, then blanding. The method
        /// also sets IsExternal, Bruk, refund, reiteration, strengths, expiry, anticoagulant
        /// capability and StopDate. Nothing happens when the document, its Forskrivning or the item
        /// is null. When no product form matches, Name is set to an empty string and no strengths
        /// are added.
        /// </summary>
        private void PopulateSamstemmingItem(M1.ReseptDokLegemiddel reseptDok, SamstemmingItem item)
        {
            if (reseptDok?.Forskrivning != null && item != null)
            {
                var atc = string.Empty;
                var name = string.Empty;
                var dss = string.Empty;
                var pakning = string.Empty;
                IList<Forskrivning.VirkestoffMedStyrke> styrkeList = new List<Forskrivning.VirkestoffMedStyrke>();
                var isLegemiddelblanding = false;
                var isKosttilskudd = false;

                if (reseptDok.Forskrivning.LegemiddelMerkevare != null)
                {
                    atc = reseptDok.Forskrivning.LegemiddelMerkevare.Atc?.V;
                    name = reseptDok.Forskrivning.LegemiddelMerkevare.NavnFormStyrke;
                    dss = reseptDok.Forskrivning.DosVeiledEnkel;

                    // Catalogue lookups, SPC link and strengths happen only when the merkevare has
                    // an Id. Without one, the package text stays empty and the strength list
                    // empty.
                    if (!string.IsNullOrEmpty(reseptDok.Forskrivning.LegemiddelMerkevare.Id))
                    {
                        var Md30Merkevare = this.legemiddelRepository.GetLegemiddelMerkevare(reseptDok.Forskrivning.LegemiddelMerkevare.Id);
                        var festId = Md30Merkevare?.FestId;
                        // The FestId may be null when the merkevare is not in the catalogue. The
                        // package lookup then gets null, and GetPackageInfo is called with
                        // whatever it returns.
                        var legemiddelpakning = this.legemiddelRepository.GetLegemiddelpakningByFestId(festId);
                        var packageInfo = legemiddelpakning?.Legemiddelpakning.Pakningsinfo;
                        // Only the first catalogue package entry is used for the size, and only
                        // when the prescription has no Mengde.
                        pakning = GetPackageInfo(reseptDok, packageInfo);

                        if (Md30Merkevare != null)
                        {
                            var linkAddress = Md30Merkevare.Legemiddel.SpcLink;
                            if (linkAddress == null)
                            {
                                // When the merkevare has no SPC link of its own, the first mapped
                                // package that has one supplies it.
                                linkAddress = this.legemiddelMapper.MapLegemiddelMerkevareToLegemiddelpakning(Md30Merkevare.LegemiddelMerkevare).Where(package => package.Legemiddel.SpcLink != null).Select(package => package.Legemiddel.SpcLink).FirstOrDefault();
                            }

                            if (linkAddress != null)
                            {
                                item.SpcLink = linkAddress.OriginalString;
                            }
                        }
                        
                        // Strengths are read in the order the repository returns them. That order
                        // becomes the Order values further down.
                        styrkeList = this.virkestoffRepository.GetSortedVirkestoffByLegemiddelMerkevare(reseptDok.Forskrivning.LegemiddelMerkevare).ToList();
                    }

                    isKosttilskudd = reseptDok.Forskrivning.LegemiddelMerkevare.Reseptgruppe?.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V;
                }
                else if (reseptDok.Forskrivning.LegemiddelVirkestoff != null)
                {
                    atc = reseptDok.Forskrivning.LegemiddelVirkestoff.Atc?.V;
                    name = reseptDok.Forskrivning.LegemiddelVirkestoff.NavnFormStyrke;
                    dss = reseptDok.Forskrivning.DosVeiledEnkel;

                    if (!string.IsNullOrEmpty(reseptDok.Forskrivning.LegemiddelVirkestoff.Id))
                    {
                        // The virkestoff branch looks up its catalogue entry the same way as the
                        // merkevare branch, but without an SPC fallback through packages.
                        var Md30whatever = this.legemiddelRepository.GetLegemiddelVirkestoff(reseptDok.Forskrivning.LegemiddelVirkestoff.Id);
                        var festId = Md30whatever?.FestId;
                        var legemiddelpakning = this.legemiddelRepository.GetLegemiddelpakningByFestId(festId);
                        var packageInfo = legemiddelpakning?.Legemiddelpakning.Pakningsinfo;
                        pakning = GetPackageInfo(reseptDok, packageInfo);

                        // This overwrites any earlier SpcLink, with null when the catalogue entry
                        // or its link is missing.
                        item.SpcLink = Md30whatever != null && Md30whatever.Legemiddel.SpcLink != null ? Md30whatever.Legemiddel.SpcLink.OriginalString : null;
                    }

                    // Unlike the merkevare branch, strengths are fetched even when the virkestoff
                    // Id is empty.
                    styrkeList = this.virkestoffRepository.GetSortedVirkestoffByLegemiddelVirkestoff(reseptDok.Forskrivning.LegemiddelVirkestoff).ToList();
                    isKosttilskudd = reseptDok.Forskrivning.LegemiddelVirkestoff.Reseptgruppe?.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V;
                }
                else if (reseptDok.Forskrivning.Legemiddelpakning != null)
                {
                    atc = reseptDok.Forskrivning.Legemiddelpakning.Atc?.V;
                    name = reseptDok.Forskrivning.Legemiddelpakning.NavnFormStyrke;
                    dss = reseptDok.Forskrivning.DosVeiledEnkel;
                    var varenr = reseptDok.Forskrivning.Legemiddelpakning.Varenr;
                    // The package is looked up directly by Varenr, with no empty-value check.
                    var Md30Pakning = this.legemiddelRepository.GetLegemiddelpakning(varenr);
                    var packageInfo = Md30Pakning?.Legemiddelpakning.Pakningsinfo;
                    // The package text is built from the prescription's own package info, plus the
                    // catalogue's package type names when the package is known.
                    pakning = this.GetPackageInfoForPakning(reseptDok, packageInfo);

                    if (Md30Pakning != null)
                    {
                        var linkAddress = Md30Pakning.Legemiddel.SpcLink;
                        if (linkAddress == null)
                        {
                            var merkevareWithPakning = this.legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(Md30Pakning.Legemiddelpakning).ToList();
                            // The link of a merkevare is used only when exactly one merkevare maps
                            // to the package. With zero or several matches no link is set.
                            if (merkevareWithPakning.Count == 1)
                            {
                                linkAddress = merkevareWithPakning.First().Legemiddel.SpcLink;
                            }
                        }

                        if (linkAddress != null)
                        {
                            item.SpcLink = linkAddress.OriginalString;
                        }
                    }

                    styrkeList = this.virkestoffRepository.GetSortedVirkestoffByLegemiddelPakning(reseptDok.Forskrivning.Legemiddelpakning).ToList();
                    isKosttilskudd = reseptDok.Forskrivning.Legemiddelpakning.Reseptgruppe?.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V;
                }
                else if (reseptDok.Forskrivning.Legemiddelblanding != null)
                {
                    // A blanding has no ATC code, no catalogue lookup and no strengths. Its
                    // package text comes only from the prescription's Mengde or Antall.
                    name = reseptDok.Forskrivning.Legemiddelblanding.Navn;
                    dss = reseptDok.Forskrivning.DosVeiledEnkel;
                    pakning = GetPackageInfo(reseptDok, null);
                    isLegemiddelblanding = true;
                }

                item.Bruk = reseptDok.Forskrivning?.Bruk != null ? GetBruk(reseptDok.Forskrivning.Bruk) : null;
                // Every populated item is marked external. Callers that need a different value,
                // such as FromLibItemInfo, set it again afterwards.
                item.IsExternal = true;
                item.Name = name;
                var virkestoff = this.GetVirkestoffNames(reseptDok);
                // The ingredient names are joined in repository order with ", ". ActiveIngredient
                // is null when there are none.
                item.ActiveIngredient = virkestoff.Count > 0 ? string.Join(", ", virkestoff.Select(x => x)) : null;
                item.SortedStrength = new List<SortedStrength>();
                // A new list replaces any earlier strengths. Orders start at 0 and rise by one per
                // entry.
                var orderCounter = 0;
                foreach (var virkestoffMedStyrke in styrkeList)
                {
                    item.SortedStrength.Add(new SortedStrength { Order = orderCounter++, Strength = virkestoffMedStyrke.Styrke });
                }

                item.Atc = atc;
                item.Bruksomrade = reseptDok.Forskrivning.Bruksomrade;
                item.Dssn = dss;
                item.ReseptDokLegemiddel = reseptDok;
                // The refund text joins the shortened refund basis and the refund code, with no
                // leading or trailing blank.
                item.Refusjon = FormatRefusjon(reseptDok.RefHjemmel, reseptDok.RefKode?.V);
                item.Reit = reseptDok.Reiterasjon.ToString();
                item.PackageInformationDetails = pakning;
                // As in FromVibItem, the expiry is the Sluttidspunkt of the last dosing entry
                // only.
                DateTime? prescriptionExpiryDate = reseptDok.Forskrivning.Dosering != null && reseptDok.Forskrivning.Dosering.Any() && reseptDok.Forskrivning.Dosering.Last().Sluttidspunkt != null
                    ? reseptDok.Forskrivning.Dosering.Last().Sluttidspunkt.ToDateTime()
                    : (DateTime?)null;
                // The valid-AK-dosing flag comes from the stored item behind LocalLibItemInfo. It
                // is false when there is none, for example for a fresh message entry with no
                // external counterpart.
                var isValidAkDosering = item.LocalLibItemInfo?.Item?.IsValidAkDosering ?? false;
                // IsExpired uses the unadjusted expiry, before the anticoagulant and midnight
                // adjustments below.
                item.IsExpired = prescriptionExpiryDate.HasValue && prescriptionExpiryDate.Value < clock.Now;
                // Whether the item can be an anticoagulant is decided from the ATC code, the
                // ingredient names and whether it is a blanding. That result is then used for both
                // the expiry rule and HandleAkItem.
                item.CanBeAnticoagulant = this.systemConfigurationAkItemRepository.GetCanBeAntiCoagulantByIds(atc, virkestoff, isLegemiddelblanding);
                // A valid AK dosing on an anticoagulant-capable item removes the expiry from the
                // StopDate calculation.
                if (isValidAkDosering && item.CanBeAnticoagulant)
                {
                    prescriptionExpiryDate = null;
                }
                else if (item.IsExternal && prescriptionExpiryDate.HasValue && prescriptionExpiryDate.Value.TimeOfDay == new TimeSpan(0, 0, 0))
                {
                    // Treatment will have ended the day before when expiry is midnight
                    prescriptionExpiryDate = prescriptionExpiryDate.Value.AddDays(-1d);
                }

                var expiryDate = prescriptionExpiryDate;
                // StopDate is the earlier of the expiry and the stop date, but only when both
                // exist and the expiry is after today. Otherwise it is the stop's own date, or
                // null without a stop. For example, an expiry in five days and a stop in two gives
                // the stop. An expiry with no TreatmentStop gives null.
                item.StopDate = expiryDate.HasValue && item.TreatmentStop != null && expiryDate.Value > this.clock.Now.Date
                    ? expiryDate.Value < item.TreatmentStop.StopDate ? expiryDate.Value : item.TreatmentStop.StopDate
                    : (DateTime?)item.TreatmentStop?.StopDate;
                // The kosttilskudd flag comes from the prescription group of whichever product
                // form matched. It stays false for a blanding or when no form matched.
                item.IsKosttilskudd = isKosttilskudd;
            }
        }

        /// <summary>
        /// Builds the package text. The prescription's Mengde wins as "V U". Otherwise, Antall with
        /// a known package size gives "Antall x size unit". Antall alone gives "Antall stk", and
        /// anything else gives an empty string. For example, Antall 2 with a first package entry of
        /// 100 ml gives "2 x 100 ml".
        /// </summary>
        private static string GetPackageInfo(M1.ReseptDokLegemiddel reseptDok, IList<Forskrivning.Pakningsinfo> packageInfo)
        {
            PQ pkgSize = null;
            if (packageInfo != null && packageInfo.Any())
            {
                // Only the first package entry is used. Its amount is cast to double for the PQ
                // value.
                pkgSize = new PQ
                {
                    V = (double)packageInfo.First().Mengde,
                    U = packageInfo.First().EnhetPakning.V
                };
            }

            if (reseptDok.Mengde == null)
            {
                if (pkgSize == null || (!pkgSize.V.HasValue || !reseptDok.Antall.HasValue))
                {
                    return reseptDok.Antall.HasValue ? reseptDok.Antall + " stk" : string.Empty;
                }

                return reseptDok.Antall + " x " + pkgSize.V + " " + pkgSize.U;
            }

            return reseptDok.Mengde.V + " " + reseptDok.Mengde.U;
        }

        /// <summary>
        /// Starts with "Antall x" and the formatted package info of the prescription's own package.
        /// It falls back to the prescription package info, then to "1" with the not-specified unit.
        /// The distinct catalogue package type names are added on a new line, joined by ", ", when
        /// the catalogue entry has any.
        /// </summary>
        private string GetPackageInfoForPakning(M1.ReseptDokLegemiddel resept, IList<Forskrivning.Pakningsinfo> packageInfo)
        {
            var info = resept.Antall + " x " + (resept.Forskrivning.Legemiddelpakning.Pakningsinfo.Any()
                           ? PakningsInfoFormatter.AsString(resept.Forskrivning.Legemiddelpakning.Pakningsinfo)
                           : resept.Forskrivning.Legemiddelpakning.PakningsinfoResept.Any()
                               ? PakningsInfoFormatter.AsString(resept.Forskrivning.Legemiddelpakning.PakningsinfoResept)
                               : "1 " + this.codingSystems.PackageSizeUnit.NotSpecified.V);
            if (packageInfo != null && packageInfo.Any())
            {
                // Entries without a package type are skipped, and repeated type names are listed
                // once.
                var thing = packageInfo.Where(x => x.Pakningstype != null).Select(x => x.Pakningstype.DN).Distinct();
                info += (string.IsNullOrWhiteSpace(info) ? "" : "\n") + string.Join(", ", thing);
            }

            return info;
        }

        private List<string> GetVirkestoffNames(M1.ReseptDokLegemiddel dok)
        {
            return this.virkestoffRepository.GetVirkestoffNames(dok).ToList();
        }

        /// <summary>
        /// Maps the use code to a single letter: F, K, B or V. A null code or any other code gives
        /// an empty string.
        /// </summary>
        private static string GetBruk(FM.Common.DataModel.Stds.CS bruk)
        {
            if (bruk != null)
            {
                if (bruk == CodingSystems.Legemiddelbruk.Fast)
                {
                    return "F";
                }

                if (bruk == CodingSystems.Legemiddelbruk.Kur)
                {
                    return "K";
                }

                if (bruk == CodingSystems.Legemiddelbruk.VedBehov)
                {
                    return "B";
                }

                if (bruk == CodingSystems.Legemiddelbruk.Vaksine)
                {
                    return "V";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Medicine prescriptions supply both the refund basis and the code. Merchandise
        /// prescriptions supply only the basis, and anything else supplies neither. resept itself
        /// must be non-null.
        /// </summary>
        private static string GetRefusjon(M1.Resept resept)
        {
            CV refHjemmel = null;
            CV refKode = null;
            if (resept.ReseptDokLegemiddel != null)
            {
                refHjemmel = resept.ReseptDokLegemiddel.RefHjemmel;
                refKode = resept.ReseptDokLegemiddel.RefKode;
            }
            else if (resept.ReseptDokHandelsvare != null)
            {
                refHjemmel = resept.ReseptDokHandelsvare.RefHjemmel;
            }

            return FormatRefusjon(refHjemmel, refKode?.V);
        }

        /// <summary>
        /// Joins the shortened refund basis and the code with a space, then trims. A missing code
        /// therefore leaves no trailing blank, and a null code is treated as empty by string.Join.
        /// </summary>
        private static string FormatRefusjon(CV refHjemmel, string refKode)
        {
            return string.Join(" ", new[] { ReseptViewerBase.MinimizeRefusjonsHjemmel(refHjemmel), refKode }).Trim();
        }

        /// <summary>
        /// Recall is allowed only when the RF status is recallable, the item counts as in RF, and
        /// it is not already a draft recall. On top of that, the user must either be allowed to
        /// recall this prescription directly, or be allowed both to create drafts and to propose a
        /// recall for the prescription owner's role. The result is computed from the item's current
        /// fields, so callers must finish setting them first.
        /// </summary>
        public bool CanRecall(SamstemmingItem item, PatientLimitedInfo patientLimitedInfo)
        {
            var stateInRf = item.StateInRf;
            var canRecallRfReseptStatus = CodingSystems.ReseptStatus.IsRecallable(stateInRf);
            var isInRf = IsInRf(item.CurrentVibItemState, stateInRf, item.NotRecalledInRF);

            // Whether the item is a draft import is passed to the direct-recall privilege check.
            var isDraftImport = VibItemStates.IsDraftImport(item.CurrentVibItemState, item.DraftState, item.Type);

            return canRecallRfReseptStatus && isInRf 
                        && !item.IsDraftRecall 
                        && (this.checkUserPrivilege.CanRecallPrescriptionsByHealthCareProfessional(userInformation.User, userInformation.IsUserAuthenticated, item.PrescriptionOwnerUserRole, item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, patientLimitedInfo, isDraftImport) 
                        || (this.checkUserPrivilege.CanCreateDraft(userInformation.User) 
                            && this.checkUserPrivilege.CanProposeRecall(userInformation.User, item.PrescriptionOwnerUserRole, serverConfiguration.LocalOrganizationIsDentist, serverConfiguration.LocalOrganizationIsPlo)));
        }

        /// <summary>
        /// Needs a non-empty RF status. Then either the local state is InRf, or the status is
        /// neither Tilbakekalt nor (unless EReseptV25 is on) ReseptAvsluttet. An item under
        /// dispensing that was marked as not recalled in RF is always excluded. For example, a
        /// Draft with status ReseptAvsluttet and EReseptV25 off is not in RF, while the same item
        /// in state InRf is.
        /// </summary>
        public bool IsInRf(CodedString vibItemState, CodedString reseptStatus, bool notRecalledInRF)
        {
            return reseptStatus != null && !string.IsNullOrEmpty(reseptStatus.V)
                && (vibItemState == VibItemStates.InRf ||
                    ((reseptStatus != CodingSystems.ReseptStatus.ReseptAvsluttet || serverConfiguration.EReseptV25) &&
                     reseptStatus != CodingSystems.ReseptStatus.Tilbakekalt))
                && !(reseptStatus == CodingSystems.ReseptStatus.UnderEkspedering && notRecalledInRF);
        }

        /// <summary>
        /// Returns the patient's LastM95Time, which is used as the last known M96 query time. It is
        /// null when the patient is not found or no time is stored.
        /// </summary>
        private DateTime? GetLastKnownM96Query(Guid patientId)
        {
            var patientInfo = this.patientRepository.GetPatientLimitedInfoById(patientId);
            return patientInfo?.LastM95Time;
        }

        /// <summary>
        /// Clears the stop date of external items that are, or can be, anticoagulants when the
        /// patient has anticoagulant journals. The journal service is called only after all cheaper
        /// conditions hold. Callers run this last so the cleared date stays cleared.
        /// </summary>
        private void HandleAkItem(SamstemmingItem item, Guid patientId)
        {
            if (item != null && item.IsExternal && item.StopDate != null
                && (item.CanBeAnticoagulant || item.IsAnticoagulant)
                && this.wcfAkJournalService.HasAnticoagulantJournals(patientId, true))
            {
                item.StopDate = null;
            }
        }
    }
}
