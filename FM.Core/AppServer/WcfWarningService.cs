/*
 * Computes the warnings for a medication about to be prescribed, the patient's warnings from
 * pharmacy deliveries, and the stored handlings of interaction, double medication and CAVE
 * warnings. Each public medication entry point resolves the medication's active ingredients and,
 * for a brand product, the product itself, then passes them to the shared private Check method.
 * Check runs the CAVE checker for the patient and the interaction and double medication checkers
 * against the current medications. The two concrete checkers are asked in a fixed order,
 * intervention before pharmacy update, for patient warnings, related medications and responses.
 * Handling state is read and written through a fresh data context in each method that submits its
 * own changes, while double medication handlings are delegated to their repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Businesslogic.PatientWarningCheckers;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using Organization = FM.Common.DataModel.Warnings.Organization;
using Practitioner = FM.Common.DataModel.Warnings.Practitioner;

namespace FM.Core.AppServer
{
    /// <summary>
    /// The warnings of a medication about to be prescribed (the patient's CAVE, interactions with and doubles of
    /// the current medications), the patient's warnings from the pharmacies' deliveries and their answers, and the
    /// handlings (marked as handled, with history) of interaction, double medication and CAVE warnings.
    /// </summary>
    public class WcfWarningService : IWcfWarningService
    {
        private readonly IInteractionRepository interactionRepository;
        private readonly IDoubleMedicationsRepository doubleMedicationsRepository;
        private readonly IDoubleMedicationChecker doubleMedicationChecker;
        private readonly ICaveChecker caveChecker;
        private readonly ICaveRepository caveRepository;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly IPreparationRepository preparationRepository;
        private readonly IFreeTextMedicationRepository freeTextMedicationRepository;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IInboxRepository inboxRepository;
        private readonly IPrescriptionProtocolRepository prescriptionProtocolRepository;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly IUserRepository userRepository;
        private readonly IUserInformation userInformation;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;
        /// <summary>
        /// Serves three roles: mailbox-triggered patient warning checker, response handler and
        /// source of the related medication. In every role it is asked before the pharmacy update
        /// checker.
        /// </summary>
        private readonly InterventionWarningChecker interventionWarningChecker;
        private readonly PrescriptionUpdatedByPharmacyPatientWarningChecker prescriptionUpdatedByPharmacyChecker;

        public WcfWarningService(IInteractionRepository interactionRepository, IDoubleMedicationsRepository doubleMedicationsRepository, IDoubleMedicationChecker doubleMedicationChecker, ICaveChecker caveChecker, ICaveRepository caveRepository, IVirkestoffRepository virkestoffRepository, IPreparationRepository preparationRepository, IFreeTextMedicationRepository freeTextMedicationRepository, IVibItemRepository vibItemRepository, IInboxRepository inboxRepository, IPrescriptionProtocolRepository prescriptionProtocolRepository, IInteractionMedicationBuilder interactionMedicationBuilder, IUserRepository userRepository, IUserInformation userInformation, IDataContextProvider dataContextProvider, IClock clock, InterventionWarningChecker interventionWarningChecker, PrescriptionUpdatedByPharmacyPatientWarningChecker prescriptionUpdatedByPharmacyChecker)
        {
            this.interactionRepository = interactionRepository;
            this.doubleMedicationsRepository = doubleMedicationsRepository;
            this.doubleMedicationChecker = doubleMedicationChecker;
            this.caveChecker = caveChecker;
            this.caveRepository = caveRepository;
            this.virkestoffRepository = virkestoffRepository;
            this.preparationRepository = preparationRepository;
            this.freeTextMedicationRepository = freeTextMedicationRepository;
            this.vibItemRepository = vibItemRepository;
            this.inboxRepository = inboxRepository;
            this.prescriptionProtocolRepository = prescriptionProtocolRepository;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.userRepository = userRepository;
            this.userInformation = userInformation;
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
            this.interventionWarningChecker = interventionWarningChecker;
            this.prescriptionUpdatedByPharmacyChecker = prescriptionUpdatedByPharmacyChecker;
        }

        /// <summary>
        /// The brand product is passed as the only product to the CAVE check. No treatment id is
        /// given, so no current medication is left out of the interaction and double checks.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForLegemiddelMerkevare(Guid patientId, OppfLegemiddelMerkevare oppfLegemiddelMerkevare, IList<InteractionMedication> currentMedications = null)
        {
            var merkevare = oppfLegemiddelMerkevare.LegemiddelMerkevare;
            var virkestoffs = ToVirkestoffs(virkestoffRepository.GetOppfVirkestoffsByLegemiddelMerkevare(merkevare));
            return Check(patientId, InteractionMedication.InteractionMedicationType.LegemiddelMerkevare, oppfLegemiddelMerkevare.Id, null, merkevare.NavnFormStyrke, ((ILegemiddel)merkevare).Atc,
                new List<LegemiddelMerkevare> { merkevare }, virkestoffs, currentMedications);
        }

        /// <summary>
        /// No brand product is passed, so the CAVE check relies on the active ingredients and the
        /// ATC code.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForLegemiddelVirkestoff(Guid patientId, OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff, IList<InteractionMedication> currentMedications = null)
        {
            var legemiddelVirkestoff = oppfLegemiddelVirkestoff.LegemiddelVirkestoff;
            var virkestoffs = ToVirkestoffs(virkestoffRepository.GetOppfVirkestoffsByLegemiddelVirkestoff(legemiddelVirkestoff));
            return Check(patientId, InteractionMedication.InteractionMedicationType.LegemiddelVirkestoff, oppfLegemiddelVirkestoff.Id, null, legemiddelVirkestoff.NavnFormStyrke, ((ILegemiddel)legemiddelVirkestoff).Atc,
                new List<LegemiddelMerkevare>(), virkestoffs, currentMedications);
        }

        /// <summary>
        /// As for an active-ingredient medication, no brand product is passed, so CAVE matching
        /// goes by the package's active ingredients and ATC code.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForLegemiddelpakning(Guid patientId, OppfLegemiddelpakning oppfLegemiddelpakning, IList<InteractionMedication> currentMedications = null)
        {
            var pakning = oppfLegemiddelpakning.Legemiddelpakning;
            var virkestoffs = ToVirkestoffs(virkestoffRepository.GetOppfVirkestoffsByLegemiddelPakning(pakning));
            return Check(patientId, InteractionMedication.InteractionMedicationType.LegemiddelPakning, oppfLegemiddelpakning.Id, null, pakning.NavnFormStyrke, ((ILegemiddel)pakning).Atc,
                new List<LegemiddelMerkevare>(), virkestoffs, currentMedications);
        }

        /// <summary>
        /// An unknown free text medication still gets checked: its name and ATC become null, and
        /// AtcCodes turns a null ATC into no codes. At most one active ingredient is found for it.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForFreeTextMedication(Guid patientId, Guid freeTextMedicationId, IList<InteractionMedication> currentMedications = null)
        {
            var freeTextMedication = freeTextMedicationRepository.LoadFreeTextMedication(freeTextMedicationId);
            var oppfVirkestoff = virkestoffRepository.GetOppfVirkestoffByFreeTextMedicationId(freeTextMedicationId);
            var virkestoffs = ToVirkestoffs(oppfVirkestoff == null ? new OppfVirkestoff[0] : new[] { oppfVirkestoff });
            return Check(patientId, InteractionMedication.InteractionMedicationType.FreeTextMedication, freeTextMedicationId.ToString(), null, freeTextMedication?.Name, freeTextMedication?.Atc,
                new List<LegemiddelMerkevare>(), virkestoffs, currentMedications);
        }

        /// <summary>
        /// The ATC code is always null here, so CAVE matching goes only by active ingredients. An
        /// unknown preparation gives no ingredients. A given treatment id leaves that treatment out
        /// of the current medications.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForPreparation(Guid patientId, Guid preparationId, IList<InteractionMedication> currentMedications, Guid? treatmentId = null)
        {
            var preparation = preparationRepository.Load(preparationId);
            var virkestoffs = preparation == null ? new List<Virkestoff>() : ToVirkestoffs(virkestoffRepository.GetOppfVirkestoffsByPreparation(preparation));
            return Check(patientId, InteractionMedication.InteractionMedicationType.Preparation, preparationId.ToString(), treatmentId, preparation?.Name, null,
                new List<LegemiddelMerkevare>(), virkestoffs, currentMedications);
        }

        public MedicationWarnings GetMedicationWarningsForVibItemById(Guid vibItemId, bool isImporting, DateTime? admissionDateTime, IList<InteractionMedication> currentMedications, CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null)
        {
            // The item is loaded and checked the same way as a template item.
            var vibItem = vibItemRepository.LoadVibItemById(vibItemId, false);
            return GetMedicationWarningsForTemplateVibItem(vibItem, admissionDateTime, currentMedications, newRefHjemmel, convertToElectronicOrPrintoutPrescription, patientId);
        }

        /// <summary>
        /// The item is checked for the given patient, else for its own.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForTemplateVibItem(VibItem vibItem, DateTime? admissionDateTime, IList<InteractionMedication> currentMedications, CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null)
        {
            // Only the item, the resolved patient and the current medications reach the check.
            return CheckVibItem(vibItem, patientId ?? vibItem.PatientId, currentMedications);
        }

        /// <summary>
        /// The warnings of the pharmacies' deliveries (unread inbox notices on the patient's prescriptions) and of a
        /// CAVE entry whose ATC code is unknown.
        /// </summary>
        public IList<PatientWarning> GetWarningsForPatient(Guid patientId)
        {
            var warnings = new List<PatientWarning>();
            foreach (var mailBoxItem in inboxRepository.LoadMailBoxItemsForPatientWarnings(patientId))
            {
                // Notices without a prescription are skipped, because each checker receives the
                // prescription loaded for the notice.
                if (!mailBoxItem.PrescriptionId.HasValue)
                {
                    continue;
                }

                var vibItem = vibItemRepository.LoadVibItemById(mailBoxItem.PrescriptionId.Value, false);
                // Every notice goes to both checkers, so one notice can give warnings from each.
                foreach (var checker in MailboxCheckers)
                {
                    warnings.AddRange(checker.Check(mailBoxItem, vibItem));
                }
            }

            // Added at most once, after all notices, whether or not any notice gave a warning.
            if (caveRepository.HasUnknownAtcCave(patientId))
            {
                warnings.Add(new UnknownAtcCaveWarning());
            }

            return warnings;
        }

        /// <summary>
        /// Item1: the warnings of the medication the patient warning tells of (checked against the patient's other
        /// current medications), Item2 its name, form and strength, Item3 its ATC codes. Empty warnings when the
        /// warning names no medication.
        /// </summary>
        public Tuple<MedicationWarnings, string, IList<string>> GetMedicationWarningsForMedicationInPatientWarning(PatientWarning patientWarning)
        {
            // The pharmacy update checker is asked only when the intervention checker finds no
            // related medication. Item1 is the patient id, Item2 supplies the history group used
            // as the treatment id, and Item3 is the medication.
            var related = interventionWarningChecker.GetRelatedMedication(patientWarning) ?? prescriptionUpdatedByPharmacyChecker.GetRelatedMedication(patientWarning);
            if (related == null || related.Item3 == null)
            {
                return new Tuple<MedicationWarnings, string, IList<string>>(new MedicationWarnings(), null, new List<string>());
            }

            var patientId = related.Item1;
            var legemiddel = related.Item3;
            // The current medications are the patient's active, future-stopped and pending-recall
            // LIB items, as filtered by the builder.
            var currentMedications = interactionMedicationBuilder.FilterAndGetInteractionMedications(
                vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(patientId).OfType<LibItemInfo>().ToList());
            var virkestoffs = ToVirkestoffs(GetOppfVirkestoffs(legemiddel));
            // When Item2 is null, the treatment id is null and no current medication is left out
            // of the check.
            var warnings = Check(patientId, InteractionMedication.InteractionMedicationType.Medication, legemiddel.Id, related.Item2?.HistoryGroupId, legemiddel.NavnFormStyrke, legemiddel.Atc,
                MerkevaresOf(legemiddel), virkestoffs, currentMedications);
            // Holds a single ATC code, or none when the medication's code is blank.
            IList<string> atcCodes = string.IsNullOrWhiteSpace(legemiddel.Atc) ? new List<string>() : new List<string> { legemiddel.Atc };
            return new Tuple<MedicationWarnings, string, IList<string>>(warnings, legemiddel.NavnFormStyrke, atcCodes);
        }

        /// <summary>
        /// The first checker that handles the warning's kind answers it; null when none changed a prescription.
        /// </summary>
        public VibItem RegisterWarningResponse(Warning warning, Response response)
        {
            // The order decides which result wins: if the intervention checker returns a
            // prescription, the pharmacy update checker is never asked.
            foreach (var handler in new IWarningResponseHandler[] { interventionWarningChecker, prescriptionUpdatedByPharmacyChecker })
            {
                var vibItem = handler.HandleResponse(warning, response);
                if (vibItem != null)
                {
                    return vibItem;
                }
            }

            return null;
        }

        public IList<InteractionCheckResult> CheckInteractions(IList<InteractionMedication> medications)
        {
            return interactionRepository.Check(medications);
        }

        /// <summary>
        /// A handled flag belongs to one FEST interaction between two treatments, and the
        /// medication names are stored along with it.
        /// </summary>
        public void SetInteractionHandledFlag(string festInteractionId, Guid treatment1Id, Guid treatment2Id, string treatment1MedicationName, string treatment2MedicationName, bool isHandled, string interactionAdditionalInfo)
        {
            interactionRepository.SetInteractionHandledFlag(festInteractionId, treatment1Id, treatment2Id, treatment1MedicationName, treatment2MedicationName, isHandled, interactionAdditionalInfo);
        }

        public void SetTreatmentHandledFlag(Guid treatmentId, string medicationName, bool isHandled, string treatmentAdditionalInfo)
        {
            interactionRepository.SetTreatmentHandledFlag(treatmentId, medicationName, isHandled, treatmentAdditionalInfo);
        }

        public void SetHandledInteractionActiveFlag(Guid handledInteractionId, bool isActive)
        {
            interactionRepository.SetHandledInteractionActiveFlag(handledInteractionId, isActive);
        }

        public void SetHandledTreatmentActiveFlag(Guid treatmentId, bool isActive)
        {
            interactionRepository.SetHandledTreatmentActiveFlag(treatmentId, isActive);
        }

        public IList<InteractionInformation> AnalyseInteractions(IList<InteractionMedication> medications)
        {
            return interactionRepository.AnalyseInteractions(medications);
        }

        public IList<HandledTreatment> LoadHandledTreatmentsForPatient(Guid patientId)
        {
            return interactionRepository.LoadHandledTreatmentsForPatient(patientId);
        }

        public IList<HandledInteractionWarning> LoadHandledInteractionsForPatient(Guid patientId)
        {
            return interactionRepository.LoadHandledInteractionsForPatient(patientId);
        }

        /// <summary>
        /// Double medications from their repository; interactions from the inactive handlings of the interaction
        /// between the two treatments (in either order). With a timestamp, only the handlings before it.
        /// </summary>
        public List<HandledInteractionWarningHistory> LoadHandledInteractionWarningHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB, string festInteractionId, string warningTypeName, DateTime? handledTimeStamp)
        {
            List<HandledInteractionWarningHistory> history;
            // Only the double medication type name selects the double medication repository. Every
            // other name, CAVE included, goes to the interaction handlings.
            if (warningTypeName == typeof(DoubleMedicationWarning).Name)
            {
                history = doubleMedicationsRepository.LoadHandledDoubleMedicationWarningHistory(treatmentA, treatmentB);
            }
            else
            {
                history = LoadHandledInteractionHistory(treatmentA, treatmentB, festInteractionId);
            }

            // Handlings without a timestamp are kept, and the comparison is strict. For example,
            // with 10:00 as the timestamp, entries at 09:00, 10:00 and none keep the 09:00 entry
            // and the entry without a time.
            return history == null || handledTimeStamp == null
                ? history
                : history.Where(h => h.HandledTimeStamp == null || h.HandledTimeStamp < handledTimeStamp).ToList();
        }

        /// <summary>
        /// The inactive handlings of the CAVE warnings on the treatment (of the one CAVE group when given), newest
        /// first; null when the treatment is unknown.
        /// </summary>
        public List<HandledCave> LoadHandledCaveWarningHistory(TreatmentReferenceInfo treatment, Guid? caveGroupId)
        {
            // Returning null, not an empty list, tells the caller that the treatment is unknown
            // rather than that it has no history.
            if (treatment == null)
            {
                return null;
            }

            var db = dataContextProvider.GetNewDataContext();
            // The reference can resolve to several stored treatments, and the handlings of all of
            // them are collected.
            var treatmentIds = TreatmentIds(db, treatment);
            if (!treatmentIds.Any())
            {
                return null;
            }

            // Only inactive rows that are marked as handled form the history, because the active
            // row is the current handling. A null group matches all groups.
            var entries = db.CaveHandledEntities
                .Where(ch => treatmentIds.Contains(ch.TreatmentId) && !ch.IsActive && ch.IsMarkedAsHandled && (caveGroupId == null || ch.CaveGroupId == caveGroupId))
                .OrderByDescending(ch => ch.HandledTimestamp)
                .ToList();

            return entries.Select(ch => new HandledCave
            {
                Id = ch.Id,
                MedicationTreatmentInfo = new TreatmentReferenceInfo(ch.TreatmentId),
                CaveGroupId = ch.CaveGroupId,
                Medication = ch.TreatmentMedicationName,
                IsMarkedAsHandled = ch.IsMarkedAsHandled,
                AdditionalInformation = ch.Comment,
                HandledTimeStamp = ch.HandledTimestamp,
                HandledByPractitioner = userRepository.GetPractitionerByUserId(ch.HandledBy) ?? (ch.HandledByHprIdPll != null ? new Practitioner(ch.HandledByGivenNamePll, ch.HandledByFamilyNamePll, ch.HandledByHprIdPll) : null),
                HandledByOrganization = new Organization(ch.OrgDesc, ch.OrgHerId, ch.OrgNr)
            }).ToList();
        }

        public Tuple<bool, string> IsTreatmentMarkedAsHandled(Guid treatmentId)
        {
            return interactionRepository.IsTreatmentMarkedAsHandled(treatmentId);
        }

        public HandledTreatment GetHandledTreatmentAdditionlInformation(Guid treatmentId)
        {
            return interactionRepository.GetHandledTreatmentAdditionlInformation(treatmentId);
        }

        public HandledInteractionWarning GetHandledInteractionAdditionalInformation(string festInteractionId, Guid treatment1Id, Guid treatment2Id)
        {
            return interactionRepository.GetHandledInteractionAdditionalInformation(festInteractionId, treatment1Id, treatment2Id);
        }

        /// <summary>
        /// Only the CAVE warnings of the prescription, for its patient.
        /// </summary>
        public MedicationWarnings GetCaveWarnings(Guid vibItemId)
        {
            // Unlike Check, this takes the patient and ATC code from the item itself and runs no
            // interaction or double checks.
            var vibItem = vibItemRepository.LoadVibItemById(vibItemId, false);
            var warnings = new MedicationWarnings();
            var legemiddel = vibItem.Prescription?.Legemiddel;
            warnings.AddClinicalWarning(caveChecker.Check(vibItem.PatientId, MerkevaresOf(legemiddel), VirkestoffsOf(vibItem), AtcCodes(vibItem.Atc)));
            return warnings;
        }

        /// <summary>
        /// A double medication handling goes to its repository; an interaction handling is stored as an active
        /// handling of the interaction between the two treatments, once (by its id).
        /// </summary>
        public void PersistForForwarding(InteractionWarningBase warning)
        {
            // Double medication handlings are stored only by their repository and never reach the
            // interaction table.
            var doubleMedicationWarning = warning as DoubleMedicationWarning;
            if (doubleMedicationWarning != null)
            {
                doubleMedicationsRepository.PersistForForwarding(doubleMedicationWarning);
                return;
            }

            // A warning missing either treatment id is dropped without storing anything.
            if (warning?.TreatmentA?.Id == null || warning.TreatmentB?.Id == null)
            {
                return;
            }

            var db = dataContextProvider.GetNewDataContext();
            // A warning without an id gets a new id each time, so repeated calls insert repeated
            // rows. A warning with an id is inserted only once.
            var id = warning.Id ?? SequentialGuid.NewGuid();
            if (db.InteractionsHandledEntities.Any(ih => ih.Id == id))
            {
                return;
            }

            // The row's active state comes from whether the warning is marked as handled.
            db.InteractionsHandledEntities.InsertOnSubmit(new InteractionsHandledEntity
            {
                Id = id,
                FestInteractionId = warning.FestInteractionId,
                Treatment1Id = warning.TreatmentA.Id.Value,
                Treatment1MedicationName = warning.MedicationA,
                Treatment2Id = warning.TreatmentB.Id.Value,
                Treatment2MedicationName = warning.MedicationB,
                Comment = warning.AdditionalInformation,
                HandledTimestamp = warning.HandledTimeStamp,
                IsActive = warning.IsMarkedAsHandled
            });
            db.SubmitChanges();
        }

        /// <summary>
        /// Of the handlings in the chain, the chosen one becomes active and the others inactive.
        /// </summary>
        public void SetHandledWarningAsActive(Guid activeWarningId, List<Guid> warningsInChainIds, string warningType)
        {
            // Double medication chains are switched by their repository.
            if (warningType == typeof(DoubleMedicationWarning).Name)
            {
                doubleMedicationsRepository.SetHandledWarningAsActive(activeWarningId, warningsInChainIds);
                return;
            }

            // The active id is added to the chain so it is updated even when the list leaves it
            // out. A null chain means that only the chosen row is updated.
            var ids = (warningsInChainIds ?? new List<Guid>()).Concat(new[] { activeWarningId }).Distinct().ToList();
            var db = dataContextProvider.GetNewDataContext();
            // The CAVE type name selects the CAVE table. Any other name selects the interaction
            // table. Rows outside the listed ids keep their state.
            if (warningType == typeof(CaveWarning).Name)
            {
                foreach (var entity in db.CaveHandledEntities.Where(ch => ids.Contains(ch.Id)))
                {
                    entity.IsActive = entity.Id == activeWarningId;
                }
            }
            else
            {
                foreach (var entity in db.InteractionsHandledEntities.Where(ih => ids.Contains(ih.Id)))
                {
                    entity.IsActive = entity.Id == activeWarningId;
                }
            }

            db.SubmitChanges();
        }

        public void SetCaveWarningHandledByInternalId(Guid handledCaveId, bool isActive)
        {
            var db = dataContextProvider.GetNewDataContext();
            var handledCave = db.CaveHandledEntities.FirstOrDefault(ch => ch.Id == handledCaveId);
            // An unknown id changes nothing.
            if (handledCave != null)
            {
                handledCave.IsActive = isActive;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// As the interaction handlings: the active handling of the CAVE group on the treatment stays when nothing
        /// changed; a new handling (another user or comment, or a first handling) is stored as a new row and the
        /// earlier one kept as history.
        /// </summary>
        public void SetCaveWarningHandled(Guid treatmentId, Guid caveGroupId, string medicationName, bool isHandled, string additionalInfo, bool isActive)
        {
            var db = dataContextProvider.GetNewDataContext();
            // At most one active handling per treatment and CAVE group is expected. FirstOrDefault
            // takes the first one if there are more.
            var handledCave = db.CaveHandledEntities.FirstOrDefault(ch => ch.TreatmentId == treatmentId && ch.CaveGroupId == caveGroupId && ch.IsActive);

            var userId = userInformation.UserId;
            // Here && binds before ||. A first handling inserts a row only when it is marked as
            // handled. An existing one inserts a row when user, comment or handled state differ.
            // For example, if the same user changes the comment from x to y, a new row is inserted
            // and the old one is kept inactive as history.
            var insertRequired = handledCave == null && isHandled
                                 || handledCave != null && (userId != handledCave.HandledBy || additionalInfo != handledCave.Comment || isHandled != handledCave.IsMarkedAsHandled);

            if (handledCave != null)
            {
                // The old row becomes inactive when a new row replaces it. Otherwise it takes the
                // given active state.
                handledCave.IsActive = !insertRequired && isActive;
            }

            if (insertRequired)
            {
                db.CaveHandledEntities.InsertOnSubmit(new CaveHandledEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    TreatmentId = treatmentId,
                    CaveGroupId = caveGroupId,
                    TreatmentMedicationName = medicationName,
                    IsMarkedAsHandled = isHandled,
                    IsActive = isActive,
                    Comment = additionalInfo,
                    HandledBy = userId,
                    HandledTimestamp = clock.Now
                });
            }

            // Runs even when nothing changed, for example with no active handling and isHandled
            // false.
            db.SubmitChanges();
        }

        /// <summary>
        /// Each prescription of the protocol checked for interactions with the others and the current medications.
        /// </summary>
        public ProtocolWarningCheckResult CheckProtocolWarnings(Guid protocolId, IList<LibItemInfo> currentMedications)
        {
            var protocol = prescriptionProtocolRepository.GetPrescriptionProtocol(protocolId);
            // An unknown protocol gives no items. Only LIB items of the protocol are checked.
            var protocolItems = (protocol?.VibItems ?? new List<VibItemInfoBase>()).OfType<LibItemInfo>().ToList();
            // The protocol items are checked together with the current medications, so
            // interactions among the protocol's own items are found too.
            var medications = interactionMedicationBuilder.FilterAndGetInteractionMedications((currentMedications ?? new List<LibItemInfo>()).Concat(protocolItems).ToList());
            // The repository is not called when the builder keeps no medication.
            var results = medications.Any() ? interactionRepository.Check(medications) : new List<InteractionCheckResult>();

            var warnings = protocolItems.Select(item =>
            {
                // Each protocol item takes the first result for its id. Items without a result
                // still appear, as empty warnings carrying their id.
                var result = results.FirstOrDefault(r => r.VibItemId == item.VibItemId);
                return result != null ? new ProtocolWarnings(result) : new ProtocolWarnings(item.VibItemId);
            }).ToList();

            return new ProtocolWarningCheckResult(protocolId, warnings);
        }

        /// <summary>
        /// A new array on each access, in the same checker order as RegisterWarningResponse.
        /// </summary>
        private IEnumerable<IMailboxTriggeredPatientWarningChecker> MailboxCheckers =>
            new IMailboxTriggeredPatientWarningChecker[] { interventionWarningChecker, prescriptionUpdatedByPharmacyChecker };

        private MedicationWarnings CheckVibItem(VibItem vibItem, Guid patientId, IList<InteractionMedication> currentMedications)
        {
            var legemiddel = vibItem.Prescription?.Legemiddel;
            // The history group serves as the treatment id, so current medications of the same
            // treatment are left out of the interaction and double checks. The medication id is
            // null when the prescription has no medication.
            return Check(patientId, InteractionMedication.InteractionMedicationType.Medication, legemiddel?.Id, vibItem.HistoryGroupId, vibItem.PrescriptionName, vibItem.Atc,
                MerkevaresOf(legemiddel), VirkestoffsOf(vibItem), currentMedications);
        }

        /// <summary>
        /// The CAVE warning for the patient, and the interactions with and doubles of the current medications (the
        /// medication's own treatment left out of them).
        /// </summary>
        private MedicationWarnings Check(Guid patientId, InteractionMedication.InteractionMedicationType medicationType, string medicationId, Guid? treatmentId, string medicationName, string atc,
            IList<LegemiddelMerkevare> merkevares, IList<Virkestoff> virkestoffs, IList<InteractionMedication> currentMedications)
        {
            var warnings = new MedicationWarnings();
            // An empty patient id skips the CAVE check, for example for an item without a patient,
            // while interactions and doubles are still checked.
            if (patientId != Guid.Empty)
            {
                warnings.AddClinicalWarning(caveChecker.Check(patientId, merkevares, virkestoffs, AtcCodes(atc)));
            }

            // A null treatment id leaves every current medication in.
            var others = (currentMedications ?? new List<InteractionMedication>()).Where(m => treatmentId == null || m.TreatmentId != treatmentId).ToList();
            // With no other medications, neither interactions nor doubles are checked.
            if (others.Any())
            {
                // The new medication carries the names of its active ingredients, which the
                // interaction and double checkers compare against the others.
                var newMedication = new InteractionMedication(medicationType, medicationId, Guid.Empty, treatmentId, null, medicationName, atc, virkestoffs.Select(v => v.Navn));
                warnings.AddClinicalWarnings(interactionRepository.Check(newMedication, others));
                warnings.AddClinicalWarnings(doubleMedicationChecker.Check(newMedication, others));
            }

            return warnings;
        }

        private List<HandledInteractionWarningHistory> LoadHandledInteractionHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB, string festInteractionId)
        {
            // An unknown treatment on either side gives null, as in the CAVE history.
            if (treatmentA == null || treatmentB == null)
            {
                return null;
            }

            var db = dataContextProvider.GetNewDataContext();
            var tA = TreatmentIds(db, treatmentA);
            var tB = TreatmentIds(db, treatmentB);
            if (!tA.Any() || !tB.Any())
            {
                return null;
            }

            // Matches the treatment pair in either order. A null FEST interaction id matches every
            // interaction between them. Only inactive rows are history.
            var entries = db.InteractionsHandledEntities
                .Where(ih => !ih.IsActive && (festInteractionId == null || ih.FestInteractionId == festInteractionId) &&
                             ((tA.Contains(ih.Treatment1Id) && tB.Contains(ih.Treatment2Id)) || (tB.Contains(ih.Treatment1Id) && tA.Contains(ih.Treatment2Id))))
                .OrderByDescending(ih => ih.HandledTimestamp)
                .ToList();

            return entries.Select(ih => new HandledInteractionWarningHistory
            {
                HandledInteractionId = ih.Id,
                IsActive = ih.IsActive,
                IsMarkedAsHandled = true,
                AdditionalInformation = ih.Comment,
                HandledTimeStamp = ih.HandledTimestamp,
                HandledByPractitioner = userRepository.GetPractitionerByUserId(ih.HandledBy)
            }).ToList();
        }

        /// <summary>
        /// Every stored treatment id that the reference resolves to, by internal or external id.
        /// </summary>
        private static List<Guid> TreatmentIds(FmDataContext db, TreatmentReferenceInfo treatment)
        {
            // A stored treatment matches when its id equals the reference's external or internal
            // id, or when its external id equals the reference's external id. Distinct removes a
            // treatment matched more than once.
            return db.TreatmentEntities.Where(t => t.Id == treatment.ExternalId || t.Id == treatment.Id || t.ExternalId == treatment.ExternalId).Select(t => t.Id).Distinct().ToList();
        }

        private IEnumerable<OppfVirkestoff> GetOppfVirkestoffs(ILegemiddel legemiddel)
        {
            // Each medication kind has its own ingredient lookup. Any other kind, null included,
            // gives no ingredients.
            if (legemiddel is LegemiddelMerkevare)
            {
                return virkestoffRepository.GetOppfVirkestoffsByLegemiddelMerkevare((LegemiddelMerkevare)legemiddel);
            }

            if (legemiddel is Legemiddelpakning)
            {
                return virkestoffRepository.GetOppfVirkestoffsByLegemiddelPakning((Legemiddelpakning)legemiddel);
            }

            if (legemiddel is LegemiddelVirkestoff)
            {
                return virkestoffRepository.GetOppfVirkestoffsByLegemiddelVirkestoff((LegemiddelVirkestoff)legemiddel);
            }

            return new OppfVirkestoff[0];
        }

        private IList<Virkestoff> VirkestoffsOf(VibItem vibItem)
        {
            // Blank ingredient ids are dropped, and the repository is not called when none remain.
            var ids = (vibItem.VirkestoffList ?? new List<IActiveIngredient>()).Select(v => v.VirkestoffId).Where(id => !string.IsNullOrWhiteSpace(id)).ToList();
            return ids.Any() ? ToVirkestoffs(virkestoffRepository.GetOppfVirkestoffsByIds(ids)) : new List<Virkestoff>();
        }

        private static IList<LegemiddelMerkevare> MerkevaresOf(ILegemiddel legemiddel)
        {
            var merkevare = legemiddel as LegemiddelMerkevare;
            return merkevare != null ? new List<LegemiddelMerkevare> { merkevare } : new List<LegemiddelMerkevare>();
        }

        private static IList<Virkestoff> ToVirkestoffs(IEnumerable<OppfVirkestoff> oppfVirkestoffs)
        {
            // Null entries and entries without an active ingredient are dropped, so null input
            // gives an empty list.
            return (oppfVirkestoffs ?? new OppfVirkestoff[0]).Where(o => o?.Virkestoff != null).Select(o => o.Virkestoff).ToList();
        }

        private static IEnumerable<CodedValue> AtcCodes(string atc)
        {
            // A blank ATC code gives no codes. Otherwise it gives one coded value with only its
            // value set.
            return string.IsNullOrWhiteSpace(atc) ? new CodedValue[0] : new[] { new CodedValue { V = atc } };
        }
    }
}
