/*
 * Serves patient operations over a service contract: it loads, creates, updates and merges
 * patients, writes EPJ-supplied patients with their prescriptions, history and cave, and above all
 * builds the signing queue shown for a patient. Every method that reads queueManager first calls
 * SetPatient, because GetItems and MessageInfo take no patient argument and return data for the
 * patient set last. The signing queue is built in a fixed order: M1 items first, then M5 items,
 * which look up pending M1 entries in the list built so far. After that the M1 entries get
 * reference numbers, individual-reimbursement flags and a speciality, and their message heads are
 * sorted and written back. Most of the other methods pass their arguments straight to a
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Framework.Logging;
using FM.Common.Utilities;
using FM.Core.Businesslogic;
using FM.Core.Businesslogic.Epj;
using FM.Core.Businesslogic.RefNumbers;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Exceptions;
using FM.Core.Framework.Logging;
using FM.Core.Repositories;
using FM.Common.DataModel.ApiCodes;
using LibViewer = VALMEBEX.Common.DataModel.Viewer.LibViewer;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.AppServer
{
    /// <summary>
    /// Implements IWcfPatientService by delegating to the injected repositories and business-logic
    /// services. Apart from those references it keeps no fields of its own that change, so any
    /// per-patient state lives in the injected objects.
    /// </summary>
    public class WcfPatientService : IWcfPatientService
    {
        /// <summary>
        /// Per-patient signing queue. GetItems, MessageInfo and the session counters act on the
        /// patient passed to the most recent SetPatient call.
        /// </summary>
        private readonly ISigningQueueManager queueManager;
        private readonly IPatientRepository patientRepository;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IMsgHeadGenerator msgHeadGenerator;
        private readonly IPatientItemBuilder patientItemBuilder;
        private readonly IWcfUserService userService;
        private readonly IProvideReferenceNumber provideReferenceNumber;
        private readonly IUserInformation userInformation;
        private readonly IPatientUnstructuredHistoryRepository unstructuredHistoryRepository;
        private readonly IEpjPatientPersister epjPatientPersister;
        private readonly IReseptGenerator reseptGenerator;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IRecallGenerator recallGenerator;
        private readonly ICheckForIndividuellRefusjon checkForIndividuellRefusjon;
        private readonly IPreviousVersionsRecaller previousVersionsRecaller;
        private readonly IHandlePrescriptionsForEpj handlePrescriptionsForEpj;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly ILog log;
        private readonly IClock clock;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions;
        private readonly IValidateForHPrescriptions validateForHPrescriptions;
        private readonly IDevTestRegistryProvider devTestRegistryProvider;
        private readonly IWcfFreeTextMedicationService freeTextMedicationService;
        private readonly IWcfMedicationService medicationService;
        private readonly IWcfPreparationService preparationService;
        /// <summary>
        /// Localized texts; SkrivPasient uses them for its return and error messages.
        /// </summary>
        private readonly I18NProperties I18N = I18NProperties.Instance;
        private readonly IPrepareSamstemmingList samstemmingList;
        /// <summary>
        /// Used only by GetLibLastUpdatedDate.
        /// </summary>
        private readonly LibDatesProvider libDatesProvider;

        /// <summary>
        /// Stores every dependency as given, with no null checks. A missing dependency shows up
        /// only when a method first uses it.
        /// </summary>
        public WcfPatientService(IPatientRepository patientRepository, ISigningQueueManager queueManager, IVibItemRepository vibItemRepository, IMsgHeadGenerator msgHeadGenerator, IPatientItemBuilder patientItemBuilder, IWcfUserService userService, IProvideReferenceNumber provideReferenceNumber, IUserInformation userInformation, IPatientUnstructuredHistoryRepository unstructuredHistoryRepository, IEpjPatientPersister epjPatientPersister, IReseptGenerator reseptGenerator, IServerConfiguration serverConfiguration, IRecallGenerator recallGenerator, ICheckForIndividuellRefusjon checkForIndividuellRefusjon, IPreviousVersionsRecaller previousVersionsRecaller, IHandlePrescriptionsForEpj handlePrescriptionsForEpj, IM25MessagesRepository m25MessagesRepository, ILog log, IClock clock, ICheckUserPrivilege checkUserPrivilege, ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions, IValidateForHPrescriptions validateForHPrescriptions, IDevTestRegistryProvider devTestRegistryProvider, IWcfFreeTextMedicationService freeTextMedicationService, IWcfMedicationService medicationService, IWcfPreparationService preparationService, IPrepareSamstemmingList samstemmingList, LibDatesProvider libDatesProvider)
        {
            this.patientRepository = patientRepository;
            this.userInformation = userInformation;
            this.provideReferenceNumber = provideReferenceNumber;
            this.msgHeadGenerator = msgHeadGenerator;
            this.vibItemRepository = vibItemRepository;
            this.queueManager = queueManager;
            this.patientItemBuilder = patientItemBuilder;
            this.userService = userService;
            this.unstructuredHistoryRepository = unstructuredHistoryRepository;
            this.epjPatientPersister = epjPatientPersister;
            this.reseptGenerator = reseptGenerator;
            this.serverConfiguration = serverConfiguration;
            this.recallGenerator = recallGenerator;
            this.checkForIndividuellRefusjon = checkForIndividuellRefusjon;
            this.previousVersionsRecaller = previousVersionsRecaller;
            this.handlePrescriptionsForEpj = handlePrescriptionsForEpj;
            this.m25MessagesRepository = m25MessagesRepository;
            this.log = log;
            this.clock = clock;
            this.checkUserPrivilege = checkUserPrivilege;
            this.checkPrescriptionApproveConditions = checkPrescriptionApproveConditions;
            this.validateForHPrescriptions = validateForHPrescriptions;
            this.devTestRegistryProvider = devTestRegistryProvider;
            this.freeTextMedicationService = freeTextMedicationService;
            this.medicationService = medicationService;
            this.preparationService = preparationService;
            this.samstemmingList = samstemmingList;
            this.libDatesProvider = libDatesProvider;
        }

        /// <summary>
        /// Also used inside the signing-queue methods to load the patient whose messages are being
        /// processed.
        /// </summary>
        public PatientItem GetPatient(Guid patientId)
        {
            return patientRepository.GetPatientById(patientId);
        }

        public PatientLimitedInfo GetPatientBasicInfo(Guid patientId)
        {
            return patientRepository.GetPatientLimitedInfoById(patientId);
        }

        /// <summary>
        /// Hands the object to the repository and returns the same reference it received.
        /// </summary>
        public PatientItem SavePatient(PatientItem patient)
        {
            patientRepository.Update(patient);
            return patient;
        }

        /// <summary>
        /// The XElement arguments become typed message objects through explicit conversions.
        /// ShowLastNameFirstInFullName is passed to the builder so it can order the parts of the
        /// full name.
        /// </summary>
        public PatientItem CreatePatient(XElement patient, XElement utlending, bool? frikort)
        {
            var typedPatient = (Common.DataModel.MsgHead.V2006_05_24.Patient) patient;
            var typedUtlending = (Common.DataModel.M1.V2013_10_08.Utlending)utlending;
            return patientItemBuilder.CreateNewPatientItem(typedPatient, typedUtlending, frikort, serverConfiguration.ShowLastNameFirstInFullName);
        }

        /// <summary>
        /// registerIfNotExists is passed to the persister unchanged. A null result skips the recall
        /// step and is returned to the caller as null.
        /// </summary>
        public PatientItem UpdatePatientFromEpj(XElement pasient, bool registerIfNotExists)
        {
            var updatedPatient = epjPatientPersister.UpdatePatientFromEpj((Pasient) pasient, registerIfNotExists);
            // When the persister reports IdentityChangedFromDnrToFnr, every active prescription of
            // the patient is recalled through previousVersionsRecaller before the patient is
            // returned.
            if (updatedPatient != null && updatedPatient.IdentityChangedFromDnrToFnr)
            {
                    previousVersionsRecaller.RecallAllActivePrescriptions(updatedPatient.Id);
            }
            return updatedPatient;
        }

        /// <summary>
        /// Public entry for the normal, non-printing queue: no doctor user and printing set to
        /// false.
        /// </summary>
        public SigningQueueInfo GetSigningQueueEntries(Guid patientId)
        {
            try
            {
                return GetSigningQueueEntries(patientId, null, false);
            }
            catch(FaultException)
            {
                // A FaultException is rethrown unchanged, so a fault raised deeper down reaches
                // the client as it was.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception is logged with the patient id, then turned into a
                // FaultException whose text contains the full exception, including its stack
                // trace.
                log.TraceException(new GetSigningQueueEntriesFailed(ex, patientId));
                throw new FaultException(string.Format("Error loading signing queue entries.\n{0}", ex));
            }
        }

        /// <summary>
        /// Printing variant: loads the chosen doctor and enables the printing rules in both item
        /// processors. Unlike GetSigningQueueEntries(Guid), it does not wrap exceptions.
        /// </summary>
        public SigningQueueInfo GetSigningQueueEntriesForPrinting(Guid patientId, Guid doctorUserId)
        {
            var doctorUser = userService.GetUserById(doctorUserId);
            return GetSigningQueueEntries(patientId, doctorUser, true);
        }

        /// <summary>
        /// Builds the queue entries in the order the processors need. M1 entries go first, then M5
        /// entries, which depend on them. Reference numbers are then assigned,
        /// individual-reimbursement flags are set, and the speciality is added before each M1
        /// message head is rewritten. doctorUser is null for the normal view and is the selected
        /// doctor when printing.
        /// </summary>
        private SigningQueueInfo GetSigningQueueEntries(Guid patientId, User doctorUser, bool printing)
        {
            var pat = GetPatient(patientId);

            // Selects the patient before GetItems. The items are put into a list once because both
            // passes below enumerate them.
            queueManager.SetPatient(patientId, false);
            var queueItems = queueManager.GetItems().ToList();
            var draftPrescriptionsRequireApproval = serverConfiguration.DraftPrescriptionsRequireApproval;

            // Worked out once and given to both processors. It hides non-LIB M1 entries and blocks
            // the printing bypass for M5 entries.
            var hasLimitedLibSignSend = checkUserPrivilege.HasLimitedLibSignSend(userInformation.User);

            List<SigningQueueEntry> ret;
            //First handle M1's, because we prepare M5's based on information from M1's, regardless of wheter M1's themselves are visible for users when signing. 
            ret = queueItems.Where(item => item.M1VibItemId != Guid.Empty).Select(item => ProcessM1Item(doctorUser, pat, item, printing, hasLimitedLibSignSend)).
                Where(result => result != null).ToList(); 

            // ProcessM5Item receives ret so it can find pending M1 entries of the same treatment.
            // Each result is added before the next queue item is processed, so later lookups also
            // see earlier M5 entries. Those entries have no M1VibItem, so the lookup never matches
            // them.
            foreach (var result in queueItems.Where(item => item.M5VibItemId != Guid.Empty).Select(item => ProcessM5Item(doctorUser, draftPrescriptionsRequireApproval, pat, item, ret, printing, hasLimitedLibSignSend)).Where(result => result != null))
            {
                ret.Add(result);
            }

            // M1 entries are split by RekvLegensNavn. Each group shares one reference number: the
            // first non-blank RefNr found in that group, or a new one from GetReferenceNumber.
            // Example: A(flag false, RefNr "X"), B(false, blank), C(true, blank) gives A and B
            // "X", while C gets a newly issued number. A group with no members gets null and asks
            // for no number.
            var m1ItemsToFixReferenceNumbers = ret.Where(x => provideReferenceNumber.VibItemShouldHaveRefNumber(x.M1VibItem, pat)).ToList();
            if (m1ItemsToFixReferenceNumbers.Any())
            {
                // Distinct keeps the order of first appearance, so First picks the number of the
                // earliest entry in ret that has one.
                var regionalRefNumbers = m1ItemsToFixReferenceNumbers.Where(x => !string.IsNullOrWhiteSpace(x.M1VibItem.Prescription.RefNr) && !x.M1VibItem.Prescription.RekvLegensNavn.GetValueOrDefault()).Select(x => x.M1VibItem.Prescription.RefNr).Distinct().ToList();
                var nonRegionalRefNumbers = m1ItemsToFixReferenceNumbers.Where(x => !string.IsNullOrWhiteSpace(x.M1VibItem.Prescription.RefNr) && x.M1VibItem.Prescription.RekvLegensNavn.GetValueOrDefault()).Select(x => x.M1VibItem.Prescription.RefNr).Distinct().ToList();
                // Exists is the List method; the group-members check runs before any number is
                // requested, so no number is issued for an empty group.
                var nonRegionalRefNumberToUse = m1ItemsToFixReferenceNumbers.Exists(x => x.M1VibItem.Prescription.RekvLegensNavn.GetValueOrDefault()) ? (nonRegionalRefNumbers.Any() ? nonRegionalRefNumbers.First() : provideReferenceNumber.GetReferenceNumber()) : null;
                var regionalRefNumberToUse = m1ItemsToFixReferenceNumbers.Exists(x => !x.M1VibItem.Prescription.RekvLegensNavn.GetValueOrDefault()) ? (regionalRefNumbers.Any() ? regionalRefNumbers.First() : provideReferenceNumber.GetReferenceNumber()) : null;

                foreach (var m1Item in m1ItemsToFixReferenceNumbers)
                {
                    // Each entry is given its group's number, including entries that already had a
                    // different one.
                    m1Item.M1VibItem.UpdateRefNr(m1Item.M1VibItem.Prescription.RekvLegensNavn.GetValueOrDefault() ? nonRegionalRefNumberToUse : regionalRefNumberToUse);
                }
            }

            // Covers all M1 entries, not only those selected above. Any entry whose RefNr is still
            // empty or whitespace is passed null through UpdateRefNr instead of the blank value.
            foreach (var item in ret.Where(x => x.M1VibItem != null && string.IsNullOrWhiteSpace(x.M1VibItem.Prescription.RefNr)).ToList())
	        {
                item.M1VibItem.UpdateRefNr(null);
	        }

            // Selects M1 entries whose drug reimbursement basis is one of four listed codes. It
            // also selects entries whose merchandise basis value starts with the same first
            // character as ReimbursementBasis6, since only the first character of V is compared. A
            // null prescription, document or basis means the entry is not selected.
            var individualRefusjonVibs = ret.Where(
                x => x.M1VibItem?.Prescription != null && 
                    (
                     x.M1VibItem.Prescription.ReseptDokLegemiddel?.RefHjemmel != null && (
                     x.M1VibItem.Prescription.ReseptDokLegemiddel.RefHjemmel == ReimbursementBasisOfMedicalReasons.ReimbursementBasis3 ||
                     x.M1VibItem.Prescription.ReseptDokLegemiddel.RefHjemmel == ReimbursementBasisOfMedicalReasons.ReimbursementBasis3A ||
                     x.M1VibItem.Prescription.ReseptDokLegemiddel.RefHjemmel == ReimbursementBasisOfMedicalReasons.ReimbursementBasis3B ||
                     x.M1VibItem.Prescription.ReseptDokLegemiddel.RefHjemmel == ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade
                     ) 
                     || 
                     (!string.IsNullOrWhiteSpace(x.M1VibItem.Prescription.ReseptDokHandelsvare?.RefHjemmel?.V) && 
                      x.M1VibItem.Prescription.ReseptDokHandelsvare.RefHjemmel.V[0] == ReimbursementBasisOfMedicalReasons.ReimbursementBasis6.V[0])
                    )).ToList();
            // UpdateSoktIndividRefusjon throws ArgumentNullException when the patient is null,
            // even for an empty list. A missing patient therefore fails the whole call here.
            UpdateSoktIndividRefusjon(individualRefusjonVibs, pat);


		    // Uses the doctor's first speciality when a doctor was supplied. Otherwise it takes
		    // the first HPR speciality, in the order of HprClassificationOfSpecialities.All, that
		    // the current user holds, as a CodedValue with a fixed coding-system identifier. The
		    // result is null if the user holds none.
		    var speciality = doctorUser != null ?
                doctorUser.GetFirstSpeciality :
                FM.Common.DataModel.CodingSystems.HprClassificationOfSpecialities.All.Where(sp => userInformation.Specialities.Contains(sp.V)).Select(sp => new CodedValue { S = "2.16.578.1.12.4.1.1.7426", V = sp.V, DN = sp.DN }).FirstOrDefault();

            // M5 entries are skipped. For each M1, the speciality is set, then the local head is
            // sorted, and only then is the M1 rewritten from it, so the stored message contains
            // the sorted form.
            foreach (var vibItem in ret.Where(x => x.M1VibItem != null))
            {
                vibItem.M1VibItem.UpdateSpesialitet(speciality);
                msgHeadGenerator.FixXmlSorting(vibItem.M1VibItem.LocalMsgHead);
                vibItem.M1VibItem.UpdateM1(vibItem.M1VibItem.LocalMsgHead);
            }
            
            // Returns the queue's message info for the selected patient together with the entries,
            // M1 entries first and M5 entries after them.
            return new SigningQueueInfo(queueManager.MessageInfo, ret);
        }

        /// <summary>
        /// Decides whether one M5 queue item is shown and returns null to hide it. It hides the
        /// item when the item has no outgoing head, is tied to a draft that needs approval, or
        /// fails the PLL, ownership or sign-and-send checks. The printing path can still show it
        /// through a narrower privilege rule.
        /// </summary>
        private SigningQueueEntry ProcessM5Item(User doctorUser, bool draftPrescriptionsRequireApproval, 
            PatientItem pat, QueueItem item, IEnumerable<SigningQueueEntry> items, bool printing, bool hasLimitedLibSignSend)
        {
            SigningQueueEntry retItem = null;
            Common.DataModel.MsgHead.V2006_05_24.Organisation orgInM5=null;

            var m5 = vibItemRepository.LoadVibItemForSigningById(item.M5VibItemId);
            
            // Starts true, so an M5 that heads its own history chain skips the linked-M1 checks
            // and faces only the draft and privilege checks below.
            var pendingOrProcessedByPll = true;

            if (m5?.M5Info?.OutgoingMsgHead != null)
            {
                var isDraft = false;
                SigningQueueEntry m1Item = null;
                string responseId = null;
                
                VibItem m1 = null;

                // Default organisation for the regenerated head. For a linked M5 with a pending
                // M1, it may be replaced by the organisation of the head of the chain.
                orgInM5 = m5.PrescriptionProperties.ResponsibleOrganisation;
                
                if(!m5.IsHeadOfHistoryChain) // Sjekker om M1 for lenket melding er pending til signering i queue.
                {
                    // The pending M1 belongs to the same history group as the M5's treatment. It
                    // is a different prescription and is pending, failed or a draft. Only entries
                    // already accepted into ret are searched.
                    m1Item = items.FirstOrDefault(i => i.M1VibItem != null && i.M1VibItem.HistoryGroupId == item.TreatmentId && i.M1VibItem.Id != item.PrescriptionID && (i.M1VibItem.CurrentState == VibItemStates.M1Pending || i.M1VibItem.CurrentState == VibItemStates.M1Failed || i.M1VibItem.CurrentState == VibItemStates.Draft));

                    pendingOrProcessedByPll = m1Item != null;

                    if (pendingOrProcessedByPll)
                    {
                        // The pending M1's outgoing message id becomes the response id that
                        // UpdateTilbakekalling puts into the recall.
                        responseId = m1Item.M1VibItem.OutgoingMsgHead.MsgInfo.MsgId;
                        var headOfHistoryChain = vibItemRepository.LoadHeadOfHistoryChain(m5.HistoryGroupId);

                        if (headOfHistoryChain != null)
                        {
                            if (headOfHistoryChain.CurrentState == VibItemStates.Draft)
                            {
                                // When the head of the chain is still a draft, the M5 stays
                                // visible only if the user may accept or reject prescriptions.
                                pendingOrProcessedByPll = checkUserPrivilege.CanAcceptOrRejectPrescriptions(userInformation.User, true);
                            }
                            orgInM5 = headOfHistoryChain.PrescriptionProperties.ResponsibleOrganisation;    
                        }
                    }
                    else
                    {
                        // With no pending M1 in the list, the head of the chain is loaded. The M5
                        // passes only if that head exists and either it is registration-only, the
                        // M5 was replaced by linking, the M5 is an imported prescription, or the
                        // head is a printout.
                        m1 = vibItemRepository.LoadHeadOfHistoryChain(m5.HistoryGroupId);
                        var  prescriptionRegistrationOnly = m1?.PrescriptionType == PrescriptionType.RegistrationOnly || m5.ReplacedByLinking;
                        pendingOrProcessedByPll = m1 != null && (prescriptionRegistrationOnly || m5.PrescriptionType == PrescriptionType.ImportedPrescription || m1.PrescriptionType == PrescriptionType.PrintoutPrescription);
                        // Registration-only chains, including those replaced by linking, get no
                        // response id. Otherwise the head's local message head id is used, or null
                        // if it is missing.
                        responseId = prescriptionRegistrationOnly ? null : m1?.LocalMsgHead?.Id;
                    }
                }

                // Drafts are hidden only when the configuration requires approval. The draft state
                // is read from the pending M1 if one was found, otherwise from the M5 itself when
                // it heads the chain, and otherwise from the loaded head.
                if (draftPrescriptionsRequireApproval)
                {
                    if (m1Item != null)
                    {
                        isDraft = m1Item.M1VibItem.CurrentState == VibItemStates.Draft;
                    }
                    else
                    {
                        if (m5.IsHeadOfHistoryChain) isDraft = m5.CurrentState == VibItemStates.Draft; 
                        else if (m1 != null) isDraft = m1.CurrentState == VibItemStates.Draft; 
                    }
                }

                if (!isDraft)
                {
                    if (m5.CurrentState == VibItemStates.M5Pending) // Ved pending Utlevering, overskrives OutgoingMsgHead på M5 fra db, slik vi alltid får med injiserte medisiner fra Add Medication
                    {
                        // Builds a new head addressed to Rf from the stored message class, with
                        // the recall updated to the response id found above. It uses orgInM5 and
                        // doctorUser, which is null outside printing.
                        var cancellationM5Head = msgHeadGenerator.NewMsgHeadReadyForSigning(m5.M5Info.OutgoingMsgHead.MessageClassType, pat, recallGenerator.UpdateTilbakekalling(m5.M5Info.OutgoingMsgHead, responseId), MsgHeadReceiver.Rf, orgInM5, doctorUser, null);
                        m5.M5Info.UpdateM5(cancellationM5Head);
                    }

                    //Skal ikke validere på regler som SetM5Pending må validere når man skal signere M5-meldingene som vil lage feilkoder vi skal styre fra løsningen. Spesielt regler som 173 og NUP-regler f. eks.
                    //Enkle reimbursement-regler som NUP-reglene/VetRefusjneringsReglene skal heller ikke slå ut her. Legevalgte regler vil allerede være evaluert i createCancellationOrReplacementPrescription på denne M5-meldingen og finnes i OutgoingMsgHead som vi kjører validering på.

                    var isAtcPermitted = checkPrescriptionApproveConditions.CheckAtcGroupForPatient(m5, pat?.LimitedInfo);
                    // True only when the M5 has no reimbursement and is not a vaccine; passed to
                    // CanSignAndSend under this name.
                    var isRefusjon = !m5.HasRefusjon && !m5.IsVaccine;
                    var hasPrivilege = checkUserPrivilege.UserCanProceedFromOwner(userInformation.User, m5.PrescriptionOwnerUserRole);
                    // Constant false, passed in two argument positions of CanSignAndSend.
                    var hasProduct = false;

                    // The earlier PLL result must still hold. In addition, the user must be
                    // allowed to act on the owner's role and must pass the sign-and-send check for
                    // a hospital or non-hospital organisation.
                    pendingOrProcessedByPll = pendingOrProcessedByPll && hasPrivilege && checkUserPrivilege.CanSignAndSend(validateForHPrescriptions, userInformation.User, isAtcPermitted, isRefusjon, true, hasProduct, serverConfiguration.LocalOrganizationIsHospital, hasProduct);
                    // When printing, an entry also appears if the user has owner privilege and no
                    // limited LIB sign/send right, even if the PLL or sign-and-send checks failed.
                    if (pendingOrProcessedByPll || (printing && hasPrivilege && !hasLimitedLibSignSend))
                    {
                        retItem = new SigningQueueEntry {M5VibItem = m5};
                    }
                }
            }
            return retItem;
        }

        /// <summary>
        /// Decides whether one M1 queue item is shown, regenerating its head when pending or a
        /// draft, and returns null to hide it. It rereads privileges per item rather than once per
        /// queue.
        /// </summary>
        private SigningQueueEntry ProcessM1Item(User doctorUser, PatientItem pat, QueueItem item, bool printing, bool hasLimitedLibSignSend)
        {
            SigningQueueEntry retItem = null;

            var m1 = vibItemRepository.LoadVibItemForSigningById(item.M1VibItemId);
            if (m1 != null)
            {
                var hasPrivilege = checkUserPrivilege.UserCanProceedFromOwner(userInformation.User, m1.PrescriptionOwnerUserRole);
                var isAtcPermitted = checkPrescriptionApproveConditions.CheckAtcGroupForPatient(m1, pat?.LimitedInfo);
                var isRefusjon = !m1.HasRefusjon && !m1.IsVaccine;
                var hasProduct = false;

                // Sign-and-send eligibility. The user must first be allowed to act on the
                // prescription owner's role.
                var pendingOrProcessedByPll = hasPrivilege && checkUserPrivilege.CanSignAndSend(validateForHPrescriptions, userInformation.User, isAtcPermitted, isRefusjon, true, hasProduct, serverConfiguration.LocalOrganizationIsHospital, hasProduct);

                // Print permission depends on server switches for assistants and nurses as well as
                // the ATC, reimbursement and owner checks.
                var canPrintResepter = checkUserPrivilege.CanPrintResepter(validateForHPrescriptions, userInformation.User, serverConfiguration.AssistantCanPrintResepter, serverConfiguration.NurseCanPrintResepter, isAtcPermitted, true, isRefusjon, serverConfiguration.LocalOrganizationIsHospital, hasPrivilege);

                // True only in the printing path and only when the user may print prescriptions.
                var printFromSigningScreen = printing && canPrintResepter;
                // && binds tighter than ||: a non-draft always goes on. A draft goes on only when
                // drafts need no approval and the user may accept or reject prescriptions, or is
                // printing with print rights.
                if (m1.CurrentState != VibItemStates.Draft || m1.CurrentState == VibItemStates.Draft && !serverConfiguration.DraftPrescriptionsRequireApproval && (checkUserPrivilege.CanAcceptOrRejectPrescriptions(userInformation.User, true) || printFromSigningScreen))
                {
                    if (m1.CurrentState == VibItemStates.M1Pending || m1.CurrentState == VibItemStates.Draft) // Ved pending Utlevering, overskrives OutgoingMsgHead på M5 fra db, slik vi alltid får med injiserte medisiner fra Add Medication. 
                    {
			  			// Regenerates the head from a new resept built from LocalResept. The
			  			// prescription's responsible organisation and doctorUser are used, so
			  			// stored heads of pending or draft M1s are replaced by a current version.
			  			var m1Head = msgHeadGenerator.NewMsgHeadReadyForSigning(m1.LocalMsgHead.MessageClassType, pat, reseptGenerator.NewResept(m1.LocalResept), MsgHeadReceiver.Rf, m1.PrescriptionProperties.ResponsibleOrganisation, doctorUser, null);
                        m1.UpdateM1(m1Head);
                    }

                    // Falls back to the logged-in user when no printing doctor was given, for the
                    // H-prescription check below.
                    var doctor = doctorUser ?? userInformation.User;
                    if (pendingOrProcessedByPll || printFromSigningScreen)
                    {
                        // Items the doctor may not prescribe as H-prescriptions are dropped even
                        // if every other check passed.
                        if (!checkPrescriptionApproveConditions.IsHReseptAndCanNotPrescribe(devTestRegistryProvider, validateForHPrescriptions, clock, doctor, pat?.LimitedInfo, m1, serverConfiguration.LocalOrganizationIsHospital))
                        {
                            // LIB items are always included, with the prescription group worked
                            // out by LibViewer. Non-LIB items are hidden from users with limited
                            // LIB sign/send.
                            if (m1.IsLib)
                            {
                                var libViewer = new LibViewer(m1);
                                retItem = new SigningQueueEntry { M1VibItem = m1, PrescriptionGroup = libViewer.PrescriptionGroup };
                            }
                            else if (!hasLimitedLibSignSend)
                            {
                                retItem = new SigningQueueEntry {M1VibItem = m1};
                            }
                        }
                    }
                }
            }

            return retItem;
        }

        /// <summary>
        /// Returns only M5 entries. allMessages chooses all M5 items or one per treatment, and
        /// forAllUsers skips the owner and sign-and-send checks. M1RequiresApproval reports the
        /// draft state instead of hiding the entry.
        /// </summary>
        public IList<SigningQueueEntry> GetM5ItemsInSigningQueue(Guid patientId, bool allMessages, bool forAllUsers)
        {
            var ret = new List<SigningQueueEntry>();
            // Loaded lazily, once, when the first qualifying M5 is found, so a queue with no
            // eligible M5 never loads the patient.
            PatientItem pat = null;

            queueManager.SetPatient(patientId, false);
            var queueItems = queueManager.GetItems().ToList();

            // Example without allMessages: M5 items of treatment T registered at 10:00 and 10:05,
            // plus treatment U at 09:00, keep the T item at 10:05 and the U item. When two items
            // share the latest time, the first in queue order is kept. Items without TreatmentId
            // are never chosen.
            var chosenOne = allMessages ? queueManager.GetItems().Where(x => x.M5VibItemId != Guid.Empty && x.TreatmentId != null).ToList() : queueManager.GetItems() //Hente ut alle unntatt M5 med flere M5 på samme lenkete melding, og kun siste M5 på lenket melding
                            .Where(x => x.M5VibItemId != Guid.Empty && x.TreatmentId != null)
                            .GroupBy(x => x.TreatmentId, (guid, enumerable) => enumerable.FirstOrDefault(z => z.Registered == enumerable.Max(y => y.Registered))).ToList();

            var draftPrescriptionsRequireApproval = serverConfiguration.DraftPrescriptionsRequireApproval;

            foreach (var item in queueItems)
            {
                // Outer loop keeps queue order; items are tested for membership in the chosen list
                // with Contains.
                if (chosenOne.Contains(item))
                {
                    var m5 = vibItemRepository.LoadVibItemForSigningById(item.M5VibItemId);

                    // m5 may be null here, so the owner role is read null-safely; the null case is
                    // then excluded by the check below.
                    var hasPrivilege = checkUserPrivilege.UserCanProceedFromOwner(userInformation.User, m5?.PrescriptionOwnerUserRole);

                    if (m5?.M5Info?.OutgoingMsgHead != null && (hasPrivilege || forAllUsers))
                    {
                    if (pat == null)
                    {
                        pat = GetPatient(patientId);
                    }
                        var pendingOrProcessedByPll = false;

                        QueueItem m1Item = null;
                        string responseId = null;

                        
                        if (!m5.IsHeadOfHistoryChain) // Sjekker om M1 for lenket melding er pending til signering i queue.
                        {       
                            // Searches the raw queue items rather than loaded entries. It matches
                            // by TreatmentId, a different PrescriptionID, and a pending, failed or
                            // draft state.
                            m1Item = queueItems.FirstOrDefault(i => i.TreatmentId == item.TreatmentId && i.PrescriptionID != item.PrescriptionID && (i.CurrentState == VibItemStates.M1Pending || i.CurrentState == VibItemStates.M1Failed || i.CurrentState == VibItemStates.Draft));
                            if (m1Item != null)
                            {
                                // Here the response id is the M1 queue item's VibItem id as text.
                                responseId = m1Item.M1VibItemId.ToString();
                                // A linked pending M1 also requires privilege for its own owner
                                // role.
                                hasPrivilege &= checkUserPrivilege.UserCanProceedFromOwner(userInformation.User, m1Item.M1OwnerUserRole);
                            }
                        }

                        if (hasPrivilege || forAllUsers)
                        {
                            // pendingOrProcessedByPll stays false unless approval is required.
                            // Then it is true when the pending M1, or else the head of the chain,
                            // is a draft.
                            if (draftPrescriptionsRequireApproval)
                            {
                                if (m1Item != null)
                                {
                                    pendingOrProcessedByPll = m1Item.CurrentState == VibItemStates.Draft;
                                }
                                else
                                {
                                    var headOfChain = m5.IsHeadOfHistoryChain ? m5 : vibItemRepository.LoadHeadOfHistoryChain(m5.HistoryGroupId);
                                    if (headOfChain != null)
                                    {
                                        pendingOrProcessedByPll = headOfChain.CurrentState == VibItemStates.Draft;
                                    }
                                }
                            }

                            if (m5.CurrentState == VibItemStates.M5Pending) // Ved pending Utlevering, overskrives OutgoingMsgHead på M5 fra db, slik vi alltid får med injiserte medisiner fra Add Medication
                            {
                                // Unlike ProcessM5Item, the new head uses the M5's own
                                // organisation and the logged-in user.
                                var cancellationM5Head = msgHeadGenerator.NewMsgHeadReadyForSigning(m5.M5Info.OutgoingMsgHead.MessageClassType, pat, recallGenerator.UpdateTilbakekalling(m5.M5Info.OutgoingMsgHead, responseId),MsgHeadReceiver.Rf, m5.PrescriptionProperties.ResponsibleOrganisation, userInformation.User, null);
                                m5.M5Info.UpdateM5(cancellationM5Head);
                            }

                            //Skal ikke validere på regler som SetM5Pending må validere når man skal signere M5-meldingene som vil lage feilkoder vi skal styre fra løsningen. Spesielt regler som 173 og NUP-regler f. eks.
                            //Enkle reimbursement-regler som NUP-reglene/VetRefusjneringsReglene skal heller ikke slå ut her. Legevalgte regler vil allerede være evaluert i createCancellationOrReplacementPrescription på denne M5-meldingen og finnes i OutgoingMsgHead som vi kjører validering på.

                            var isAtcPermitted = checkPrescriptionApproveConditions.CheckAtcGroupForPatient(m5, pat?.LimitedInfo);
                            var isRefusjon = !m5.HasRefusjon && !m5.IsVaccine;
                            var hasProduct = false;

                            // forAllUsers returns every privileged-or-bypassed M5 without the
                            // sign-and-send check.
                            if (forAllUsers || checkUserPrivilege.CanSignAndSend(validateForHPrescriptions, userInformation.User, isAtcPermitted, isRefusjon, true, hasProduct, serverConfiguration.LocalOrganizationIsHospital, hasProduct))
                            {
                                ret.Add(new SigningQueueEntry { M5VibItem = m5, M1RequiresApproval = pendingOrProcessedByPll });
                            }
                        }

                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// For each selected M1, reads the Resept from the converted clone. It asks whether
        /// individual reimbursement was applied for, given the basis, ids and the patient's
        /// HelfoApplication, stores the answer, then sorts and rewrites the M1 head.
        /// </summary>
        private void UpdateSoktIndividRefusjon(IEnumerable<SigningQueueEntry> individualRefusjonVibs, PatientItem pat)
        {
            if (pat == null) throw new ArgumentNullException(nameof(pat));

            foreach (var individualRefusjonVib in individualRefusjonVibs)
            {
                var res = individualRefusjonVib.M1VibItem.M1ConvertedClone.FindSingleDocument<Common.DataModel.M1.V2013_10_08.Resept>();
                // Takes the drug basis when a drug document exists and the merchandise basis
                // otherwise; it is cast to CodedValue when passed on below.
                var hjemmel = res.ReseptDokLegemiddel != null ? res.ReseptDokLegemiddel.RefHjemmel : res.ReseptDokHandelsvare?.RefHjemmel;
                var prodGroupId = individualRefusjonVib.M1VibItem.PrescriptionProperties.FreeTextMedicationId;
                var prepId = individualRefusjonVib.M1VibItem.PrescriptionProperties.PreparationId;
                var soktIndividRefusjon = checkForIndividuellRefusjon.IsSoktIndividRefusjon(res.ReseptDokLegemiddel, res.ReseptDokHandelsvare, (CodedValue) hjemmel, prodGroupId, prepId, pat.HelfoApplication);
                individualRefusjonVib.M1VibItem.UpdateIndividuellRefusjon(soktIndividRefusjon);
                msgHeadGenerator.FixXmlSorting(individualRefusjonVib.M1VibItem.LocalMsgHead);
                individualRefusjonVib.M1VibItem.UpdateM1(individualRefusjonVib.M1VibItem.LocalMsgHead);
            }
        }

        /// <summary>
        /// Sets RequestId and the unhandled-cave flag directly on the MessageInfo object of the
        /// selected patient before returning it. The cave check uses the latest M25 and the given
        /// HER id.
        /// </summary>
        public SigningQueueMessageInfo GetSigningQueueMessageInfo(Guid patientId, string mdHerId, int? requestId)
        {
            queueManager.SetPatient(patientId, false);
            var info = queueManager.MessageInfo;
            info.RequestId = requestId;
            var latestPll = m25MessagesRepository.GetLatestM25MessageForPatient(patientId, false, false);

            info.QueueHasUnhandledCaveInPll = samstemmingList.PllHasUnhandledCave(patientId, latestPll, mdHerId);
            return info;
        }

        /// <summary>
        /// True when pending recalls plus drafts plus printouts by this user since the session
        /// started is above zero. Example: 0 recalls, 1 draft, 0 printouts gives true.
        /// </summary>
        public bool HasUserIssuedRecallsDraftsOrPrintoutsForPatient(Guid patientId,
            DateTime sessionCreateTime)
        {
            // Unlike the other queue calls, this passes true and the session start time to
            // SetPatient.
            queueManager.SetPatient(patientId, true, sessionCreateTime);
            
            int pendingRecallCount = queueManager.CountPendingRecallsForCurrentSession(userInformation.UserId, patientId, sessionCreateTime);

            DraftAndPrintoutCounters draftAndPrintoutCount = vibItemRepository.CountDraftsAndPrintoutsByUserForPatientCreatedAfterGivenDate(patientId, userInformation.UserId, sessionCreateTime);

            return (pendingRecallCount + draftAndPrintoutCount.DraftCount + draftAndPrintoutCount.PrintoutCount) > 0;
        }

        /// <summary>
        /// Message info for what the current user did during the session starting at
        /// sessionCreateTime.
        /// </summary>
        public SigningQueueMessageInfo GetMessageInfoForCurrentSession(Guid patientId,
            DateTime sessionCreateTime)
        {
            queueManager.SetPatient(patientId, false, sessionCreateTime);
            
            return queueManager.GetMessageInfoForCurrentSession(userInformation.UserId, sessionCreateTime);
        }

        public Tuple<PatientItem, bool> GetPatientWithVibItemDeletedStatus(Guid patientId)
        {
            return patientRepository.GetPatientWithVibItemDeletedStatus(patientId);
        }

        /// <summary>
        /// Converts each EPJ identifier into a message-head Ident, casting its type to CV, and
        /// searches for a patient matching that list.
        /// </summary>
        public PatientItem GetPatientByPatientInfo(XElement patient)
        {
            var patientInfo = (Pasient)patient;
            return patientRepository.FindPatientFromIdent(patientInfo.Id.Select(ident => new Common.DataModel.MsgHead.V2006_05_24.Ident(ident.Id, (Common.DataModel.MsgHead.V2006_05_24.CV) ident.TypeId)).ToList());
        }

        /// <summary>
        /// The primary patient is first created or updated from EPJ data with registration forced.
        /// Unlike UpdatePatientFromEpj, no recall follows an identity change here.
        /// </summary>
        public PatientMergeResultInfo MergePatients(XElement primary, XElement secondary, string ansvarligLegeHprId, bool isEpjMerged = false)
        {
            var patient = epjPatientPersister.UpdatePatientFromEpj((Pasient) primary, true);
            return patientRepository.MergePatients(patient, (Pasient) secondary, ansvarligLegeHprId, isEpjMerged);
        }

        public bool SigningQueueContainsM5ForVibItem(Guid patientId, Guid vibItemId)
        {
            queueManager.SetPatient(patientId, false);
            return queueManager.GetItems().Any(x => x.M5VibItemId == vibItemId);
        }

        /// <summary>
        /// First value: any fax M1 in the queue. Drafts count only when approval is not required.
        /// Second value: whether any of those fax items is LIB, which is always false when the
        /// first is false.
        /// </summary>
        public Tuple<bool, bool> SigningQueueContainsFaxResept(Guid patientId)
        {
            queueManager.SetPatient(patientId, false);
            var m1s = queueManager.GetItems().Where(qItem => qItem.M1VibItemId != Guid.Empty).Select(qItem => qItem.M1VibItemId);
            var draftPrescriptionsRequireApproval = serverConfiguration.DraftPrescriptionsRequireApproval;
            var items = vibItemRepository.LoadVibItemsByIds(m1s).Where(x => x.PrescriptionType == PrescriptionType.FaxPrescription && (x.CurrentState != VibItemStates.Draft || !draftPrescriptionsRequireApproval)).ToList();
            var any = items.Any();
            var isLib = any && items.Any(x => x.Prescription.IsLib);
            return new Tuple<bool, bool>(any, isLib);
        }

        /// <summary>
        /// Unlike the fax check, every M1 in the queue is considered, drafts included.
        /// </summary>
        public bool SigningQueueContainsMedicationResept(Guid patientId)
        {
            queueManager.SetPatient(patientId, false);
            var m1s = queueManager.GetItems().Where(qItem => qItem.M1VibItemId != Guid.Empty).Select(qItem => qItem.M1VibItemId);
            var items = vibItemRepository.LoadVibItemsByIds(m1s);
            return items.Any(x => x.Prescription.IsLib);
        }

        public string GetUnstructuredHistory(Guid patientId)
        {
            return unstructuredHistoryRepository.GetHistoryForPatient(patientId);
        }

        /// <summary>
        /// Starts at ReseptGruppeF. A LIB item's group replaces the current one when its V sorts
        /// before the current V under string.Compare, so the result is the lowest-sorting group
        /// found.
        /// </summary>
        public CodedString GetMostRestrictedPrescriptionGroupFromSigningQueue(Guid patientId)
        {
            CodedString mostRestrictiveGroup = PrescriptionGroup.ReseptGruppeF;
            queueManager.SetPatient(patientId, false);
            foreach (var queueItem in queueManager.GetItems())
            {
                if (queueItem.M1VibItemId != Guid.Empty)
                {
                    var m1Item = vibItemRepository.LoadVibItemForSigningById(queueItem.M1VibItemId);
                    if (m1Item.IsLib)
                    {
                        var libViewer = new LibViewer(m1Item);
                        if (libViewer.PrescriptionGroup != null)
                        {
                            if (string.Compare(mostRestrictiveGroup.V, libViewer.PrescriptionGroup.V) > 0)
                                mostRestrictiveGroup = libViewer.PrescriptionGroup;
                        }
                    }
                }
            }
            return mostRestrictiveGroup;
        }

        public void UpdateLastReceivedAdmission(Guid patientId, DateTime admissionDate,
            string organization, string reshId)
        {
            patientRepository.UpdateLastReceivedAdmission(patientId, admissionDate, organization, reshId);
        }

        public VibConfirmations GetLatestVibConfirmation(Guid patientId, DateTime? admissionDate,
            Guid? institutionId)
        {
            return patientRepository.GetLatestVibConfirmation(patientId, admissionDate, institutionId);
        }

        public void ConfirmVib(VibConfirmation vibConfirmation, bool confirmedByPll)
        {
            patientRepository.ConfirmVib(vibConfirmation, confirmedByPll);
        }

        public IList<VibConfirmation> LoadVibConfirmationsForPatient(Guid patientId)
        {
            return patientRepository.LoadVibConfirmationsForPatient(patientId).ToList();
        }

        /// <summary>
        /// Takes the first maxCount ids in the order GetAllPatientIds yields them, then loads each
        /// patient with a separate repository call.
        /// </summary>
        public List<PatientItem> GetRandomPatients(int maxCount)
        {
            return patientRepository.GetAllPatientIds().Take(maxCount).Select(id => patientRepository.GetPatientById(id)).ToList();
        }

        public IList<PatientItem> GetPatients(string searchCriteria, int maxCount)
        {
            return patientRepository.GetPatients(searchCriteria, maxCount);
        }

        public IList<IPatientFilterInfoRecord> GetPatientFilterInfoRecords(String searchCriteria, int maxCount)
        {
            return patientRepository.GetPatientFilterInfoRecords(searchCriteria, maxCount);
        }

        public bool SigningQueueHasDeliveryRequest(Guid patientId)
        {
            queueManager.SetPatient(patientId, false);
            return queueManager.MessageInfo.QueueHasPendingM1WithDeliveryRequest;
        }

        public PatientUpdateTimes GetTimestampsForLatestPatientUpdates(Guid patientId)
        {
            return patientRepository.GetTimestampsForLatestPatientUpdates(patientId);
        }

        /// <summary>
        /// The M25 change list is always flushed; the PLL flag is cleared only when deRegisterPll
        /// is true.
        /// </summary>
        public void FlushPatientM25ChangedList(Guid patientId, bool deRegisterPll)
        {
            patientRepository.FlushPatientM25ChangedList(patientId);
            if (deRegisterPll)
            {
                patientRepository.UpdatePllFlag(patientId, false);
            }
        }

        /// <summary>
        /// Delegates to HasPatientLibChanged with false as its second argument.
        /// </summary>
        public bool IsAnM25InQueue(Guid patientId)
        {
            return patientRepository.HasPatientLibChanged(patientId, false);
        }

        public PatientM25GeneralComment GetUnsentM25GeneralComment(Guid patientId)
        {
            return patientRepository.GetM25GeneralCommentToSend(patientId);
        }

        /// <summary>
        /// The patient's LIB is marked as updated, with an empty version id, only when the
        /// repository reports that it stored something.
        /// </summary>
        public void RegisterNewOutgoingM25GeneralComment(Guid patientId, string message)
        {
            var dataUpdated = patientRepository.RegisterNewOutgoingM25GeneralComment(patientId, message);

            if (dataUpdated)
            {
                patientRepository.SetPatientLibUpdated(patientId, Guid.Empty, false);
            }
        }

        public void UpdateMDRegistrationAnswer(Guid patientId, bool hasAnswered)
        {
            patientRepository.UpdateMdRegistrationAnswer(patientId,hasAnswered);
        }

        /// <summary>
        /// Marks the LIB as updated for this prescription version, then sets the PLL flag.
        /// </summary>
        public void PlaceNewM251OnQueue(Guid patientId, Guid prescriptionVersionId)
        {
            patientRepository.SetPatientLibUpdated(patientId, prescriptionVersionId, false);
            patientRepository.UpdatePllFlag(patientId, true);
        }

        /// <summary>
        /// Writes an EPJ patient with prescriptions, unstructured history and cave. An existing
        /// patient gets PatientAllreadyExists and nothing is written. Each nested catch adds its
        /// own line to feilmelding and rethrows. The outermost catch returns the collected text as
        /// OtherContentError inside a SkrivPasientException.
        /// </summary>
        public XElement SkrivPasient(SkrivPasientData pasientData)
        {
            var feilmelding = string.Empty;
            try
            {
                if (patientRepository.PatientExists(pasientData.Pasient))
                {
                    return new SkrivPasientSvar
                    {
                        Returkode = ReturnCode.PatientAllreadyExists,
                        Feilmelding = I18N.EpjApiSkrivPasientPatientExists
                    }.Untyped;
                }

                try
                {
                    // registerIfNotExists is true, so the patient is created here when absent.
                    var patientItem = epjPatientPersister.UpdatePatientFromEpj(pasientData.Pasient, true);

                    //Vi skal bare knytte meldingene til vårt enhetsregister der den skal knyttes til, dvs der meldingene er skrevet
                    var vibItems = handlePrescriptionsForEpj.GetUnknownPrescriptionsForPatientForSkrivPasient(patientItem.Id, pasientData.Prescriptions, pasientData.WritePrescriptionsToVib);

                    // The anticoagulant flag is set only when exactly one prescription can be an
                    // anticoagulant. Example: two candidates means neither is flagged.
                    var writeAsAnticoagulantDrug = vibItems.Count(p => p.CanBeAnticoagulant) == 1;

                    foreach (var vibItem in vibItems)
                    {
                        vibItem.IsAnticoagulant = writeAsAnticoagulantDrug && vibItem.CanBeAnticoagulant;
                        vibItem.ItemSource = ItemSource.Epj;
                        try
                        {
                            // A false result from the save is turned into an exception carrying
                            // the text collected so far, so it follows the same catch path as a
                            // thrown failure.
                            if (!handlePrescriptionsForEpj.SaveSinglePrescriptionForPatient(vibItem))
                            {
								throw new Exception(feilmelding);
                            }
                        }
						catch (Exception)
                        {
                            feilmelding +=
                                string.Format("{0}.\n",
                                    I18N.EpjApiSkrivPasientCouldNotSavePrescription(vibItem.RfId));
                            // Adds a hint to the error text when a prescription with the same RfId
                            // already exists.
                            if (handlePrescriptionsForEpj.PrescriptionExists(vibItem.RfId))
                            {
                                feilmelding += string.Format("{0}.\n",
                                    I18N.EpjApiSkrivPasientPrescriptionWithSameIdExists);
                            }
							throw;
                        }
                    }

                    // History is written only when text was supplied.
                    if (!string.IsNullOrEmpty(pasientData.UnstructuredHistory))
                    {
                        try
                        {
                            unstructuredHistoryRepository.SetHistoryForPatients(
                                new List<Tuple<Guid, string>>{new Tuple<Guid, string>(patientItem.Id, pasientData.UnstructuredHistory)});
                        }
						catch (Exception)
                        {
                            feilmelding += string.Format("{0}.\n",
                                I18N.EpjApiSkrivPasientCouldNotInsertUnstructuredHistory);
							throw;
                        }
                    }

                    // Cave entries are built with the shared clock and saved even when the list is
                    // empty.
                    var caveInfos = pasientData.Cave.Select(cave => new CaveInfo(cave, patientItem, clock)).ToList();
                    try
                    {
                        patientRepository.SaveCaveInfos(patientItem.Id, caveInfos, false, false);
                    }
					catch (Exception)
                    {
						feilmelding += string.Format("{0}\n", I18N.EpjApiSkrivPasientCouldNotStoreCaveForPatient(patientItem.Id));
						throw;
                    }

                }
				catch (Exception)
                {
                    // Every inner failure also gets this general line, so the caller sees the
                    // specific cause first and the general one last.
                    feilmelding += string.Format("{0}.\n", I18N.EpjApiSkrivPasientCouldNotInsertUpdatePatient);
					throw;
                }

                return new SkrivPasientSvar { Returkode = ReturnCode.Ok }.Untyped;
            }
            catch (Exception exception)
            {
                // InternFeilmelding carries the full exception text, while Feilmelding has the
                // localized lines.
                throw new SkrivPasientException(new SkrivPasientSvar
                {
                    Returkode = ReturnCode.OtherContentError,
                    Feilmelding = feilmelding,
                    InternFeilmelding = exception.ToString()
                });
            }
        }

        public void SetPatientPendingAction(Guid patientId, CodedString action, bool add)
        {
            patientRepository.SetPatientPendingAction(patientId, action, add);
        }

        public void UpdatePloInfo(PatientItem patient)
        {
            patientRepository.UpdatePlo(patient);
        }

        public IList<PatientEpjStatus> GetStatusOfPatients(IList<string> patientXxxIds, string wardEnhId)
        {
            return patientRepository.GetStatusOfPatients(patientXxxIds, wardEnhId);
        }

        public IList<Tuple<Guid, string, string, string, string, Institution>> ConvertPatientIds(IList<Tuple<string, string, string, string, string, Institution>> patientItems)
        {
            return
                patientRepository.ConvertPatientIds(patientItems);
        }

        /// <summary>
        /// Returns the id and time of the latest M251 before now, but only when no M25 is waiting
        /// in the queue; otherwise null.
        /// </summary>
        public Tuple<string, DateTime> GetSisteM25(Guid patientId)
        {
            var pll= m25MessagesRepository.GetPreviousM251(patientId, clock.Now);

            if (pll != null && !IsAnM25InQueue(patientId))
            {
                return new Tuple<string, DateTime>(pll.MessageId, pll.Timestamp);
            }
            return null;
        }

        /// <summary>
        /// True only when a LibRefresh action is pending, the patient's multidose doctor has a
        /// local user, and an M25 is waiting.
        /// </summary>
        public bool PatientNeedsLibUpdate(Guid patientId)
        {
            var pat = patientRepository.GetPatientById(patientId);

            if (pat?.PendingActions != null && pat.PendingActions.Any(x => x.V == PatientPendingActions.LibRefresh.V))
            {
                if (pat.CurrentMultidoseDoctor?.LocalUser != null)
                {
                    return IsAnM25InQueue(patientId);
                }
            }
            return false;
        }

        public IList<CodedString> GetPatientPendingActions(Guid patientId)
        {
            return patientRepository.GetPatientPendingActions(patientId);
        }

        /// <summary>
        /// Returns whichever of three medication kinds matches MedicationType, or null for any
        /// other type. Free-text and preparation items fall back to data built from the
        /// prescription when they have no stored id.
        /// </summary>
        private object FetchMedication(VibItem vibItem)
        {
            ILegemiddel fullyDeclaredMedication = null;
            FreeTextMedication freeTextMedication = null;
            Preparation preparation = null;

            switch (vibItem.MedicationType)
            {
                case MedicationType.ProductGroup:
                    if (vibItem.PrescriptionProperties.FreeTextMedicationId.HasValue)
                    {
                        freeTextMedication = freeTextMedicationService.LoadFreeTextMedication(vibItem.PrescriptionProperties.FreeTextMedicationId.Value);
                    }
                    else
                    {
                        freeTextMedication = new FreeTextMedication{LegemiddelMerkevare = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare};
                    }
                    break;
                case MedicationType.OppfLegemiddelMerkevare:
                    var merkevare = (Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare) medicationService.GetOppfLegemiddelMerkevareByMerkevareId(vibItem.MedicationId);
                    fullyDeclaredMedication = merkevare?.Legemiddel;
                break;
                case MedicationType.OppfLegemiddelPakning:
                    var pakning = (Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning)medicationService.GetOppfLegemiddelPakningByPakningId(vibItem.MedicationId);
                    fullyDeclaredMedication = pakning?.Legemiddel;
                    break;
                case MedicationType.OppfLegemiddelVirkestoff:
                    var virkestoff = (Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff)medicationService.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(vibItem.MedicationId);
                    fullyDeclaredMedication = virkestoff?.Legemiddel;
                    break;
                case MedicationType.Preparation:
                    if (vibItem.PrescriptionProperties.PreparationId.HasValue)
                    {
                        // The preparation is loaded by MedicationId when PreparationId has a
                        // value.
                        preparation = preparationService.LoadPreparation(new Guid(vibItem.MedicationId));
                    }
                    else
                    {
                        preparation = new Common.ClientServerApi.Preparation{Legemiddelblanding = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding};
                    }
                    break;
                default:
                    return null;
            }
            // At most one local is set, so the chain returns that one, or null when a lookup found
            // nothing.
            return fullyDeclaredMedication ?? (object)freeTextMedication ?? preparation;
        }

        public IList<string> GetLocallyKnownReferenceNumbers(Guid currentPatientId, IList<string> referenceNumbers)
        {
            return patientRepository.GetLocallyKnownReferenceNumbers(currentPatientId, referenceNumbers).ToList();
        }

        /// <summary>
        /// Combines active items with stopped items in RF or M5-failed state that have a reference
        /// number. Returns true if any of them has a non-blank RefNr.
        /// </summary>
        public bool HasKnownReferenceNumbers(Guid patientId)
        {
            var vibitems = vibItemRepository.LoadActiveVibItemsForPatient(patientId, false).ToList();
            var items = vibItemRepository.LoadStoppedVibItemsInStateInRfOrM5FailedAndHaveRefNr(patientId);
            vibitems.AddRange(items);
            return vibitems.Select(vibItem => new{vibItem, resept = vibItem.Prescription}).Where(a => a.resept != null).Where(a => !string.IsNullOrWhiteSpace(a.resept.RefNr)).Select(a => a.resept.RefNr).Any();
        }

        public DateTime? GetLibLastUpdatedDate(Guid patientId)
        {
            return libDatesProvider.LibUpdateTimeForPatient(patientId);
        }

        public void UpdatePlannedMedicationReview(Guid patientId, DateTime time)
        {
            patientRepository.UpdatePlannedMedicationReview(patientId, time, true);
        }

        /// <summary>
        /// Checks in order and stops at the first hit: pending queue messages, unless ignorePll is
        /// set. Then the LIB changed flag. Then an unsent general comment created after the last
        /// M25. With no earlier M25, the comment check is skipped.
        /// </summary>
        public bool HasPendingMessagesOnTheSigningQueue(Guid patientId, bool includeDeleted, bool ignoreCave, bool ignorePll, bool ignoreM5s)
        {
            var result = vibItemRepository.HasPendingMessagesOnTheSigningQueue(patientId, includeDeleted, ignoreM5s);

            if (!result && !ignorePll)
            {
                result = patientRepository.HasPatientLibChanged(patientId, ignoreCave);

                if (!result)
                {
                    var pll = m25MessagesRepository.GetLastM25Time(patientId);
                    if (pll != null)
                    {
                        var m25 = patientRepository.GetM25GeneralCommentToSend(patientId);
                        result = m25 != null && m25.Created > pll;
                    }
                }
            }

            return result;
        }

        public bool PatientHasDrafts(Guid patientId)
        {
            // A null count means no drafts; any positive counter among the four means there are.
            var draftCount = vibItemRepository.CountDraftsForPatient(patientId);
            return draftCount != null && (draftCount.DraftRecallCount > 0 || draftCount.PrescriptionDraftCount > 0 || draftCount.RegistrationDraftCount > 0 || draftCount.SeponationProposalCount > 0);
        }
    }
}
