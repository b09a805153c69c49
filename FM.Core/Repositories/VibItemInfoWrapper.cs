/*
 * Turns stored prescription items of the three kinds LIB, NIB and FIB into view objects that carry
 * the item's data plus the set of actions the current user may take on it. WrapVib and the public
 * WrapSingleVibItem both feed the private WrapSingleVibItem. That method may first swap in a
 * renewed item, then takes action flags from a state machine and narrows them with privilege
 * checks, SLV and intervention status and FEST lookups. It then builds LibItemInfo, NibItemInfo or
 * FibItemInfo and sets stop-time and reference-number details on the result. The WithChecks entry
 * points pass the finished list to cave, SLV and interaction checkers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core.Businesslogic;
using FM.Core.Businesslogic.Medication;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Businesslogic.PatientWarningCheckers;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Businesslogic.StateMachine;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Holds no per-call state, only injected collaborators, so every wrap reads the current user,
    /// configuration and clock at call time.
    /// </summary>
    public class VibItemInfoWrapper : IWrapVibItemsIntoVibItemInfo
    {
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly ILegemiddelMapper legemiddelMapper;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery;
        private readonly IUserRepository userRepository;
        private readonly ICaveChecker caveChecker;
        private readonly IInteractionChecker interactionChecker;
        private readonly ISlvChecker slvChecker;
        private readonly IVibItemRepository vibItemRepository;
        /// <summary>
        /// The signed-in user whose privileges narrow every action flag and whose HPR id decides
        /// prescription ownership in UserOwnsPrescription.
        /// </summary>
        private readonly IUserInformation user;
        private readonly IValidateStructuredDosingRenew validateStructuredDosingRenewing;
        private readonly IClock clock;
        private readonly IPharmacyInterventionChecker pharmacyIntervention;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IPatientRepository patientRepository;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IRfReseptRefNumbersValidator reseptRefNrValidator;
        private readonly IInstitutionInformation institutionInformation;
        /// <summary>
        /// Shared localized strings, used for the reasonForNotRenew texts shown when renewal is
        /// refused.
        /// </summary>
        protected static readonly I18NProperties i18N = I18NProperties.Instance;

        public VibItemInfoWrapper(IStateMachineProvider stateMachineProvider, ILegemiddelMapper legemiddelMapper, ILegemiddelRepository legemiddelRepository,
            IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery, IUserRepository userRepository,
            ICaveChecker caveChecker, IInteractionChecker interactionChecker,
            ISlvChecker slvChecker, IVibItemRepository vibItemRepository,
            IPharmacyInterventionChecker pharmacyIntervention,
            IValidateStructuredDosingRenew validateStructuredDosingRenewing,
            IClock clock, IUserInformation user, ICheckUserPrivilege checkUserPrivilege, IPatientRepository patientRepository,
            IServerConfiguration serverConfiguration, IRfReseptRefNumbersValidator reseptRefNrValidator,
            IInstitutionInformation institutionInformation)
        {
            this.stateMachineProvider = stateMachineProvider;
            this.legemiddelRepository = legemiddelRepository;
            this.renewPrescriptionBasedOnDelivery = renewPrescriptionBasedOnDelivery;
            this.userRepository = userRepository;

            this.caveChecker = caveChecker;
            this.interactionChecker = interactionChecker;
            this.slvChecker = slvChecker;
            this.vibItemRepository = vibItemRepository;
            this.pharmacyIntervention = pharmacyIntervention;

            this.legemiddelMapper = legemiddelMapper;
            this.validateStructuredDosingRenewing = validateStructuredDosingRenewing;
            this.clock = clock;
            this.user = user;
            this.checkUserPrivilege = checkUserPrivilege;
            this.patientRepository = patientRepository;
            this.serverConfiguration = serverConfiguration;
            this.reseptRefNrValidator = reseptRefNrValidator;
            this.institutionInformation = institutionInformation;
        }
        
        public IEnumerable<VibItemInfoBase> WrapVib(IEnumerable<VibItem> vibItems)
        {
            // Materialized once so the id query and the per-item wrapping work on the same items.
            var vibItemsEnumerated = vibItems.ToList();

            var allVibItemsIds = vibItemsEnumerated.Select(vibItem => vibItem.Id);
            // One repository query for the whole batch; its answer is passed into each item so the
            // per-item lookup in the private overload is skipped.
            var vibItemsThatHaveBeenInRf = vibItemRepository.WhichOfTheseVibItemsHaveBeenInRf(allVibItemsIds);

            var patientIds = vibItems.Select(x => x.PatientId).Distinct().ToList();

            PatientLimitedInfo patientLimitedInfo = null;

            // Patient info is loaded only when every item belongs to the same patient. With items
            // from two patients it stays null, so blockedByM96Perimeter is false and
            // lastKnownM96Query is null for all of them.
            if (patientIds.Count == 1)
            {
                patientLimitedInfo = patientRepository.GetPatientLimitedInfoById(patientIds.Single());
            }

            DateTime? lastKnownM96Query = patientLimitedInfo?.LastM95Time;

            // Items of no supported kind come back as null from WrapSingleVibItem and are dropped,
            // so the result can be shorter than the input.
            return vibItemsEnumerated
                .Select(x => WrapSingleVibItem(x, vibItemsThatHaveBeenInRf.Contains(x.Id), patientLimitedInfo, lastKnownM96Query))
                .Where(item => item != null)
                .ToList();
        }

        /// <summary>
        /// Passes null for the RF flag, which makes the private overload ask the repository for
        /// this single item.
        /// </summary>
        public VibItemInfoBase WrapSingleVibItem(VibItem vibItem, PatientLimitedInfo patientLimitedInfo, DateTime? lastKnownM96Query)
        {
            return WrapSingleVibItem(vibItem, null, patientLimitedInfo, lastKnownM96Query);
        }

        /// <summary>
        /// Builds the view object for one item. The flags start from the state machine and are then
        /// only narrowed by privileges and business rules. The exceptions are a few explicit
        /// overrides: the lock-down branch for stop, the not-in-FEST recall recomputation and the
        /// forced recall for M25 items. Reassigns vibItem when a renewal is created, so all later
        /// steps describe the renewed item.
        /// </summary>
        private VibItemInfoBase WrapSingleVibItem(VibItem vibItem, bool? prescriptionHasBeenInRf, PatientLimitedInfo patientLimitedInfo, DateTime? lastKnownM96Query)
        {
            // Only LIB, NIB or FIB items are wrapped; anything else, or null, yields null.
            if (vibItem == null || (!vibItem.IsLib && !vibItem.IsNib && !vibItem.IsFib))
            {
                return null;
            }
            // An explicit true or false from the caller is kept as is; only null triggers the
            // repository lookup.
            prescriptionHasBeenInRf = prescriptionHasBeenInRf ?? vibItemRepository.HasThisVibItemBeenInRf(vibItem.Id);

            VibItemInfoBase result = null;

            // Applies only to items without a stored id (Guid.Empty) that are imported, recalled
            // from RF or registration-only.
            var vibItemIsImportedPrescriptionOrDeleted = vibItem.Id == System.Guid.Empty && (vibItem.PrescriptionType == PrescriptionType.ImportedPrescription || vibItem.CurrentState == VibItemStates.RecalledRf || vibItem.PrescriptionType == PrescriptionType.RegistrationOnly);
            if (vibItemIsImportedPrescriptionOrDeleted)
            {
                //NOTE: creating a renewed prescription requires user to be authenticated (via user.User),
                //but WrapVibItem can also be used to import prescriptions without authenticating
                //the user. The two issues are therefore moved to a service. The answer and question
                //for the adviser is given in the dialog box, however it should rather be moved back into
                //the repository, together with the renew services. Another idea will be to use the answer and question
                //to do the validation in InputControlWorker. This would however require some more edits.
                var mostRecentDeliveryIfExisting = vibItem.DeliveryInfo.M6Items.OrderByDescending(delivery => delivery.UtleveringsrapportRekvirent.Utlevering.Utleveringsdato).FirstOrDefault();

                if (mostRecentDeliveryIfExisting != null)
                {
                    // A null return means no renewal was needed, and the item is then wrapped
                    // unchanged.
                    var renewedPrescription = renewPrescriptionBasedOnDelivery.RenewIfNeeded(vibItem, mostRecentDeliveryIfExisting.UtleveringsrapportRekvirent.Utlevering);

                    if (renewedPrescription != null)
                    {
                        //Here we copy the vibItem's RefNr over to the renewedPrescription in case it is not valid.
                        //But first we have to make sure the Refnr  is not blank to avoid overwriting the renewedPrescription's refNr.
                        if (!string.IsNullOrWhiteSpace(vibItem.Prescription.RefNr))
                        {
                            renewedPrescription.Prescription.RefNr = vibItem.Prescription.RefNr;
                        }

                        // The renewed item replaces the original for the rest of the method and is
                        // marked NotInRf, so it is treated as not yet sent.
                        vibItem = renewedPrescription;
                        vibItem.CurrentState = VibItemStates.NotInRf;
                    }
                }
            }

            //Set nonrenewable by default
            var canImportToVib = false;
            var canRecall = false;
            var canRemove = false;
            var canAccept = false;
            var canReject = false;
            var canChange = false;
            var canPause = false;
            var canRenew = false;
            var canRenewWithChange = false;
            string reasonForNotRenew = null;
            var canUndo = false;

            // Without a provider every action flag stays false. Later ORs with
            // localUserCanCreateDraft can still enable import, change, recall and stop, but renew
            // stays false.
            if (stateMachineProvider != null)
            {
                //The state machine provides support for the buttons not supported by identify from state
                //To exclude Recall from prescription draft. It shall be a part of the state
                var stateMachine = stateMachineProvider.GetStateMachineForItem(vibItem, false, false, false, false, false);
                // trukket tilbake fra E-resepter skal i tillegg kunne trekkes tilbake fra RF
                if (vibItem.IsMerged && vibItem.IsLib && !vibItem.InVib)
                {
                    if (vibItem.PrescriptionType != PrescriptionType.ImportedPrescription || vibItem.ReseptStatus != ReseptStatus.Tilbakekalt)
                    {
                        canRecall = stateMachine.CanRecall;
                    }
                }
                else
                {
                    canRecall = stateMachine.CanRecall && !vibItem.IsMerged;
                }
                canImportToVib = stateMachine.CanImportToVib;
                canRemove = stateMachine.CanRemove;
                canAccept = stateMachine.CanAccept;
                canReject = stateMachine.CanReject;
                canChange = stateMachine.CanChange;
                canPause = stateMachine.CanPause;
                canRenew = stateMachine.CanRenew;
                canRenewWithChange = stateMachine.CanRenewWithChange;
                reasonForNotRenew = stateMachine.ReasonForNotRenew;
                canUndo = stateMachine.CanUndo;
            }

            // Taken after any renewal above, so canStop judges the renewed item's state.
            var hentetStatus = vibItem.CurrentState;

            // Only the head of a history chain gets its draft state and diffs computed; the draft
            // state feeds isDraftImported just below.
            if (vibItem.IsHeadOfHistoryChain)
            {
                vibItem.CurrentDraftState = vibItemRepository.CompareDraftToPrevious(vibItem);

                if (vibItem.IsDraft)
                {
                    vibItem.DraftDiff = vibItemRepository.GetPrescriptionPropertyPairsForPreviousOrLatestVersion(vibItem) as PrescriptionPropertyDiff;
                }
                if (vibItem.PublicMsgHead != null)
                {
                    vibItem.LocalPublicDiff = vibItemRepository.GetPrescriptionPropertyPairsForLocalAndPublic(vibItem);
                }
            }

            //Set import buttons enabled
            var isDraftImported = VibItemStates.IsDraftImport(vibItem.CurrentState, vibItem.CurrentDraftState, vibItem.PrescriptionType);

            // Stop is offered only for a live, non-merged item that cannot be changed, or that is
            // an imported draft. Items whose M1 or M5 failed, or that are proposed for
            // discontinuation or recall, are excluded.
            var canStop = !vibItem.IsDeleted && (!canChange || isDraftImported) &&
                      hentetStatus != VibItemStates.M1Failed && hentetStatus != VibItemStates.M5Failed &&
                      !vibItem.PrescriptionProperties.IsProposedToSeponate && !vibItem.IsMerged && !vibItem.PrescriptionProperties.IsDraftRecall;

            //  UAG user equals author
            var localUserCanCreateDraft = checkUserPrivilege.CanCreateDraft(user.User);
            // Because && binds tighter than ||, a user who may create drafts gets import enabled
            // even if the state machine or import privilege said no.
            canImportToVib = canImportToVib && checkUserPrivilege.CanImportPrescriptions(user.User, serverConfiguration.LocalOrganizationIsDentist, vibItem.PrescriptionOwnerUserRole, vibItem, patientLimitedInfo, true) || localUserCanCreateDraft;
            var canChangeWithoutCreatingDraftFromCurrentVibItem = checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(user.User, vibItem.PrescriptionOwnerUserRole, vibItem, patientLimitedInfo, vibItem.IsDraft, true) || localUserCanCreateDraft;
            // Change needs both the general change privilege and the right to change without a
            // draft, unless the user may create drafts.
            var canActuallyChangeVibItem = checkUserPrivilege.CanChangePrescriptions(user.User, vibItem, patientLimitedInfo, true) && canChangeWithoutCreatingDraftFromCurrentVibItem || localUserCanCreateDraft;
            var renewIsPermitted = checkUserPrivilege.CanRenew(user.User, vibItem.PrescriptionOwnerUserRole, serverConfiguration.LocalOrganizationIsDentist);

            // Renew keeps the state machine's answer only if the user may also change without a
            // draft and holds the renew privilege for this owner role.
            canRenew = canRenew && canChangeWithoutCreatingDraftFromCurrentVibItem && renewIsPermitted;
            canRenewWithChange = canRenewWithChange && canChangeWithoutCreatingDraftFromCurrentVibItem && renewIsPermitted;

            canChange = canChange && canActuallyChangeVibItem;

            // Recall is allowed either for a health care professional holding the recall
            // privilege, or for a draft-capable user who may also propose recall for this owner
            // role.
            var canActuallyRecallVibItem = checkUserPrivilege.CanRecallPrescriptionsByHealthCareProfessional(user.User, user.IsUserAuthenticated, vibItem, patientLimitedInfo) || localUserCanCreateDraft && checkUserPrivilege.CanProposeRecall(user.User, vibItem.PrescriptionOwnerUserRole, serverConfiguration.LocalOrganizationIsDentist, serverConfiguration.LocalOrganizationIsPlo);
            canRecall = canRecall && canActuallyRecallVibItem;

            //  UC user equals prescriber
            var canCancelVibItem = checkUserPrivilege.CanStop(user.User, vibItem.PrescriptionOwnerUserRole, serverConfiguration.LocalOrganizationIsDentist, true) || localUserCanCreateDraft;
            canStop = canStop && canCancelVibItem;

            //SlvStatus = {0}"
            var soknadBehandletSomIkkeGodkjent = vibItem.SlvApplicationStatus != null && vibItem.SlvApplicationStatus.Status == StatusSoknadSlv.Rejected;

            //AvslattSoknadFraSlv = {0}
            var rejectedReseptFromSlv = vibItem.ReseptStatus != null && vibItem.ReseptStatus == ReseptStatus.AvslattSoknadFraSlv;

            User createdBy = null, editedBy = null, approvedBy = null, editedByFMUser = null, previousEditedByFMUser = null, prescribedBy = null;
            // Set only when the patient's last M95 was limited and the current user is not the
            // prescriber by HPR. With no patient info it is false.
            var blockedByM96Perimeter = patientLimitedInfo != null && patientLimitedInfo.LastM95WasLimited && !UserOwnsPrescription(vibItem);
            if (vibItem.AuthoringInfo != null)
            {
                createdBy = GetUser(vibItem.AuthoringInfo.PrescriptionRegisteredByUserId);
                editedBy = GetUser(vibItem.AuthoringInfo.LastEditedBy);
                // ApprovedBy is nullable, so it is resolved only when present; the other ids are
                // resolved directly, and Guid.Empty maps to null in GetUser.
                approvedBy = vibItem.AuthoringInfo.ApprovedBy == null
                    ? null
                    : GetUser(vibItem.AuthoringInfo.ApprovedBy.Value);
                editedByFMUser = GetUser(vibItem.AuthoringInfo.LastChangeMadeByUserId);
                // The responsible doctor is shown as prescriber only when RequestedBy is also
                // filled in.
                prescribedBy = vibItem.PrescriptionProperties.ResponsibleDoctorId == null || string.IsNullOrWhiteSpace(vibItem.RequestedBy)
                    ? null
                    : GetUser(vibItem.PrescriptionProperties.ResponsibleDoctorId.Value);
                // Undo keeps the state machine's answer only if the privilege check accepts this
                // user against the last editors, the draft state, the owner role and
                // authentication.
                canUndo = canUndo && checkUserPrivilege.CanUndo(user.User, serverConfiguration.LocalOrganizationIsDentist,
                    vibItem.PrescriptionType == PrescriptionType.ImportedPrescription, editedBy?.Id, editedByFMUser?.Id,
                    vibItem.IsDraft, vibItem.PrescriptionOwnerUserRole, vibItem.IsDiscarded, user.IsUserAuthenticated);
                // A missing previous draft author becomes Guid.Empty, which GetUser turns into
                // null without a repository call.
                previousEditedByFMUser = GetUser(vibItem.PreviousDraftCreatedBy ?? Guid.Empty);

            }

            // A rejected SLV application, a prescription rejected by SLV or unhandled pharmacy
            // interventions lock the card below.
            var unhandledInterventionWarnings = pharmacyIntervention.HasUnhandledInterventionWarningsAndCannotHandleInterventions(vibItem);

            if (soknadBehandletSomIkkeGodkjent || rejectedReseptFromSlv || unhandledInterventionWarnings) //if one of these conditions, then we cannot change anything in the card
            {
                canRecall = false;
                canChange = false;
                canImportToVib = false;
                // Undo, accept and reject survive only for items proposed for discontinuation, so
                // such a proposal can still be dealt with.
                canUndo = canUndo && vibItem.PrescriptionProperties.IsProposedToSeponate;
                canReject = canReject && vibItem.PrescriptionProperties.IsProposedToSeponate;
                canAccept = canAccept && vibItem.PrescriptionProperties.IsProposedToSeponate;
                canRenew = false;
                canRenewWithChange = false;
                // This replaces the earlier canStop instead of narrowing it. Stop then depends
                // only on the cancel privilege and on there being no unhandled interventions.
                canStop = canCancelVibItem && !unhandledInterventionWarnings;
                // SLV rejection wins the reason text when both it and interventions apply.
                string unhandledInterventionWarningsString = (soknadBehandletSomIkkeGodkjent || rejectedReseptFromSlv) ? i18N.CannotRenewReasonNegativeM15 : i18N.CannotRenewReasonUnprocessedInterventions;
                reasonForNotRenew = unhandledInterventionWarningsString;
            }
            
            // The result is stored on the item, so a later wrap of the same object does not query
            // again.
            if (!vibItem.HasMismatchingDosing.HasValue)
            {
                vibItem.HasMismatchingDosing = vibItemRepository.HasMismatchingDosing(vibItem.Prescription?.ReseptDokLegemiddel);
            }

            if (vibItem.IsLib)
            {
                var libViewer = new LibViewer(vibItem);

                List<string> legemiddelIds = new List<string>();
                // The free-text check runs first; a failure there sets its own reason, and the
                // structured-dosing check is then skipped.
                if (canRenew)
                {
                    canRenew = !vibItem.IsDeleted && CanFreetextPrescriptionBeRenewed(canRenew, libViewer);
                    if (!canRenew)
                    {
                        reasonForNotRenew = i18N.CannotRenewReasonNeedsRenewWithChange;
                    }
                }

                if (canRenew)
                {
                    if (vibItem.Prescription?.ReseptDokLegemiddel != null)
                    {
                        // Checked against the current time and the treatment stop date; only items
                        // with a ReseptDokLegemiddel take part.
                        canRenew = validateStructuredDosingRenewing.CanRenew(vibItem.Prescription.ReseptDokLegemiddel.Forskrivning, clock.Now, vibItem.TreatmentStop?.StopDate);
                        if (!canRenew)
                        {
                            reasonForNotRenew = i18N.CannotRenewReasonStructuredDosing;
                        }
                    }
                }

                // Both default to true, so an item that is neither brand, package nor substance is
                // never treated as missing from FEST.
                bool itemFoundInFest = true;
                bool itemActiveInFest = true;
                bool m8ForPaperPrescription = false;
                IList<Pakningsinfo> packageInfoList = null;
                // Prescribed date is shown only when the item is known to have been in RF; false
                // or null both give null.
                DateTime? prescribedDateIfItemExistList = prescriptionHasBeenInRf == true ? libViewer.GenDate : (DateTime?)null;
                // A brand item contributes its own id; packages and substances below contribute
                // the brand ids the mapper derives from them.
                if (libViewer.IsMerkevare)
                {
                    legemiddelIds.Add(libViewer.Id);
                    OppfLegemiddelMerkevare inFestDrug = legemiddelRepository.GetLegemiddelMerkevare(libViewer.Id);
                    itemFoundInFest = inFestDrug != null;
                    // Found but not Active counts as inactive; not found counts as both not found
                    // and inactive.
                    itemActiveInFest = itemFoundInFest && inFestDrug.FestStatus == Oppforingsstatus.Active;
                }
                else if (libViewer.IsPakning)
                {
                    OppfLegemiddelpakning oppfLegemiddelpakning = legemiddelRepository.GetLegemiddelpakning(libViewer.Id);
                    if (oppfLegemiddelpakning != null)
                    {
                        legemiddelIds.AddRange(legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(oppfLegemiddelpakning.Legemiddelpakning, true).Select(x => x.LegemiddelMerkevare.Id));

                        itemActiveInFest = oppfLegemiddelpakning.FestStatus == Oppforingsstatus.Active;
                        packageInfoList = oppfLegemiddelpakning.Legemiddelpakning?.Pakningsinfo;
                    }
                    else
                    {
                        itemFoundInFest = false;
                    }

                    // Picks the ident of the latest paper-prescription M8 delivery whose
                    // prescriber is identified by HPR; null when there is none.
                    var prescriberHpr = vibItem.DeliveryInfo.M8Items.Where(delivery => delivery.Papirresept.HasValue && delivery.Papirresept.Value && delivery.RekvirentPapir?.Ident != null && delivery.RekvirentPapir.Ident.TypeId == Identity.Hpr).OrderByDescending(delivery => delivery.Utlevering.Utleveringsdato).Select(delivery => delivery.RekvirentPapir.Ident).FirstOrDefault();
                    //Trimming leading zeros makes us able to find the user with the LSP number instead of the HPR number
                    m8ForPaperPrescription = prescriberHpr != null && ((userRepository.GetUserByHprId(prescriberHpr.Id.Trim()) != null) || userRepository.GetUserByHprIdTrimLeadingZeros(prescriberHpr.Id.Trim().TrimStart('0'))!=null);
                }
                else if (libViewer.IsVirkestoff)
                {
                    OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff = legemiddelRepository.GetLegemiddelVirkestoff(libViewer.Id);
                    if (oppfLegemiddelVirkestoff != null)
                    {
                        legemiddelIds.AddRange(legemiddelMapper.MapLegemiddelVirkestoffToLegemiddelMerkevare(oppfLegemiddelVirkestoff.LegemiddelVirkestoff, true).Select(x => x.LegemiddelMerkevare.Id));
                        itemActiveInFest = oppfLegemiddelVirkestoff.FestStatus == Oppforingsstatus.Active;
                    }
                    else
                    {
                        itemFoundInFest = false;
                    }
                }

                // When the drug is missing from FEST the state machine is asked again, with its
                // third flag set, and the result is still limited by the recall privilege.
                if (!itemFoundInFest)
                {
                    canRecall = stateMachineProvider.GetStateMachineForItem(vibItem, false, false, true, false, false).CanRecall && canActuallyRecallVibItem;
                }

                var hasPllItem = vibItem.RfIdHistoryInfo != null && vibItem.RfIdHistoryInfo.HasPllItem;

                // This narrows every earlier import decision, including the privilege checks
                // above. Items discarded as rejected proposals are never importable; dentist
                // assistants also need an active FEST entry (or draft rights) and an item that is
                // not from a paper M8.
                canImportToVib = canImportToVib && (!vibItem.IsDiscarded
                                  || vibItem.DeletionInfo == null
                                  || vibItem.DeletionInfo.DeletedForReason != VibItemDeletionReasonExtension.RejectedProposal.V)
                                 && (ItemSource.FromM25(vibItem.ItemSource) || hasPllItem
                                     || vibItem.CurrentState != VibItemStates.RecalledRf && vibItem.CurrentState != VibItemStates.M5Pending
                                        && (vibItem.ReseptStatus != ReseptStatus.UnderEkspedering || !vibItem.NotRecalledInRF)
                                     || vibItem.InVib)
                                 && (!serverConfiguration.LocalOrganizationIsDentist
                                     || user.User.GetBestRole() != "Assistant"
                                     || ((itemFoundInFest && itemActiveInFest) ||
                                         (localUserCanCreateDraft && serverConfiguration.LocalOrganizationIsDentist))
                                        && !ItemSource.FromPaperM8(vibItem.ItemSource)); //Only DrugSearch info available

                // Forces recall for an M25 item that is in RF but not in VIB, not head of a chain,
                // has a recallable status and whose drug is missing or inactive in FEST. The
                // lock-down conditions above block this. It bypasses the privilege check.
                if (!soknadBehandletSomIkkeGodkjent && !rejectedReseptFromSlv && !unhandledInterventionWarnings && !vibItem.InVib && !vibItem.IsHeadOfHistoryChain && 
                    ItemSource.FromM25(vibItem.ItemSource) && vibItem.CurrentState == VibItemStates.InRf && ReseptStatus.IsRecallable(vibItem.ReseptStatus) &&
                    (!itemFoundInFest || !itemActiveInFest))
                {
                    canRecall = true;
                }

                // Dosing lines are passed only for items with a structured Forskrivning; otherwise
                // null.
                var doseringer = vibItem.Prescription.ReseptDokLegemiddel?.Forskrivning != null ? vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Select(d => d.Untyped).ToList() : null;
                result = new LibItemInfo(libViewer, canRecall, canImportToVib, canRemove, canUndo, canAccept, canReject,
                    canChange, canRenew, canRenewWithChange, canStop, legemiddelIds, createdBy,
                    vibItem.VirkestoffList, prescribedDateIfItemExistList,
                    GetReseptPrintDate(vibItem, libViewer), packageInfoList, editedBy, approvedBy, editedByFMUser,
                    prescribedBy,
                    vibItem.PrescriptionProperties.IsProposedToSeponate, doseringer, vibItem.MultidoseStatus,
                    vibItem.Questions, canPause, vibItem.IsPaused, blockedByM96Perimeter, lastKnownM96Query,
                    previousEditedByFMUser, vibItem.PauseReason, vibItem.NewReseptId, vibItem.RfId, reasonForNotRenew)
                {
                    StrengthWithUnit = string.Empty,
                    ChangeReason = vibItem.ChangeReason,
                    CannotRenewReasonNotActiveInFest = !itemActiveInFest,
                    CannotRenewReasonNotFoundInFest = !itemFoundInFest,
                    M8ForPaperPrescription = m8ForPaperPrescription
                };

                // Example: strengths 5 mg and 10 ml give "5 mg 10 ml " before trimming and "5 mg
                // 10 ml" after.
                foreach (var strength in vibItem.SortedStrength)
                {
                    result.StrengthWithUnit += string.Format("{0} {1} ", strength.Strength.V, strength.Strength.U);
                }
                result.StrengthWithUnit = result.StrengthWithUnit.Trim();
            }

            else if (vibItem.IsNib)
            {
                if (vibItem.IsHeadOfHistoryChain)
                {
                    vibItem.CurrentDraftState = vibItemRepository.CompareDraftToPrevious(vibItem);
                }
                var nibViewer = new NibViewer(vibItem);

                // Same rule as for LIB: a date only when the item is known to have been in RF.
                DateTime? prescribedDate = prescriptionHasBeenInRf == true ? nibViewer.GenDate : (DateTime?)null;

                result = new NibItemInfo(nibViewer, canRecall, canImportToVib, canRemove, canUndo, canAccept, canReject,
                    canChange, canRenew, canRenewWithChange, canStop, createdBy,
                    prescribedDate, GetReseptPrintDate(vibItem, nibViewer),
                    editedBy, approvedBy, editedByFMUser, prescribedBy,
                    vibItem.PrescriptionProperties.IsProposedToSeponate, blockedByM96Perimeter, lastKnownM96Query,
                    previousEditedByFMUser, reasonForNotRenew);
            }
            else if (vibItem.IsFib)
            {
                if (vibItem.IsHeadOfHistoryChain)
                {
                    vibItem.CurrentDraftState = vibItemRepository.CompareDraftToPrevious(vibItem);
                }
                var fibViewer = new FibViewer(vibItem);
                DateTime? prescribedDate = prescriptionHasBeenInRf == true ? fibViewer.GenDate : (DateTime?)null;

                result = new FibItemInfo(fibViewer, canRecall, canImportToVib, canRemove, canUndo, canAccept, canReject,
                    canChange, canRenew, canRenewWithChange, canStop, createdBy,
                    prescribedDate, GetReseptPrintDate(vibItem, fibViewer),
                    editedBy, approvedBy, editedByFMUser, prescribedBy,
                    vibItem.PrescriptionProperties.IsProposedToSeponate, blockedByM96Perimeter, lastKnownM96Query,
                    previousEditedByFMUser, reasonForNotRenew);
            }

            //Draftstuff
            if (vibItem.CurrentState == VibItemStates.Draft)
            {
                // Draft flags are set only for items in the Draft state.
                result.IsDraftChainFromImport = VibItemDraftStates.IsOnImportDraftChain(vibItem.CurrentDraftState);
                result.IsDraftImport = VibItemStates.IsDraftImport(vibItem.CurrentState, vibItem.CurrentDraftState, vibItem.PrescriptionType);
                result.IsDraftImportFromLinking = VibItemDraftStates.IsLinkDraft(vibItem.CurrentDraftState);
            }

            //What happened was that the original prescription had 1 day to stop time and it had not 
            //been recalled by faile in FM which caused the stop time of day to be 00:00:00:00
            //Now it should recognize
            bool isFromM25 = ItemSource.FromM25(result.ItemSource);
            // Marks a head-of-chain item that is in RF, or not recalled there, whose stop date has
            // passed and is neither MinValue nor today.
            if (result.VibItemIsHeadOfHistoryChain)
            {
                if (result.VibItemState == VibItemStates.InRf || result.NotRecalledInRF)
                {
                    if (result.VibItemTreatmentStopDate != DateTime.MinValue && result.VibItemTreatmentStopDate != clock.Today && result.VibItemTreatmentStopDate < clock.Now)
                    {
                        // For items not imported and not actively stopped by the user, the flag
                        // needs a recorded stop action with a time of day other than midnight; in
                        // all other cases it is true.
                        result.RfStoppedAtTimeOfDayButNotRecalled = result.NotImportedToVib && !result.VibItemTreatmentStopStoppedActivelyByUser
                            ? result.VibItemTreatmentStopActionTime.HasValue && result.VibItemTreatmentStopActionTime.Value.TimeOfDay != new TimeSpan(0, 0, 0)
                            : true;
                        // PLL handling is needed only for M25 items not actively stopped, and then
                        // only if the user may maintain PLL. An institution with no
                        // PllAvailability counts as No.
                        result.NeedsPllHandlingForStopped = isFromM25 && !result.VibItemTreatmentStopStoppedActivelyByUser
                            ? checkUserPrivilege.CanMaintainPll(user.User, institutionInformation.GetCurrentInstitution()?.PllAvailability ?? PllAvailability.No)
                            : false;
                    }
                }
            }

            // Only items outside VIB that carry a reference number are validated; the patient is
            // looked up again by the item's own PatientId.
            if (!result.InVib && !string.IsNullOrEmpty(result.RefNr))
            {
                var patient = patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
                reseptRefNrValidator.ValidateVibItemInfo(result, patient);
            }
           
            return result;
        }

        /// <summary>
        /// A print date exists only for printout or fax prescriptions not yet in RF and without M5
        /// info; the date is the viewer's GenDate.
        /// </summary>
        private static DateTime? GetReseptPrintDate(VibItem vibItem, ReseptViewerBase viewer)
        {
            return vibItem.CurrentState == VibItemStates.NotInRf && vibItem.M5Info == null && (vibItem.PrescriptionType == PrescriptionType.PrintoutPrescription || vibItem.PrescriptionType == PrescriptionType.FaxPrescription)
                ? viewer.GenDate
                : (DateTime?)null;
        }

        /// <summary>
        /// Without a patient id the item is wrapped with no patient info and no cave or SLV check
        /// is run.
        /// </summary>
        public VibItemInfoBase WrapSingleVibItemWithCaveAndSlvCheck(VibItem vibItem, Guid? patientId)
        {
            PatientLimitedInfo patientLimitedInfo = patientId == null ? null : patientRepository.GetPatientLimitedInfoById(patientId.Value);
            DateTime? lastKnownM96Query = patientLimitedInfo?.LastM95Time;

            var result = WrapSingleVibItem(vibItem, patientLimitedInfo, lastKnownM96Query);
            if (patientId != null)
            {
                // The checkers receive a one-item list holding the same result object that is
                // returned.
                caveChecker.Check(patientId.Value, new List<VibItemInfoBase> { result }, false);
                slvChecker.CheckVarselSlvForVibItems(new List<VibItemInfoBase> { result });
            }

            return result;
        }

        /// <summary>
        /// Wraps first, then runs cave and SLV checks over the whole list that is returned.
        /// </summary>
        public IEnumerable<VibItemInfoBase> WrapVibWithCaveAndSlvCheck(IEnumerable<VibItem> vibItems, Guid patientId)
        {
            var result = WrapVib(vibItems).ToList();
            caveChecker.Check(patientId, result, false);
            slvChecker.CheckVarselSlvForVibItems(result);

            return result;
        }

        /// <summary>
        /// Adds the interaction check after the cave and SLV checks, on the same item objects.
        /// </summary>
        public IEnumerable<VibItemInfoBase> WrapVibWithChecks(IEnumerable<VibItem> vibItems, Guid patientId)
        {
            var result = WrapVibWithCaveAndSlvCheck(vibItems, patientId).ToList();
            interactionChecker.CheckInteractions(result);
            return result;
        }

        private User GetUser(Guid userId)
        {
            // Guid.Empty stands for no user and gives null without querying the repository.
            return userId == Guid.Empty ? null : userRepository.GetUserByUserId(userId);
        }

        /// <summary>
        /// Ownership means the item's prescriber HPR is non-empty and equals the current user's
        /// HprId; with no item or no user it is false.
        /// </summary>
        private bool UserOwnsPrescription(VibItem vibItem)
        {
            bool ownsPrescription = false;
            if (vibItem != null && user != null)
            {
                string vibItemHpr = vibItem.PrescriberHpr();
                ownsPrescription = !String.IsNullOrEmpty(vibItemHpr) && user.HprId == vibItemHpr;
            }
            return ownsPrescription;
        }

        /// <summary>
        /// Never turns false into true. A true value survives if the drug has a non-blank id, or if
        /// the item is a preparation on an imported prescription, compared by the type's V value.
        /// </summary>
        private static bool CanFreetextPrescriptionBeRenewed(bool currentValue, LibViewer libViewer)
        {
            bool result = currentValue;
            if (result)
            {
                result = 
                    !string.IsNullOrWhiteSpace(libViewer.Id) 
                    || 
                    (libViewer.IsPreparation && libViewer.VibItem.PrescriptionType.V == PrescriptionType.ImportedPrescription.V);
            }
            return result;
        }
    }
}
