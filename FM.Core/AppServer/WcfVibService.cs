/*
 * Serves client calls about a patient's prescription items (VibItem): it loads them through
 * repositories, changes them through a state machine obtained per item, and returns them wrapped
 * as info objects or converted to SamstemmingItem. Most write paths follow one order: load the
 * item, get its machine from stateMachineProvider, test a Can* property, run the action, then read
 * machine.Item or reload from vibItemRepository so callers see persisted state. Every dependency
 * is injected once and held in readonly fields. The only order the class relies on is
 * signingQueueManager.SetPatient before GetItems. Renewal, import and handelsvare paths build a
 * fresh M1 message with reseptGenerator and write it back with UpdateM1 before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Epj;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.DocumentConverter;
using VALMEBEX.Common.DataModel.DocumentConverter.V25ToV24;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Sorters;
using FM.Common.Utilities;
using FM.Core.Businesslogic;
using FM.Core.Businesslogic.Epj;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Businesslogic.MultidoseHandlers;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.Businesslogic.VibItems;
using FM.Core.Exceptions;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Core.AppServer.ReseptReport;
using Xml.Schema.Linq;
using BaseTemplateSearchCriteria = VALMEBEX.Common.DataModel.BaseTemplateSearchCriteria;
using IVibItemToReseptConverter = FM.Core.Businesslogic.Epj.IVibItemToReseptConverter;

namespace FM.Core.AppServer
{
    public class WcfVibService : IWcfVibService
    {
        /// <summary>
        /// Shared localized texts: the fertile-woman merknad removed from comments, the samstemming
        /// section labels and the discharge-cancel failure messages.
        /// </summary>
        private static readonly I18NProperties I18N = I18NProperties.Instance;

        /// <summary>
        /// Every "now" and "today" comparison in the class goes through this clock, so stop-date
        /// cut-offs follow whatever clock is injected.
        /// </summary>
        private readonly IClock clock;
        private readonly IReseptGenerator reseptGenerator;
        private readonly IReseptStopper reseptStopper;
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IVibItemRepository vibItemRepository;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IWcfMedicationService medicationService;
        private readonly IWcfProductTreeService productTreeService;
        /// <summary>
        /// Stateful per patient: every use below first calls SetPatient and then reads GetItems or
        /// the drafted-item ids for that patient.
        /// </summary>
        private readonly ISigningQueueManager signingQueueManager;
        private readonly IPatientRepository patientRepository;
        private readonly IUserInformation userInformation;
        /// <summary>
        /// Turns VibItem into VibItemInfoBase; the WithCaveAndSlvCheck variants add warning checks,
        /// the plain WrapSingleVibItem takes patient info and the last M95 time instead.
        /// </summary>
        private readonly IWrapVibItemsIntoVibItemInfo vibItemWrapper;
        private readonly IDeliveryAgentRepository deliveryAgentRepository;
        private readonly IUserRepository userRepository;
        private readonly IPackageInformationBuilder packageInformationBuilder;
        private readonly IFestRepository festRepository;
        private readonly ICaveChecker caveChecker;
        private readonly IPrescriptionTemplateRepository prescriptionTemplateRepository;
        private readonly IChangeAction changeAction;
        private readonly IInboxRepository inboxRepository;
        private readonly IMailSender mailSender;
        private readonly IPreviousVersionsRecaller previousVersionsRecaller;
        private readonly IVibStatusReportGenerator vibStatusReportGenerator;
        private readonly IKortdoseRepository kortdoseRepository;
        private readonly IForskrivningV25ToV24DocumentConverter documentConverter;
        private readonly IMultidoseHandler multidoseHandler;
        private readonly ILinkVibItems linkVibItems;
        private readonly IHandlePrescriptionsForEpj handlePrescriptionsForEpj;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IDocumentRepository documentRepository;
        private readonly IRootDocumentConverter rootDocumentConverter;
        private readonly ISamstemmingConverter samstemmingConverter;
        private readonly ICreateVibItemFromEnkeltoppforingVib createVibItemFromEnkeltoppforingVib;
        private readonly ICodingSystems codingSystems;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IHelfoApplicationRepository helfoApplicationRepository;
        private readonly ILibCommentRepository libCommentRepository;
        private readonly IMsgHeadGenerator headGenerator;
        private readonly IPatientDischargeRepository patientDischargeRepository;

        /// <summary>
        /// Each injected dependency is stored as given; the constructor does no other work, so the
        /// object is ready as soon as it is built.
        /// </summary>
        public WcfVibService(IClock clock,
            IReseptGenerator reseptGenerator,
            IReseptStopper reseptStopper,
            IVibItemBuilder vibItemBuilder,
            IStateMachineProvider stateMachineProvider,
            IVibItemRepository vibItemRepository,
            ILegemiddelRepository legemiddelRepository,
            IWcfMedicationService medicationService,
            IWcfProductTreeService productTreeService,
            ISigningQueueManager signingQueueManager,
            IPatientRepository patientRepository,
            IUserInformation userInformation,
            IWrapVibItemsIntoVibItemInfo vibItemWrapper,
            IDeliveryAgentRepository deliveryAgentRepository,
            IUserRepository userRepository,
            IPackageInformationBuilder packageInformationBuilder,
            IFestRepository festRepository,
            ICaveChecker caveChecker,
            IPrescriptionTemplateRepository prescriptionTemplateRepository,
            IChangeAction changeAction,
            IInboxRepository inboxRepository,
            IMailSender mailSender,
            IPreviousVersionsRecaller previousVersionsRecaller,
            IVibStatusReportGenerator vibStatusReportGenerator,
            IVibItemToReseptConverter vibItemToReseptConverter,
            IKortdoseRepository kortdoseRepository,
            IForskrivningV25ToV24DocumentConverter documentConverter,
            IMultidoseHandler multidoseHandler,
            ILinkVibItems linkVibItems,
            IHandlePrescriptionsForEpj handlePrescriptionsForEpj,
            ICheckUserPrivilege checkUserPrivilege,
            IM25MessagesRepository m25MessagesRepository,
            IDocumentRepository documentRepository,
            IRootDocumentConverter rootDocumentConverter,
            ISamstemmingConverter samstemmingConverter,
            ICreateVibItemFromEnkeltoppforingVib createVibItemFromEnkeltoppforingVib,
            ICodingSystems codingSystems,
            IServerConfiguration serverConfiguration,
            IInstitutionInformation institutionInformation,
            IHelfoApplicationRepository helfoApplicationRepository,
            ILibCommentRepository libCommentRepository,
            IMsgHeadGenerator headGenerator,
            IPatientDischargeRepository patientDischargeRepository)
        {
            this.clock = clock;
            this.packageInformationBuilder = packageInformationBuilder;
            this.festRepository = festRepository;
            this.caveChecker = caveChecker;
            this.prescriptionTemplateRepository = prescriptionTemplateRepository;
            this.changeAction = changeAction;
            this.inboxRepository = inboxRepository;
            this.mailSender = mailSender;
            this.previousVersionsRecaller = previousVersionsRecaller;
            this.userRepository = userRepository;
            this.reseptGenerator = reseptGenerator;
            this.patientRepository = patientRepository;
            this.signingQueueManager = signingQueueManager;
            this.reseptStopper = reseptStopper;
            this.vibItemBuilder = vibItemBuilder;
            this.stateMachineProvider = stateMachineProvider;
            this.vibItemRepository = vibItemRepository;
            this.legemiddelRepository = legemiddelRepository;
            this.medicationService = medicationService;
            this.productTreeService = productTreeService;
            this.userInformation = userInformation;
            this.vibItemWrapper = vibItemWrapper;
            this.deliveryAgentRepository = deliveryAgentRepository;
            this.vibStatusReportGenerator = vibStatusReportGenerator;
            this.kortdoseRepository = kortdoseRepository;
            this.documentConverter = documentConverter;
            this.multidoseHandler = multidoseHandler;
            this.linkVibItems = linkVibItems;
            this.handlePrescriptionsForEpj = handlePrescriptionsForEpj;
            this.checkUserPrivilege = checkUserPrivilege;
            this.m25MessagesRepository = m25MessagesRepository;
            this.documentRepository = documentRepository;
            this.rootDocumentConverter = rootDocumentConverter;
            this.samstemmingConverter = samstemmingConverter;
            this.createVibItemFromEnkeltoppforingVib = createVibItemFromEnkeltoppforingVib;
            this.codingSystems = codingSystems;
            this.serverConfiguration = serverConfiguration;
            this.institutionInformation = institutionInformation;
            this.helfoApplicationRepository = helfoApplicationRepository;
            this.libCommentRepository = libCommentRepository;
            this.headGenerator = headGenerator;
            this.patientDischargeRepository = patientDischargeRepository;
        }

        /// <summary>
        /// The repository takes convertM1ToV24 after the two dates, so the arguments are reordered
        /// here; includeDeleted is passed last in both.
        /// </summary>
        public LesVarerIBrukLists LoadVibItemsForLesVarerIBruk(Guid patientId, bool convertM1ToV24, DateTime? vibDate = null, DateTime? vibEndDate = null, bool includeDeleted = false)
        {
            return this.vibItemRepository.LoadVibItemsForLesVarerIBruk(patientId, vibDate, vibEndDate, convertM1ToV24, includeDeleted);
        }

        public IList<Tuple<Guid, string>> GetUndoableVibItemIds(Guid patientId)
        {
            return this.vibItemRepository.GetUndoableVibItemIds(patientId);
        }

        /// <summary>
        /// Builds the current list for a patient: active, future-stopped and pending-recall items,
        /// plus items stopped in RF, minus chain members hidden behind a draft head, plus items
        /// deleted in the last M25.
        /// </summary>
        public IList<VibItemInfoBase> LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(Guid patientId, bool removePendingLibRefresh = true)
        {
            // The LibRefresh pending action is cleared before any loading, so the flag is already
            // reset if a later step throws.
            if (removePendingLibRefresh)
            {
                this.patientRepository.SetPatientPendingAction(patientId, CodingSystems.PatientPendingActions.LibRefresh, false);
            }

            // Materialized with ToList because the list is appended to and removed from below.
            var activeItems = this.vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(patientId).ToList();
            
            var stoppedItems = this.vibItemRepository.LoadStoppedInRfVibItems(patientId);

            var lastPllLibIds = this.m25MessagesRepository.GetLibIdsFromLastPll(patientId);
            // A stopped-in-RF item is added only when no listed item already has its id, and only
            // if it is not deleted or its id is among the lib ids from the last PLL. A deleted
            // item found in that PLL list is therefore still shown.
            foreach (var stoppedItem in stoppedItems.Where(x => activeItems.All(y => y.VibItemId != x.Id) && (x.IsDeleted == false || lastPllLibIds.Contains(x.Id))))
            {
                // Marked outside vib in memory before wrapping so it is shown as an RF-only item;
                // nothing is saved here.
                stoppedItem.InVib = false;
                activeItems.Add(this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(stoppedItem, patientId));
            }
            
            var filteredHistoryChains = new List<VibItemInfoBase>();
            // Only items outside vib that are not the head of their chain and whose RF status is
            // Ekspederbar or UnderEkspedering are checked against the head of their history group.
            foreach (var item in activeItems.Where(x => x.InVib == false && !x.VibItemIsHeadOfHistoryChain && (x.RfReseptStatus == ReseptStatus.Ekspederbar || x.RfReseptStatus == ReseptStatus.UnderEkspedering)))
            {
                var headOfItemGroup =
                    activeItems.FirstOrDefault(x => x.VibItemIsHeadOfHistoryChain && x.HistoryGroupId == item.HistoryGroupId);
                if (headOfItemGroup != null)
                {
                    // The head counts as having a draft if it is a Draft, a draft recall or
                    // proposed to seponate.
                    var hasDraft = headOfItemGroup.VibItemState == VibItemStates.Draft || headOfItemGroup.IsDraftRecall || headOfItemGroup.IsProposedToSeponate;
                    // With a draft head the item is hidden unless it is in M5Failed or M5Pending,
                    // in which case it stays unchanged. With no draft head it stays and is
                    // labelled with the head's display name.
                    if (hasDraft && item.VibItemState != VibItemStates.M5Failed && item.VibItemState != VibItemStates.M5Pending)
                    {
                        filteredHistoryChains.Add(item);     
                    }
                    else if (!hasDraft)
                    {
                        // This is maybe better handled in the db.
                        item.RfReseptHasBeenLinkedToLocalVibName = headOfItemGroup.DisplayName;
                    }
                }
            }
            // Removal happens after the loop because the loop enumerates a query over activeItems,
            // which cannot be changed while it is being enumerated.
            filteredHistoryChains.ForEach(x => activeItems.Remove(x));

            // The resept ids of everything now in the list go to the M25 lookup, which returns the
            // deleted RF ids from the last M25.
            var viewedReseptIds = activeItems.Select(x => x.ReseptId).ToList();
            var deletedRfIdsFromLastM25 = this.m25MessagesRepository.LoadDeletedRfIdsFromLastM25(patientId, viewedReseptIds);
            if (deletedRfIdsFromLastM25.Any())
            {
                foreach (var deletedRfIdFromLastM25 in deletedRfIdsFromLastM25)
                {
                    // Each deleted remote item is loaded by message id with three true flags and
                    // appended without checking it against items already in the list.
                    var deletedRemoteVibItem = this.vibItemRepository.LoadVibItemByMessageId(deletedRfIdFromLastM25, true, true, true);
                    activeItems.Add(this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(deletedRemoteVibItem, patientId));
                }
            }

            return activeItems;
        }

        /// <summary>
        /// Loads the pending and stopped prescriptions in history groups that have an active prescription. 
        /// </summary>
        public IList<LibItemInfo> LoadHistoryLibItemInfoForPatient(Guid patientId)
        {
            // History entries are checked for cave per legemiddel id (groupByLegemiddelId true);
            // any earlier HasCave value is cleared first in PerformCaveCheck.
            var history = this.vibItemRepository.LoadLibItemInfoHistoryForPatient(patientId).ToList();
            return this.PerformCaveCheck(patientId, history, true);
        }

        /// <summary>
        /// A given medication element is converted to ILegemiddel; if the converted value is not an
        /// ILegemiddel, the as-cast passes null, as in the no-medication branch.
        /// </summary>
        public IList<LibItemInfo> LoadDistinctVibItemsForMedication(Guid patientId, XElement medication, Guid? freeTextMedicationId, Guid? preparationId)
        {
            if (medication == null)
            {
                return this.vibItemRepository.LoadDistinctVibItemsForMedication(patientId, null, freeTextMedicationId, preparationId);
            }
            return this.vibItemRepository.LoadDistinctVibItemsForMedication(patientId, LegemiddelConverter.ConvertLegemiddel(medication) as ILegemiddel, freeTextMedicationId, preparationId);
        }

        public IList<NibItemInfo> LoadActiveAndStoppedNibItemsInfoForPatient(Guid patientId)
        {
            // The repository result is copied into a list before it is returned.
            return this.vibItemRepository.LoadActiveAndStoppedNibItemsInfoForPatient(patientId).ToList();
        }

        public IList<FibItemInfo> LoadActiveAndStoppedFibItemsInfoForPatient(Guid patientId)
        {
            // The repository result is copied into a list before it is returned.
            return this.vibItemRepository.LoadActiveAndStoppedFibItemsInfoForPatient(patientId).ToList();
        }

        /// <summary>
        /// For each import item, in order: load the persisted prescription, apply any added import
        /// data to a rebuilt M1, then link it to a local treatment or import it through its state
        /// machine. The first failing item throws, and nothing done for earlier items is undone
        /// here.
        /// </summary>
        public IList<VibItemInfoBase> ImportPrescriptions(Guid? responsibleDoctorId, IList<ImportItem> importItems, Guid patientId, bool localUserIsLibAnsvarlig)
        {
            // A null list is rejected; an empty list returns an empty result.
            if (importItems == null)
            {
                throw new ArgumentFaultException("Unable to import prescriptions since the list of prescriptions to import is not initialized.");
            }

            // The patient is loaded once and reused for the multidose-doctor test and for linking.
            var patientItem = this.patientRepository.GetPatientById(patientId, false);
            var importedItems = new List<VibItemInfoBase>();
            foreach (var importItem in importItems)
            {
                // Both a missing id and Guid.Empty count as unpersisted.
                if (importItem.VibItemId == null || importItem.VibItemId == Guid.Empty)
                {
                    throw new ArgumentFaultException("Unable to import an unpersisted prescription.");
                }

                // The third argument follows IsRemovedLocally, so a locally removed item can still
                // be found for import.
                var existingPrescription = this.vibItemRepository.LoadVibItemById(importItem.VibItemId.Value, false, importItem.IsRemovedLocally);
                if (existingPrescription.DeletionInfo != null)
                {
                    // Only a deletion for RejectedProposal is undone, together with removal of the
                    // matching M25 duplicate by RfId; items deleted for other reasons keep their
                    // DeletionInfo.
                    if (existingPrescription.DeletionInfo.DeletedForReason == VibItemDeletionReasonExtension.RejectedProposal.V)
                    {
                        existingPrescription.DeletionInfo = null;
                        this.m25MessagesRepository.DeleteM25DuplicatePrescription(patientId, existingPrescription.RfId);
                    }
                }
                if (existingPrescription.Questions != null)
                {
                    // Questions are replaced by an empty list when the patient's current multidose
                    // doctor has no local user.
                    if (patientItem.CurrentMultidoseDoctor?.LocalUser == null)
                    {
                        existingPrescription.Questions = new List<PrescriptionQuestion>();
                    }
                }

                // Outside samstemming, a missing ExternalId is looked up from M25 data by the
                // prescription's RfId.
                if (!importItem.InSamstemming && !existingPrescription.ExternalId.HasValue)
                {
                    existingPrescription.ExternalId = this.m25MessagesRepository.FindLibIdFromReseptId(patientId, existingPrescription.RfId);
                }

                // imported records whether the added data actually changed the prescription. It
                // decides both whether the rebuilt M1 is written back and what is passed to
                // ImportToVib.
                var imported = false;
                if (importItem.AddedImportData != null)
                {
                    if (!string.IsNullOrWhiteSpace(importItem.AddedImportData.Comment))
                    {
                        // The comment is stored against the treatment, keyed by HistoryGroupId,
                        // and does not by itself set imported.
                        this.libCommentRepository.Save(new LibCommentItem { Comment = importItem.AddedImportData.Comment, TreatmentId = existingPrescription.HistoryGroupId }, this.userInformation.UserId);
                    }

                    // The delivery mode is set from the Administrering character without setting
                    // imported.
                    existingPrescription.PrescriptionProperties.DeliveryMode = DeliveryModeConverter.FromChar(importItem.AddedImportData.Administrering);

                    // A new message head is generated from the clone and given the same sender,
                    // receiver and MsgId as the source, so the rebuilt M1 keeps the message's
                    // identity.
                    var resept = existingPrescription.M1ConvertedClone;
                    var headV2 = this.reseptGenerator.NewResept(resept, null, null);
                    this.headGenerator.CopyMsgInfoSenderAndReceiver(resept, headV2);
                    headV2.MsgInfo.MsgId = resept.MsgInfo.MsgId;

                    var r = headV2.FindSingleDocument<Common.DataModel.M1.V2013_10_08.Resept>();
                    // One assignment writes the Dssn to both the prescription properties and the
                    // rebuilt resept's DosVeiledEnkel. The rebuilt M1 reaches the item only
                    // through UpdateM1 below, which runs when imported is true.
                    r.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel = existingPrescription.PrescriptionProperties.Dssn = importItem.AddedImportData.Dssn;

                    if (!string.IsNullOrWhiteSpace(importItem.AddedImportData.Application))
                    {
                        // The current Bruksomrade is compared with the raw input but stored
                        // upper-cased, so input "abc" against stored "ABC" still counts as a
                        // change.
                        if (existingPrescription.Prescription?.ReseptDokLegemiddel?.Forskrivning?.Bruksomrade != importItem.AddedImportData.Application)
                        {
                            imported = true;
                            r.ReseptDokLegemiddel.Forskrivning.Bruksomrade = importItem.AddedImportData.Application.ToUpper();
                        }
                    }

                    if (importItem.AddedImportData.Bruk != null)
                    {
                        // Bruk counts as changed when none is stored or its V code differs. The
                        // value is converted through the MsgHead CS type into the Stds CS type.
                        if (existingPrescription.Prescription?.ReseptDokLegemiddel?.Forskrivning?.Bruk == null || existingPrescription.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk.V != importItem.AddedImportData.Bruk.V)
                        {
                            imported = true;
                            r.ReseptDokLegemiddel.Forskrivning.Bruk = (Common.DataModel.Stds.CS)(Common.DataModel.MsgHead.V2006_05_24.CS)importItem.AddedImportData.Bruk;
                        }
                    }

                    // Any stop date counts as a change and produces a TreatmentFinished stop with
                    // a new sequential discontinuation id, stamped with the clock and the current
                    // user.
                    if (importItem.AddedImportData.StopDate != null)
                    {
                        imported = true;
                        existingPrescription.TreatmentStop = new TreatmentStop { StopDate = importItem.AddedImportData.StopDate.Value, Reason = SeponeringReasonM25.TreatmentFinished, ActionTime = this.clock.Now, DiscontinuationId = SequentialGuid.NewGuid(), StoppedByUserId = this.userInformation.UserId };
                    }

                    if (importItem?.AddedImportData.StructuredDosing != null)
                    {
                        imported = true;
                        // Structured dosing replaces the whole Dosering list on the rebuilt
                        // resept.
                        r.ReseptDokLegemiddel.Forskrivning.Dosering = importItem.AddedImportData.StructuredDosing.Doserings;
                    }

                    // Free text wins over the coded value. Either one is appended to
                    // DosVeiledEnkel after Environment.NewLine, so "1 tablett" plus "med mat"
                    // becomes two lines.
                    if (!string.IsNullOrWhiteSpace(importItem.AddedImportData.ForholdsRegelVedInntakText))
                    {
                        imported = true;
                        existingPrescription.PrescriptionProperties.ForholdsregelVedInntak = new CodedValueOrFreeText(importItem.AddedImportData.ForholdsRegelVedInntakText);
                        r.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel += string.Format("{0}{1}", Environment.NewLine, importItem.AddedImportData.ForholdsRegelVedInntakText);
                    }

                    else if (importItem.AddedImportData.ForholdsRegelVedInntak != null)
                    {
                        imported = true;
                        existingPrescription.PrescriptionProperties.ForholdsregelVedInntak = new CodedValueOrFreeText(importItem.AddedImportData.ForholdsRegelVedInntak);
                        r.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel += string.Format("{0}{1}", Environment.NewLine, importItem.AddedImportData.ForholdsRegelVedInntak.DN);
                    }

                    if (imported)
                    {
                        existingPrescription.UpdateM1(headV2);
                    }
                }

                IStateMachineActions machine;
                VibItemInfoBase item = null;
                // An item with another treatment is first linked to its local counterpart. A
                // linked result with no question list gets an empty one, so callers never see null
                // there.
                if (existingPrescription.OtherTreatmentInfo?.HasOtherTreatment == true)
                {
                    item = this.LinkExternalToLocalVibItemByCommonTreatment(patientItem.Id, existingPrescription.Id, existingPrescription.RfId, existingPrescription.ExternalId, 
                        existingPrescription.OtherTreatmentInfo?.OtherPrescriptionId, localUserIsLibAnsvarlig);
                    if (item != null && item.PrescriptionQuestions == null)
                    {
                        item.PrescriptionQuestions = new List<PrescriptionQuestion>();
                    }
                }
                // If no link was made, the item is imported through its state machine. A machine
                // that cannot import means the item is already imported, and an exception is
                // thrown with the M1 id.
                if (item == null)
                {
                    machine = this.stateMachineProvider.GetStateMachineForItem(existingPrescription);
                    machine.InSamstemming = importItem.InSamstemming;
                    if (machine.CanImportToVib)
                    {
                        machine.ImportToVib(responsibleDoctorId, imported);
                        item = this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(machine.Item, patientId);
                    }
                    else
                    {
                        throw new VibItemAlreadyImportedException(existingPrescription.M1ConvertedClone.Id);
                    }
                }

                importedItems.Add(item);

            }

            return importedItems;
        }

        /// <summary>
        /// With reloadLibItem, the info is rebuilt from the stored item; if that item no longer
        /// exists the passed info is used as is. Without it, only the Item property is refreshed
        /// before conversion.
        /// </summary>
        public SamstemmingItem ConvertToSamstemmingItem(LibItemInfo libItem, bool reloadLibItem)
        {
            if (reloadLibItem)
            {
                var vibItem = this.vibItemRepository.LoadVibItemById(libItem.VibItemId, false);
                if (vibItem != null)
                {
                    var patientInfo = this.patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
                    var newLibItem = this.vibItemWrapper.WrapSingleVibItem(vibItem, patientInfo, this.GetLastKnownM96Query(vibItem.PatientId));
                    // If the wrapper returns something other than LibItemInfo, the as-cast leaves
                    // libItem null before conversion.
                    libItem = newLibItem as LibItemInfo;
                }
            }
            else
            {
                libItem.Item = this.vibItemRepository.LoadVibItemById(libItem.VibItemId, false);
            }

            return this.samstemmingConverter.FromLibItemInfo(libItem, false, false);
        }

        /// <summary>
        /// Returns null when the id is not found; otherwise wraps with patient info and the last
        /// M95 time and converts without the extra flags.
        /// </summary>
        public SamstemmingItem LoadSamstemmingItem(Guid vibItemId)
        {
            var vibItem = this.vibItemRepository.LoadVibItemById(vibItemId, false);
            if (vibItem != null)
            {
                var patientInfo = this.patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
                var libItem = this.vibItemWrapper.WrapSingleVibItem(vibItem, patientInfo, this.GetLastKnownM96Query(vibItem.PatientId)) as LibItemInfo;
                return this.samstemmingConverter.FromLibItemInfo(libItem, false, false);
            }
            return null;
        }

        /// <summary>
        /// Every item is loaded first, then removed one at a time. The first item whose machine
        /// refuses removal throws after earlier items have already been removed. Returns true in
        /// every other case.
        /// </summary>
        public bool Remove(IList<Guid> ids)
        {
            if (ids == null || !ids.Any())
            {
                throw new ArgumentFaultException("Unable to remove any prescriptions since the list of prescriptions to remove is empty.");
            }

            var vibItems = this.vibItemRepository.LoadVibItemsByIds(ids);
            foreach (var vibItem in vibItems)
            {
                var machine = this.stateMachineProvider.GetStateMachineForItem(vibItem);
                if (machine.CanRemove == false)
                {
                    throw new VibItemRemoveException(vibItem.Id, vibItem.CurrentState);
                }

                machine.Remove();
            }

            return true;
        }

        /// <summary>
        /// Returns the head's stop info, or null when there is no head or it has no stop.
        /// </summary>
        public TreatmentStop GetStopInfoForVibItemHistoryGroup(Guid historyGroupId)
        {
            TreatmentStop stopInfo = null;
            var headOfChain = this.vibItemRepository.LoadHeadOfHistoryChain(historyGroupId);
            if (headOfChain != null && headOfChain.TreatmentStop != null)
            {
                stopInfo = headOfChain.TreatmentStop;
            }
            return stopInfo;
        }

        /// <summary>
        /// The delivery agent is saved first so its new id can be attached. The element is then
        /// cast to the M1 EkspAnm type for the overload below.
        /// </summary>
        public bool SaveDeliveryRequest(Guid patientId, XElement deliveryRequest, IDeliveryAgent deliveryAgent)
        {
            var deliveryAgentId = this.deliveryAgentRepository.Save(deliveryAgent);

            return this.SaveDeliveryRequest(patientId, (Common.DataModel.M1.V2013_10_08.EkspAnm)deliveryRequest, deliveryAgentId);
        }

        /// <summary>
        /// Applies the request to every signing-queue item that has an M1 item id, skipping items
        /// in M1Failed. The first machine that cannot take a request throws after earlier items
        /// were updated. Always returns true otherwise.
        /// </summary>
        public bool SaveDeliveryRequest(Guid patientId, Common.DataModel.M1.V2013_10_08.EkspAnm deliveryRequest, Guid? deliveryAgentId)
        {
            this.signingQueueManager.SetPatient(patientId);
            var queueItems = this.signingQueueManager.GetItems();
            foreach (var queueItem in queueItems)
            {
                if (queueItem.M1VibItemId != Guid.Empty)
                {
                    var item = this.vibItemRepository.LoadVibItemById(queueItem.M1VibItemId, false);
                    if (item.CurrentState != VibItemStates.M1Failed)
                    {
                        var machine = this.stateMachineProvider.GetStateMachineForItem(item);

                        if (!machine.CanSetDeliveryRequest)
                        {
                            throw new VibItemDeliveryRequestException(queueItem.M1VibItemId);
                        }

                        machine.SetDeliveryRequest(deliveryRequest, deliveryAgentId);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same walk over the signing queue as SaveDeliveryRequest, but each eligible item has its
        /// request removed; the same CanSetDeliveryRequest guard applies.
        /// </summary>
        public bool RemoveDeliveryRequest(Guid patientId)
        {
            this.signingQueueManager.SetPatient(patientId);
            var queueItems = this.signingQueueManager.GetItems();
            foreach (var queueItem in queueItems)
            {
                if (queueItem.M1VibItemId != Guid.Empty)
                {
                    var item = this.vibItemRepository.LoadVibItemById(queueItem.M1VibItemId, false);
                    if (item.CurrentState != VibItemStates.M1Failed)
                    {
                        var machine = this.stateMachineProvider.GetStateMachineForItem(item);

                        if (!machine.CanSetDeliveryRequest)
                        {
                            throw new VibItemDeliveryRequestException(queueItem.M1VibItemId);
                        }
                        machine.RemoveDeliveryRequest();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Undoes the latest change to an item. Item1 describes what is left after the undo,
        /// optionally as a samstemming item, and says whether the item was removed. Item2 wraps the
        /// undone prescription found by resept id, or is null.
        /// </summary>
        public Tuple<VibItemUndoResponse, VibItemUndoResponse> Undo(Guid vibItemId, Guid patientId, bool returnSamstemmingItem)
        {
            // Loaded with removed items included and before the undo, so every later decision is
            // based on the state before the repository changes it.
            var defaultUndoableItem = this.vibItemRepository.LoadVibItemById(vibItemId, false, true);
            // With no previous item the id is string.Empty, which the resept id choice below
            // treats as absent.
            var previouslyCreatedReseptId = defaultUndoableItem.PreviousVibItemId != Guid.Empty ? this.vibItemRepository.GetReseptRfIdById(defaultUndoableItem.PreviousVibItemId.ToString()) : string.Empty;
            var previousItemWasReplacedByLinking = defaultUndoableItem.PreviousVibItemId != Guid.Empty && this.vibItemRepository.WasReplacedByLinking(defaultUndoableItem.PreviousVibItemId);
            var undoableItem = defaultUndoableItem.UndoableVibItemId.HasValue ? this.vibItemRepository.LoadVibItemById(defaultUndoableItem.UndoableVibItemId.Value, false, true) : null;
            var recallableVibStates = (defaultUndoableItem.PrescriptionType == PrescriptionType.ImportedPrescription || VibItemTypeM25.PaperOrNoReseptId(defaultUndoableItem.MultidosePrescriptionType)) &&((defaultUndoableItem.HasDeliveryInfo  && VibItemStates.IsRecallable(defaultUndoableItem.CurrentState, defaultUndoableItem.ReseptStatus, defaultUndoableItem.NotRecalledInRF)) 
                || (defaultUndoableItem.CurrentState == VibItemStates.Draft && defaultUndoableItem.CurrentDraftState != DraftStates.DraftImportRecall && defaultUndoableItem.CurrentDraftState != DraftStates.DraftImportNotReleased ));

            var allowRecallableVibStates = recallableVibStates || (previousItemWasReplacedByLinking && defaultUndoableItem.AuthoringInfo.ApprovedBy == null) ||
                                           (defaultUndoableItem.PrescriptionProperties.IsProposedToSeponate 
                                            && defaultUndoableItem.PrescriptionType != PrescriptionType.ImportedPrescription);

            var proposedSeponationInDraftPeriod = (defaultUndoableItem.CurrentState == VibItemStates.M5Pending || defaultUndoableItem.CurrentState == VibItemStates.M5Failed)
                                                  && defaultUndoableItem.MultidoseStatus == MultidoseProposedLibStatus.Handled 
                                                  && defaultUndoableItem.Questions != null 
                                                  && defaultUndoableItem.Questions.Any(x => x.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V && x.Answer != null && x.Answer.Type == PrescriptionAnswerTypes.ItemNotAddedToVib);
            var allowRecallableVibStatesWithDraftHandling = allowRecallableVibStates || proposedSeponationInDraftPeriod;

            // recalledVibItem is null when the undo removed the item entirely. Much of the logic
            // below branches on that. The repository's Undo takes no flag to force the recall of the
            // previous version (allowRecallableVibStatesWithDraftHandling): it decides from the items' states.
            var recalledVibItem = this.vibItemRepository.Undo(vibItemId);
            // Patient info and the current user are loaded for the doctor-message update and,
            // below, for linking and samstemming conversion.
            var patientInfo = this.patientRepository.GetPatientLimitedInfoById(patientId);
            var userProvider = this.userRepository.GetUserByUserId(this.userInformation.UserId);

            // Doctor messages are refreshed only if the item was not a draft before the undo.
            if (defaultUndoableItem.CurrentState != VibItemStates.Draft)
            {
                this.mailSender.UpdateMessagesToDoctorsIfNeeded(null, patientInfo, userProvider);
            }

            VibItemUndoResponse undoResponse = null;
            
            // The undone item is returned when the undo removed the item, when the item is an
            // imported prescription, or when an explicit undoable item exists.
            var returnUndoneItem = recalledVibItem == null || defaultUndoableItem.PrescriptionType == PrescriptionType.ImportedPrescription || undoableItem != null;
            // Resept id choice: the explicit undoable item's RfId first; else, if the item was
            // removed and a previous resept id is known, that id; else the item's own RfId. A
            // removed renewal with previous id "R1" therefore looks up "R1".
            var rfReseptIdToGet = undoableItem != null ? undoableItem.RfId : recalledVibItem == null && !string.IsNullOrWhiteSpace(previouslyCreatedReseptId) ? previouslyCreatedReseptId : defaultUndoableItem.RfId;
            
            //Itemet som skal sendes til M5.
            VibItem undoableVibItem = null;
            if (returnUndoneItem && !string.IsNullOrWhiteSpace(rfReseptIdToGet))
            {
                undoableVibItem = this.vibItemRepository.LoadVibItemByMessageId(rfReseptIdToGet, false);
                if (undoableVibItem != null)
                {
                    undoResponse = new VibItemUndoResponse { Item = this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(undoableVibItem, patientId) };
                }
            }


            // The recalled item is read back after the undo so its persisted state is used.
            var recalledVibItemLoaded = recalledVibItem == null ? null : this.vibItemRepository.LoadVibItemById(recalledVibItem.Id, false, true);
            
            // For samstemming, if nothing was recalled the undone item stands in, so the caller
            // still gets a samstemming item.
            if (recalledVibItemLoaded == null && returnUndoneItem && returnSamstemmingItem)
            {
                recalledVibItemLoaded = undoableVibItem;
            }

            // An in-vib InRf item whose stop date is before today is shown as outside vib; this
            // changes the loaded copy only.
            if (recalledVibItemLoaded != null && recalledVibItemLoaded.InVib && recalledVibItemLoaded.TreatmentStop != null && recalledVibItemLoaded.TreatmentStop.StopDate < this.clock.Today && recalledVibItemLoaded.CurrentState == VibItemStates.InRf)
            {
                recalledVibItemLoaded.InVib = false;
            }

            // A link is looked for when a removed item is undone in samstemming, or when the
            // previous item was replaced by linking outside samstemming; in both cases only when
            // the loaded item is outside vib.
            var shouldLookForLinkTo = (recalledVibItem == null && returnSamstemmingItem) || (previousItemWasReplacedByLinking && !returnSamstemmingItem);
            if (shouldLookForLinkTo && recalledVibItemLoaded?.InVib == false)
            {
                var recalledPreviousVibitem = this.vibItemRepository.LoadVibItemByNewReseptId(recalledVibItemLoaded.RfId);
                // The candidate is the item whose new resept id is this item's RfId, and it is
                // linked only if it is also outside vib and is not already this item's previous
                // item.
                if (recalledPreviousVibitem != null && !recalledPreviousVibitem.InVib && recalledPreviousVibitem.Id != recalledVibItemLoaded.PreviousVibItemId)
                {
                    recalledVibItemLoaded = this.linkVibItems.LinkRemoteItemsAutomatically(patientId, recalledVibItemLoaded.Id, recalledPreviousVibitem.Id, recalledPreviousVibitem.ExternalId, patientInfo.HasLocalMultidoseDoctor, true);
                }
            }

            return new Tuple<VibItemUndoResponse, VibItemUndoResponse>(new VibItemUndoResponse
            {
                Item = recalledVibItemLoaded != null ? this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(recalledVibItemLoaded, patientId) : null,
                SamstemmingItem = returnSamstemmingItem && recalledVibItemLoaded != null ? this.samstemmingConverter.FromVibItem(recalledVibItemLoaded, patientInfo, this.GetLastKnownM96Query(patientId), isExternal: recalledVibItemLoaded.InVib == false) : null,
                WasItemRemoved = recalledVibItem == null
            }, undoResponse);
        }
        
        /// <summary>
        /// Looks the item up by resept id, including removed and deleted items, and always undoes
        /// with the samstemming item requested. Only the first tuple element is returned.
        /// </summary>
        public VibItemUndoResponse UndoPendingRecallByMessageId(Guid patientId, string reseptId)
        {
            VibItemUndoResponse response = null;
            var item = this.vibItemRepository.LoadVibItemByMessageId(reseptId, true, true);
            if (item == null)
            {
                throw new ArgumentException("Vib item not found.");
            }
            var undoResponse = this.Undo(item.Id, patientId, true);
            if (undoResponse != null)
            {
                response =undoResponse.Item1;
            }
            return response;
        }

        /// <summary>
        /// Recalls the item first, then deletes it and its inbox items. Returns the deleted item
        /// and, for a lib item, the new head of its history group. The private Recall throws for an
        /// unknown id, so deletion is never reached in that case.
        /// </summary>
        public DeleteVibResponse DeleteFromVib(Guid vibItemId, CodedString reason)
        {
            VibItemInfoBase recalledVibLib = null;
            VibItemInfoBase deletedVibLib = null;
            bool hasDeletedVibItem = false;
            var historyGroupId = Guid.Empty;
            var recallableVibItem = this.Recall(vibItemId, StringConstants.DefaultRecallReason, false, false);
            if (recallableVibItem != null)
            {
                // Only a lib item that is not a vaccine and has a patient marks the patient's lib
                // as updated and keeps its history group for the head lookup below.
                if (recallableVibItem.PatientId != Guid.Empty && recallableVibItem.IsLib && !recallableVibItem.IsVaccine)
                {
                    historyGroupId = recallableVibItem.HistoryGroupId;
                    this.patientRepository.SetPatientLibUpdated(recallableVibItem.PatientId, recallableVibItem.PrescriptionProperties.PrescriptionVersionId, true);
                }
            }
            this.vibItemRepository.Delete(vibItemId, this.userInformation.UserId, reason);
            this.inboxRepository.DeleteItemsForPrescription(vibItemId);
            // Reloaded with removed items included, since after Delete a normal load may not
            // return it.
            var deletedVibItem = this.vibItemRepository.LoadVibItemById(vibItemId, false, true);
            if (deletedVibItem != null)
            {
                hasDeletedVibItem = true;
                recalledVibLib = this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(deletedVibItem, deletedVibItem.PatientId);
            }
            if (historyGroupId != Guid.Empty)
            {
                var itemHeadOfHistoryGroup = this.vibItemRepository.LoadHeadOfHistoryChain(historyGroupId);
                if (itemHeadOfHistoryGroup != null)
                {
                    deletedVibLib = this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(itemHeadOfHistoryGroup, itemHeadOfHistoryGroup.PatientId);
                }
            }
            
            return new DeleteVibResponse(recalledVibLib, deletedVibLib, hasDeletedVibItem);
        }

        /// <summary>
        /// Any failure is turned into a SkrivKorrespondanseInfoException whose reply carries the
        /// full exception text in InternFeilmelding.
        /// </summary>
        public XElement FromEpjSkrivKorrespondanseInfo(Guid patientId, IList<EpjResept> prescriptions)
        {
            try
            {
                return this.handlePrescriptionsForEpj.SkrivKorresondanseInfo(patientId, prescriptions).Untyped;
            }
            catch (Exception e)
            {
                throw new SkrivKorrespondanseInfoException(new SkrivKorrespondanseInfoSvar { Returkode = 7 /*Intern feil server*/, Feilmelding = "SkrivKorrespondanseInfo failure", InternFeilmelding = e.ToString() });
            }
        }

        public void SavePrescriptionsForPatientsFromEpj(IList<Tuple<PatientItem, IEnumerable<EpjResept>>> patientsAndPrescriptions)
        {
            this.handlePrescriptionsForEpj.SavePrescriptionsForPatients(patientsAndPrescriptions);
        }

        /// <summary>
        /// Creates a new prescription, optionally as a renewal of OldVibItemId, saves it through
        /// its state machine, and returns a LinkInfo. The first slot is filled only in the
        /// link-before-persisting case.
        /// </summary>
        public LinkInfo CreateNewVibItem(Guid patientId, MedicationPrescriptionData vibItemData, IList<Guid> discontinuationIds, bool recallOldVibItem, bool linkToLocalBeforePersisting = false)
        {
            var patient = this.patientRepository.GetPatientById(patientId, false);
            var legemiddel = vibItemData.PrescribableItem;
            VibItem vibItemToRenew = null;
            if (vibItemData.OldVibItemId != Guid.Empty)
            {
                // The item to renew is loaded with the fourth flag set so a removed item can still
                // be renewed. A remote item with another head is linked as the head in vib before
                // it is used.
                vibItemToRenew = this.vibItemRepository.LoadVibItemById(vibItemData.OldVibItemId, false, false, true);
                if (linkToLocalBeforePersisting && !vibItemToRenew.InVib && vibItemToRenew.HasOtherHeadTreatment)
                {
                    vibItemToRenew = this.linkVibItems.LinkRemoteAsHeadInVibForCommonLibId(vibItemToRenew);
                }
            }

            var resept = reseptGenerator.NewResept(patient, legemiddel, vibItemData);
            // A template is never treated as a head, so renewing from a template starts a new
            // chain.
            var newestHeadItem = vibItemToRenew != null && !vibItemToRenew.IsTemplate ? vibItemToRenew : null;
            // -1 is passed where the handelsvare paths pass a product tree node id.
            var vibItem = this.vibItemBuilder.CreateNewVibItem(patient.Id, vibItemData.PrescriptionType, vibItemData.PrescriptionProperties, vibItemData.AntiCoagulantDosingProperties, resept, newestHeadItem, -1, false, vibItemData.DischargeDate, vibItemData.ChangeReason, vibItemData.Note, vibItemData.DisableAutomaticCalculations, vibItemData.Prescriber, vibItemData.IsAntiCoagulant, vibItemToRenew != null && vibItemToRenew.CanBeAnticoagulant, vibItemData.UndoParentVibItemId, vibItemData.HelfoApplicationId);
            // The owner role is inherited from the head when there is one, else it is the current
            // user's best role.
            vibItem.PrescriptionOwnerUserRole = newestHeadItem != null ? newestHeadItem.PrescriptionOwnerUserRole : this.userInformation.User.GetBestRole();

            if (vibItemData.RemoveStructuredDosing)
            {
                if (vibItem.Prescription?.ReseptDokLegemiddel?.Forskrivning != null)
                {
                    vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering = null;
                }
            }

            // Guid.Empty and duplicate ids are dropped; the list itself must not be null because
            // Where is called on it directly.
            foreach (var discontinuationId in discontinuationIds.Where(discontinuationId => discontinuationId != Guid.Empty).Distinct())
            {
                vibItem.MedicationWarningIgnoreList.Add(discontinuationId);
            }

            // DateTime.MinValue means no stop date, and in that case any stop set by the builder
            // is cleared.
            if (vibItemData.TreatmentStop != DateTime.MinValue)
            {
                vibItem.TreatmentStop = new TreatmentStop
                {
                    StopDate = vibItemData.TreatmentStop,
                    Comment = vibItemData.TreatmentStopReason,
                    Reason = CodingSystems.SeponeringReasonM25.TreatmentFinished,
                    ActionTime = this.clock.Now,
                    DiscontinuationId = SequentialGuid.NewGuid(),
                    StoppedByUserId = this.userInformation.UserId
                };
            }
            else
            {
                vibItem.TreatmentStop = null;
            }

            // DateTime.MinValue here keeps the builder's start date.
            if (vibItemData.TreatmentStart != DateTime.MinValue)
            {
                vibItem.TreatmentStartDate = vibItemData.TreatmentStart;
            }

            //if the vibitem to renew is an import and the vibitem to renew is a draft, persist the new vibitem as draft and set the proper state
            if (newestHeadItem != null && newestHeadItem.PrescriptionType == PrescriptionType.ImportedPrescription && newestHeadItem.CurrentState == VibItemStates.Draft)
            {
                vibItem.CurrentDraftState = DraftStates.DraftImport;
                vibItem.PreviousDraftCreatedBy = newestHeadItem.AuthoringInfo.LastEditedBy;
            }

            // When CanSave is false nothing is persisted here, and the unsaved item is still
            // wrapped and returned.
            var stateMachine = this.stateMachineProvider.GetStateMachineForItem(vibItem);
            if (stateMachine.CanSave)
            {
                stateMachine.Save(recallOldVibItem, RecallReasonCodes.Fornyelse, vibItem.ItemSource);
                vibItem = stateMachine.Item;

                // Besides the recall done inside Save, older versions in the chain are recalled
                // with the renewal reason.
                if (recallOldVibItem)
                {
                    this.previousVersionsRecaller.RecallPreviousVersionsIfNeeded(vibItem, "Fornyelse", RecallReasonCodes.Fornyelse);
                }

                // The short dose is looked up by its code and the item's dose unit, then linked to
                // the item's medication so it can be offered again.
                if (vibItemData.LinkMedicineToKortdose && vibItemData.PrescriptionProperties.ShortDosing != null)
                {
                    var kortdose = vibItemData.PrescriptionProperties.ShortDosing.V;
                    var kortdoseWithDoseUnit = this.kortdoseRepository.GetKortdose(kortdose, vibItem.PrescriptionProperties.DoseUnit);

                    this.kortdoseRepository.AddMedicationLink(kortdoseWithDoseUnit.Id, vibItem.MedicationType, vibItem.MedicationId, vibItem.PrescriptionProperties.DoseUnit);
                }
            }

            // In the linked case the new item goes in the first slot together with the renewed
            // item's previous id; otherwise the first slot is null and the new item is second.
            if (linkToLocalBeforePersisting && newestHeadItem.PreviousVibItemId != Guid.Empty)
            {
                return new LinkInfo(this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItem, patientId), vibItemToRenew.PreviousVibItemId);
            }
            return new LinkInfo(null, this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItem, patientId));
        }

        /// <summary>
        /// The stop is always performed first. The privilege check only gates the follow-up:
        /// updating answers to stop questions and refreshing doctor messages.
        /// </summary>
        public StopResult StopPrescription(Guid vibItemId, string reason, CodedString codedReason, DateTime stopDate, bool recallFromRf, Guid patientId, bool updateApprovedBy, bool stoppedInDischarge)
        {
            var stopResult = this.reseptStopper.Stop(vibItemId, reason, codedReason, stopDate, recallFromRf, RecallReasonCodes.Discontinuation, updateApprovedBy: updateApprovedBy, stoppedInDischarge: stoppedInDischarge);
            // The item is reloaded after the stop for the privilege check, so the check sees the
            // stopped state.
            if (this.checkUserPrivilege.CanChangePrescriptions(this.userInformation.User, this.vibItemRepository.LoadVibItemById(vibItemId, false), this.patientRepository.GetPatientLimitedInfoById(patientId), this.userInformation.IsUserAuthenticated))
            {
                var patientInfo = this.patientRepository.GetPatientLimitedInfoById(patientId);
                var user = this.userRepository.GetUserByUserId(this.userInformation.UserId);
                if (user != null && patientInfo != null)
                {
                    if (patientInfo.HasLocalMultidoseDoctor)
                    {
                        var vibItem = this.vibItemRepository.LoadVibItemById(vibItemId, false);
                        if (vibItem != null)
                        {
                            // Unsent ItemNotStopped answers to stop questions now become
                            // ItemStopped (an accepted answer), because the item has just been stopped. ToList takes a
                            // snapshot before the updates.
                            foreach (var question in vibItem.Questions.Where(x => (x.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V && x.Answer != null) && (x.Answer.Sent != true && x.Answer.Type == PrescriptionAnswerTypes.ItemNotStopped)).ToList())
                            {
                                this.vibItemRepository.UpdateAnswer(question.Answer.Id, null, PrescriptionAnswerTypes.ItemStopped.V, true);
                            }
                        }
                    }
                    this.mailSender.UpdateMessagesToDoctorsIfNeeded(null, patientInfo, user);
                }
            }

            return stopResult;
        }

        /// <summary>
        /// Stops the item, then rejects the proposal identified by idOfQuestionToReject. The
        /// outcome depends on whether the stop date is after the current time.
        /// </summary>
        public VibItemInfoBase StopAndRejectPrescription(Guid vibItemId, string reason, CodedString codedReason, DateTime stopDate, bool recallFromRf, Guid patientId, bool updateApprovedBy, Guid idOfQuestionToReject)
        {
            VibItemInfoBase item = null;
            this.StopPrescription(vibItemId, reason, codedReason, stopDate, recallFromRf, patientId, updateApprovedBy, false);

            //If the stop date is in the future and we are rejecting a proposal a draft is created and we should auto accept it.
            if (stopDate > this.clock.Now)
            {
                item = this.AcceptProposedChangesToPrescription(vibItemId, idOfQuestionToReject, null);
            }
            else
            {
                // preventDelete keeps the rejected item from being deleted; only the item from the
                // returned tuple is used.
                item = this.multidoseHandler.RejectProposedChangesToPrescription(vibItemId, idOfQuestionToReject, null, preventDelete: true).Item1;
            }
            // The resulting item is reloaded with removed items included before the patient's lib
            // is marked updated and the item is wrapped.
            var vibItem = this.vibItemRepository.LoadVibItemById(item.VibItemId, false, true);
            this.patientRepository.SetPatientLibUpdated(patientId, vibItem.PrescriptionProperties.PrescriptionVersionId, false);
            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItem, patientId);
        }

        /// <summary>
        /// Renews a prescription without changing its content. It clones it, applies the passed
        /// refusion basis, dosings, stop and unlock options, validates the result and saves it only
        /// if valid. Returns the old info, whether a renewal happened, and the new item or null.
        /// </summary>
        public Tuple<VibItemInfoBase, bool, VibItemInfoBase> RenewPrescriptionWithoutChange(VibItemInfoBase oldPrescription, bool convertToElectronicOrPrintoutPrescription, CodedValue refHjemmel, string reason, Guid? responsibleDoctorId, IList<Guid> discontinuationIds, XElement organisationResponsible, Guid patientId, bool copyDeliveryRequestFromSigningQueue, IList<XElement> doserings, DateTime? stopDate, bool unlockPrescription)
        {
            var prescriptionToRenew = this.ClonePrescriptionForRenewal(oldPrescription.VibItemId);
            // Renewing an imported prescription that is still a draft keeps it as a draft renewal
            // credited to its last editor.
            if (prescriptionToRenew.PrescriptionType == PrescriptionType.ImportedPrescription && oldPrescription.VibItemState == VibItemStates.Draft)
            {
                prescriptionToRenew.CurrentDraftState = DraftStates.DraftRenewal;
                prescriptionToRenew.PreviousDraftCreatedBy = oldPrescription.LastEditedByUserId;
            }

            if (convertToElectronicOrPrintoutPrescription)
            {
                prescriptionToRenew.PrescriptionType = PrescriptionType.ElectronicOrPrintoutPrescription;
            }
            if (refHjemmel != null)
            {
                // The refusion basis goes on the legemiddel document for lib items and on the
                // handelsvare document otherwise. The clone is written back so the M1 holds the
                // change.
                if (prescriptionToRenew.IsLib)
                {
                    prescriptionToRenew.Prescription.ReseptDokLegemiddel.RefHjemmel = (Common.DataModel.Stds.CV)refHjemmel;
                }
                else
                {
                    prescriptionToRenew.Prescription.ReseptDokHandelsvare.RefHjemmel = (Common.DataModel.Stds.CV)refHjemmel;
                }
                prescriptionToRenew.UpdateM1(prescriptionToRenew.M1ConvertedClone);
            }

            // Passed dosing elements replace the list; with none, any existing list is emptied,
            // and a handelsvare item is skipped through the null-conditional.
            if (doserings != null && doserings.Count > 0)
            {
                prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering = doserings.Select(x => (Dosering)x).ToList();
            }
            else
            {
                prescriptionToRenew.Prescription.ReseptDokLegemiddel?.Forskrivning.Dosering?.Clear();
            }
                
            if (stopDate != null)
            {
                // A stop is created only if missing, stamped with the current time. Its date is
                // always set from the passed value.
                if (prescriptionToRenew.TreatmentStop == null)
                {
                    prescriptionToRenew.TreatmentStop = new TreatmentStop { ActionTime = clock.Now };
                }
                prescriptionToRenew.TreatmentStop.StopDate = stopDate.Value;
            }
            PopulateMedicationWarningIgnoreList(prescriptionToRenew, discontinuationIds);
            prescriptionToRenew.PrescriptionProperties.ResponsibleDoctorId = responsibleDoctorId;
            prescriptionToRenew.PrescriptionProperties.ResponsibleOrganisation = organisationResponsible == null ? null : (Organisation)organisationResponsible;

            var invalidStructuredDosing = false;
            // Structured dosing is checked only on a renewal that has a previous item and a
            // non-empty Dosering. Each dose is converted by documentConverter to the dose
            // converter's older format before the Dssn and short-dose check.
            if (prescriptionToRenew.Prescription?.ReseptDokLegemiddel?.Forskrivning != null
                && prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Any()
                && prescriptionToRenew.PreviousVibItemId != Guid.Empty)
            {
                var dssnkortdoseResult = new Alvitia.DoseConverter.DoseConverter().GetDssnKortdose(
                    prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Select(
                        dose => (Alvitia.DoseConverter.DataModel.Forskrivning.V2010_04_01.Dosering)
                            this.documentConverter.ConvertDocument(dose.Untyped)).ToList());
                // A failed check clears the structured dosing, Dssn and DosVeiledEnkel. The flag
                // then makes the validity check skip its DosVeiledEnkel test, so the renewal can
                // still go through.
                if (dssnkortdoseResult.DssnKortdoseResult != Alvitia.DoseConverter.DssnKortdoseResult.ValidationSucceeded)
                {
                    invalidStructuredDosing = true;
                    prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering = null;
                    prescriptionToRenew.PrescriptionProperties.Dssn = string.Empty;
                    prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel = string.Empty;
                }
            }

            if (prescriptionToRenew.Prescription != null)
            {
                // When local edits on import are not allowed and the item has a ForholdsRegel and
                // a public head, kortdose and dosing are cleared and the M1 is taken from the
                // public head.
                if (!this.serverConfiguration.AllowLocalEditOnImport && !string.IsNullOrWhiteSpace(prescriptionToRenew.ForholdsRegel) && prescriptionToRenew.PublicMsgHead != null)
                {
                    if (prescriptionToRenew.Prescription.ReseptDokLegemiddel?.Forskrivning != null)
                    {
                        prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Kortdose = null;
                        prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering = null;
                    }
                    prescriptionToRenew.UpdateM1(prescriptionToRenew.PublicMsgHead);
                }

                // The earliest dispense date is always cleared and the clone written back.
                prescriptionToRenew.Prescription.TidligsteUtlevering = null;
                prescriptionToRenew.UpdateM1(prescriptionToRenew.M1ConvertedClone);
            }

            // Unlocking clears both the lock flag and LastResept, then writes the M1 back.
            if (unlockPrescription)
            {
                prescriptionToRenew.PrescriptionProperties.IsLocked = false;
                prescriptionToRenew.Prescription.LastResept = false;
                prescriptionToRenew.UpdateM1(prescriptionToRenew.M1ConvertedClone);
            }

            var prescriptionWasRenewed = false;
            VibItemInfoBase newVibItemWithCaveAndSlvCheck;

            // Only a valid prescription is saved. Its delivery request is either copied from the
            // signing queue or removed, then it is saved with recall and the Søknadsbehandling
            // reason, and older versions are recalled.
            if (this.NewVibIsValidAsPrescription(prescriptionToRenew, invalidStructuredDosing))
            {
                var stateMachine = this.stateMachineProvider.GetStateMachineForItem(prescriptionToRenew);
                if (copyDeliveryRequestFromSigningQueue)
                {
                    this.CopyDeliveryRequestFromSigningQueue(stateMachine);
                }
                else
                {
                    stateMachine.RemoveDeliveryRequest();
                }

                stateMachine.Save(true, RecallReasonCodes.Søknadsbehandling, prescriptionToRenew.ItemSource);
                prescriptionToRenew = stateMachine.Item;
                this.previousVersionsRecaller.RecallPreviousVersionsIfNeeded(prescriptionToRenew, "Fornyelse", RecallReasonCodes.Søknadsbehandling);

                prescriptionWasRenewed = true;
            }

            newVibItemWithCaveAndSlvCheck = prescriptionWasRenewed ? this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(prescriptionToRenew, patientId) : null;

            return new Tuple<VibItemInfoBase, bool, VibItemInfoBase>(oldPrescription, prescriptionWasRenewed, newVibItemWithCaveAndSlvCheck);
        }

        /// <summary>
        /// Copies the delivery request of the first signing-queue item whose stored prescription
        /// has an EkspAnm, then stops; if no item has one, the machine is left unchanged.
        /// </summary>
        private void CopyDeliveryRequestFromSigningQueue(IStateMachineActions sm)
        {
            this.signingQueueManager.SetPatient(sm.Item.PatientId);
            var queueItems = this.signingQueueManager.GetItems();
            foreach (var queueItem in queueItems)
            {
                if (queueItem.M1VibItemId != Guid.Empty)
                {
                    var item = this.vibItemRepository.LoadVibItemById(queueItem.M1VibItemId, false);
                    if (item != null)
                    {
                        var ekspAnm = item.Prescription.EkspAnm;
                        if (ekspAnm != null)
                        {
                            // The guard is tested only once a request is found, so a machine that
                            // cannot take one fails only when there is something to copy.
                            if (!sm.CanSetDeliveryRequest)
                            {
                                throw new VibItemDeliveryRequestException(queueItem.M1VibItemId);
                            }

                            sm.SetDeliveryRequest(ekspAnm, item.DeliveryAgentId);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the loops in CreateNewVibItem and ChangeVibItem, a null id list is accepted here;
        /// empty and duplicate ids are dropped.
        /// </summary>
        private static void PopulateMedicationWarningIgnoreList(VibItem newPrescription, IEnumerable<Guid> discontinuationIds)
        {
            if (discontinuationIds != null)
            {
                foreach (var discontinuationId in discontinuationIds.Where(discontinuationId => discontinuationId != Guid.Empty).Distinct())
                {
                    newPrescription.MedicationWarningIgnoreList.Add(discontinuationId);
                }
            }
        }

        /// <summary>
        /// Decides whether an item can be sent as a prescription. Missing Forskrivning, a Kur
        /// without stop, or a blank or over-1000-character DosVeiledEnkel (unless
        /// invalidStructuredDosing) return false at once; otherwise the referenced product is
        /// checked.
        /// </summary>
        private bool NewVibIsValidAsPrescription(VibItem vibItem, bool invalidStructuredDosing)
        {
            var isValid = vibItem != null && vibItem.Prescription != null;
            if (isValid)
            {
                if (vibItem.Prescription.ReseptDokLegemiddel != null)
                {
                    var forskrivning = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning;
                    if (forskrivning == null)
                    {
                        return false;
                    }
                    if (vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk != null && vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk == CodingSystems.Legemiddelbruk.Kur
                        && vibItem.TreatmentStop == null)
                    {
                        return false;
                    }
                    if (!invalidStructuredDosing)
                    {
                        // For example, text of 1001 characters fails, while exactly 1000 passes.
                        if (string.IsNullOrWhiteSpace(forskrivning.DosVeiledEnkel) || forskrivning.DosVeiledEnkel.Length > 1000)
                        {
                            return false;
                        }
                    }
                    // The first medication reference present decides: package, brand or substance
                    // must exist in legemiddelRepository with Active status. A brand with a blank
                    // id is not looked up and passes. Only a Legemiddelblanding without any
                    // reference passes; no reference at all fails.
                    if (forskrivning.Legemiddelpakning != null)
                    {
                        var legemiddelInfo = this.legemiddelRepository.GetLegemiddelpakning(forskrivning.Legemiddelpakning.Varenr);
                        if (legemiddelInfo == null || legemiddelInfo.Status != Oppforingsstatus.Active)
                        {
                            isValid = false;
                        }
                    }
                    else if (forskrivning.LegemiddelMerkevare != null)
                    {
                        if (!string.IsNullOrWhiteSpace(forskrivning.LegemiddelMerkevare.Id))
                        {
                            var legemiddelInfo = this.legemiddelRepository.GetLegemiddelMerkevare(forskrivning.LegemiddelMerkevare.Id);
                            if (legemiddelInfo == null || legemiddelInfo.Status != Oppforingsstatus.Active)
                            {
                                isValid = false;
                            }
                        }
                    }
                    else if (forskrivning.LegemiddelVirkestoff != null)
                    {
                        var legemiddelInfo = this.legemiddelRepository.GetLegemiddelVirkestoff(forskrivning.LegemiddelVirkestoff.Id);
                        if (legemiddelInfo == null || legemiddelInfo.Status != Oppforingsstatus.Active)
                        {
                            isValid = false;
                        }
                    }
                    else if (forskrivning.Legemiddelblanding == null)
                    {
                        isValid = false;
                    }
                }
                else if (vibItem.Prescription.ReseptDokHandelsvare != null)
                {
                    var handelsvare = vibItem.Prescription.ReseptDokHandelsvare;
                    if (vibItem.Prescription.ReseptDokHandelsvare.Brystprotese != null)
                    {
                        isValid = this.productTreeService.IsHandelsvarePrescribableToPatient(vibItem.PatientId, handelsvare.ProdGruppe, handelsvare.Brystprotese.Nr);
                    }
                    else if (vibItem.Prescription.ReseptDokHandelsvare.MedForbMatr != null)
                    {
                        isValid = this.productTreeService.IsHandelsvarePrescribableToPatient(vibItem.PatientId, handelsvare.ProdGruppe, handelsvare.MedForbMatr.Nr);
                    }
                    else if (vibItem.Prescription.ReseptDokHandelsvare.Naringsmiddel != null)
                    {
                        isValid = this.productTreeService.IsHandelsvarePrescribableToPatient(vibItem.PatientId, handelsvare.ProdGruppe, handelsvare.Naringsmiddel.Nr);
                    }
                    else
                    {
                        isValid = this.productTreeService.IsHandelsvarePrescribableToPatient(vibItem.PatientId, handelsvare.ProdGruppe, null);
                    }
                }
                else
                {
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Clones a prescription and adjusts the copy for renewal: past stop dates dropped, M8
        /// prescriber info cleared, refusion code system adapted, LastResept set, package and
        /// mixture data reset, institution and proposed-seponation flags cleared.
        /// </summary>
        public VibItem ClonePrescriptionForRenewal(Guid prescriptionId, bool doNotUpdateMedicationFromFest = false, bool clearM8PrescriberInfo = true, bool treatPrescriptionAsTemplate = false)
        {
            var prescriptions = ClonePrescription(prescriptionId, !doNotUpdateMedicationFromFest, treatPrescriptionAsTemplate);

            // A stop dated today or earlier is dropped so the renewal does not start already
            // stopped; a future stop is kept.
            if (prescriptions.Item2.TreatmentStop != null && prescriptions.Item2.TreatmentStop.StopDate <= this.clock.Today)
            {
                prescriptions.Item2.TreatmentStop = null;
            }

            if (clearM8PrescriberInfo)
            {
                prescriptions.Item2.PrescriptionProperties.M8PrescriberHprId = null;
                prescriptions.Item2.PrescriptionProperties.M8PrescriberName = null;
            }

            var userAccessingPrescription = this.userRepository.GetUserByUserId(this.userInformation.UserId);

            var prevRefKode = prescriptions.Item1.Prescription.ReseptDokLegemiddel?.RefKode;
            var prevRefHjemmel = prevRefKode != null ? prescriptions.Item1.Prescription.ReseptDokLegemiddel.RefHjemmel : null;
            // When the user cannot be found, the user is treated as using ICPC.
            var userUseIcpc = userAccessingPrescription == null || userAccessingPrescription.UseIcpc;
            // Only a refusion code starting with "-" under ReimbursementBasis2 is converted, and
            // only when its code system does not match the user's choice. The same V is then
            // looked up in the other system, and the code is replaced only if found.
            if (prevRefKode != null && prevRefKode.V.StartsWith("-") && prevRefHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis2
                && (prevRefKode.S == this.codingSystems.IcpcRefhjemmelCodes.Oid && !userUseIcpc
                    || prevRefKode.S == this.codingSystems.Icd10RefhjemmelCodes.Oid && userUseIcpc))
            {
                var foundCodedValue =
                    prevRefKode.S != this.codingSystems.IcpcRefhjemmelCodes.Oid
                        ? this.codingSystems.IcpcRefhjemmelCodes.All.FirstOrDefault(x => x.V == prevRefKode.V)
                        : this.codingSystems.Icd10RefhjemmelCodes.All.FirstOrDefault(x => x.V == prevRefKode.V);
                if (foundCodedValue != null)
                {
                    prescriptions.Item2.Prescription.ReseptDokLegemiddel.RefKode = (Common.DataModel.Stds.CV)foundCodedValue;
                }
            }

            // For resept versions other than Unknown and EPrescriptionV20091119 that carry a
            // RefNr, LastResept is false when the patient has neither Fnr nor Dnr and true
            // otherwise, including when the patient is not found.
            if (prescriptions.Item1.OriginalReseptVersion != ReseptVersion.Unknown && prescriptions.Item1.OriginalReseptVersion != ReseptVersion.EPrescriptionV20091119)
            {
                var patient = this.patientRepository.GetPatientById(prescriptions.Item1.PatientId, false);
                if (!string.IsNullOrEmpty(prescriptions.Item1.Prescription.RefNr))
                {
                    if (patient?.Patient != null && patient.Patient.Fnr == null && patient.Patient.Dnr == null)
                    {
                        prescriptions.Item2.Prescription.LastResept = false;
                    }
                    else
                    {
                        prescriptions.Item2.Prescription.LastResept = true;
                    }
                }
            }
            
            // Package info is adjusted, the mixture is reset to its resept form and the Instituert
            // element is removed, each writing back through UpdateM1.
            this.packageInformationBuilder.FixPackageInfo(prescriptions.Item2);
            RemoveBestanddeler(prescriptions.Item2);
            RemoveInstitutedBy(prescriptions.Item2);

            if (prescriptions.Item2.PrescriptionProperties != null)
            {
                prescriptions.Item2.PrescriptionProperties.IsProposedToSeponate = false;
            }
            return prescriptions.Item2;
        }

        /// <summary>
        /// Removes Bestanddeler
        /// </summary>
        /// <param name="vibItem"></param>
        private void RemoveBestanddeler(VibItem vibItem)
        {
            var msgHead = vibItem.M1ConvertedClone;
            var resept = msgHead.FindSingleDocument<Common.DataModel.M1.V2013_10_08.Resept>();
            if (resept.ReseptDokLegemiddel?.Forskrivning?.Legemiddelblanding != null)
            {
                resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding = resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.GetInstanceForResept();
                vibItem.UpdateM1(msgHead);
            }
        }

        private static void RemoveInstitutedBy(VibItem vibItem)
        {
            // Every call writes the M1 back, even when Instituert was already absent.
            var msgHead = vibItem.M1ConvertedClone;
            var resept = msgHead.FindSingleDocument<Common.DataModel.M1.V2013_10_08.Resept>();
            resept.Instituert = null;
            vibItem.UpdateM1(msgHead);
        }

        /// <summary>
        /// Removes KortDose and Dosering
        /// </summary>
        /// <param name="vibItem"></param>
        private static void RemoveKortdoseAndDosing(VibItem vibItem)
        {
            var msgHead = vibItem.M1ConvertedClone;
            var resept = msgHead.FindSingleDocument<Common.DataModel.M1.V2013_10_08.Resept>();
            if (resept.ReseptDokLegemiddel?.Forskrivning?.Kortdose != null)
            {
                resept.ReseptDokLegemiddel.Forskrivning.Kortdose = null;
                vibItem.UpdateM1(msgHead);
            }
            if (resept.ReseptDokLegemiddel?.Forskrivning?.Dosering != null)
            {
                resept.ReseptDokLegemiddel.Forskrivning.Dosering = new List<Dosering>();
                vibItem.UpdateM1(msgHead);
            }
            if (!string.IsNullOrWhiteSpace(resept.ReseptDokLegemiddel?.Forskrivning?.DosVeiledEnkel))
            {
                resept.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel = null;
                vibItem.UpdateM1(msgHead);
            }
        }

        /// <summary>
        /// Loads a prescription and builds a new unsaved item from it, optionally with the
        /// medication refreshed from festRepository. Returns the source and the clone; both are
        /// null when the id is not found, and callers read Item2 directly.
        /// </summary>
        private Tuple<VibItem, VibItem> ClonePrescription(Guid prescriptionId, bool useFestMedication, bool treatPrescriptionAsTemplate = false)
        {
            VibItem newPrescription = null;
            var prescription = this.vibItemRepository.LoadVibItemById(prescriptionId, false, true, true);

            if (prescription != null)
            {
                ILegemiddel legemiddel = null;
                DateTime? merkevareDate = null;
                if (useFestMedication)
                {
                    // The refreshed medication can be null when the repository no longer has it,
                    // and NewResept then gets null.
                    var festInfo = this.GetLegemiddelFromFest(prescription.Prescription);
                    legemiddel = festInfo.Item1;
                    merkevareDate = festInfo.Item2;
                }
                var prescriptionProperties = prescription.PrescriptionProperties.Clone();
                // With mismatching dosing, the source is stripped of kortdose and dosing in
                // memory, and the clone gets no copied prescription properties.
                if (prescription.HasMismatchingDosing == true)
                {
                    RemoveKortdoseAndDosing(prescription);
                    prescriptionProperties = null;
                }
                var resept = this.reseptGenerator.NewResept(prescription.M1ConvertedClone, legemiddel, merkevareDate);
                var akDosingProperties = prescription.AntiCoagulantDosingProperties?.Clone();

                // If the user selects fertile, state is removed from the comment.
                var comment = prescription.PrescriptionProperties.ConfirmedIsNotFertile && prescription.Comment != null ? prescription.Comment.Replace(I18N.S15IsNotFertileWomanMerknadText, string.Empty).TrimStart('\n') : prescription.Comment;

                // The source is passed as head, and the negation of useFestMedication is passed
                // on, so the builder knows whether the medication was refreshed.
                newPrescription = this.vibItemBuilder.CreateNewVibItem(prescription.PatientId, prescription.PrescriptionType, prescriptionProperties, akDosingProperties, resept, prescription, -1, !useFestMedication,
                    prescription.DischargeDate, null, comment, prescription.DisableAutomaticCalculations, prescription.Prescriber, 
                    false, prescription.CanBeAnticoagulant);
                newPrescription.IsTemplate = treatPrescriptionAsTemplate || prescription.IsTemplate;
                newPrescription.MultidoseStatus = prescription.MultidoseStatus;
                newPrescription.Questions = prescription.Questions;
                newPrescription.IsAnticoagulant = prescription.IsAnticoagulant;

                var msgHead = newPrescription.M1ConvertedClone;
                var document = newPrescription.Prescription;

                if (document != null)
                {
                    // The prescription date becomes the clone's creation time, and expiry is that
                    // date plus the medication's default validity for the patient's gender, or 365
                    // days when either the medication or the patient is missing.
                    document.Forskrivningsdato = newPrescription.PrescriptionCreateTime;
                    legemiddel = document.Legemiddel;

                    var defaultDurationForMedication = legemiddel == null || resept.MsgInfo.Patient == null ? TimeSpan.FromDays(365) : 
                        this.medicationService.GetDefaultValidDurationForPrescription(legemiddel.UnTyped, resept.MsgInfo.Patient.Gender);

                    document.Utloper = document.Forskrivningsdato.Add(defaultDurationForMedication);
                    
                    // The VarerTill offset is kept: if the source lasted from day 0 to day 30
                    // after its prescription date, the clone lasts 30 days from its new date.
                    if (prescription.PrescriptionProperties.VarerTill.HasValue)
                    {
                        newPrescription.PrescriptionProperties.VarerTill = document.Forskrivningsdato.Add(prescription.PrescriptionProperties.VarerTill.Value - prescription.Prescription.Forskrivningsdato);
                    }

                    // Clear valid content
                    document.RefNr = string.Empty;
                    newPrescription.UpdateM1(msgHead);

                    // EResept has own handling for EkspAnm
                    document.EkspAnm = null;
                }
            }

            return new Tuple<VibItem, VibItem>(prescription, newPrescription);
        }

        public VibItem GetVibItem(Guid vibItemId, bool includeRemoved)
        {
            // Removed items are included only when asked, through the fourth flag.
            return this.vibItemRepository.LoadVibItemById(vibItemId, false, false, includeRemoved);
        }

        /// <summary>
        /// Like the list load for a patient: an RF-only, non-head item that is Ekspederbar or
        /// UnderEkspedering gets the display name of its chain head before it is wrapped with the
        /// cave and slv check.
        /// </summary>
        public VibItemInfoBase GetVibItemInfo(Guid vibItemId, Guid patientId, bool includeRemoved)
        {
            var vibItem = this.GetVibItem(vibItemId, includeRemoved);
            if (vibItem != null && !vibItem.InVib && !vibItem.IsHeadOfHistoryChain && (vibItem.ReseptStatus == ReseptStatus.Ekspederbar || vibItem.ReseptStatus == ReseptStatus.UnderEkspedering))
            {
                // This is maybe better handled in the db.
                var patientInfo = this.patientRepository.GetPatientLimitedInfoById(patientId);
                var headOfItemGroup = this.vibItemWrapper.WrapSingleVibItem(this.vibItemRepository.LoadHeadOfHistoryChain(vibItem.HistoryGroupId), patientInfo, this.GetLastKnownM96Query(patientId));
                if (headOfItemGroup != null)
                {
                    vibItem.RfReseptHasBeenLinkedToLocalVibName = headOfItemGroup.DisplayName;
                }
            }
            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItem, patientId);
        }

        public IList<VibItemInfoBase> GetVibItemsInfo(IList<Guid> vibItemIds, Guid patientId)
        {
            // Wrapped with WrapVib, not the cave and slv variant.
            return this.vibItemWrapper.WrapVib(this.vibItemRepository.LoadVibItemsByIds(vibItemIds)).ToList();
        }

        public VibItemInfoBase GetVibItemInfoFromVibItem(VibItem vibItem, Guid patientId)
        {
            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItem, patientId);
        }

        public VibItemInfoBase Recall(Guid vibItemId, string recallReason, Guid patientId, bool isPatientPll = false, bool itemProposedToRecall = false)
        {
            var vibItem = this.Recall(vibItemId, recallReason,isPatientPll,itemProposedToRecall);
            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItem, patientId);
        }

        /// <summary>
        /// Throws when the item does not exist. Recalls with SlettetAvForskriver when the machine
        /// allows it or the override rule applies. Otherwise returns the loaded item unchanged.
        /// </summary>
        private VibItem Recall(Guid vibItemId, string recallReason, bool isPatientPll = false, bool itemProposedToRecall = false)
        {
            var vibItem = this.vibItemRepository.LoadVibItemById(vibItemId, false, true);

            if (vibItem == null)
            {
                throw new ArgumentFaultException(string.Format("Cannot find VibItem with id {0} in the database", vibItemId));
            }

            var machine = this.stateMachineProvider.GetStateMachineForItem(vibItem, isPatientPll: isPatientPll);
            if (machine.CanRecall || this.CanOverrideCanRecall(vibItem))
            {
                machine.Recall(RecallReasonCodes.SlettetAvForskriver, recallReason, isPatientPll: isPatientPll, itemProposedToRecall: itemProposedToRecall);
                vibItem = machine.Item;
            }
            return vibItem;
        }

        /// <summary>
        /// Allows a recall the state machine refuses. The user must hold the professional recall
        /// privilege and the item must be a draft recall with a non-blank resept status. A closed
        /// resept needs EReseptV25, and an item under dispensing must not be flagged as not
        /// recalled in RF.
        /// </summary>
        private bool CanOverrideCanRecall(VibItem item)
        {
            var patientInfo = this.patientRepository.GetPatientLimitedInfoById(item.PatientId);
            var isHandelsvareAndHasFestRefhjemmel = item.Prescription != null && ((item.Prescription.ReseptDokLegemiddel != null && item.Prescription.ReseptDokLegemiddel.RefHjemmel != null) || (item.Prescription.ReseptDokHandelsvare != null && item.Prescription.ReseptDokHandelsvare.RefHjemmel != null));

            return this.checkUserPrivilege.CanRecallPrescriptionsByHealthCareProfessional(this.userInformation.User, 
                this.userInformation.IsUserAuthenticated, 
                item.PrescriptionOwnerUserRole, 
                item.Atc, 
                isHandelsvareAndHasFestRefhjemmel, 
                item.RequiresDrugAuthorization,
                patientInfo, 
                VibItemStates.IsDraftImport(item.CurrentState, item.CurrentDraftState, item.PrescriptionType))
                && ( item.PrescriptionProperties.IsDraftRecall && item.ReseptStatus != null && !string.IsNullOrWhiteSpace(item.ReseptStatus.V) &&
                    ((item.ReseptStatus != ReseptStatus.ReseptAvsluttet || this.serverConfiguration.EReseptV25) && (item.ReseptStatus != ReseptStatus.UnderEkspedering || item.NotRecalledInRF == false)));
        }

        /// <summary>
        /// Throws ArgumentException when no item has this resept id; otherwise recalls it and
        /// returns it wrapped.
        /// </summary>
        public VibItemInfoBase RecallByMsgId(Guid patientId, string reseptId, string recallReason)
        {
            VibItemInfoBase vibItem = null;
            var vibItemToRecall = this.vibItemRepository.LoadVibItemByMessageId(reseptId.ToString(), false, false);
            if (vibItemToRecall != null)
            {
                vibItem = this.Recall(vibItemToRecall.Id, recallReason, patientId);
            }
            else
            {
                throw new ArgumentException("Vib Item was not found.");
            }

            return vibItem;
        }

        /// <summary>
        /// Changes a prescription in place. The state machine handles it when it can change it, or
        /// when it is an acceptable imported or import-to-renewal draft. Without a patient id,
        /// changeAction edits it directly. Otherwise an exception is thrown.
        /// </summary>
        public VibItemInfoBase ChangeVibItem(Guid vibItemId, MedicationPrescriptionData vibItemData, IList<Guid> discontinuationIds, Guid? patientId)
        {
            var prescriptionToModify = this.vibItemRepository.LoadVibItemById(vibItemId, false);

            if (patientId.HasValue)
            {
                // The patient's lib is marked updated before the change is attempted, so it stays
                // marked even if the change throws.
                this.patientRepository.SetPatientLibUpdated(patientId.Value, prescriptionToModify.PrescriptionProperties.PrescriptionVersionId);
            }

            foreach (var discontinuationId in discontinuationIds.Where(discontinuationId => discontinuationId != Guid.Empty).Distinct())
            {
                prescriptionToModify.MedicationWarningIgnoreList.Add(discontinuationId);
            }

            var legemiddel = vibItemData.PrescribableItem;

            if (vibItemData.RemoveStructuredDosing)
            {
                if (prescriptionToModify.Prescription?.ReseptDokLegemiddel?.Forskrivning != null)
                {
                    prescriptionToModify.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering = null;
                }
            }

            var stateMachine = this.stateMachineProvider.GetStateMachineForItem(prescriptionToModify);
            var canChangeDraft = stateMachine.CanAccept && prescriptionToModify.CurrentState == VibItemStates.Draft && (prescriptionToModify.PrescriptionType == PrescriptionType.ImportedPrescription || VibItemDraftStates.IsImportToRenewal(prescriptionToModify.CurrentDraftState));
            if (stateMachine.CanChange || canChangeDraft)
            { 
                stateMachine.Change(vibItemData, legemiddel);
                prescriptionToModify = stateMachine.Item;

                if (vibItemData.LinkMedicineToKortdose && vibItemData.PrescriptionProperties.ShortDosing != null)
                {
                    var kortdose = vibItemData.PrescriptionProperties.ShortDosing.V;
                    var kortdoseWithDoseUnit = this.kortdoseRepository.GetKortdose(kortdose, prescriptionToModify.PrescriptionProperties.DoseUnit);

                    this.kortdoseRepository.AddMedicationLink(kortdoseWithDoseUnit.Id, prescriptionToModify.MedicationType, prescriptionToModify.MedicationId, prescriptionToModify.PrescriptionProperties.DoseUnit);
                }
            }
            else if (patientId == null)
            {
                this.changeAction.Change(prescriptionToModify, vibItemData, legemiddel);
            }
            else
            {
                throw new ArgumentFaultException(string.Format("Prescription can only be changed if in Draft or M1Pending state, state is '{0}'", prescriptionToModify.CurrentState));
            }

            // Reloaded so the returned info reflects what was persisted, whichever path made the
            // change.
            prescriptionToModify = this.vibItemRepository.LoadVibItemById(prescriptionToModify.Id, false);

            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(prescriptionToModify, patientId);
        }

        /// <summary>
        /// The same single id serves as the recall list when recallPreviousItem is true. The result
        /// for that id is preferred, else the first result, and null comes back when there are no
        /// results.
        /// </summary>
        public SamstemmingItem AcceptDraftInSamstemming(Guid id, Guid patientId, bool recallPreviousItem)
        {
            var list = id.ToEnumerable().ToList();
            var res = this.Accept(list, patientId, recallPreviousItem ? list : new List<Guid>());
            if (res == null || !res.Any())
            {
                return null;
            }

            return this.samstemmingConverter.FromLibItemInfo((res.FirstOrDefault(r => r.VibItemId == id) ?? res.First()) as LibItemInfo, false, false);
        }

        /// <summary>
        /// Accepts each draft as the current user. A listed id also recalls the previous non-draft
        /// item, and for a draft renewal that does not need a recall the previous item is added to
        /// the result, before the accepted item.
        /// </summary>
        public IList<VibItemInfoBase> Accept(IList<Guid> ids, Guid patientId, IList<Guid> recallIds)
        {
            var result = new List<VibItem>();
            var vibItems = this.vibItemRepository.LoadVibItemsByIds(ids);
            
            foreach (var vibItem in vibItems)
            {
                // Worked out before Accept because acceptance changes the draft state it reads.
                var accepIsDraftRenewal = VibItemDraftStates.IsRenewalDraft(vibItem.CurrentDraftState) && !VibItemDraftStates.RequiresRecallOfPrevious(vibItem.CurrentDraftState, vibItem.PrescriptionType);
                this.stateMachineProvider.GetStateMachineForItem(vibItem).Accept(userInformation.UserId);
                var persistedVibItem = this.vibItemRepository.LoadVibItemById(vibItem.Id, false);
                if (persistedVibItem.PreviousVibItemId != Guid.Empty)
                {
                    if (recallIds.Contains(vibItem.Id))
                    {
                       var previousItemInHistoryGroup = this.vibItemRepository.LoadLastNonDraftInDraftChain(persistedVibItem.PreviousVibItemId);
                        var stateMachine = this.stateMachineProvider.GetStateMachineForItem(previousItemInHistoryGroup);
                        if (stateMachine.CanRecall)
                        {
                            stateMachine.Recall(RecallReasonCodes.Fornyelse, StringConstants.DefaultRecallReason);
                        }
                    }

                    if (accepIsDraftRenewal)
                    {
                        var previousItemInHistoryGroup = this.vibItemRepository.LoadLastNonDraftInDraftChain(persistedVibItem.PreviousVibItemId);

                        if (previousItemInHistoryGroup != null)
                        {
                            if (previousItemInHistoryGroup.CurrentState != VibItemStates.M5Pending ||
                                previousItemInHistoryGroup.CurrentState == VibItemStates.M5Failed)
                            {
                                if (!previousItemInHistoryGroup.InVib
                                    && previousItemInHistoryGroup.ReseptStatus == ReseptStatus.Ekspederbar)
                                {
                                    //This is maybe better handled by space in the database
                                    previousItemInHistoryGroup.RfReseptHasBeenLinkedToLocalVibName =
                                        vibItem.PrescriptionName;
                                }
                            }

                            result.Add(previousItemInHistoryGroup);
                        }
                    }
                }
                result.Add(persistedVibItem);
            }

            return this.vibItemWrapper.WrapVibWithCaveAndSlvCheck(result, patientId).ToList();
        }

        /// <summary>
        /// Returns null unchanged, otherwise a fresh load by id.
        /// </summary>
        private VibItem ReloadPrescriptionIfNeeded(VibItem vibItem)
        {
            if (vibItem == null)
            {
                return vibItem;
            }

            return this.vibItemRepository.LoadVibItemById(vibItem.Id, false);
        }

        /// <summary>
        /// Rejects each item its machine allows. When the result is still a draft import, a second
        /// step either rejects it again or accepts it, depending on rejectImportOnDraftChains. Only
        /// the final reloaded item is added to the result.
        /// </summary>
        public IList<VibItemInfoBase> Reject(IList<Guid> ids, Guid patientId, bool rejectImportOnDraftChains)
        {
            var result = new List<VibItem>();
            var vibItems = this.vibItemRepository.LoadVibItemsByIds(ids);
            foreach (var vibItem in vibItems)
            {
                var stateMachine = this.stateMachineProvider.GetStateMachineForItem(vibItem);
                if (stateMachine.CanReject)
                {
                    var item = stateMachine.Reject();
                    // The recalled elements are discarted for rejected imported and recalled drafts (see cp 309)
                    item =  this.ReloadPrescriptionIfNeeded(item);
                    if (item != null && !VibItemStates.IsDraftImport(item.CurrentState, item.CurrentDraftState, item.PrescriptionType))
                    {
                        result.Add(item);
                    }

                    
                    if (item != null && VibItemStates.IsDraftImport(item.CurrentState, item.CurrentDraftState, item.PrescriptionType))
                    {
                        stateMachine = this.stateMachineProvider.GetStateMachineForItem(item);
                        if (rejectImportOnDraftChains)
                        {
                            if (stateMachine.CanReject)
                            {
                                item = stateMachine.Reject();
                            }
                        }
                        else
                        {
                            if (stateMachine.CanAccept)
                            {
                                stateMachine.Accept(this.userInformation.UserId, false);
                            }
                        }
                        item = this.ReloadPrescriptionIfNeeded(item);
                        if (item != null)
                        {
                            result.Add(item);
                        }
                    }
                }
            }

            return this.vibItemWrapper.WrapVibWithCaveAndSlvCheck(result, patientId).ToList();
        }

        public SamstemmingItem RejectDraftInSamstemming(Guid id, Guid patientId, bool rejectImportOnDraftChains)
        {
            var res = this.Reject(id.ToEnumerable().ToList(), patientId, rejectImportOnDraftChains);

            // Only the first result is converted; null comes back when there is none or it is not
            // a LibItemInfo.
            var item = res != null && res.Any() ? res.First() as LibItemInfo : null;
            if (item == null)
            {
                return null;
            }

            return this.samstemmingConverter.FromLibItemInfo(item, true, false, patientId);
        }

        /// <summary>
        /// Dispatches on the runtime type: a persisted template is saved from its existing item;
        /// unpersisted handelsvare or medication data first builds a new item. Any other type
        /// throws ArgumentException.
        /// </summary>
        public void CreateTemplateFromPrescription(PrescriptionTemplateDataAbstract data)
        {
            var templateData = data as PrescriptionTemplateData;
            if (templateData != null)
            {
                var prescriptionTemplateData = templateData;
                var existingItem = this.vibItemRepository.LoadVibItemById(prescriptionTemplateData.PrescriptionId, false);
                this.vibItemRepository.SaveAsTemplate(prescriptionTemplateData, existingItem);
                return;
            }

            var handelsvareData = data as UnpersistedPrescriptionTemplateData<HandelsvarePrescriptionData>;
            if (handelsvareData != null)
            {
                var unpersistedPrescriptionTemplateData = handelsvareData;
                var itemToSave = this.CreateNewHandelsvareTemplate(unpersistedPrescriptionTemplateData.PrescriptionData);
                this.vibItemRepository.SaveAsTemplate(data, itemToSave);
                return;
            }

            var medicationData = data as UnpersistedPrescriptionTemplateData<MedicationPrescriptionData>;
            if (medicationData != null)
            {
                var medicationTemplateData = medicationData;
                var itemToSave = this.CreateNewMedicationTemplate(medicationTemplateData.PrescriptionData);
                this.vibItemRepository.SaveAsTemplate(data, itemToSave);
                return;
            }

            throw new ArgumentException(string.Format("Unknown type: {0}", data.GetType().Name), "data");
        }

        /// <summary>
        /// Templates have no patient: NewResept gets null and the item is built with Guid.Empty as
        /// patient id.
        /// </summary>
        private VibItem CreateNewMedicationTemplate(MedicationPrescriptionData prescriptionData)
        {
            var legemiddel = prescriptionData.PrescribableItem;
            var resept = this.reseptGenerator.NewResept(null, legemiddel, prescriptionData);
            return this.vibItemBuilder.CreateNewVibItem(Guid.Empty, prescriptionData.PrescriptionType, prescriptionData.PrescriptionProperties, prescriptionData.AntiCoagulantDosingProperties, resept, null, -1, false);
        }

        private VibItem CreateNewHandelsvareTemplate(HandelsvarePrescriptionData prescriptionData)
        {
            // Product data from the tree node is written into the caller's prescriptionData object
            // before the resept is generated.
            var productInfo = this.productTreeService.GetHandelsvareInformation(prescriptionData.ProductTreeNodeId);
            var medForbMatr = (MedForbMatr)productInfo.MedForbMatr;
            prescriptionData.PrescriptionProperties.FestId = productInfo.FestId;
            prescriptionData.IsHandelsvareGroupPrescription = productInfo.IsGroup;
            prescriptionData.HandelsvareProductGroup = productInfo.ProductGroupNr;
            prescriptionData.Refusionshjemmel = productInfo.Refusionshjemmel;
            var resept = this.reseptGenerator.NewResept(null, medForbMatr, prescriptionData);
            return this.vibItemBuilder.CreateNewVibItem(Guid.Empty, prescriptionData.PrescriptionType, prescriptionData.PrescriptionProperties, null, resept, null, prescriptionData.ProductTreeNodeId, false, comment: prescriptionData.Note);
        }

        /// <summary>
        /// Creates and saves a handelsvare prescription for the patient. It rejects products that
        /// are neither prescribable nor have a MedForbMatr, and switches the refusion basis to C800
        /// when the patient's newest nutrition application has both Yrkesskade Arsak and Vedtak set
        /// to True.
        /// </summary>
        public VibItemInfoBase CreateNewHandelsvarePrescription(Guid patientId, HandelsvarePrescriptionData prescriptionData)
        {
            var patient = this.patientRepository.GetPatientById(patientId, false);
            var productInfo = this.productTreeService.GetHandelsvareInformation(prescriptionData.ProductTreeNodeId);

            if (productInfo.MedForbMatr == null && !productInfo.IsPrescribable)
            {
                throw new ArgumentFaultException("Unable to create a prescriptions for a non-prescribable product.");
            }
            var medForbMatr = (MedForbMatr)productInfo.MedForbMatr;
            prescriptionData.PrescriptionProperties.FestId = productInfo.FestId;
            prescriptionData.IsHandelsvareGroupPrescription = productInfo.IsGroup;
            prescriptionData.HandelsvareProductGroup = productInfo.ProductGroupNr;
            var refusionsHjemmel = productInfo.Refusionshjemmel;
            prescriptionData.Refusionshjemmel = refusionsHjemmel;

            // The application check runs only when the product has a product group; the newest
            // application document is read as a SoknadHelfo.
            if (productInfo.ProductGroupNr != null)
            {
                var applications = this.helfoApplicationRepository.LoadApplicationsForPatient(patientId);
                var viewer = new HelfoApplicationsViewer(applications, this.clock);
                var helfoStatus = viewer.GetHelfoStatusForNutrition(productInfo.ProductGroupNr.V, null);
                if (helfoStatus?.Item2?.ApplicationInfo != null)
                {
                    var applicationDocumentAndReplies = this.helfoApplicationRepository.GetApplicationDocumentAndReplies(helfoStatus.Item2.ApplicationInfo.Id, helfoStatus.Item2.ApplicationInfo.ApplicationItemId);
                    if (applicationDocumentAndReplies?.Item1?.Untyped != null)
                    {
                        var newestAppMessage = ((Common.DataModel.MsgHead.V2006_05_24.MsgHead)applicationDocumentAndReplies.Item1.Untyped).FindSingleDocument<Common.DataModel.M2.V2017_12_01.SoknadHelfo>();
                        if (newestAppMessage?.SoknadNaringsmiddel?.Yrkesskade != null && 
                            newestAppMessage.SoknadNaringsmiddel.Yrkesskade.Arsak?.V == CodingSystems.Boolean.True.V && 
                            newestAppMessage.SoknadNaringsmiddel.Yrkesskade.Vedtak?.V == CodingSystems.Boolean.True.V)
                        {
                            prescriptionData.Refusionshjemmel = refusionsHjemmel = CodingSystems.ReimbursementBasisOfMedicalReasons.C800;
                        }
                    }
                }
            }

            // The resept is first generated from a reduced copy of the data holding the refusion
            // choice. The full data is applied later through UpdateM1.
            var resept = this.reseptGenerator.NewResept(patient, medForbMatr, new HandelsvarePrescriptionData
            {
                IsHandelsvareGroupPrescription = productInfo.IsGroup,
                HandelsvareProductGroup = productInfo.ProductGroupNr,
                Refusionshjemmel = refusionsHjemmel,
                DischargeDate = prescriptionData.DischargeDate,
                Note = prescriptionData.Note,
            });
            var vibItem = this.vibItemBuilder.CreateNewVibItem(patient.Id, prescriptionData.PrescriptionType, prescriptionData.PrescriptionProperties, null, resept, null, prescriptionData.ProductTreeNodeId, false, prescriptionData.DischargeDate, comment: prescriptionData.Note, forskriver: prescriptionData.Prescriber);
            var stateMachine = this.stateMachineProvider.GetStateMachineForItem(vibItem);
            if (stateMachine.CanSave)
            {
                var msgHead = vibItem.M1ConvertedClone;
                var document = msgHead.FindSingleDocument<Common.DataModel.M1.V2013_10_08.Resept>();

                if (document != null)
                {
                    this.reseptGenerator.UpdateM1(document, medForbMatr, prescriptionData, patient);
                    vibItem.UpdateM1(msgHead);
                    stateMachine.Save(true, RecallReasonCodes.Fornyelse, vibItem.ItemSource);
                    vibItem = stateMachine.Item;
                }
            }
            else
            {
                // Unlike CreateNewVibItem, a machine that cannot save throws here.
                throw new NotImplementedFaultException(string.Format("Unable to save prescriptions in state [{0}]", stateMachine.GetType()));
            }

            // Wrapped without the cave and slv check, using the patient's limited info and last
            // M95 time.
            return this.vibItemWrapper.WrapSingleVibItem(vibItem, patient.LimitedInfo, this.GetLastKnownM96Query(patientId));
        }

        /// <summary>
        /// Updates a handelsvare prescription. It either changes the stored item in place or saves
        /// a clone (without medication refresh) as a new version. Returns null when neither path
        /// completed.
        /// </summary>
        public VibItemInfoBase UpdateHandelsvarePrescription(Guid prescriptionId, HandelsvarePrescriptionData prescriptionData, bool changeWithoutRenewing, PatientItem patient, bool recallOldVibItem = true)
        {
            var vibItem = changeWithoutRenewing ? this.vibItemRepository.LoadVibItemById(prescriptionId, false) : this.ClonePrescription(prescriptionId, false).Item2;
            var productInfo = this.productTreeService.GetHandelsvareInformation(prescriptionData.ProductTreeNodeId);
            var changeComplete = false;
            if (productInfo.MedForbMatr == null && !productInfo.IsPrescribable)
            {
                throw new ArgumentFaultException("Attempt to update vibItem with a non-prescribable product.");
            }
            var medForbMatr = (MedForbMatr)productInfo.MedForbMatr;
            prescriptionData.IsHandelsvareGroupPrescription = productInfo.IsGroup;
            prescriptionData.HandelsvareProductGroup = productInfo.ProductGroupNr;
            prescriptionData.Refusionshjemmel = productInfo.Refusionshjemmel;
            prescriptionData.PrescriptionProperties.FestId = productInfo.FestId;

            var stateMachine = this.stateMachineProvider.GetStateMachineForItem(vibItem);
            if (changeWithoutRenewing)
            {
                if (stateMachine.CanChange)
                {
                    stateMachine.Change(prescriptionData, medForbMatr);
                    changeComplete = true;
                    vibItem = stateMachine.Item;
                }
                else if (vibItem.IsTemplate)
                {
                    this.changeAction.Change(vibItem, prescriptionData, medForbMatr);
                    changeComplete = true;
                    vibItem = stateMachine.Item;
                }
            }
            else if (stateMachine.CanSave)
            {
                vibItem.PrescriptionType = prescriptionData.PrescriptionType;
                vibItem.PrescriptionProperties = prescriptionData.PrescriptionProperties;
                vibItem.DischargeDate = prescriptionData.DischargeDate;

                if (vibItem.IsNib || vibItem.IsFib)
                {
                    vibItem.Comment = prescriptionData.Note;
                }

                var msgHead = vibItem.M1ConvertedClone;
                var document = msgHead.FindSingleDocument<Common.DataModel.M1.V2013_10_08.Resept>();

                if (document != null)
                {
                    this.reseptGenerator.UpdateM1(document, medForbMatr, prescriptionData, patient);
                    vibItem.UpdateM1(msgHead);
                    stateMachine.Save(recallOldVibItem, RecallReasonCodes.Fornyelse, vibItem.ItemSource);
                    changeComplete = true;
                    vibItem = stateMachine.Item;
                }
            }

            // The M95 lookup is keyed on the passed patient's id, or Guid.Empty, which makes the
            // lookup return null.
            var prescriberUserId = patient?.Id ?? Guid.Empty;
            if (!changeComplete)
            {
                return null;
            }
            return this.vibItemWrapper.WrapSingleVibItem(this.vibItemRepository.LoadVibItemById(vibItem.Id, false), patient?.LimitedInfo, this.GetLastKnownM96Query(prescriberUserId));
        }

        public void DeleteTemplate(string templateId)
        {
            this.prescriptionTemplateRepository.DeleteTemplate(templateId);
        }

        /// <summary>
        /// Records which doctor requested the prescriptions. For PLL, or when asked to test and the
        /// doctor maintains PLL, all active and pending ids for M251 are used; otherwise the
        /// current user's drafted queue items up to created are used.
        /// </summary>
        public void UpdateRequestedByDoctorId(Guid requestingDoctorId, DateTime created, Guid patientId, bool isPll, bool testDoctorForPll)
        {
            this.signingQueueManager.SetPatient(patientId, true, created);
            IEnumerable<Guid> prescriptionIds;
            if (isPll || (testDoctorForPll && this.userRepository.UserMaintainsPll(requestingDoctorId)))
            {
                prescriptionIds = this.vibItemRepository.LoadPrescriptionIdsForActiveAndFutureStoppedAndPendingRecallVibItemsForM251(patientId);
            }
            else
            {
                prescriptionIds = this.signingQueueManager.GetPrescriptionIdsForItemsInDraftedState(this.userInformation.UserId, created);
            }

            this.vibItemRepository.UpdateRequestedByDoctorId(prescriptionIds, requestingDoctorId);
            // The following is needed multidoseHandler.AcceptProposedChangesToPrescription and multidoseHandler.RejectProposedChangesToPrescription
            // If a prescriber sees the queue and there is a doctor requested recall, something is not correct...
            this.vibItemRepository.UpdateRecallsWithRequestingDoctor(this.userInformation.UserId, requestingDoctorId, created);
        }

        /// <summary>
        /// HasCave is reset on every item first, so flags from an earlier check do not survive. The
        /// same list instance is changed and returned.
        /// </summary>
        public IList<LibItemInfo> PerformCaveCheck(Guid patientId, IList<LibItemInfo> items, bool groupByLegemiddelId = false)
        {
            foreach (var item in items)
            {
                item.HasCave = false;
            }
            this.caveChecker.Check(patientId, items, groupByLegemiddelId);
            return items;
        }

        public IList<VibItemInfoBase> GetPrescriptionTemplates(BaseTemplateSearchCriteria criteria)
        {
            var user = this.userRepository.GetUserByUserId(this.userInformation.UserId);
            var canViewGlobalTemplates = this.checkUserPrivilege.CanViewGlobalTemplates(user, this.userInformation.IsUserAuthenticated);

            // Nib/fib templates are converted to medication templates here.
            if (criteria is NibFibBaseTemplateSearchCriteria && (criteria as NibFibBaseTemplateSearchCriteria).TreeNodeId != null)
            {
                var searchCriteria = criteria as NibFibBaseTemplateSearchCriteria;
                var productInfo = this.productTreeService.GetHandelsvareInformationForNearestPrescribableNode(searchCriteria.TreeNodeId.Value);
                searchCriteria.TreeNodeId = null;
                searchCriteria.Product = productInfo.MedForbMatr != null ? ((MedForbMatr)productInfo.MedForbMatr).Nr : string.Empty;
                searchCriteria.ProductGroup = productInfo.ProductGroupNr != null ? productInfo.ProductGroupNr.V : string.Empty;
                return this.prescriptionTemplateRepository.GetPrescriptionTemplates(searchCriteria, canViewGlobalTemplates);
            }
            return this.prescriptionTemplateRepository.GetPrescriptionTemplates(criteria, canViewGlobalTemplates);
        }

        public void UpdateTemplateName(string templateId, string templateName)
        {
            this.prescriptionTemplateRepository.UpdateTemplateName(templateId, templateName);
        }

        /// <summary>
        /// Copies the prescription's EkspAnm and delivery agent to every eligible signing-queue
        /// item; nothing happens when it has none.
        /// </summary>
        public void CopyDeliveryRequestFromPrescriptionToSigningQueue(Guid patientId, Guid vibItemId)
        {
            var prescription = this.vibItemRepository.LoadVibItemById(vibItemId, false);
            var eksp = prescription.Prescription.EkspAnm;
            if (eksp != null)
            {
                this.SaveDeliveryRequest(patientId, eksp, prescription.DeliveryAgentId);
            }
        }

        /// <summary>
        /// A message already stored under the same RfId is returned as is. Otherwise the item gets
        /// a new sequential id, is saved with undo allowed and its M1 document, and is read back.
        /// </summary>
        public VibItem PersistVibItem(VibItem item)
        {
            var existing = this.vibItemRepository.LoadVibItemByMessageId(item.RfId, false);
            if (existing != null)
            {
                return existing;
            }

            item.Id = SequentialGuid.NewGuid();
            this.vibItemRepository.Update(item, VibItemUpdateFlags.AllowUndo | VibItemUpdateFlags.PersistM1Document);
            return this.vibItemRepository.LoadVibItemById(item.Id, false);
        }

        /// <summary>
        /// Looks up the current repository version of the prescription's medication by type. The
        /// fetch date from festRepository is returned only when there is a medication. Types other
        /// than the three listed give a null medication.
        /// </summary>
        private Tuple<ILegemiddel, DateTime?> GetLegemiddelFromFest(Common.DataModel.M1.V2013_10_08.Resept prescription)
        {
            var oldLegemiddel = prescription.Legemiddel;
            ILegemiddel updatedLegemiddel = null;

            DateTime? merkevareDate = null;

            if (oldLegemiddel != null)
            {
                merkevareDate = this.festRepository.GetLastHentetDato();
                switch (oldLegemiddel.MedicationType)
                {
                    case MedicationType.Merkevare:
                        updatedLegemiddel = this.legemiddelRepository.GetLegemiddelMerkevare(oldLegemiddel.Id)?.LegemiddelMerkevare;
                        break;

                    case MedicationType.Virkestoff:
                        updatedLegemiddel = this.legemiddelRepository.GetLegemiddelVirkestoff(oldLegemiddel.Id)?.LegemiddelVirkestoff;
                        break;

                    case MedicationType.Legemiddelpakning:
                        updatedLegemiddel = this.legemiddelRepository.GetLegemiddelpakning(oldLegemiddel.Id)?.Legemiddelpakning;
                        break;
                }
            }

            return new Tuple<ILegemiddel, DateTime?>(updatedLegemiddel, merkevareDate);
        }

        public IList<VibItemInfoBase> LoadDeletedPrescriptions(Guid patientId)
        {
            return this.vibItemRepository.LoadDeletedPrescriptions(patientId).ToList();
        }

        /// <summary>
        /// Compares a patient's vib at startDate with its changes up to endDate. Lib, nib and fib
        /// rows are keyed on TreatmentId, and lib rows are ordered by lib sorting.
        /// </summary>
        public List<VibCompare> GetVibStatusComparison(Guid patientId, DateTime startDate, DateTime endDate)
        {
            var currentPatient = this.patientRepository.GetPatientById(patientId, false);
            
            var beginVib = this.vibItemRepository.LoadVibAtPointInTime(patientId, startDate, true);
            var vibInChange = this.vibItemRepository.LoadVibWithChangesInATimePeriod(patientId, startDate, endDate, false, false);
            
            // History groups with a draft among the changes are dropped from both snapshots.
            var draftPrescriptions = vibInChange.Where(lib => lib.CurrentState == VibItemStates.Draft).Select(lib => lib.HistoryGroupId).ToList();
            beginVib = beginVib.Where(x => !draftPrescriptions.Contains(x.HistoryGroupId));
            vibInChange = vibInChange.Where(x => !draftPrescriptions.Contains(x.HistoryGroupId));

            var vibAtBeginDate = this.vibStatusReportGenerator.Generate(currentPatient, null, beginVib, null, null, startDate, null, false);
            var vibAtEndDate = this.vibStatusReportGenerator.Generate(currentPatient, null, vibInChange, null, startDate, endDate, null, false);
            // Start rows show ShortDosing when set, else Dssn; the same rule applies to end data
            // below.
            var changeList = vibAtBeginDate.Lib.Select(libPrescription => new VibCompare(I18N.SamstemmingLIB, libPrescription.TreatmentId, libPrescription.AtcCode, libPrescription.NavnFormStyrke, string.IsNullOrEmpty(libPrescription.ShortDosing) ? libPrescription.Dssn : libPrescription.ShortDosing, libPrescription.RecallDate)).ToList();

            foreach (var endItem in vibAtEndDate.Lib)
            {
                var changedIndex = changeList.FirstOrDefault(x => x.TreatmentId == endItem.TreatmentId);
                if (changedIndex == null)
                {
                    changedIndex = new VibCompare(I18N.SamstemmingLIB, endItem.TreatmentId, null, null, null, endItem.RecallDate);
                    changeList.Add(changedIndex);
                }
                // A treatment found only at the end gets a row with no start data.
                changedIndex.SetEndData(endItem.AtcCode, endItem.Name, string.IsNullOrEmpty(endItem.ShortDosing) ? endItem.Dssn : endItem.ShortDosing, endItem.Status, endItem.Begrunnelse, endItem.RecallDate, endItem.PrescriptionType, endItem.LastChangeDate);
            }

            // Stopped medications set the end status to "Sep". An existing row keeps its end name
            // null, while a new row takes the stopped medication's name.
            foreach (var stoppedMed in vibAtEndDate.StoppedMedications)
            {
                var changedIndex = changeList.FirstOrDefault(x => x.TreatmentId == stoppedMed.TreatmentId);
                if (changedIndex == null)
                {
                    changedIndex = new VibCompare(I18N.SamstemmingLIB, stoppedMed.TreatmentId, null, null, null, stoppedMed.RecallDate);
                    changeList.Add(changedIndex);
                    changedIndex.SetEndData(null, stoppedMed.Name, null, "Sep", stoppedMed.Begrunnelse, stoppedMed.RecallDate, stoppedMed.PrescriptionType, stoppedMed.LastChangeDate);
                }
                else
                {
                    changedIndex.SetEndData(null, null, null, "Sep", stoppedMed.Begrunnelse, stoppedMed.RecallDate, stoppedMed.PrescriptionType, stoppedMed.LastChangeDate);
                }
            }

            var orderedLibList = LibPrescriptionSorter.OrderByLibSorting(vibAtBeginDate.Lib.Union(vibAtEndDate.Lib)).ToList();
            // Rows follow their position in the sorted union of both lists. A row not found gets
            // index -1 and sorts first.
            changeList = changeList.OrderBy(item => orderedLibList.FindIndex(x => x.TreatmentId == item.TreatmentId)).ToList();

            // Only nib treatments present at both dates seed the list with start data. End rows
            // not in status "Sep" then update or add rows; fib is built the same way.
            var nibList = vibAtBeginDate.Nib.Where(x => vibAtEndDate.Nib.Any(y => y.TreatmentId == x.TreatmentId))
                .Select(
                    nibPrescription =>
                        new VibCompare(I18N.SamstemmingNIB, nibPrescription.TreatmentId, null, nibPrescription.ProductGroup, null, nibPrescription.RecallDate)).ToList();

            foreach (var nibPrescription in vibAtEndDate.Nib.Where(nib => nib.Status != "Sep"))
            {
                var changedIndex = nibList.FirstOrDefault(x => x.TreatmentId == nibPrescription.TreatmentId);
                if (changedIndex == null)
                {
                    changedIndex = new VibCompare(I18N.SamstemmingNIB, nibPrescription.TreatmentId, null, null, null, nibPrescription.RecallDate);
                    nibList.Add(changedIndex);
                }
                changedIndex.SetEndData(null, nibPrescription.ProductGroup, null, nibPrescription.Status, null, nibPrescription.RecallDate, nibPrescription.PrescriptionType, DateTime.MinValue);
            }

            var fibList = vibAtBeginDate.Fib.Where(x => vibAtEndDate.Fib.Any(y => y.TreatmentId == x.TreatmentId)).Select(
                    fibPrescription =>
                        new VibCompare(I18N.SamstemmingFIB, fibPrescription.TreatmentId, null, fibPrescription.ProductGroup, null, fibPrescription.RecallDate)).ToList();

            foreach (var fibPrescription in vibAtEndDate.Fib.Where(fib => fib.Status != "Sep"))
            {
                var changedIndex = fibList.FirstOrDefault(x => x.TreatmentId == fibPrescription.TreatmentId);
                if (changedIndex == null)
                {
                    changedIndex = new VibCompare(I18N.SamstemmingFIB, fibPrescription.TreatmentId, null, null, null, fibPrescription.RecallDate);
                    fibList.Add(changedIndex);
                }
                changedIndex.SetEndData(null, fibPrescription.ProductGroup, null, fibPrescription.Status, null, fibPrescription.RecallDate, fibPrescription.PrescriptionType, DateTime.MinValue);
            }

            // Lib rows come first, then nib and fib rows, each ordered by start name or, if there
            // is no start item, by end name.
            return changeList.Union(nibList.OrderBy(x => x.StartItem == null ? x.EndItem.Name : x.StartItem.Name)).Union(fibList.OrderBy(x => x.StartItem == null ? x.EndItem.Name : x.StartItem.Name)).ToList();
        }

        /// <summary>
        /// Returns property pairs only for a draft; for other states, or a result that is not a
        /// PrescriptionPropertyDiff, it returns null.
        /// </summary>
        public PrescriptionPropertyDiff GetComparablePrescriptionsForDraft(Guid id)
        {
            var vibItem = this.vibItemRepository.LoadVibItemById(id, false);

            if (vibItem != null && vibItem.CurrentState == VibItemStates.Draft)
            {
                return this.vibItemRepository.GetPrescriptionPropertyPairsForPreviousOrLatestVersion(vibItem)  as PrescriptionPropertyDiff;
            }

            return null;
        }

        public VibItemInfoBase AcceptProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment, Guid? historyGroupId = null)
        {
            return this.multidoseHandler.AcceptProposedChangesToPrescription(vibItemId, questionId, comment, historyGroupId);
        }

        public Tuple<VibItemInfoBase, Guid> RejectProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment)
        {
            return this.multidoseHandler.RejectProposedChangesToPrescription(vibItemId, questionId, comment, false);
        }

        public VibItemInfoBase RegisterDoctorComment(Guid vibItemId, string comment)
        {
            return this.multidoseHandler.RegisterDoctorComment(vibItemId, comment);
        }

        public VibItemInfoBase UpdateAnswerComment(Guid answerId, string comment, Guid vibItemId)
        {
            return this.multidoseHandler.UpdateAnswerComment(answerId, comment, vibItemId);
        }

        public Guid? GetHeadOfChainId(Guid historyGroupId)
        {
            // Null when the history group has no head.
            return this.vibItemRepository.LoadHeadOfHistoryChain(historyGroupId)?.Id;
        }

        /// <summary>
        /// Writes the item, removed ones included, back unchanged through Update with the None flag
        /// and two true arguments. Returns its chain head's id, or Guid.Empty when the item or head
        /// is missing.
        /// </summary>
        public Guid SetUndoCheckpoint(Guid prescriptionId)
        {
            var vibItem = this.GetVibItem(prescriptionId, true);
            var headId = Guid.Empty;
            if (vibItem != null)
            {
                this.vibItemRepository.Update(vibItem, VibItemUpdateFlags.None, true, true);

                headId = this.GetHeadOfChainId(vibItem.HistoryGroupId) ?? headId;
            }

            return headId;
        }

        /// <summary>
        /// The new item must load, removed ones included, because its ExternalId is passed to the
        /// linker.
        /// </summary>
        public LinkInfo LinkToVibItem(Guid libPrescriptionId, Guid newPrescriptionId, bool recallPrescription, Guid? questionId, string comment, Guid patientId, bool localPrescriptionIsHead, bool isLibAnsvarlig, bool linkAsDelivery)
        {
            var newVibItem = this.vibItemRepository.LoadVibItemById(newPrescriptionId, false, false, true);
            if (newVibItem == null)
            {
                throw new ArgumentException("Unable to load external Vib item");
            }
            return this.linkVibItems.LinkToVibItem(libPrescriptionId, newPrescriptionId, recallPrescription, false, questionId, comment, patientId, newVibItem.ExternalId, localPrescriptionIsHead, isLibAnsvarlig, linkAsDelivery, false, false, false, false);

        }

        public LinkOperationInfo LinkInSamstemming(Guid oldPrescriptionId, Guid newPrescriptionId, VibItem matchedVibItem, Guid patientId, bool localPrescriptionIsHead, IList<Guid?> listOfLibsInM25, bool isRegisteringAsLibAnsvarlig, bool preventRecalls, bool updateToReg)
        {
            // The linker takes preventRecalls and updateToReg before the M25 lib list, so the
            // argument order differs from this method's.
            return this.linkVibItems.LinkVibItemsInSamstemming(oldPrescriptionId, newPrescriptionId, matchedVibItem, patientId, localPrescriptionIsHead,  preventRecalls, updateToReg, listOfLibsInM25, isRegisteringAsLibAnsvarlig);
        }

        /// <summary>
        /// The element is cast to an M25 EnkeltoppforingLIB and turned into an item that is not
        /// persisted.
        /// </summary>
        private VibItem LoadVibItemInfoForRemoteItem(XElement item, Guid patientId, bool forImport = false, CodedString state = null, CodedString reseptStatus = null)
        {
            var patient = this.patientRepository.GetPatientById(patientId, false);
            return this.createVibItemFromEnkeltoppforingVib.CreateUnpersistedVibItem((Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB)item, patient, forImport, state, reseptStatus, null);
        }

        public VibItemInfoBase LoadLibItemInfoForRemoteItem(XElement item, Guid patientId, CodedString state)
        {
            // Wrapped with null patient info.
            return this.vibItemWrapper.WrapSingleVibItem(this.LoadVibItemInfoForRemoteItem(item, patientId, state: state), null, this.GetLastKnownM96Query(patientId));
        }

        public bool UpdateDeliveryMode(Guid vibItemId, DeliveryModes deliveryMode)
        {
            return this.vibItemRepository.UpdateDeliveryMode(vibItemId, deliveryMode);
        }

        public VibItemInfoBase UpdateM253DeliveryModeChangesToSeen(Guid vibItemId, Guid patientId)
        {
            return this.vibItemRepository.UpdateM253DeliveryModeChangesToSeen(vibItemId, this.GetLastKnownM96Query(patientId));
        }

        public VibItem GetLastValidAkDosing(Guid historyId)
        {
            return this.vibItemRepository.GetLastValidAkDosing(historyId);
        }

        public bool ValidateSingleReseptIdUniqueness(string reseptId, bool includeDeleted, bool includeNotInVib = true, Guid? vibItemId = null)
        {
            if (vibItemId.HasValue)
            {
                return this.vibItemRepository.ValidateSingleReseptIdUniqueness(reseptId, vibItemId.Value, includeDeleted, includeNotInVib);
            }
            return this.vibItemRepository.ValidateSingleReseptIdUniqueness(reseptId, includeDeleted, includeNotInVib);
        }
        
        /// <summary>
        /// Delivery history is read up to the patient's last M95 time.
        /// </summary>
        public IList<MessageNode> LoadPrescriptionAndDeliveryInfoForPrescription(Guid vibItemId, Guid patientId)
        {
            return this.vibItemRepository.GetM1HistoryAndDeliveries(vibItemId, this.LastKnownM95Time(patientId));
        }

        /// <summary>
        /// The public document is loaded only when its id is given; either element is null when not
        /// found.
        /// </summary>
        public MessagePreviewInfo GetMsgHead(Guid id, Guid? publicId)
        {
            var documentUnTyped = this.GetDocumentUnTyped<Common.DataModel.MsgHead.V2006_05_24.MsgHead>(id);

            XElement publicDocumentUnTyped = null;
            if (publicId.HasValue)
            {
                publicDocumentUnTyped = this.GetDocumentUnTyped<Common.DataModel.MsgHead.V2006_05_24.MsgHead>(publicId.Value);
            }

            return new MessagePreviewInfo(documentUnTyped, publicDocumentUnTyped);
        }

        /// <summary>
        /// Null when the repository finds no document ids for this RF id.
        /// </summary>
        public MessagePreviewInfo GetMsgHeadByPrescriptionRfId(string id)
        {
            var documentIds = this.vibItemRepository.GetM1DocumentIdsByPrescriptionRfId(id);
            if (documentIds != null)
            {
                return this.GetMsgHead(documentIds.Item1, documentIds.Item2);
            }

            return null;
        }

        public XElement GetSisteUtlevering(Guid id)
        {
            return this.GetDocumentUnTyped<Common.DataModel.M253.V2013_10_08.SisteUtlevering>(id);
        }

        /// <summary>
        /// Links the local prescription to the remote one found by RF id, with recall. Returns null
        /// when the remote item or a LibItemInfo result is missing.
        /// </summary>
        public SamstemmingItem LinkExternalToLocalVibItemByMsgId(Guid patientId, Guid localPrescriptionId, string externalRfId)
        {
            SamstemmingItem samstemmingItem = null;

            var remoteIds = this.vibItemRepository.LoadVibItemByMessageId(externalRfId, false);
            if (remoteIds != null)
            {
                var item = this.linkVibItems.LinkToVibItem(localPrescriptionId, remoteIds.Id, true, false, null, string.Empty, patientId, remoteIds.HistoryGroupId, false, false, false, false, false, false, false)?.NewItem as LibItemInfo;
                if (item != null)
                {
                    samstemmingItem = this.samstemmingConverter.FromLibItemInfo(item, false, false);
                }
            }
            return samstemmingItem;
        }
        
        public VibItemInfoBase LinkExternalToLocalVibItemByCommonTreatment(Guid patientId, Guid prescriptionId, string reseptId, Guid? externalId, Guid? localItemId, bool localUserIsLibAnsvarlig)
        {
            VibItemInfoBase item = null;

            // Without a local id, the in-vib or deleted item matching the new resept id or
            // external id is used. No link is made when none is found.
            if (!localItemId.HasValue || localItemId.Value == Guid.Empty)
            {
                localItemId = this.vibItemRepository.GetInVibOrDeletedVibItemIdByNewReseptIdOrExternalId(reseptId, externalId);
            }
            if (localItemId.HasValue && localItemId.Value != Guid.Empty)
            {
                item = this.linkVibItems.LinkToVibItem(localItemId.Value, prescriptionId, true, false, null,
                    string.Empty, patientId, externalId, false, localUserIsLibAnsvarlig, false, false, false, false, false)?.NewItem;
            }
            return item;
        }

        private XElement GetDocumentUnTyped<T>(Guid id) where T : XTypedElement
        {
            XElement xElement = null;

            // Item2 of the loaded pair is the document passed to rootDocumentConverter; null when
            // nothing is stored.
            var oldDocumentWithHeader = this.documentRepository.LoadByDocumentId<T>(id);
            if (oldDocumentWithHeader != null)
            {
                xElement = this.rootDocumentConverter.ConvertDocument(oldDocumentWithHeader.Item2.Untyped);
            }
            return xElement;
        }

        /// <summary>
        /// Detaches an item from its history chain into its own treatment. Example: with chain A,
        /// B, C where C's previous is B and B's previous is A, detaching B makes C point to A. A
        /// detached head hands headship to its previous item.
        /// </summary>
        public SamstemmingItem CreateNewTreatmentFromVibItemInChain(Guid vibItemId, Guid treatmentId)
        {
            var vibItem = this.vibItemRepository.LoadVibItemById(vibItemId, false);
            if (vibItem != null)
            {
                VibItem undoableParentVibItem = null; 

                if (!vibItem.IsHeadOfHistoryChain)
                {
                    //Update previous pointers before link is removed.
                    undoableParentVibItem =
                        this.vibItemRepository.LoadVibItemByPreviousVibItemId(vibItem.Id, vibItem.HistoryGroupId);
                    if (undoableParentVibItem != null)
                    {
                        undoableParentVibItem.PreviousVibItemId = vibItem.PreviousVibItemId;
                        this.vibItemRepository.Update(undoableParentVibItem, VibItemUpdateFlags.None, true, false, false, false, true);
                    }
                }
                else
                {
                    if (vibItem.PreviousVibItemId != Guid.Empty)
                    {
                        var parentItem = vibItemRepository.LoadVibItemById(vibItem.PreviousVibItemId, false, true, true);
                        if (parentItem != null)
                        {
                            parentItem.IsHeadOfHistoryChain = true;
                            vibItemRepository.Update(parentItem, skipUpdateRemoteOtherPrescriptionRefs: true);
                        }
                    }
                }

                // Questions, the previous link and the history group are cleared. The external id
                // is then set to treatmentId after the update.
                vibItem.Questions = null;
                vibItem.IsHeadOfHistoryChain = true;
                vibItem.PreviousVibItemId = Guid.Empty;
                vibItem.HistoryGroupId = Guid.Empty;

                this.vibItemRepository.Update(vibItem, VibItemUpdateFlags.AllowUndo, true, false, false, false, true);
                this.vibItemRepository.UpdateExternalId(vibItem.Id, treatmentId);
                var patientInfo = this.patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
                
                var libInfoItem = this.samstemmingConverter.FromVibItem(vibItem, patientInfo, this.GetLastKnownM96Query(vibItem.PatientId), false);

                // The child that was re-pointed is returned so
                // UndoPreviouslyCreatedTreatmentInSamstemming can splice the item back.
                if (undoableParentVibItem != null)
                {
                    libInfoItem.UndoableParentVibItemId = undoableParentVibItem.Id;
                }

                return libInfoItem;
            }

            return null;
        }
        /// <summary>
        /// Splices the item back in front of undoableParentVibItemId. With the example A, C from
        /// the split, B gets previous A and C's group, and C points to B again. The emptied
        /// treatment is removed. Returns null when either item is missing or both ids are equal.
        /// </summary>
        public VibItemUndoResponse UndoPreviouslyCreatedTreatmentInSamstemming(Guid vibItemId, Guid undoableParentVibItemId)
        {
            var vibItem = this.vibItemRepository.LoadVibItemById(vibItemId , false);
            var undoableParentVibItem = this.vibItemRepository.LoadVibItemById(undoableParentVibItemId , false);
            if (vibItem != null && undoableParentVibItem != null && vibItem.Id != undoableParentVibItem.Id)
            {
                vibItem.PreviousVibItemId = undoableParentVibItem.PreviousVibItemId;
                var emptyHistoryGroup = vibItem.HistoryGroupId;
                vibItem.HistoryGroupId = undoableParentVibItem.HistoryGroupId;
                vibItem.IsHeadOfHistoryChain = false;
                this.vibItemRepository.Update(vibItem, skipUpdateRemoteOtherPrescriptionRefs: true);
                this.vibItemRepository.RemoveEmptyTreatment(emptyHistoryGroup);

                undoableParentVibItem.PreviousVibItemId = vibItem.Id;
                this.vibItemRepository.Update(undoableParentVibItem, skipUpdateRemoteOtherPrescriptionRefs: true);

                return new VibItemUndoResponse { WasItemRemoved = true };
            }

            return null;
        }

        public void SeponateRemotePrescription(SamstemmingItem item, Guid patientId)
        {
            // A missing LibId or local item is passed as Guid.Empty.
            this.multidoseHandler.SeponateRemotePrescription((Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB)item.EVibElement, patientId, item.LibId.GetValueOrDefault(Guid.Empty), CodingSystems.PrescriptionGenericCommentForType5Question, item.LocalLibItemInfo?.VibItemId ?? Guid.Empty);
        }

        public void UpdateTreatmentExternalId(Guid treatmentId, Guid? externalId)
        {
            this.vibItemRepository.UpdateTreatmentExternalId(treatmentId, externalId);
        }

        public void DisableUndo(List<Guid> linkedIds)
        {
            this.vibItemRepository.DisableUndo(linkedIds);
        }

        /// <summary>
        /// Guid.Empty skips the repository and returns null; otherwise the patient's last M95 time
        /// is used.
        /// </summary>
        private DateTime? GetLastKnownM96Query(Guid patientId)
        {
            return patientId != Guid.Empty ? this.LastKnownM95Time(patientId) : (DateTime?)null;
        }

        private DateTime? LastKnownM95Time(Guid patientId)
        {
            // Null when the patient is not found.
            return this.patientRepository.GetPatientLimitedInfoById(patientId)?.LastM95Time;
        }

        /// <summary>
        /// Throws when the item does not exist. Discard is called without a Can* check, and the
        /// resulting item is wrapped for its own patient.
        /// </summary>
        public VibItemInfoBase Discard(Guid vibItemId, string discardReason)
        {
            var vibItemToDiscard = this.vibItemRepository.LoadVibItemById(vibItemId, false, true);

            if (vibItemToDiscard == null)
            {
                throw new ArgumentFaultException(string.Format("Cannot find VibItem with id {0} in the database", vibItemId));
            }

            var machine = this.stateMachineProvider.GetStateMachineForItem(vibItemToDiscard);

            machine.Discard(discardReason);
            vibItemToDiscard = machine.Item;

            return this.vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItemToDiscard, vibItemToDiscard.PatientId);
        }

        public RemoveLocalLibResult RemoveLocalLib(List<Guid> vibItemIds, string comment, Guid patientId, bool forKjLookup)
        {
            // The patient's lib is marked updated, with Guid.Empty as version, only when removal
            // succeeded.
            var result = this.vibItemRepository.RemoveLocalLib(vibItemIds, comment, forKjLookup);
            if (result.Success)
            {
                this.patientRepository.SetPatientLibUpdated(patientId, Guid.Empty, false);
            }
            return result;
        }

        public RemoveLocalLibResult RemoveAndLinkLocalLib(List<RemoveAndLinkIdInfo> ids, string comment, Guid patientId, bool forKjLookup)
        {
            // Linking of items with a head id runs after the removal regardless of whether the
            // removal succeeded.
            var result = this.RemoveLocalLib(ids.Select(i => i.LocalId).ToList(), comment, patientId, forKjLookup);

            foreach (var removeAndLinkIdInfo in ids)
            {
                if (removeAndLinkIdInfo.HeadId != null && removeAndLinkIdInfo.HeadId.Value != Guid.Empty)
                {
                    this.linkVibItems.LinkRemoteItemsAutomatically(patientId, removeAndLinkIdInfo.HeadId.Value, removeAndLinkIdInfo.LocalId, removeAndLinkIdInfo.ExternalId, false, false);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when the discharge was restored and canceled, otherwise a localized reason.
        /// The message moves from "no discharge" to "no restore point" as each condition is met.
        /// The M25 changed list is flushed whenever a restore point exists, even if the restore
        /// fails.
        /// </summary>
        public string CancelPatientDischarge(Guid patientId)
        {
            var cancelFailure = I18N.S09CancelFailureNoDischargeFound;

            var result = this.patientDischargeRepository.Get(patientId);
            if (result != null && result.IsActive)
            {
                cancelFailure = I18N.S09CancelFailureActiveDischargeHasNoRestorePoint;
                if (result.AuditRestoreId != null)
                {
                    cancelFailure = I18N.S09CancelFailureNoRestorePoint;
                    if (this.vibItemRepository.RestoreVib(result.AuditRestoreId.Value) != null)
                    {
                        this.patientDischargeRepository.SetDischargeStatus(result.Id, PatientDischargeStatus.Canceled);
                        cancelFailure = null;
                    }
                    this.patientRepository.FlushPatientM25ChangedList(patientId);
                }
            }

            return cancelFailure;
        }

        /// <summary>
        /// Completes the items of an active discharge with a restore point and returns the updated
        /// record. Otherwise the record is returned as loaded, or null.
        /// </summary>
        public PatientDischarge CompletePatientDischarge(Guid patientId)
        {
            var completedResult = this.patientDischargeRepository.Get(patientId);
            if (completedResult != null && completedResult.IsActive)
            {
                if (completedResult.AuditRestoreId != null)
                {
                    this.vibItemRepository.CompleteDischargeForItems(completedResult.AuditRestoreId.Value);
                    completedResult = this.patientDischargeRepository.SetDischargeStatus(completedResult.Id, PatientDischargeStatus.Completed);
                }
            }
            return completedResult;
        }

        public TreatmentEditKurStopInfo SetStopDateForEndOfKur(Guid prescriptionId, DateTime stopDate)
        {
            // Sets the Kur stop, then reads the undo description so the caller can offer undo.
            var stopInfo = this.reseptStopper.SetStopForKur(prescriptionId, stopDate);
            var undoableVibItemId = this.GetUndoableVibItemDescriptions(prescriptionId);
            return new TreatmentEditKurStopInfo(stopInfo, undoableVibItemId);
        }

        /// <summary>
        /// Restores one prescription from the ongoing discharge's restore point. Returns null when
        /// nothing was restored.
        /// </summary>
        public SamstemmingItem CancelPatientDischargeForItem(Guid patientId, Guid prescriptionId)
        {
            SamstemmingItem item = null;
            var ongoingDischargeOperation = this.patientDischargeRepository.Get(patientId);
            if (ongoingDischargeOperation.AuditRestoreId != null)
            {
                var recalledItem =
                    this.vibItemRepository.RestoreVibItemFromDischarge(ongoingDischargeOperation.AuditRestoreId.Value, prescriptionId);
                if (recalledItem != null)
                {
                    item = this.samstemmingConverter.FromVibItem(recalledItem,
                        this.patientRepository.GetPatientLimitedInfoById(patientId),
                        this.GetLastKnownM96Query(patientId), false);
                }
            }
            return item;
        }

        public SamstemmingItem LoadLastNonDraftInDraftChain(Guid patientId, Guid prescriptionId)
        {
            SamstemmingItem item = null;
            // Returns null when the chain has no non-draft item.
            var vibItem = this.vibItemRepository.LoadLastNonDraftInDraftChain(prescriptionId);
            if (vibItem != null)
            {
                item = this.samstemmingConverter.FromVibItem(vibItem,
                    this.patientRepository.GetPatientLimitedInfoById(patientId),
                    this.GetLastKnownM96Query(patientId), false);
            }

            return item;
        }

        private string GetUndoableVibItemDescriptions(Guid prescriptionId)
        {
            return this.vibItemRepository.GetUndoableVibItemDescription(prescriptionId);
        }

        public void UpdateDischargeState(Guid prescriptionId, DischargeState dischargeState)
        {
            this.vibItemRepository.UpdateDischargeState(prescriptionId, dischargeState);
        }

        public SamstemmingItem UpdateInVibFlag(Guid vibItemId, bool inVib)
        {
            // A missing item throws ArgumentNullException. The save does not pass AllowUndo,
            // unlike RemoveDischargeSeponation.
            var vibItem = this.vibItemRepository.LoadVibItemById(vibItemId, false, true, true);
            if (vibItem == null)
            {
                throw new ArgumentNullException("vibItem");
            }

            vibItem.InVib = inVib;
            this.vibItemRepository.Update(vibItem, skipUpdateRemoteOtherPrescriptionRefs: true);
            var patientInfo = this.patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
            return this.samstemmingConverter.FromVibItem(vibItem, patientInfo, this.GetLastKnownM96Query(vibItem.PatientId), false);

        }

        public SamstemmingItem RemoveDischargeSeponation(Guid vibItemId)
        {
            // Resets the discharge state to NotSet and removes the stop, saving with undo allowed.
            // A missing item throws ArgumentNullException.
            var vibItem = this.vibItemRepository.LoadVibItemById(vibItemId, false, true, true);
            if (vibItem == null)
            {
                throw new ArgumentNullException("vibItem");
            }
            vibItem.DischargeState = DischargeState.NotSet;
            vibItem.TreatmentStop = null;
            this.vibItemRepository.Update(vibItem, VibItemUpdateFlags.AllowUndo, skipUpdateRemoteOtherPrescriptionRefs: true);
            var patientInfo = this.patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
            return this.samstemmingConverter.FromVibItem(vibItem, patientInfo, this.GetLastKnownM96Query(vibItem.PatientId), false);
        }
    }
}
