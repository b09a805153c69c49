/*
 * Builds and updates VibItem prescription entries from M1 messages, M96 list elements and FEST
 * reference data. CreateNewVibItem makes a locally created item and can link it into an existing
 * history chain. CreateVibItemForExternalResept either refreshes an item already known by its M1
 * message id or builds a new imported one, and ConvertAndCreateVibItemForExternalResept feeds it
 * every element of an M96 processor. The creation paths and ChangeVibItem all end in
 * InternalUpdateFromFestData or CreateVirkestoffList, which collect active ingredients and
 * strengths according to the kind of prescription and load the FEST conditions. The only mutable
 * state shared between calls is the pair of cached merkevare and pakning records held in instance
 * fields.
 */
using FM.Common.ClientServerApi;
using VALMEBEX.Common.DataModel.Viewer;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using ListeelementLocalType = FM.Common.DataModel.M96.V2021_02_01.M96.ListeelementLocalType;
namespace FM.Core.Businesslogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common;
    using FM.Common.DataModel;
    using static FM.Common.DataModel.CodingSystems;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.DataModel.M96.V2021_02_01;
    using FM.Common.DataModel.Viewer;
    using FM.Common.Framework;
    using FM.Common.Framework.I18N;
    using FM.Common.Utilities;
    using FM.Common.Utilities.DoseConverter;
    using FM.Core.Businesslogic.ReseptFormidler;
    using FM.Core.Businesslogic.StateMachine;
    using FM.Core.Businesslogic.StateMachine.Actions;
    using FM.Core.Businesslogic.StateMachine.Actions.Shared;
    using FM.Core.Businesslogic.VibItems;
    using FM.Core.Repositories;
    using FM.Core.Repositories.Impl;

    using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;
    using ReseptStatus = FM.Common.DataModel.CodingSystems.ReseptStatus;
    using Virkestoff = FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff;
    using VirkestoffMedStyrke = FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke;

    /// <summary>
    /// Implements IVibItemBuilder. Every collaborator arrives through the constructor, and no
    /// repository call is made before a public method is invoked.
    /// </summary>
    public class VibItemProvider : IVibItemBuilder
    {
        /// <summary>
        /// Source of Now and Today for creation times, default SLV status dates and every
        /// comparison against a treatment stop date.
        /// </summary>
        private readonly IClock clock;

        /// <summary>
        /// Loads and persists VibItems: history-chain heads, lookups by M1 message id, full
        /// updates, and the single-field registrations for SLV status and reserved-for-delivery
        /// name.
        /// </summary>
        private readonly IVibItemRepository vibItemRepository;

        private readonly ILegemiddelRepository legemiddelRepository;

        private readonly IVirkestoffRepository virkestoffRepository;

        private readonly IFreeTextMedicationRepository freeTextMedicationRepository;

        /// <summary>
        /// Queried by GetMerkevare with the key "Id" to fill the merkevare cache field.
        /// </summary>
        private readonly IFestRecordRepository<OppfLegemiddelMerkevare> merkevareRepo;

        /// <summary>
        /// Queried by GetPakning with the key "ProductId" and a varenr to fill the pakning cache
        /// field.
        /// </summary>
        private readonly IFestRecordRepository<OppfLegemiddelpakning> pakningRepo;

        /// <summary>
        /// Queried by GetVirkestoff with the key "Id". Its results are not cached.
        /// </summary>
        private readonly IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffRepo;

        /// <summary>
        /// Holds the last merkevare record loaded by GetMerkevare. A new lookup happens only when
        /// the requested id differs from the cached record's id.
        /// InitializeConditionsForLegemiddelMerkevare reads this field right after refreshing it.
        /// </summary>
        private OppfLegemiddelMerkevare merkevare;

        /// <summary>
        /// Holds the last pakning record loaded by GetPakning, keyed by its varenr, and read by
        /// InitializeConditionsForLegemiddelpakning.
        /// </summary>
        private OppfLegemiddelpakning pakning;

        /// <summary>
        /// Used only when a known prescription's RF status changes to Tilbakekalt, to move the item
        /// to the recalled state through its state machine.
        /// </summary>
        private readonly IStateMachineProvider stateMachineProvider;

        private readonly IFindTheLatestSlvNotification findTheLatestSlvNotification;

        /// <summary>
        /// Must have InitializePrescribableItem called for lib items before GetConditions is asked,
        /// which is the order InternalUpdateFromFestData follows.
        /// </summary>
        private readonly IConditionDataLoader conditionDataLoader;

        /// <summary>
        /// Loads a stored preparation by id so that ingredients can be collected from its items.
        /// </summary>
        private readonly IPreparationRepository preparationRepository;

        /// <summary>
        /// Turns structured M1 dosing into a short dosing text in InitializeRfItem.
        /// </summary>
        private readonly Alvitia.DoseConverter.IDoseConverter doseConverter;

        /// <summary>
        /// Stores the delivery summaries of an item under the item's id. It is called for known
        /// prescriptions on every refresh and for new ones after they are saved.
        /// </summary>
        private readonly IDeliveryRepository deliveryRepository;

        /// <summary>
        /// Localized texts. Only the "see structured dosing" string is used, as a fallback when
        /// dose conversion fails.
        /// </summary>
        private readonly I18NProperties i18N;
        /// <summary>
        /// Decides whether an item can be an anticoagulant from its ATC code and its ingredient
        /// names.
        /// </summary>
        private readonly ISystemConfigurationAkItemRepository systemConfigurationAkItemRepository;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IUserInformation userInformation;
        private readonly IUserRepository userRepository;
        /// <summary>
        /// Applies an M5 message to an item. It is called both for known prescriptions and for
        /// newly imported ones.
        /// </summary>
        private readonly IProcessM5Action processM5Action;
        private readonly IPatientRepository patientRepository;
        /// <summary>
        /// Decides whether an imported prescription that has a reference number may be persisted,
        /// by comparing the M1 patient with the stored patient.
        /// </summary>
        private readonly IRfReseptRefNumbersValidator reseptValidator;
        private readonly Common.Utilities.IValidateAnticoagulantDosing anticoagulantDosingValidator;

        /// <summary>
        /// Stores the injected collaborators. The localization texts are the only dependency not
        /// passed in; they come from the I18NProperties singleton.
        /// </summary>
        public VibItemProvider(
            IClock clock,
            IVibItemRepository vibItemRepository,
            ILegemiddelRepository legemiddelRepository,
            IVirkestoffRepository virkestoffRepository,
            IFreeTextMedicationRepository freeTextMedicationRepository,
            IFestRecordRepository<OppfLegemiddelMerkevare> merkevareRepo,
            IFestRecordRepository<OppfLegemiddelpakning> pakningRepo,
            IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffRepo,
            IStateMachineProvider stateMachineProvider,
            IFindTheLatestSlvNotification findTheLatestSlvNotification,
            IConditionDataLoader conditionDataLoader,
            IPreparationRepository preparationRepository,
            Alvitia.DoseConverter.IDoseConverter doseConverter,
            IDeliveryRepository deliveryRepository,
            ISystemConfigurationAkItemRepository systemConfigurationAkItemRepository,
            ICheckUserPrivilege checkUserPrivilege,
            IUserInformation userInformation,
            IUserRepository userRepository,
            IProcessM5Action processM5Action,
            IPatientRepository patientRepository,
            IRfReseptRefNumbersValidator reseptValidator,
            Common.Utilities.IValidateAnticoagulantDosing anticoagulantDosingValidator)
        {
            this.i18N = I18NProperties.Instance;

            this.clock = clock;
            this.vibItemRepository = vibItemRepository;
            this.legemiddelRepository = legemiddelRepository;
            this.virkestoffRepository = virkestoffRepository;
            this.freeTextMedicationRepository = freeTextMedicationRepository;
            this.merkevareRepo = merkevareRepo;
            this.pakningRepo = pakningRepo;
            this.virkestoffRepo = virkestoffRepo;
            this.stateMachineProvider = stateMachineProvider;
            this.findTheLatestSlvNotification = findTheLatestSlvNotification;
            this.conditionDataLoader = conditionDataLoader;
            this.preparationRepository = preparationRepository;
            this.doseConverter = doseConverter;
            this.deliveryRepository = deliveryRepository;
            this.systemConfigurationAkItemRepository = systemConfigurationAkItemRepository;
            this.checkUserPrivilege = checkUserPrivilege;
            this.userInformation = userInformation;
            this.userRepository = userRepository;
            this.processM5Action = processM5Action;
            this.patientRepository = patientRepository;
            this.reseptValidator = reseptValidator;
            this.anticoagulantDosingValidator = anticoagulantDosingValidator;
        }

        /// <summary>
        /// Creates an unsaved item in the Start state from an M1 message. When oldVibItem is given,
        /// the new item is linked to it and carries over its delivery agent, warning ignore list,
        /// questions and multidose status. It also copies the ingredient and strength lists, but
        /// only if the medication is unchanged. If the chain head is still active, the new item
        /// instead takes the head's place in the chain. FEST data is applied last unless
        /// ignoreFestData is set.
        /// </summary>
        public VibItem CreateNewVibItem(Guid patientId, CodedString prescriptionType, PrescriptionProperties prescriptionProperties, AntiCoagulantDosingProperties antiCoagulantDosingProperties, MsgHead message, VibItem oldVibItem = null, int productTreeNodeId = -1, bool ignoreFestData = false, DateTime? dischargeDate = null, string changeReason = null, string comment = null, bool disableAutomaticCalculations = false, Prescriber forskriver = null, bool isAnticoagulant = false, bool canBeAnticoagulant = false, Guid? undoParentVibItemId = null, Guid? helfoApplicationId = null)
        {
            // The M1 message is the only source of the item's prescription content, so a missing
            // message is rejected before anything is built.
            if (message == null)
            {
                throw new ArgumentNullException("message", "Unable to create a prescription based on the message since no message has been supplied.");
            }

            if (prescriptionProperties == null)
            {
                // A caller that passes no properties gets an unlocked default, so later code can
                // dereference PrescriptionProperties without a null check.
                prescriptionProperties = new PrescriptionProperties { IsLocked = false };
            }

            // The same instant is used as the creation time and the treatment start. The start is
            // replaced only when the item joins an active chain below.
            DateTime now = clock.Now;
            Guid id = SequentialGuid.NewGuid();

            // Starts as a standalone chain head with empty collections. A PreviousVibItemId of
            // Guid.Empty means the item has no predecessor until an old item is supplied.
            VibItem newVibItem = new VibItem()
            {
                Id = id,
                PrescriptionCreateTime = now,
                PrescriptionType = prescriptionType,
                IsHeadOfHistoryChain = true,
                PatientId = patientId,
                InVib = true,
                CurrentState = VibItemStates.Start,
                PrescriptionProperties = prescriptionProperties,
                DeliveryInfo = new DeliveryInfo(),
                ErrorInfo = new ErrorInfo(),
                M5Info = new M5Info(),
                M15Item = new List<M15Item>(),
                PreviousVibItemId = Guid.Empty,
                TreatmentStartDate = now,
                TreatmentStop = null,
                MedicationWarningIgnoreList = new List<Guid>(),
                DischargeDate = dischargeDate,
                ChangeReason = changeReason,
                Comment = comment,
                DisableAutomaticCalculations = disableAutomaticCalculations,
                Prescriber = forskriver,
                IsAnticoagulant = isAnticoagulant,
                CanBeAnticoagulant = canBeAnticoagulant,
                AntiCoagulantDosingProperties = antiCoagulantDosingProperties,
                UndoParentVibItemId = undoParentVibItemId,
                HelfoApplicationId = helfoApplicationId
            };
            // Runs before the old-item block, because MedicationId and MedicationType are read
            // there only after this call.
            newVibItem.UpdateM1(message);

            VibItem head = null;
            if (oldVibItem != null)
            {
                newVibItem.DeliveryAgentId = oldVibItem.DeliveryAgentId;
                newVibItem.PreviousVibItemId = oldVibItem.Id;
                // If the old item is not itself the chain head, the head is loaded through its
                // HistoryGroupId. The loaded head may be null.
                head = oldVibItem.IsHeadOfHistoryChain ? oldVibItem : vibItemRepository.LoadHeadOfHistoryChain(oldVibItem.HistoryGroupId);

                // True only when the new medication id is non-blank and both the id and the type
                // match the old item. For example, old "X" of type T and new "X" of type T gives
                // true, while a blank new id gives false even if the old id is blank too.
                bool isSameMedication = !string.IsNullOrWhiteSpace(newVibItem.MedicationId) && newVibItem.MedicationId == oldVibItem.MedicationId && newVibItem.MedicationType == oldVibItem.MedicationType;

                // "Persist" some properties.
                newVibItem.MedicationWarningIgnoreList = oldVibItem.MedicationWarningIgnoreList;

                if (oldVibItem.VirkestoffList != null && oldVibItem.VirkestoffList.Any() && isSameMedication)
                {
                    // The list is copied into a new instance, so later changes to the new item's
                    // list do not alter the old item's list. The elements themselves are still
                    // shared.
                    newVibItem.VirkestoffList = new List<IActiveIngredient>(oldVibItem.VirkestoffList);
                }

                if (oldVibItem.SortedStrength != null && oldVibItem.SortedStrength.Any() && isSameMedication)
                {
                    newVibItem.SortedStrength = new List<SortedStrength>(oldVibItem.SortedStrength);
                }

                // Questions and MultidoseStatus are taken over whether or not the medication
                // changed, and both are assigned by reference.
                newVibItem.Questions = oldVibItem.Questions;
                newVibItem.MultidoseStatus = oldVibItem.MultidoseStatus;
            }

            if (head != null)
            {
                // It was possible before to stop items in the future, at least via M18 from Code.
                if (head.TreatmentStop == null || head.TreatmentStop.StopDate.Date >= clock.Today || head.IsDraft)
                {
                    // The fresh sequential id is dropped, so the item carries Guid.Empty from here
                    // on.
                    newVibItem.Id = Guid.Empty;
                    // This overrides the link set from oldVibItem above, so the new item always
                    // points at the current chain head, even when oldVibItem was an older link.
                    newVibItem.PreviousVibItemId = head.Id;

                    // Keep the same chain id.
                    newVibItem.HistoryGroupId = head.HistoryGroupId;
                    newVibItem.TreatmentStartDate = head.TreatmentStartDate;
                    // Only a stop strictly after today is carried over. A stop dated today lets
                    // the chain qualify above, but the new item then gets no stop.
                    newVibItem.TreatmentStop = head.TreatmentStop != null && head.TreatmentStop.StopDate > clock.Today ? head.TreatmentStop : null;
                }
            }

            if (!ignoreFestData)
            {
                // FEST data is applied before UpdateFestRecordId, and product tree node -1 is the
                // value the other update paths pass as well.
                InternalUpdateFromFestData(newVibItem, productTreeNodeId);
                UpdateFestRecordId(newVibItem);
            }

            return newVibItem;
        }

        /// <summary>
        /// Reapplies FEST data to an existing item without a product tree node. The FEST record id
        /// is refreshed only when updateFestId is true.
        /// </summary>
        public void UpdateFromFestData(VibItem vibItem, bool updateFestId)
        {
            InternalUpdateFromFestData(vibItem, -1);

            if (updateFestId)
            {
                UpdateFestRecordId(vibItem);
            }
        }
          
        /// <summary>
        /// Rebuilds the ingredient and strength lists when either one is empty or when forced. It
        /// then records the latest SLV notification date and gathers FEST conditions from two
        /// sources: prescribable-item conditions and paragraph 2 product conditions.
        /// </summary>
        private void InternalUpdateFromFestData(VibItem vibItem, int productTreeNodeId, bool forceCreateVirkestoffList = false)
        {
            if (!vibItem.VirkestoffList.Any() || !vibItem.SortedStrength.Any() || forceCreateVirkestoffList)
            {
                CreateVirkestoffList(vibItem);
            }

            DateTime? date = findTheLatestSlvNotification.FindRegistrationDateOfLatestSlvNotification(vibItem);
            vibItem.PrescriptionProperties.SlvNotificationLatestUpdateDate = date;
            // HasNoSlvNotificationInFest is exactly the absence of a notification date.
            vibItem.PrescriptionProperties.HasNoSlvNotificationInFest = !date.HasValue;

            // Only lib items that are not preparations get their FEST record handed to the
            // condition loader. This happens before GetConditions, which runs for every item.
            if (vibItem.IsLib && !vibItem.IsPreparationPrescription)
            {
                // Merge fest conditions.
                PrepareLoadingConditions(vibItem);
            }

            IList<OppfVilkar> conditions = conditionDataLoader.GetConditions(vibItem, productTreeNodeId);
            IList<OppfVilkar> conditionsForPharagraph2 = conditionDataLoader.GetConditionsForPharagraph2(vibItem);

            DateTime? festConditionUpdateDate = null;
            if (conditions.Any() || conditionsForPharagraph2.Any())
            {
                // The update date is the newest timestamp across both condition lists. For
                // example, timestamps 2 and 7 in the first list and 5 in the second give 7.
                festConditionUpdateDate = conditions.Select(x => x.Tidspunkt).Concat(conditionsForPharagraph2.Select(x => x.Tidspunkt)).Max();
                List<PrescriptionProperties.FestCondition> festConditions = new List<PrescriptionProperties.FestCondition>();

                // Ids are made distinct within each source, but not across sources. For example,
                // ids [A, A, B] and [B] produce A and B from the prescribable source plus B again
                // from the product source.
                var selection = conditions.Select(x => x.Vilkar.Id).Distinct();
                PrescriptionProperties.FestCondition.ConditionSourceType source = PrescriptionProperties.FestCondition.ConditionSourceType.FromFestPrescribable;
                festConditions.AddRange(selection.Select(x => new PrescriptionProperties.FestCondition(x, source)));

                selection = conditionsForPharagraph2.Select(x => x.Vilkar.Id).Distinct();
                source = PrescriptionProperties.FestCondition.ConditionSourceType.FromFestLegemiddelproduct;
                festConditions.AddRange(selection.Select(x => new PrescriptionProperties.FestCondition(x, source)));

                // The list is replaced only when at least one condition was found. When none are
                // found, the earlier ConditionsInFest value stays, while HasNoConditionInFest
                // becomes true.
                vibItem.PrescriptionProperties.ConditionsInFest = festConditions;
            }

            vibItem.PrescriptionProperties.HasNoConditionInFest = !festConditionUpdateDate.HasValue;
            vibItem.PrescriptionProperties.ConditionLatestUpdateDate = festConditionUpdateDate;
        }

        /// <summary>
        /// Refreshes the stored FEST id for lib items from the FEST record matching the
        /// prescription's kind. The id is replaced only when that record exists and is Active;
        /// otherwise, and for non-lib items, the current FestId is written back unchanged.
        /// </summary>
        private void UpdateFestRecordId(VibItem item)
        {
            string festId = item.PrescriptionProperties.FestId;
            if (item.IsLib)
            {
                LibViewer viewer = new LibViewer(item);
                if (viewer.IsMerkevare)
                {
                    OppfLegemiddelMerkevare legemiddel = legemiddelRepository.GetLegemiddelMerkevare(viewer.Id);
                    if (legemiddel != null && legemiddel.Status == Oppforingsstatus.Active)
                    {
                        festId = legemiddel.FestId;
                    }
                }
                else if (viewer.IsPakning)
                {
                    OppfLegemiddelpakning legemiddel = legemiddelRepository.GetLegemiddelpakning(viewer.Id);
                    if (legemiddel != null && legemiddel.Status == Oppforingsstatus.Active)
                    {
                        festId = legemiddel.FestId;
                    }
                }
                else if (viewer.IsVirkestoff)
                {
                    OppfLegemiddelVirkestoff legemiddel = legemiddelRepository.GetLegemiddelVirkestoff(viewer.Id);
                    if (legemiddel != null && legemiddel.Status == Oppforingsstatus.Active)
                    {
                        // For a legemiddel virkestoff record, the record's Id is used, where the
                        // merkevare and pakning records use FestId.
                        festId = legemiddel.Id;
                    }
                }
            }

            item.PrescriptionProperties.FestId = festId;
        }

        /// <summary>
        /// Handles one externally held prescription. If its M1 message id is already stored for the
        /// same patient, that item is refreshed and returned. If it is stored for another patient,
        /// a new unsaved item is built for that other patient. Otherwise a new imported item is
        /// built and, when persistVibItem is set and validation passes, saved together with its
        /// delivery summaries, reserved-for name and SLV status.
        /// </summary>
        public VibItem CreateVibItemForExternalResept(Guid patientId, MsgHead m1Message, Common.DataModel.M96.V2021_02_01.M96.ListeelementLocalType listeelement, DateTime? genDate, bool persistVibItem, CodedString status, CodedString itemSource, MsgHead m5MsgHead, bool combinedQuery, string newReseptIdFromM96)
        {
            if (m1Message == null)
            {
                throw new ArgumentNullException("m1Message", "Unable to create a prescription for the M1 since no M1 message has been supplied.");
            }

            // Every delivery line is stamped with the same genDate. With no list element, or an
            // element without deliveries, the list is empty rather than null.
            List<DeliverySummaryInfo> deliverySummaries = listeelement?.Utlevering != null && listeelement.Utlevering.Count > 0 ? listeelement.Utlevering.Select(deliverySummary => new DeliverySummaryInfo
            {
                VareNr = deliverySummary.Varenr,
                Name = deliverySummary.NavnFormStyrke,
                PackingSize = deliverySummary.Pakningsstr,
                DeliveredPackagesTotal = deliverySummary.AntallPakningerUtlevertTotalt,
                DeliveredPackagesLast = deliverySummary.AntallPakningerUtlevertSiste,
                TimeOfLastDelivery = deliverySummary.DatoSisteUtlevering,
                GenDate = genDate
            }).ToList() : new List<DeliverySummaryInfo>();

            CodedString currentState;
            // The list element's status wins over the status parameter, which is used only when no
            // element is given.
            CodedString reseptStatus = listeelement != null ? listeelement.Status : status;
            // Tilbakekalt maps to RecalledRf. Every other status, listed or not, maps to InRf.
            if (reseptStatus == ReseptStatus.Tilbakekalt)
            {
                currentState = VibItemStates.RecalledRf;
            }
            else if (reseptStatus == ReseptStatus.Ekspederbar || reseptStatus == ReseptStatus.ReseptAvsluttet || reseptStatus == ReseptStatus.UnderEkspedering || reseptStatus == ReseptStatus.Foreldet)
            {
                currentState = VibItemStates.InRf;
            }
            else
            {
                currentState = VibItemStates.InRf;
            }

            bool canUndo = false;
            bool isKnownPrescriptionFromAnotherPatient = false;
            // The renewal id from the element's Fornying takes precedence. The caller-supplied id
            // is the fallback for when the element itself carries none.
            string newReseptId = listeelement?.Fornying?.NyReseptId ?? newReseptIdFromM96;
            string previousReseptId = listeelement?.Fornying?.ForrigeReseptId;
            Tilbakekalling tilbakekalling = listeelement?.Tilbakekalling;
            string messageId = m1Message.Id;

            VibItem knownPrescription = vibItemRepository.LoadVibItemByMessageId(messageId, true, true);
            if (knownPrescription != null)
            {
                // Same patient: the stored item is updated in place and returned, and no new item
                // is created.
                if (knownPrescription.PatientId == patientId)
                {
                    // Delivery summaries are saved on every refresh, independently of the update
                    // flag below.
                    deliveryRepository.Save(knownPrescription.Id, deliverySummaries);
                    knownPrescription.DeliverySummaries = deliverySummaries;

                    // The M5 message is applied only when one was given and the stored item has no
                    // M5Info yet.
                    bool processM5 = m5MsgHead != null && knownPrescription.M5Info == null;

                    // Save if we shall set SlvStatus.
                    bool update = processM5;
                    bool tolkningChanged = false;

                    // A renewal id is stored only when it is non-blank and differs from the one
                    // already held.
                    if (!string.IsNullOrWhiteSpace(newReseptId) && newReseptId != knownPrescription.NewReseptId)
                    {
                        knownPrescription.NewReseptId = newReseptId;
                        update = true;
                    }

                    if (ItemSource.FromRf(itemSource))
                    {
                        // RecalledReason has this value when it's recalled, this is used when previously merkevareendring.
                        if (listeelement?.Status?.V == ReseptStatus.UnderEkspedering.V && listeelement.Tilbakekalling != null)
                        {
                            // tolkningChanged is true only when NotRecalledInRF goes from false to
                            // true, and update is raised with it here. It later forces a status
                            // rewrite for UnderEkspedering.
                            tolkningChanged = !knownPrescription.NotRecalledInRF;
                            update |= tolkningChanged;
                            // Within this branch the status is UnderEkspedering, so this evaluates
                            // to true.
                            knownPrescription.NotRecalledInRF = listeelement.Status != ReseptStatus.Tilbakekalt;
                        }
                        else
                        {
                            // Any other RF listing clears the flag.
                            knownPrescription.NotRecalledInRF = false;
                        }
                    }

                    // The source is rewritten only on a chain head whose current source is none of
                    // Rf, M25FromRf or M25FromKj, and differs from the incoming source.
                    if (knownPrescription.IsHeadOfHistoryChain && knownPrescription.ItemSource != ItemSource.Rf && knownPrescription.ItemSource != ItemSource.M25FromRf && knownPrescription.ItemSource != ItemSource.M25FromKj && knownPrescription.ItemSource != itemSource)
                    {
                        knownPrescription.ItemSource = GetItemSource(itemSource, !GuidUtils.IsNullOrEmpty(knownPrescription.ExternalId));
                        update = true;
                    }

                    // For an item that is not a chain head, the head's state is recorded on it. It
                    // is flagged as stopped-but-not-recalled when the head is stopped, or linked
                    // to the head's name otherwise. This happens only when the prescription is
                    // expeditable or InRf, and the head is not in draft.
                    if (!knownPrescription.IsHeadOfHistoryChain)
                    {
                        VibItem head = vibItemRepository.LoadHeadOfHistoryChain(knownPrescription.HistoryGroupId);
                        if (head != null)
                        {
                            if (reseptStatus == ReseptStatus.Ekspederbar || knownPrescription.CurrentState == VibItemStates.InRf)
                            {
                                if (head.CurrentState != VibItemStates.Draft)
                                {
                                    if (head.IsStopped(clock))
                                    {
                                        knownPrescription.RfReseptIsSeponertButNotRecalled = true;
                                    }
                                    else
                                    {
                                        knownPrescription.RfReseptHasBeenLinkedToLocalVibName = head.PrescriptionName;
                                    }
                                }
                            }
                        }
                    }

                    if (!combinedQuery || !ItemSource.FromKj(itemSource)) // Don't change when importing from KJ, since this is a read event.
                    {
                        // Update reseptstatus if it has been changed or if under redigering has been set from set under redigeringstatus, or if reseptstati in vib is different but mottak says Ekspederbar
                        if (knownPrescription.ReseptStatus == null || knownPrescription.ReseptStatus.V != reseptStatus.V || (reseptStatus.V == ReseptStatus.UnderEkspedering.V && tolkningChanged) || (!knownPrescription.IsHeadOfHistoryChain && knownPrescription.CurrentState == VibItemStates.RecalledRf && reseptStatus == ReseptStatus.Ekspederbar))
                        {
                            knownPrescription.ReseptStatus = reseptStatus;
                            update = true;

                            if (reseptStatus == ReseptStatus.Tilbakekalt)
                            {
                                IStateMachineActions sm = stateMachineProvider.GetStateMachineForItem(knownPrescription, false, false);
                                if (sm.CanSetToRecalledRf)
                                {
                                    // The M5 head is given to the state machine here and update is
                                    // cleared. That means the repository Update and the ProcessM5
                                    // call further down are skipped for this item.
                                    sm.SetToRecalledRf(m5MsgHead, tilbakekalling, newReseptId);
                                    update = false;
                                }

                                if (knownPrescription.NotRecalledInRF)
                                {
                                    knownPrescription.NotRecalledInRF = false;
                                }
                            }
                        }
                    }

                    if (listeelement?.StatusSoknadSlv != null)
                    {
                        // With no SendtSLVDato, the current time is used as the status date.
                        SlvApplicationStatus slvStatus = new SlvApplicationStatus { Status = listeelement.StatusSoknadSlv, StatusDate = listeelement.SendtSLVDato.GetValueOrDefault(clock.Now) };
                        if (ShouldUpdateSlvAppStatus(knownPrescription, slvStatus))
                        {
                            // The SLV status is saved on its own, right away, and not through the
                            // Update call below.
                            this.vibItemRepository.RegisterSlvStatus(knownPrescription.Id, slvStatus);
                            knownPrescription.SlvApplicationStatus = slvStatus;
                        }
                    }

                    // A changed reserved-for-delivery name, including a change to null, is stored
                    // immediately through its own repository call.
                    if (listeelement != null && knownPrescription.DeliveryInfo.ReservedForDeliveryBy != listeelement.NavnUtleverer)
                    {
                        knownPrescription.DeliveryInfo.ReservedForDeliveryBy = listeelement.NavnUtleverer;
                        vibItemRepository.RegisterReservedForDeliveryBy(knownPrescription.Id, listeelement.NavnUtleverer);
                    }

                    if (update)
                    {
                        // Items in draft or with CanUndo get only their current state persisted.
                        VibItemUpdateFlags updateFlags = knownPrescription.CurrentState == VibItemStates.Draft || knownPrescription.CanUndo ? VibItemUpdateFlags.OnlyPersistCurrentState : VibItemUpdateFlags.None;
                        if (processM5)
                        {
                            // ProcessM5 runs before M5Info is set from the same head, and the M5
                            // document flag is added so the document is persisted with the update.
                            processM5Action.ProcessM5(m5MsgHead, knownPrescription, tilbakekalling, newReseptId);
                            knownPrescription.M5Info = new M5Info(m5MsgHead);

                            updateFlags |= VibItemUpdateFlags.PersistM5Document;
                        }

                        this.vibItemRepository.Update(knownPrescription, updateFlags, true, false, false, false, false, true, false, false);
                    }

                    if (!combinedQuery || !ItemSource.FromKj(itemSource)) // Don't change when importing from KJ, since this is a read event.
                    {
                        // This promotion to InRf happens after the Update call, so it changes only
                        // the returned instance, not what this call saved.
                        if (knownPrescription.CurrentState == VibItemStates.M1Failed || knownPrescription.CurrentState == VibItemStates.M1Pending || knownPrescription.CurrentState == VibItemStates.NotInRf)
                        {
                            knownPrescription.CurrentState = VibItemStates.InRf;
                        }
                    }

                    // A stop dated before today hides the item from VIB, unless the status is one
                    // that IrrelevantIfStoppedAndUnknown accepts. A chain head is hidden directly;
                    // a non-head is hidden only when its head exists and is not in draft. This
                    // also changes only the returned instance.
                    if (knownPrescription.TreatmentStop != null && knownPrescription.TreatmentStop.StopDate < clock.Today && !ReseptStatus.IrrelevantIfStoppedAndUnknown(reseptStatus))
                    {
                        if (knownPrescription.IsHeadOfHistoryChain)
                        {
                            knownPrescription.InVib = false;
                        }
                        else
                        {
                            VibItem head = vibItemRepository.LoadHeadOfHistoryChain(knownPrescription.HistoryGroupId);
                            if (head != null && head.CurrentState != VibItemStates.Draft)
                            {
                                knownPrescription.InVib = false;
                            }
                        }
                    }

                    return knownPrescription;
                }
                else
                {
                    // The new item belongs to the patient who already owns the prescription and is
                    // flagged as known for another patient.
                    patientId = knownPrescription.PatientId;
                    isKnownPrescriptionFromAnotherPatient = true;

                    // No need to save the prescription more than once.
                    persistVibItem = false;
                }
            }

            // Imported items start outside VIB, as a chain head, with the state derived from the
            // RF status above and no undo.
            VibItem newVibItem = new VibItem
            {
                InVib = false,
                NotImportedToVib = true,
                IsHeadOfHistoryChain = true,
                PrescriptionType = PrescriptionType.ImportedPrescription,
                CurrentState = currentState,
                PatientId = patientId,
                KnowPrescriptionForAnotherPatient = isKnownPrescriptionFromAnotherPatient,
                PrescriptionProperties = new PrescriptionProperties(),
                ErrorInfo = new ErrorInfo(),
                M5Info = new M5Info(),
                M15Item = new List<M15Item>(),
                CanUndo = canUndo
            };
            // A missing recall reason code is passed to the converter as null.
            newVibItem.RecallReason = RecallReasonConverter.FromKodeverkValueToEnumValue(listeelement?.Tilbakekalling?.Arsak?.V);
            // Uses the same rule as for known prescriptions: UnderEkspedering together with a
            // recall entry.
            newVibItem.NotRecalledInRF = listeelement?.Status?.V == ReseptStatus.UnderEkspedering.V && listeelement.Tilbakekalling != null;
            newVibItem.DeliverySummaries = deliverySummaries;
            newVibItem.ItemSource = itemSource;
            newVibItem.NewReseptId = newReseptId;
            // The history is seeded with the element's own resept id when there is one, and is
            // otherwise empty.
            newVibItem.RfIdHistoryInfo = !string.IsNullOrEmpty(listeelement?.ReseptId) ? new RfIdHistoryInfo(listeelement.ReseptId, null, false) : new RfIdHistoryInfo();

            if (!string.IsNullOrEmpty(previousReseptId))
            {
                // We don't know whether this (forrige resept id) is an id for an M25 that we have or an id from VIB. Ending in 0007 could indicate an VIB id.
                newVibItem.RfIdHistoryInfo.Add(new RfIdsAndItemSource(previousReseptId, listeelement?.ReseptId, false));
            }

            // A saved new item always persists its M1 document. The M5 document is added only when
            // an M5 head is supplied.
            VibItemUpdateFlags updateFlag = VibItemUpdateFlags.PersistM1Document;

            // Handle M5
            if (m5MsgHead != null)
            {
                processM5Action.ProcessM5(m5MsgHead, newVibItem, tilbakekalling, newReseptId);
                updateFlag |= VibItemUpdateFlags.PersistM5Document;
            }

            // Must run before an id is assigned below, because InitializeRfItem throws when the
            // item's Id is not Guid.Empty.
            InitializeRfItem(newVibItem, m1Message, listeelement, reseptStatus);

            // Save M1 resolve
            if (persistVibItem)
            {
                // An item without a reference number is saved without validation. With a reference
                // number, the M1 patient must pass ValidateForPersisting against the stored
                // patient info.
                if (string.IsNullOrEmpty(newVibItem?.Prescription?.RefNr) || reseptValidator.ValidateForPersisting(m1Message?.MsgInfo?.Patient, patientRepository.GetPatientLimitedInfoById(patientId)))
                {
                    // The id is assigned only now, and delivery summaries are saved under it right
                    // after the item itself.
                    newVibItem.Id = SequentialGuid.NewGuid();
                    newVibItem.ItemSource = itemSource;
                    newVibItem.PersistedFromM96 = true;

                    vibItemRepository.Update(newVibItem, updateFlag, false, true, false, false, false, true, false, false);
                    deliveryRepository.Save(newVibItem.Id, deliverySummaries);

                    if (listeelement != null)
                    {
                        vibItemRepository.RegisterReservedForDeliveryBy(newVibItem.Id, listeelement.NavnUtleverer);
                    }

                    if (listeelement?.StatusSoknadSlv != null)
                    {
                        SlvApplicationStatus slvStatus = new SlvApplicationStatus { Status = listeelement.StatusSoknadSlv, StatusDate = listeelement.SendtSLVDato.GetValueOrDefault(clock.Now) };
                        // Applies the same newer-or-changed rule used for known prescriptions
                        // before registering the SLV status.
                        if (ShouldUpdateSlvAppStatus(newVibItem, slvStatus))
                        {
                            this.vibItemRepository.RegisterSlvStatus(newVibItem.Id, slvStatus);
                            newVibItem.SlvApplicationStatus = slvStatus;
                        }
                    }
                }
            }

            // Update RF history
            if (!string.IsNullOrEmpty(previousReseptId))
            {
                // We don't know whether this (forrige resept id) is an id for an M25 that we have or an id from VIB. Ending in 0007 could indicate an VIB id, but not garantee, so we above add both here and
                // below update any in RfIdHistoryInfo.
                if (!string.IsNullOrEmpty(listeelement?.ReseptId))
                {
                    // Tells the repository that the previous resept id now has the element's id as
                    // its successor. This only happens when both ids are present.
                    vibItemRepository.SetNewReseptIdIfPersisted(previousReseptId, listeelement.ReseptId);
                }
            }

            return newVibItem;
        }

        /// <summary>
        /// Maps Rf to M25FromRf when the item has an external id, and returns every other source
        /// unchanged. For example, Rf with an external id gives M25FromRf, and Rf without one stays
        /// Rf.
        /// </summary>
        private static CodedString GetItemSource(CodedString itemSource, bool hasExternal)
        {
            CodedString source = itemSource;
            if (hasExternal && itemSource == ItemSource.Rf)
            {
                source = ItemSource.M25FromRf;
            }

            return source;
        }

        /// <summary>
        /// Converts every list element of an M96 processor in two passes. The first pass maps each
        /// previous resept id to the element that renews it. The second pass creates one item per
        /// distinct resept id, filling a missing renewal id from that map. Each element is
        /// processed with source Rf, no M5 and no status override.
        /// </summary>
        public List<VibItem> ConvertAndCreateVibItemForExternalResept(Guid patientId, M96Processor processor, DateTime genDate, bool persistVibItem, CodedString status, CodedString itemSource, MsgHead m5MsgHead, bool combinedQuery)
        {
            List<VibItem> result = new List<VibItem>();
            HashSet<string> allProcessedIds = new HashSet<string>();

            // Go thru list and find any new W/ a prev W
            var lastestIdByPreviousId = new Dictionary<string, string>();
            foreach (ListeelementLocalType listeElement in processor.ListeElements)
            {
                // The first element naming a given previous id wins, and later duplicates are
                // ignored.
                if (!string.IsNullOrWhiteSpace(listeElement.Fornying?.ForrigeReseptId) && !lastestIdByPreviousId.ContainsKey(listeElement.Fornying.ForrigeReseptId))
                {
                    lastestIdByPreviousId.Add(listeElement.Fornying.ForrigeReseptId, listeElement.ReseptId);
                }
            }

            foreach (ListeelementLocalType listeElement in processor.ListeElements)
            {
                // HashSet.Add returns false for a resept id already handled, so repeated elements
                // are skipped.
                if (allProcessedIds.Add(listeElement.ReseptId))
                {
                    string nyReseptIdFromM96 = null;
                    // Example: element A names B as its previous id, and B has no NyReseptId of
                    // its own, so B is created with A as its renewal id.
                    if (string.IsNullOrWhiteSpace(listeElement.Fornying?.NyReseptId) && lastestIdByPreviousId.ContainsKey(listeElement.ReseptId))
                    {
                        nyReseptIdFromM96 = lastestIdByPreviousId[listeElement.ReseptId];
                    }

                    // The M1 message is looked up by resept id. A null result makes
                    // CreateVibItemForExternalResept throw ArgumentNullException.
                    MsgHead m1Message = processor.Resept(listeElement.ReseptId);
                    var item = CreateVibItemForExternalResept(patientId, m1Message, listeElement, genDate, persistVibItem, null, ItemSource.Rf, null, false, nyReseptIdFromM96);
                    if (item != null)
                    {
                        result.Add(item);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true when no status is stored yet. It also returns true when the new status date
        /// is later than the stored date taken at midnight, or equals it with a different status.
        /// For example, a stored date on day D and a new date on day D+1 gives true. In all other
        /// cases it returns false.
        /// </summary>
        private static bool ShouldUpdateSlvAppStatus(VibItem knownPrescription, SlvApplicationStatus slvApplicationStatus)
        {
            if (knownPrescription.SlvApplicationStatus != null)
            {
                if (slvApplicationStatus.StatusDate > knownPrescription.SlvApplicationStatus.StatusDate.Date)
                {
                    return true;
                }

                if (slvApplicationStatus.StatusDate == knownPrescription.SlvApplicationStatus.StatusDate.Date && slvApplicationStatus.Status != knownPrescription.SlvApplicationStatus.Status)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies edited prescription data and a new M1 to an existing item. It requires the item,
        /// the prescription type and properties, and the new message. Afterwards it forces a full
        /// FEST rebuild so that ingredients and conditions follow the new content.
        /// </summary>
        public void ChangeVibItem(VibItem vibItem, BasePrescriptionData prescriptionData, MsgHead newResept)
        {
            if (vibItem == null)
            {
                throw new ArgumentNullException("vibItem", "Unable to change prescription since no prescription has not been supplied.");
            }

            if (prescriptionData.PrescriptionType == null)
            {
                throw new ArgumentNullException("prescriptionData.PrescriptionType", "Unable to change prescription since no prescription type has been specified.");
            }

            if (prescriptionData.PrescriptionProperties == null)
            {
                throw new ArgumentNullException("prescriptionData.PrescriptionProperties", "Unable to change prescription since no prescription properties have been supplied.");
            }

            if (newResept == null)
            {
                throw new ArgumentNullException("newResept", "Unable to change prescription since no new prescription has been supplied.");
            }

            // Set state to NotInRf when changing to RegistrationOnly.
            if (vibItem.PrescriptionType != PrescriptionType.RegistrationOnly && prescriptionData.PrescriptionType == PrescriptionType.RegistrationOnly)
            {
                // Only a change from another type into RegistrationOnly moves the state to
                // NotInRf. An item that is already RegistrationOnly keeps its state.
                vibItem.CurrentState = VibItemStates.NotInRf;
            }

            vibItem.PrescriptionType = prescriptionData.PrescriptionType;
            // The properties object is replaced as a whole. The FEST-derived fields on it are then
            // rewritten by the forced update at the end.
            vibItem.PrescriptionProperties = prescriptionData.PrescriptionProperties;
            vibItem.Prescriber = prescriptionData.Prescriber;
            vibItem.HelfoApplicationId = prescriptionData.HelfoApplicationId;

            // Change reason and anticoagulant dosing exist only on medication prescription data.
            // Other data types leave these fields untouched.
            if (prescriptionData is MedicationPrescriptionData)
            {
                vibItem.ChangeReason = (prescriptionData as MedicationPrescriptionData).ChangeReason;
                vibItem.AntiCoagulantDosingProperties = (prescriptionData as MedicationPrescriptionData).AntiCoagulantDosingProperties;
            }

            vibItem.UpdateM1(newResept);

            // Some properties should be updated based on data still, eg FestId etc.
            InternalUpdateFromFestData(vibItem, -1, true);
        }

        /// <summary>
        /// Initializes the new lookups for the Fests records instances.
        /// </summary>
        /// <param name="vibItem">The vib item.</param>
        private void PrepareLoadingConditions(VibItem vibItem)
        {
            LibViewer viewer = new LibViewer(vibItem);

            // Merge more detailed prescriptions.
            FM.Common.DataModel.M1.V2013_10_08.Resept resept = vibItem.Prescription;
            // With no M1 prescription, no FEST record is handed to the condition loader.
            if (resept == null)
            {
                return;
            }

            // Are LegemiddelMerkevare (merkevare) prescription?
            if (viewer.IsMerkevare)
            {
                // The three kind checks are separate ifs, so each kind the viewer reports
                // initializes the loader in turn.
                InitializeConditionsForLegemiddelMerkevare(resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Id);
            }

            // Are Legemiddelpakning (pakning) prescription?
            if (viewer.IsPakning)
            {
                InitializeConditionsForLegemiddelpakning(resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Varenr);
            }

            if (viewer.IsVirkestoff)
            {
                InitializeConditionsForLegemiddelVirkestoff(resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Id);
            }
        }

        /// <summary>
        /// Initializes the conditions for merkevare.
        /// </summary>
        /// <param name="legemiddelId">The merkevare.</param>
        private void InitializeConditionsForLegemiddelMerkevare(string legemiddelId)
        {
            // Refreshes the cached field first, then hands the cached record to the loader.
            this.GetMerkevare(legemiddelId);
            this.conditionDataLoader.InitializePrescribableItem(this.merkevare);
        }

        /// <summary>
        /// Initializes the conditions for pakning.
        /// </summary>
        /// <param name="legemiddelId">The pakning.</param>
        private void InitializeConditionsForLegemiddelpakning(string legemiddelId)
        {
            // Like the merkevare path, this goes through the cached field that GetPakning keeps by
            // varenr.
            this.GetPakning(legemiddelId);
            this.conditionDataLoader.InitializePrescribableItem(this.pakning);
        }

        private void InitializeConditionsForLegemiddelVirkestoff(string legemiddelId)
        {
            // Loaded fresh on each call. A blank id gives null, and that null is what the loader
            // receives.
            OppfLegemiddelVirkestoff virkestoff = GetVirkestoff(legemiddelId);
            this.conditionDataLoader.InitializePrescribableItem(virkestoff);
        }

        /// <summary>
        /// Initializes the rf = reseptformidling item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="message">The message.</param>
        private void InitializeRfItem(VibItem item, MsgHead message, Common.DataModel.M96.V2021_02_01.M96.ListeelementLocalType listeelement, CodedString status)
        {
            // Fills a new, unsaved RF item from the M1 message and list element: delivery and
            // status fields, SLV status, short dosing text, comment, lock flag, dates, ingredients
            // and anticoagulant flags. The item must not have an id yet.
            if (item.Id != Guid.Empty)
            {
                throw new ArgumentException("Unable to persist prescription since it has already been persisted.", "item");
            }

            // DeliveryInfo is replaced with a fresh instance before the reserved-for name is set
            // on it.
            item.DeliveryInfo = new DeliveryInfo();
            item.UpdateM1(message);
            item.DeliveryInfo.ReservedForDeliveryBy = listeelement?.NavnUtleverer;
            // Same status preference as the caller: the element's status, or the parameter when
            // there is no element.
            item.ReseptStatus = listeelement != null ? listeelement.Status : status;

            if (listeelement?.StatusSoknadSlv != null)
            {
                item.SlvApplicationStatus = new SlvApplicationStatus { Status = listeelement.StatusSoknadSlv, StatusDate = listeelement.SendtSLVDato.GetValueOrDefault(clock.Now) };
            }

            FM.Common.DataModel.M1.V2013_10_08.Resept resept = item.Prescription;
            if(resept != null)
            { 
                item.PrescriptionProperties.ShortDosing = resept.ReseptDokLegemiddel?.Forskrivning?.Kortdose;
                if(resept.ReseptDokLegemiddel?.Forskrivning != null)
                {
                    // When the M1 has no simple dosing text but has structured dosing, the text is
                    // derived. On success it is written to both the M1 and Dssn; on failure the M1
                    // gets the localized "see structured dosing" text and Dssn becomes empty. An
                    // empty dosing list leaves both untouched.
                    if(string.IsNullOrEmpty(resept.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel))
                    {
                        var dosering = resept.ReseptDokLegemiddel.Forskrivning.Dosering;
                        if(dosering != null && dosering.Any())
                        {
                            var result = doseConverter.GetDssnKortdose(dosering.Select(x => x.ToDoseConverterDosering()).ToList());
                            if(result.DssnKortdoseResult == Alvitia.DoseConverter.DssnKortdoseResult.None)
                            {
                                // The chained assignment writes the converted text into the M1
                                // prescription itself as well as into Dssn.
                                item.PrescriptionProperties.Dssn = resept.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel = result.Dssn;
                            }
                            else
                            {
                                resept.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel = i18N.S01To05SeeStrukturedDosing;
                                item.PrescriptionProperties.Dssn = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        // An existing simple dosing text is copied into Dssn unchanged.
                        item.PrescriptionProperties.Dssn = resept.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
                    }
                }

                // The comment comes from the legemiddel note, else the handelsvare note, else an
                // empty string.
                item.Comment = resept.ReseptDokLegemiddel?.Merknad ?? resept.ReseptDokHandelsvare?.Merknad ?? string.Empty;
                // A missing LastResept value counts as not locked.
                item.PrescriptionProperties.IsLocked = resept.LastResept.GetValueOrDefault(false);
                // Both the creation time and the treatment start come from the prescription date
                // in the M1.
                item.PrescriptionCreateTime = resept.Forskrivningsdato;
                item.TreatmentStartDate = resept.Forskrivningsdato;
            }

            // Runs after UpdateM1, so it reads the prescription just set on the item.
            this.CreateVirkestoffList(item);

            // Check anticoagulant and valid dosing
            var reseptDokLegemiddel = resept?.ReseptDokLegemiddel;

            // A null document is passed through when there is no prescription, and the repository
            // receives it as is.
            var anticoagulantVirkestoffNames = this.virkestoffRepository.GetVirkestoffNames(reseptDokLegemiddel).ToList();

            // The third argument is true only when a preparation id is set to something other than
            // Guid.Empty.
            item.CanBeAnticoagulant = systemConfigurationAkItemRepository.GetCanBeAntiCoagulantByNames(item.Atc, anticoagulantVirkestoffNames, item.PrescriptionProperties != null && item.PrescriptionProperties.PreparationId.GetValueOrDefault() != Guid.Empty);
            item.IsValidAkDosering = anticoagulantDosingValidator.IsValidAkDosering(item.Prescription);
        }

        /// <summary>
        /// Returns an empty list for a missing record, so callers can add the result without null
        /// checks.
        /// </summary>
        private IEnumerable<OppfVirkestoff> GetVirkestoffForLegemiddelMerkevare(OppfLegemiddelMerkevare oppfLegemiddelMerkevare)
        {
            if (oppfLegemiddelMerkevare == null)
            {
                return new List<OppfVirkestoff>();
            }
            return virkestoffRepository.GetOppfVirkestoffsByLegemiddelMerkevare(oppfLegemiddelMerkevare.LegemiddelMerkevare);
        }

        /// <summary>
        /// Strengths come back in the repository's sorted order, which later becomes each
        /// SortedStrength.Order.
        /// </summary>
        private IEnumerable<VirkestoffMedStyrke> GetVirkestoffMedStyrkeForLegemiddelMerkevare(OppfLegemiddelMerkevare oppfLegemiddelMerkevare)
        {
            if (oppfLegemiddelMerkevare == null)
            {
                return new List<VirkestoffMedStyrke>();
            }
            return virkestoffRepository.GetSortedVirkestoffByLegemiddelMerkevare(oppfLegemiddelMerkevare.LegemiddelMerkevare);
        }

        private IEnumerable<OppfVirkestoff> GetVirkestoffForLegemiddelpakning(OppfLegemiddelpakning oppfLegemiddelpakning)
        {
            if (oppfLegemiddelpakning == null)
            {
                return new List<OppfVirkestoff>();
            }
            return virkestoffRepository.GetOppfVirkestoffsByLegemiddelPakning(oppfLegemiddelpakning.Legemiddelpakning);
        }

        private IEnumerable<VirkestoffMedStyrke> GetVirkestoffMedStyrkeForLegemiddelpakning(OppfLegemiddelpakning oppfLegemiddelpakning)
        {
            if (oppfLegemiddelpakning == null)
            {
                return new List<VirkestoffMedStyrke>();
            }
            return virkestoffRepository.GetSortedVirkestoffByLegemiddelPakning(oppfLegemiddelpakning.Legemiddelpakning);
        }

        /// <summary>
        /// Resolves ingredients through the record's sorted strength references. Any missing link
        /// along that chain gives an empty list.
        /// </summary>
        private IEnumerable<OppfVirkestoff> GetVirkestoffForLegemiddelVirkestoff(OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff)
        {
            if (oppfLegemiddelVirkestoff?.LegemiddelVirkestoff?.SortertVirkestoffMedStyrke != null)
            {
                IEnumerable<string> oppfVirkestoffIds = oppfLegemiddelVirkestoff.LegemiddelVirkestoff.SortertVirkestoffMedStyrke.Select(x => x.RefVirkestoffMedStyrke);
                return virkestoffRepository.GetOppfVirkestoffsBySortedVirkestoffIds(oppfVirkestoffIds);
            }
            return new List<OppfVirkestoff>();
        }

        private IEnumerable<VirkestoffMedStyrke> GetVirkestoffMedStyrkeForLegemiddelVirkestoff(OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff)
        {
            if (oppfLegemiddelVirkestoff == null)
            {
                return new List<VirkestoffMedStyrke>();
            }

            return virkestoffRepository.GetSortedVirkestoffByLegemiddelVirkestoff(oppfLegemiddelVirkestoff.LegemiddelVirkestoff);
        }

        /// <summary>
        /// Reloads the FEST pakning record by the prescription's legemiddel id. It then appends its
        /// non-null ingredients and all of its strengths to the caller's lists. A missing record
        /// adds nothing.
        /// </summary>
        private void GetVirkestoffsForLegemiddelpakning(ILegemiddel legemiddelpakning, List<Virkestoff> virkestoffs, List<VirkestoffMedStyrke> virkestoffsMedStyrke)
        {
            if (legemiddelpakning == null)
            {
                return;
            }

            OppfLegemiddelpakning oppfLegemiddelpakning = legemiddelRepository.GetLegemiddelpakning(legemiddelpakning.Id);
            IEnumerable<OppfVirkestoff> oppfVirkestoffs = GetVirkestoffForLegemiddelpakning(oppfLegemiddelpakning);
            virkestoffs.AddRange(oppfVirkestoffs.Where(oppfVirkestoff => oppfVirkestoff.Virkestoff != null).Select(oppfVirkestoff => oppfVirkestoff.Virkestoff));
            virkestoffsMedStyrke.AddRange(GetVirkestoffMedStyrkeForLegemiddelpakning(oppfLegemiddelpakning));
        }

        /// <summary>
        /// Same as the pakning helper, but for a merkevare record found by the legemiddel id.
        /// </summary>
        private void GetVirkestoffsForLegemiddelMerkevare(ILegemiddel legemiddelMerkevare, List<Virkestoff> virkestoffs, List<VirkestoffMedStyrke> virkestoffsMedStyrke)
        {
            if (legemiddelMerkevare == null)
            {
                return;
            }

            OppfLegemiddelMerkevare oppfLegemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(legemiddelMerkevare.Id);
            IEnumerable<OppfVirkestoff> oppfVirkestoffs = GetVirkestoffForLegemiddelMerkevare(oppfLegemiddelMerkevare);
            virkestoffs.AddRange(oppfVirkestoffs.Where(oppfVirkestoff => oppfVirkestoff.Virkestoff != null).Select(oppfVirkestoff => oppfVirkestoff.Virkestoff));
            virkestoffsMedStyrke.AddRange(GetVirkestoffMedStyrkeForLegemiddelMerkevare(oppfLegemiddelMerkevare));
        }

        /// <summary>
        /// Same as the pakning helper, but for a legemiddel virkestoff record. Ingredients are
        /// resolved through its sorted strength references.
        /// </summary>
        private void GetVirkestoffsForLegemiddelVirkestoff(ILegemiddel legemiddelVirkestoff, List<Virkestoff> virkestoffs, List<VirkestoffMedStyrke> virkestoffsMedStyrke)
        {
            if (legemiddelVirkestoff == null)
            {
                return;
            }

            OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff = legemiddelRepository.GetLegemiddelVirkestoff(legemiddelVirkestoff.Id);
            IEnumerable<OppfVirkestoff> oppfVirkestoffs = GetVirkestoffForLegemiddelVirkestoff(oppfLegemiddelVirkestoff);
            virkestoffs.AddRange(oppfVirkestoffs.Where(oppfVirkestoff => oppfVirkestoff.Virkestoff != null).Select(oppfVirkestoff => oppfVirkestoff.Virkestoff));
            virkestoffsMedStyrke.AddRange(GetVirkestoffMedStyrkeForLegemiddelVirkestoff(oppfLegemiddelVirkestoff));
        }

        /// <summary>
        /// Adds at most one ingredient, built from the free-text entity. Nothing is added when the
        /// entity is missing or its ingredient name is blank. Free text never adds strengths.
        /// </summary>
        private void GetVirkestoffsForFreeTextLegemiddel(Guid? freeTextMedicationId, List<Virkestoff> virkestoffs)
        {
            if (!freeTextMedicationId.HasValue)
            {
                return;
            }

            FreeTextMedicationEntity freeText = freeTextMedicationRepository.LoadFreeTextMedication(freeTextMedicationId.Value);
            if (freeText != null && !string.IsNullOrWhiteSpace(freeText.ActiveIngredient))
            {
                virkestoffs.Add(new Virkestoff { Id = freeText.ActiveIngredientRefId, Navn = freeText.ActiveIngredient });
            }
        }

        /// <summary>
        /// A stored preparation id takes precedence: each stored item is dispatched by its
        /// interface, in the order written, so the first matching type wins. Without an id, the
        /// components of the M1 Legemiddelblanding are used instead. Plain virkestoff items and
        /// components add ingredients only, never strengths.
        /// </summary>
        private void GetVirkestoffsForPreparation(Guid? preparationId, Legemiddelblanding preparation, List<Virkestoff> virkestoffs, List<VirkestoffMedStyrke> virkestoffsMedStyrke)
        {
            if (preparationId.HasValue)
            {
                var items = this.preparationRepository.Load(preparationId.Value).Items;
                foreach (IPreparationItem item in items)
                {
                    if (item is IFreeTextMedicationPreparationItem)
                    {
                        GetVirkestoffsForFreeTextLegemiddel(((IFreeTextMedicationPreparationItem)item).FreeTextMedicationId, virkestoffs);
                    }
                    else if (item is ILegemiddelMerkevarePreparationItem)
                    {
                        ILegemiddelMerkevarePreparationItem merkevareItem = (ILegemiddelMerkevarePreparationItem)item;
                        OppfLegemiddelMerkevare oppfLegemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(merkevareItem.LegemiddelMerkevareId);
                        ILegemiddel legemiddelMerkevare = oppfLegemiddelMerkevare == null ? null : oppfLegemiddelMerkevare.Legemiddel;

                        this.GetVirkestoffsForLegemiddelMerkevare(legemiddelMerkevare, virkestoffs, virkestoffsMedStyrke);
                    }
                    else if (item is ILegemiddelpakningPreparationItem)
                    {
                        ILegemiddelpakningPreparationItem pakningItem = (ILegemiddelpakningPreparationItem)item;
                        OppfLegemiddelpakning oppfLegemiddelpakning = legemiddelRepository.GetLegemiddelpakning(pakningItem.Varenummer);
                        ILegemiddel legemiddelpakning = oppfLegemiddelpakning == null ? null : oppfLegemiddelpakning.Legemiddel;

                        this.GetVirkestoffsForLegemiddelpakning(legemiddelpakning, virkestoffs, virkestoffsMedStyrke);
                    }
                    else if (item is ILegemiddelVirkestoffPreparationItem)
                    {
                        ILegemiddelVirkestoffPreparationItem legemiddelVirkestoffItem = (ILegemiddelVirkestoffPreparationItem)item;
                        OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff = legemiddelRepository.GetLegemiddelVirkestoff(legemiddelVirkestoffItem.LegemiddelVirkestoffId);
                        ILegemiddel legemiddelVirkestoff = oppfLegemiddelVirkestoff == null ? null : oppfLegemiddelVirkestoff.Legemiddel;

                        this.GetVirkestoffsForLegemiddelVirkestoff(legemiddelVirkestoff, virkestoffs, virkestoffsMedStyrke);
                    }
                    else if (item is IVirkestoffPreparationItem)
                    {
                        IVirkestoffPreparationItem virkestoffItem = item as IVirkestoffPreparationItem;
                        OppfVirkestoff oppfVirkestoff = this.virkestoffRepository.GetOppfVirkestoffById(virkestoffItem.VirkestoffId);
                        if (oppfVirkestoff?.Virkestoff != null)
                        {
                            virkestoffs.Add(oppfVirkestoff.Virkestoff);
                        }
                    }
                }
            }
            else
            {
                foreach (BestanddelLegemiddel bestanddelLegemiddel in preparation.BestanddelLegemiddel)
                {
                    // A merkevare component is used only when its legemiddel id is non-blank. A
                    // component with a merkevare but a blank id falls through to the pakning and
                    // virkestoff checks.
                    if (bestanddelLegemiddel.LegemiddelMerkevare != null && !string.IsNullOrWhiteSpace(bestanddelLegemiddel.Legemiddel.Id))
                    {
                        this.GetVirkestoffsForLegemiddelMerkevare(bestanddelLegemiddel.LegemiddelMerkevare, virkestoffs, virkestoffsMedStyrke);
                    }
                    else if (bestanddelLegemiddel.Legemiddelpakning != null)
                    {
                        this.GetVirkestoffsForLegemiddelpakning(bestanddelLegemiddel.Legemiddelpakning, virkestoffs, virkestoffsMedStyrke);
                    }
                    else if (bestanddelLegemiddel.LegemiddelVirkestoff != null)
                    {
                        this.GetVirkestoffsForLegemiddelVirkestoff(bestanddelLegemiddel.LegemiddelVirkestoff, virkestoffs, virkestoffsMedStyrke);
                    }
                }

                // Plain active-substance components are appended after all product components.
                virkestoffs.AddRange(preparation.BestanddelVirkestoff.Select(bestanddelVirkestoff => bestanddelVirkestoff.Virkestoff));
            }
        }

        /// <summary>
        /// Rebuilds the item's ingredient and strength lists from its M1 prescription. The source
        /// is chosen by priority: free text first, then the kind of the prescribed legemiddel, then
        /// a preparation. With no prescription the existing lists stay untouched; otherwise both
        /// lists are replaced, and become empty when nothing is found.
        /// </summary>
        public void CreateVirkestoffList(VibItem item)
        {
            FM.Common.DataModel.M1.V2013_10_08.Resept resept = item.Prescription;
            if (resept == null)
            {
                return;
            }

            List<Virkestoff> virkestoffs = new List<Virkestoff>();
            List<VirkestoffMedStyrke> virkestoffsMedStyrke = new List<VirkestoffMedStyrke>();

            if (item.IsFreeTextMedicationPrescription)
            {
                this.GetVirkestoffsForFreeTextLegemiddel(item.PrescriptionProperties.FreeTextMedicationId, virkestoffs);
            }
            else if (resept.Legemiddel is Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning)
            {
                this.GetVirkestoffsForLegemiddelpakning(resept.Legemiddel, virkestoffs, virkestoffsMedStyrke);
            }
            else if (resept.Legemiddel is Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare)
            {
                this.GetVirkestoffsForLegemiddelMerkevare(resept.Legemiddel, virkestoffs, virkestoffsMedStyrke);
            }
            else if (resept.Legemiddel is Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff)
            {
                this.GetVirkestoffsForLegemiddelVirkestoff(resept.Legemiddel, virkestoffs, virkestoffsMedStyrke);
            }
            else if (item.IsPreparationPrescription)
            {
                // The preparation's components are read from the M1 Legemiddelblanding when no
                // stored preparation id is present.
                this.GetVirkestoffsForPreparation(item.PrescriptionProperties.PreparationId, item.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding, virkestoffs, virkestoffsMedStyrke);
            }

            // Duplicates are removed by Id, keeping the first occurrence. For example, X(1), Y(2),
            // X(1) becomes X(1), Y(2).
            item.VirkestoffList = virkestoffs.Distinct(new Common.DataModel.Library.LambdaComparer<Virkestoff>((x, y) => x.Id == y.Id)).Select(x => (IActiveIngredient)new ActiveIngredient(x.Id, x.Navn)).ToList();
            item.SortedStrength = new List<SortedStrength>();
            int index = 0;
            // Strengths are not deduplicated and are numbered in list order. For example,
            // strengths s1 and s2 get Order 0 and 1.
            foreach (VirkestoffMedStyrke virkestoffMedStyrke in virkestoffsMedStyrke)
            {
                item.SortedStrength.Add(new SortedStrength { Order = index++, Strength = virkestoffMedStyrke.Styrke });
            }
        }

        /// <summary>
        /// Gets a pakning. This method do not hit the repository every time
        /// since it do not make much sense when iterating many pakning items,
        /// for instance in products.
        /// </summary>
        /// <param name="varenr">The varenr.</param>
        private void GetPakning(string varenr)
        {
            // Loads only when nothing is cached or the cached varenr differs. Repeated requests
            // for the same varenr reuse the record.
            if (this.pakning == null || this.pakning.Legemiddelpakning.Varenr != varenr)
            {
                this.pakning = this.pakningRepo.GetSingle("ProductId", varenr);
            }
        }

        /// <summary>
        /// Gets a merkevare. This method do not hit the repository every time
        /// since it do not make much sense when iterating many merkevare items,
        /// for instance in products.
        /// </summary>
        /// <param name="merkevareId">The merkevareID.</param>
        private void GetMerkevare(string merkevareId)
        {
            if (string.IsNullOrWhiteSpace(merkevareId)) return;

            // Loads only when nothing is cached or the cached merkevare id differs.
            if (this.merkevare == null || this.merkevare.LegemiddelMerkevare.Id != merkevareId)
            {
                this.merkevare = this.merkevareRepo.GetSingle("Id", merkevareId);
            }
        }

        /// <summary>
        /// Unlike the pakning and merkevare lookups, this loads from the repository every time and
        /// returns null for a blank id.
        /// </summary>
        private OppfLegemiddelVirkestoff GetVirkestoff(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                return null;
            }
            return this.virkestoffRepo.GetSingle("Id", id);
        }
    }
}
