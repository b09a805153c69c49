/*
 * Holds the patient contact screen's services, contained screens, prescription lists and bindable
 * button state, and keeps the contained screens fed with the patient's prescriptions. The
 * constructor stores the services, creates the LIB, NIB, FIB, vaccine, history and review screens
 * through the provider, gives several of them a back reference, and subscribes to their reload
 * requests and to the cave and reconciliation notifiers. A context change resets both prescription
 * lists and calls LoadForPatient. LoadForPatient fills Prescriptions in an asynchronous callback
 * and pushes it to the screens through InformLibNibFibVaccinations. RF lookup replies are folded
 * into the same list by LoadRfListForPatient and SetVibsFromLookupResponse. Both use
 * MergePrescriptions, which matches items through GetOldItemsByNew. Every bindable property writes
 * through Set, which raises PropertyChanged on each assignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The patient contact screen's state: the services it works through, the screens it holds
    /// (LIB, NIB, FIB, vaccines, history, multidose history, reviews, patient banner), the
    /// patient's prescriptions that it hands to them, and the button states and texts the
    /// other pieces of this class set.
    /// </summary>
    public partial class S00PatientContactViewModel
    {
        /// <summary>
        /// The constructor stores each service and presenter below exactly once, and readonly keeps
        /// it from being reassigned. No argument is checked for null, so a missing dependency only
        /// shows up where it is first called.
        /// </summary>
        private readonly IClock clock;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IConfigurationService configurationService;
        private readonly IPatientService patientService;
        private readonly IVibService vibService;
        private readonly IViewNavigator navigator;
        private readonly IViewAndModelProvider provider;
        private readonly IServiceLocator serviceLocator;
        private readonly IMainViewProvider mainViewProvider;
        /// <summary>
        /// Answers whether an M95 or M911 is in flight. M95IsBeingSent and M911IsBeingSent read it
        /// live rather than caching a copy.
        /// </summary>
        private readonly IRfQueryHandler rfQueryHandler;
        private readonly IKjernejournalQueryHandler kjernejournalQueryHandler;
        private readonly ICombineQueries combineQueries;
        private readonly IDetermineRfQueryButtonBehavior rfQueryButtonBehavior;
        private readonly IValidateForHPrescriptions validateForHPrescriptions;
        private readonly IPrescriptionPrivilegeHandler prescriptionPrivilegeHandler;
        private readonly IPrintVib printVib;
        private readonly IPrintReseptQueue printReseptQueue;
        private readonly IPrintPrescriptionCopies printPrescriptionCopies;
        private readonly ICopyToClipboard copyToClipboard;
        private readonly IInboxService inboxService;
        private readonly ILibCommentService libCommentService;
        private readonly IWarningService warningService;
        private readonly ISlvWarningService slvWarningService;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly IPatientDischargeService patientDischargeService;
        private readonly IProcessSamstemmingService processSamstemmingService;
        private readonly ISendVibItems vibItemSender;
        /// <summary>
        /// Stored with the other services. The constructor does not register a listener on it,
        /// unlike the cave and reconciliation notifiers.
        /// </summary>
        private readonly IKnowWhenVIBChanges vibChangesProvider;
        private readonly IRegisterForM8 registerForM8;
        private readonly IRegisterKjPatientConsent registerKjPatientConsent;
        private readonly IRegisterMultidoseDoctor registerMultidoseDoctor;
        private readonly ICheckForResponsibleDoctor checkForResponsibleDoctor;
        private readonly IAlertOfNoPrescriptionsInRfLookupResponse alertOfNoPrescriptionsInRfLookupResponse;
        /// <summary>
        /// The constructor registers CaveHasChanged with this notifier, so cave changes reach this
        /// view model through a callback.
        /// </summary>
        private readonly IWantNotifcationOnCaveChanges caveNotifier;
        /// <summary>
        /// The constructor registers SamstemmingIsOccurring with this notifier. The same notifier
        /// is also handed to the reconciliation presenter in ShowSamstemming, so that screen
        /// reports its opening and closing back here.
        /// </summary>
        private readonly IWantNotificationOnSamstemming samstemmingNotifier;
        private readonly IS09SamstemmingPresenter s09SamstemmingPresenter;
        private readonly IS22SignAndSendPrescriptionPresenter s22Presenter;
        private readonly IS23CreateDeliveryRequestPresenter s23Presenter;
        private readonly IS44SignMsgHeadPresenter s44Presenter;
        private readonly IS60ProgressPresenter s60ProgressPresenter;
        private readonly IS67SigningQueueRecallsInfoPresenter s67Presenter;
        private readonly IS74PreliminaryVibConfirmationPresenter preliminaryVibConfirmationPresenter;
        private readonly IS81ViewPatientGeneralCommentPresenter generalCommentPresenter;
        private readonly IS86SigningQueueInfoPresenter s86SigningQueueInfoPresenter;
        private readonly IS91PrintDosettPresenter printDosettPresenter;
        private readonly IS97DynamicReportsPresenter dynamicReportsPresenter;
        private readonly IS109HandleLookupStatusPresenter s109HandleLookupStatusPresenter;
        private readonly IDynamicReportsService dynamicReportsService;
        /// <summary>
        /// Read on every context change that brings a non-null context, to fill
        /// currentUserInstitution.
        /// </summary>
        private readonly IInstitutionService institutionService;

        /// <summary>
        /// Each contained screen is created once in the constructor and kept for the lifetime of
        /// this view model. Later patient changes only hand them new lists; the screens themselves
        /// are not recreated.
        /// </summary>
        private readonly ViewAndViewModel<S01LibViewModel> lib;
        private readonly ViewAndViewModel<S02NibViewModel> nib;
        private readonly ViewAndViewModel<S03FibViewModel> fib;
        private readonly ViewAndViewModel<S05VaccinesViewModel> vaccinations;
        private readonly ViewAndViewModel<S04PrescriptionHistoryViewModel> prescriptionHistory;
        /// <summary>
        /// The multidose history and review history screens get no S00 reference and no
        /// ReloadVibList handler in the constructor, unlike the LIB, NIB, FIB, vaccine and
        /// prescription history screens.
        /// </summary>
        private readonly ViewAndViewModel<S07MultidoseHistoryViewModel> multidoseHistory;
        private readonly ViewAndViewModel<S42MedicationReviewHistoryViewModel> reviewHistory;

        /// <summary>
        /// Released when the user has answered the multidose registration question.
        /// </summary>
        private readonly ManualResetEvent manualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Null until the first non-null context arrives. While it is null, CanUseKjerneJournal
        /// passes false for the HelseId configuration check.
        /// </summary>
        private Institution currentUserInstitution;
        private bool isDoingMultidoseAnsvarligRegistration;
        /// <summary>
        /// When set, SetCanSendM251 allows an M251 regardless of the privilege check.
        /// ShowSamstemming also forwards it to the reconciliation service.
        /// </summary>
        private bool isRegisteringAsMultidoseResponsible;
        private bool rfIsCleared = true;
        private bool allQuestionsAnswered = true;
        private List<VibItemInfoBase> m912ItemsThatHaveToBeAddedToM96Processing = new List<VibItemInfoBase>();
        private SelectedMedication selectedMedication;
        /// <summary>
        /// Backing field for AllUpdatesBlocked, which is true while the reconciliation screen is
        /// open.
        /// </summary>
        private bool allUpdatesBlocked;
        /// <summary>
        /// True only while LoadForPatient's request to the VIB service is outstanding. It feeds
        /// ViewModelIsBusy.
        /// </summary>
        private bool isBusy;

        /// <summary>
        /// Every dependency comes in through this constructor. The contained screens are then
        /// created and wired to this instance before it is handed out.
        /// </summary>
        public S00PatientContactViewModel(
            IClock clock, ICheckUserPrivilege checkUserPrivilege, IMessageBoxPresenter messageBoxPresenter, IConfigurationService configurationService,
            IPatientService patientService, IVibService vibService, IViewNavigator navigator, IViewAndModelProvider provider, IServiceLocator serviceLocator,
            IMainViewProvider mainViewProvider, IRfQueryHandler rfQueryHandler, IKjernejournalQueryHandler kjernejournalQueryHandler, ICombineQueries combineQueries,
            IDetermineRfQueryButtonBehavior rfQueryButtonBehavior, IValidateForHPrescriptions validateForHPrescriptions, IPrescriptionPrivilegeHandler prescriptionPrivilegeHandler,
            IPrintVib printVib, IPrintReseptQueue printReseptQueue, IPrintPrescriptionCopies printPrescriptionCopies, ICopyToClipboard copyToClipboard,
            IInboxService inboxService, ILibCommentService libCommentService, IWarningService warningService, ISlvWarningService slvWarningService,
            IInteractionMedicationBuilder interactionMedicationBuilder, IPatientDischargeService patientDischargeService, IProcessSamstemmingService processSamstemmingService,
            ISendVibItems vibItemSender, IKnowWhenVIBChanges vibChangesProvider, IRegisterForM8 registerForM8, IRegisterKjPatientConsent registerKjPatientConsent,
            IRegisterMultidoseDoctor registerMultidoseDoctor, ICheckForResponsibleDoctor checkForResponsibleDoctor,
            IAlertOfNoPrescriptionsInRfLookupResponse alertOfNoPrescriptionsInRfLookupResponse, IWantNotifcationOnCaveChanges caveNotifier,
            IWantNotificationOnSamstemming samstemmingNotifier, IS09SamstemmingPresenter s09SamstemmingPresenter, IS22SignAndSendPrescriptionPresenter s22Presenter,
            IS23CreateDeliveryRequestPresenter s23Presenter, IS44SignMsgHeadPresenter s44Presenter, IS60ProgressPresenter s60ProgressPresenter,
            IS67SigningQueueRecallsInfoPresenter s67Presenter, IS74PreliminaryVibConfirmationPresenter preliminaryVibConfirmationPresenter,
            IS81ViewPatientGeneralCommentPresenter generalCommentPresenter, IS86SigningQueueInfoPresenter s86SigningQueueInfoPresenter,
            IS91PrintDosettPresenter printDosettPresenter, IS97DynamicReportsPresenter dynamicReportsPresenter,
            IS109HandleLookupStatusPresenter s109HandleLookupStatusPresenter, IDynamicReportsService dynamicReportsService, IInstitutionService institutionService)
        {
            this.clock = clock;
            this.checkUserPrivilege = checkUserPrivilege;
            this.messageBoxPresenter = messageBoxPresenter;
            this.configurationService = configurationService;
            this.patientService = patientService;
            this.vibService = vibService;
            this.navigator = navigator;
            this.provider = provider;
            this.serviceLocator = serviceLocator;
            this.mainViewProvider = mainViewProvider;
            this.rfQueryHandler = rfQueryHandler;
            this.kjernejournalQueryHandler = kjernejournalQueryHandler;
            this.combineQueries = combineQueries;
            this.rfQueryButtonBehavior = rfQueryButtonBehavior;
            this.validateForHPrescriptions = validateForHPrescriptions;
            this.prescriptionPrivilegeHandler = prescriptionPrivilegeHandler;
            this.printVib = printVib;
            this.printReseptQueue = printReseptQueue;
            this.printPrescriptionCopies = printPrescriptionCopies;
            this.copyToClipboard = copyToClipboard;
            this.inboxService = inboxService;
            this.libCommentService = libCommentService;
            this.warningService = warningService;
            this.slvWarningService = slvWarningService;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.patientDischargeService = patientDischargeService;
            this.processSamstemmingService = processSamstemmingService;
            this.vibItemSender = vibItemSender;
            this.vibChangesProvider = vibChangesProvider;
            this.registerForM8 = registerForM8;
            this.registerKjPatientConsent = registerKjPatientConsent;
            this.registerMultidoseDoctor = registerMultidoseDoctor;
            this.checkForResponsibleDoctor = checkForResponsibleDoctor;
            this.alertOfNoPrescriptionsInRfLookupResponse = alertOfNoPrescriptionsInRfLookupResponse;
            this.caveNotifier = caveNotifier;
            this.samstemmingNotifier = samstemmingNotifier;
            this.s09SamstemmingPresenter = s09SamstemmingPresenter;
            this.s22Presenter = s22Presenter;
            this.s23Presenter = s23Presenter;
            this.s44Presenter = s44Presenter;
            this.s60ProgressPresenter = s60ProgressPresenter;
            this.s67Presenter = s67Presenter;
            this.preliminaryVibConfirmationPresenter = preliminaryVibConfirmationPresenter;
            this.generalCommentPresenter = generalCommentPresenter;
            this.s86SigningQueueInfoPresenter = s86SigningQueueInfoPresenter;
            this.printDosettPresenter = printDosettPresenter;
            this.dynamicReportsPresenter = dynamicReportsPresenter;
            this.s109HandleLookupStatusPresenter = s109HandleLookupStatusPresenter;
            this.dynamicReportsService = dynamicReportsService;
            this.institutionService = institutionService;

            // Both lists start empty rather than null. This way CurrentMedicationList,
            // MergePrescriptions and the RF append in LoadForPatient can run before any load has
            // completed.
            Prescriptions = new List<VibItemInfoBase>();
            PrescriptionsFromRf = new List<VibItemInfoBase>();

            // The contained screens: each one tells S00 through ReloadVibList when the patient's
            // prescriptions must be loaded again.
            lib = provider.For<S01LibViewModel>();
            // provider.For returns a view and view model pair. Only the view model part is used
            // for wiring here.
            nib = provider.For<S02NibViewModel>();
            fib = provider.For<S03FibViewModel>();
            vaccinations = provider.For<S05VaccinesViewModel>();
            prescriptionHistory = provider.For<S04PrescriptionHistoryViewModel>();
            multidoseHistory = provider.For<S07MultidoseHistoryViewModel>();
            reviewHistory = provider.For<S42MedicationReviewHistoryViewModel>();
            // The banner keeps just its view model. It later receives the context directly in
            // OnContextChanged.
            PatientBanner = provider.For<S29PatientBannerViewModel>().ViewModel;
            // The back references are set before the reload handlers are attached. That way a
            // screen already knows its parent if it raises ReloadVibList.
            PatientBanner.S00 = this;
            lib.ViewModel.S00 = this;
            nib.ViewModel.S00 = this;
            fib.ViewModel.S00 = this;
            vaccinations.ViewModel.S00 = this;
            prescriptionHistory.ViewModel.S00 = this;
            // Any of these screens raising ReloadVibList triggers ReloadVib, which reloads the
            // whole patient list from the VIB service.
            lib.ViewModel.ReloadVibList += ReloadVib;
            nib.ViewModel.ReloadVibList += ReloadVib;
            fib.ViewModel.ReloadVibList += ReloadVib;
            prescriptionHistory.ViewModel.ReloadVibList += ReloadVib;
            // Only the prescription history screen can ask for fresh delivery information. That
            // request goes to ReloadDeliveryInfoForLib, not to a full reload.
            prescriptionHistory.ViewModel.ReloadDeliveryInfo += ReloadDeliveryInfoForLib;
            vaccinations.ViewModel.ReloadVibList += ReloadVib;

            // CaveHasChanged and SamstemmingIsOccurring become callbacks of the two notifiers for
            // as long as they hold them.
            caveNotifier.RegisterListener(CaveHasChanged);
            samstemmingNotifier.RegisterListener(SamstemmingIsOccurring);
            // Starts as an empty list, so the print menu binding never sees null before reports
            // are set.
            PredefinedReportLinks = new List<PredefinedReport>();
        }

        #region Prescriptions

        /// <summary>
        /// The patient's prescriptions as last loaded (VIB and RF items known to FM).
        /// </summary>
        public List<VibItemInfoBase> Prescriptions { get; private set; }

        /// <summary>
        /// The items found in RF at the last lookup that FM does not hold.
        /// </summary>
        public List<VibItemInfoBase> PrescriptionsFromRf { get; private set; }

        /// <summary>
        /// Builds a new list on each read: only LIB items that are in VIB and are not stopped
        /// according to the clock. Example: an active LIB item in VIB is kept, a LIB item stopped
        /// by now is dropped, and a non-LIB item is dropped, giving one entry.
        /// </summary>
        public List<LibItemInfo> CurrentMedicationList => Prescriptions.OfType<LibItemInfo>().Where(x => x.InVib && !x.IsStopped(clock)).ToList();

        /// <summary>
        /// True while the load is outstanding, while communicating, or while sign and send runs.
        /// Any one of the three is enough.
        /// </summary>
        public bool ViewModelIsBusy => isBusy || IsCommunicating || IsDoingSignAndSend;

        /// <summary>
        /// Loads the patient's prescriptions and hands them to the contained screens. The RF
        /// ids, when given, are selected in the LIB screen's RF pane.
        /// </summary>
        public void LoadForPatient(IList<string> rfReseptIds = null, bool onlyLoadPersisted = false)
        {
            // Without a patient there is nothing to load. The lists and screens are left as they
            // are.
            if (Context?.Patient == null)
            {
                return;
            }
            // isBusy is set before the call and cleared first thing in the callback. The callback
            // clears it whether the load succeeded or not.
            isBusy = true;
            // The result arrives through the callback, possibly after this method has returned.
            // Everything below therefore runs later, and reads PrescriptionsFromRf as it is at
            // that time.
            vibService.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(Context.Patient.Id, result =>
            {
                isBusy = false;
                // On failure or a null value, Prescriptions keeps its previous contents and the
                // screens are not told anything.
                if (!result.Successful || result.Value == null)
                {
                    return;
                }
                // Replaces the list with a fresh one built from the result. Items that came only
                // from RF disappear here unless they are added back just below.
                Prescriptions = result.Value.ToList();
                // With onlyLoadPersisted, only what the VIB service returned is shown. RF-only
                // items stay in PrescriptionsFromRf but are left out of Prescriptions.
                if (!onlyLoadPersisted)
                {
                    // Items found in RF that FM does not hold stay shown until the next lookup.
                    Prescriptions.AddRange(PrescriptionsFromRf.Where(rf => !GetOldItemsByNew(Prescriptions, rf).Any()));
                }
                // The screens reset their selection only when no RF ids were given. Given ids
                // instead choose the selection through InitiallySelectedVib.
                InformLibNibFibVaccinations(UpdateFlags.All, rfReseptIds == null);
                if (rfReseptIds != null)
                {
                    // Only the first id is used. An empty list sets null.
                    lib.ViewModel.InitiallySelectedVib = rfReseptIds.FirstOrDefault();
                }
                // Interactions and SLV warnings are recomputed after the screens have received the
                // new list.
                RefreshInteractions();
                RefreshSlvWarnings();
            });
        }

        /// <summary>
        /// The items of the given list that are the same prescription as the item: same VIB item
        /// id, or (for items FM does not hold) the same RF id.
        /// </summary>
        private IEnumerable<VibItemInfoBase> GetOldItemsByNew(IEnumerable<VibItemInfoBase> items, VibItemInfoBase item)
        {
            // An item matches when it has a non-empty VibItemId equal to x's, or a non-empty
            // PrescriptionId equal to x's ignoring case. Example: an item with an empty Guid and
            // PrescriptionId "abc" matches an entry with "ABC". An item with neither id matches
            // nothing, so it always counts as new.
            return items.Where(x => (item.VibItemId != Guid.Empty && x.VibItemId == item.VibItemId) ||
                                    (!string.IsNullOrEmpty(item.PrescriptionId) && string.Equals(x.PrescriptionId, item.PrescriptionId, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Puts the new versions in place of the old ones (matched by GetOldItemsByNew); items
        /// without an old version are added when addMissingPrescriptions is set. True when the
        /// list changed.
        /// </summary>
        private bool MergePrescriptions(IList<VibItemInfoBase> newPrescriptions, bool addMissingPrescriptions = true)
        {
            // Stays false when every entry is null or none is matched or added.
            var changed = false;
            // A null list changes nothing and reports no change.
            if (newPrescriptions == null)
            {
                return false;
            }
            // Null entries are skipped, so a null inside the list cannot reach GetOldItemsByNew.
            foreach (var newPrescription in newPrescriptions.Where(x => x != null))
            {
                // ToList materialises the matches before removal. Removing from Prescriptions
                // while enumerating the lazy query over it would throw InvalidOperationException.
                var oldItems = GetOldItemsByNew(Prescriptions, newPrescription).ToList();
                if (oldItems.Any())
                {
                    // Every matching old item is removed, so duplicates collapse into one entry.
                    // The new item goes to the end, which reorders the list. Example: [A, B, C]
                    // merged with a new B gives [A, C, B].
                    oldItems.ForEach(x => Prescriptions.Remove(x));
                    Prescriptions.Add(newPrescription);
                    changed = true;
                }
                else if (addMissingPrescriptions)
                {
                    Prescriptions.Add(newPrescription);
                    changed = true;
                }
            }
            // True as soon as one item was replaced or added, even if its content is identical to
            // the old one.
            return changed;
        }

        /// <summary>
        /// Hands the prescriptions to the screens the flags name; the signing queue counters are
        /// updated with SigningQueueCounters.
        /// </summary>
        private void InformLibNibFibVaccinations(UpdateFlags updateFlags, bool updateSelection = false)
        {
            // Each flagged screen receives the shared Prescriptions list itself, together with the
            // same updateSelection value.
            if (ShouldUpdate(updateFlags, UpdateFlags.Lib))
            {
                lib.ViewModel.VibList(Prescriptions, updateSelection);
            }
            if (ShouldUpdate(updateFlags, UpdateFlags.Nib))
            {
                nib.ViewModel.VibList(Prescriptions, updateSelection);
            }
            if (ShouldUpdate(updateFlags, UpdateFlags.Fib))
            {
                fib.ViewModel.VibList(Prescriptions, updateSelection);
            }
            if (ShouldUpdate(updateFlags, UpdateFlags.Vaccine))
            {
                vaccinations.ViewModel.VibList(Prescriptions, updateSelection);
            }
            if (ShouldUpdate(updateFlags, UpdateFlags.PrescriptionHistory))
            {
                prescriptionHistory.ViewModel.VibList(Prescriptions, updateSelection);
            }
            // This calls the patient service synchronously for the counts and lets it update
            // visibility.
            if (ShouldUpdate(updateFlags, UpdateFlags.SigningQueueCounters))
            {
                UpdateSigningQueueCounters(true);
            }
            // Runs on every call, even when the flags select no screen, so the button state always
            // reflects the current list.
            UpdateButtonState();
        }

        /// <summary>
        /// After an RF lookup: the items FM holds replace the loaded ones, the RF-only items are
        /// kept in PrescriptionsFromRf, and the screens are told.
        /// </summary>
        private void LoadRfListForPatient(RfResponse response)
        {
            // A null response leaves both lists and the screens unchanged.
            if (response == null)
            {
                return;
            }
            // The RF-only list is replaced wholesale, not merged. A null VibItemsFromRf becomes an
            // empty list, which clears earlier RF-only items.
            PrescriptionsFromRf = (response.VibItemsFromRf ?? new List<VibItemInfoBase>()).ToList();
            // FM's own items are merged first, and missing ones are added, so they take precedence
            // in the step below.
            MergePrescriptions(response.VibItemsFromFm);
            // An RF-only item is appended only if nothing with its ids is already there. Example:
            // if FM returned an item with PrescriptionId "X", the RF item "X" is skipped and the
            // FM version stays.
            Prescriptions.AddRange(PrescriptionsFromRf.Where(rf => !GetOldItemsByNew(Prescriptions, rf).Any()));
            // Selection is always reset after an RF list load.
            InformLibNibFibVaccinations(UpdateFlags.All, true);
            // Only interactions are refreshed here. LoadForPatient also refreshes SLV warnings.
            RefreshInteractions();
        }

        /// <summary>
        /// A lookup gave the patient's current VIB: the items it holds replace the loaded ones,
        /// and items recalled in RF that it no longer holds leave the lists.
        /// </summary>
        private void SetVibsFromLookupResponse(List<VibItemInfoBase> vibItems, IList<string> rfReseptIds)
        {
            // The cleanup items are taken out of both lists before merging. This keeps them from
            // being re-added later from PrescriptionsFromRf.
            var itemsForCleanup = FindVibItemsForCleanup(vibItems);
            itemsForCleanup.ForEach(x => Prescriptions.Remove(x));
            itemsForCleanup.ForEach(x => PrescriptionsFromRf.Remove(x));
            // Merging after the cleanup lets the lookup's items replace or join what is left.
            MergePrescriptions(vibItems);
            // As in LoadForPatient, the selection is reset only when no RF ids were given.
            InformLibNibFibVaccinations(UpdateFlags.All, rfReseptIds == null);
            RefreshInteractions();
        }

        /// <summary>
        /// Puts the delivery details an M96 (or M97) reply gave on the prescriptions and tells the
        /// LIB screen. updatedCount is the number of prescriptions that got details.
        /// </summary>
        private void UpdatePrescriptionsWithM96(Dictionary<string, VibItemInfoBase> prescriptionsByRfId, List<VibItemInfoBase> prescriptions, IList<DeliveryDetail> deliveryDetails, bool? isDetailComplete, out int updatedCount)
        {
            // Set to zero first because it is an out parameter, so it holds zero even when nothing
            // matches.
            updatedCount = 0;
            // Only the dictionary's keys are consulted. Items with a null PrescriptionId are
            // filtered out before ContainsKey, which throws on a null key. Example: with keys
            // {"A","B"} and prescriptions with ids A, C and null, only A is updated and
            // updatedCount is 1.
            foreach (var prescription in prescriptions.Where(p => p.PrescriptionId != null && prescriptionsByRfId.ContainsKey(p.PrescriptionId)))
            {
                // Each matching prescription receives the same deliveryDetails list and
                // completeness flag.
                prescription.NewDeliveryDetails(deliveryDetails, isDetailComplete);
                updatedCount++;
            }
            if (updatedCount > 0)
            {
                // The LIB screen is told through DispatcherHelper on the UI thread. This happens
                // only when at least one prescription got details.
                DispatcherHelper.ExecuteOnUiThread(() => InformLibNibFibVaccinations(UpdateFlags.Lib));
            }
        }

        /// <summary>
        /// The sender is ignored. Every screen's request becomes a full reload that keeps RF-only
        /// items.
        /// </summary>
        private void ReloadVib(object sender, EventArgs e)
        {
            LoadForPatient(null, false);
        }

        /// <summary>
        /// The history screen asked for fresh delivery information: the LIB items in RF are
        /// asked again (M97).
        /// </summary>
        private void ReloadDeliveryInfoForLib(object sender, EventArgs e)
        {
            // Delegates to SignAndSendM97Batch. No list is reloaded here.
            SignAndSendM97Batch();
        }

        #endregion

        #region Lookups

        /// <summary>
        /// Read straight from the query handler on each access.
        /// </summary>
        public bool M95IsBeingSent => rfQueryHandler.M95IsBeingSent;

        public bool M911IsBeingSent => rfQueryHandler.M911IsBeingSent;

        /// <summary>
        /// True when the user may use the core record (KJ) lookup at this institution.
        /// </summary>
        public bool CanUseKjerneJournal => Context?.User != null &&
                                           checkUserPrivilege.CanUseKjernejournalLookup(Context.User, Context.LocalOrganizationIsPlo, Context.LocalOrganizationIsHospital,
                                               Context.LocalOrganizationIsFastlege, currentUserInstitution?.HelseIdClientConfiguration != null);

        /// <summary>
        /// Same value as CanUseKjerneJournal, exposed under a second name.
        /// </summary>
        public bool KjLookupEnabled => CanUseKjerneJournal;

        /// <summary>
        /// Asks the configuration service again on every read.
        /// </summary>
        public int? GetWarnOtherPrescriptionsThreshold => configurationService.WarnOtherPrescriptionsThreshold();

        /// <summary>
        /// Records on the patient when RF was last asked (a full or a limited M95) and whether
        /// the patient has reservations against RF access.
        /// </summary>
        private void UpdateLastM95TimeOnPatient(DateTime queryTime, bool? patientReservations)
        {
            // Without a patient no time is recorded and no warning is shown.
            if (Context?.Patient == null)
            {
                return;
            }
            var patient = Context.Patient;
            // Users with full RF access update the full-lookup time. Everyone else updates the
            // limited-lookup time, so only one of the two changes per call.
            if (checkUserPrivilege.HasFullRfAccess(Context.User))
            {
                patient.LastFullM95Time = queryTime;
            }
            else
            {
                patient.LastLimitedM95Time = queryTime;
            }
            // Only an explicit true shows the warning. Null and false are treated alike.
            if (patientReservations == true)
            {
                ShowRfBlockedByPatientWarning();
            }
            // The changed patient object is written back through the Context.Patient setter after
            // its time has been updated.
            Context.Patient = patient;
        }

        /// <summary>
        /// Shows the errors of an M95 reply (all but the patient-reservation code) when alerts
        /// are asked for.
        /// </summary>
        private void HandleM95Errors(RfResponse response, bool showAlerts)
        {
            // The patient-reservation code is filtered out because UpdateLastM95TimeOnPatient
            // reports it separately. errors is null when the response or its ErrorMessages is
            // null.
            var errors = response?.ErrorMessages?.Where(x => x.V != CodingSystems.EReseptErrorCodes.PatientReservations.V).ToList();
            // Nothing is shown when alerts are off or every error was filtered out.
            if (showAlerts && errors != null && errors.Any())
            {
                // One line per error in the form "code: display name", joined with newlines into
                // one dialog.
                var msg = string.Join("\n", errors.Select(message => $"{message.V}: {message.DN}"));
                ShowErrorDialog(I18N.S00M95RequestErrorTitle, msg);
            }
        }

        /// <summary>
        /// Opens the reconciliation screen on the external prescriptions FM already holds for
        /// the patient.
        /// </summary>
        private void ShowSamstemming()
        {
            // Uses the external prescriptions FM already holds for the patient, not a new lookup.
            // The reconciliation screen opens editable.
            var response = processSamstemmingService.HandleFromExternalPrescriptions(Context.Patient.Id, false, isRegisteringAsMultidoseResponsible);
            ShowSamstemming(response, false, isRegisteringAsMultidoseResponsible, false, true, new List<string>());
        }

        private void ShowSamstemming(LookupResponse response, bool readOnly, bool registerMultidoseDoctorInDatabase, bool fromMdRegistrationNotResponse, bool showLibSebra, IList<string> referenceNumbers)
        {
            // A null response means the reconciliation screen is not opened.
            if (response == null)
            {
                return;
            }
            // The editable flag is the inverse of readOnly. The last argument is true when the
            // privilege check says discharge should start, or a discharge for the patient is
            // already active.
            s09SamstemmingPresenter.Show(response, this, samstemmingNotifier, !readOnly, false,
                checkUserPrivilege.ShouldStartDischarge(Context?.User, Context?.PatientDischarge) || Context?.PatientDischarge?.IsActive == true);
        }

        /// <summary>
        /// The reconciliation screen tells when it opens and closes; the lists are loaded again
        /// when it closes and asks for it.
        /// </summary>
        private void SamstemmingIsOccurring(bool isOccurring, bool loadPatientPrescriptions, bool isCancelled)
        {
            // Updates stay blocked for exactly as long as the reconciliation screen reports that
            // it is open.
            AllUpdatesBlocked = isOccurring;
            if (!isOccurring && loadPatientPrescriptions)
            {
                // A reload happens only when the screen closes and asks for one. It uses the same
                // full reload as the contained screens' requests.
                LoadForPatient(null, false);
            }
        }

        #endregion

        #region Signing queue

        /// <summary>
        /// Asks for the patient's signing queue counts and shows them.
        /// </summary>
        public void UpdateSigningQueueCounters(bool updateVisibility = true)
        {
            // Without a patient the counters keep their current values.
            if (Context?.Patient == null)
            {
                return;
            }
            // A synchronous call that passes the patient's current multidose HER id when it is
            // local, judged by the clock.
            var messageInfo = patientService.GetSigningQueueMessageCounts(Context.Patient.Id, Context.Patient.GetCurrentMdHerIdIfLocal(clock));
            // A null answer leaves the counters and their visibility untouched.
            if (messageInfo != null)
            {
                ProcessSigningQueueCounts(messageInfo, updateVisibility);
            }
        }

        /// <summary>
        /// An M251 may be sent when the user is the patient's multidose doctor, or is registering
        /// as one.
        /// </summary>
        private void SetCanSendM251()
        {
            // False when there is no user. Otherwise true while registering as multidose
            // responsible, or when the privilege check passes given whether the current multidose
            // doctor is a local user.
            CanSendM25 = Context?.User != null && (isRegisteringAsMultidoseResponsible ||
                                                   checkUserPrivilege.CanSendM251(Context.User, Context.Patient?.CurrentMultidoseDoctor?.LocalUser != null));
        }

        /// <summary>
        /// Tells the view in the selected tab that it is shown again.
        /// </summary>
        private void NotifySelectedViewThatItIsActive()
        {
            (SelectedView as IWantToBeNotifiedWhenActivated)?.OnActivate();
        }

        #endregion

        #region Context

        /// <summary>
        /// The order matters here. The old context is detached first, the new one attached, the
        /// lists reset, and only then is the new patient loaded.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);
            if (oldValue != null)
            {
                // Detaching keeps a previous context's Patient, User or signing queue changes from
                // updating this screen.
                oldValue.PropertyChanged -= OnContextPropertyChanged;
            }
            if (newValue != null)
            {
                newValue.PropertyChanged += OnContextPropertyChanged;
                // The institution is fetched again for every new non-null context. A null context
                // keeps the previous value.
                currentUserInstitution = institutionService.GetCurrentInstitution();
            }
            // The banner gets the new context even when it is null.
            PatientBanner.Context = newValue;
            // Clearing both lists before loading ensures a new patient never shows the previous
            // patient's items. Without this, LoadForPatient would also re-append the old RF-only
            // items.
            Prescriptions = new List<VibItemInfoBase>();
            PrescriptionsFromRf = new List<VibItemInfoBase>();
            // Null when there is no context or no patient.
            PatientHasDraftHelfoWhenLoaded = newValue?.Patient?.HasDraftHelfoApplications;
            // Reset to unknown for every new context.
            PatientHasSigningQueueEntriesWhenLoaded = null;
            UpdateVibConfirmationButtons();
            // Loads with default arguments. It returns at once when the new context has no
            // patient, leaving the lists empty.
            LoadForPatient();
        }

        private void OnContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as plain strings, so a renamed context property would
            // silently stop reaching this switch.
            switch (e.PropertyName)
            {
                case "Patient":
                case "User":
                    // A change of patient or user recomputes the confirmation buttons and the
                    // general button state. Lists are not reloaded here.
                    UpdateVibConfirmationButtons();
                    UpdateButtonState();
                    break;
                case "SigningQueueHasPendingItems":
                    // Signing queue changes update only the counts, without changing their
                    // visibility.
                    UpdateSigningQueueCounters(false);
                    break;
            }
        }

        /// <summary>
        /// While RF is being asked, the patient's information cannot be edited.
        /// </summary>
        private void SetPatientEditInfoVisibility(bool isCommunicating)
        {
            // Editing also needs a context that is not read-only. A null context disables editing.
            PatientBanner.CanEditPatientInfo = !isCommunicating && Context != null && !Context.IsReadOnly;
        }

        /// <summary>
        /// The help of the screen shown in the selected tab (the LIB screen's by default).
        /// </summary>
        public int HelpContext
        {
            get
            {
                // The selected view yields a DataContext only when it is a FrameworkElement that
                // has one.
                var dataContext = (SelectedView as FrameworkElement)?.DataContext;
                // Falls back to the LIB screen's help when there is no such DataContext or it
                // carries no help attribute.
                return dataContext == null ? HelpContexts.ScreenS01 : HelpContextAttribute.Extract(dataContext)?.HelpContext ?? HelpContexts.ScreenS01;
            }
        }

        public bool AllUpdatesBlocked
        {
            get { return allUpdatesBlocked; }
            set
            {
                // No equality check is made, so every assignment raises the change notification.
                allUpdatesBlocked = value;
                RaisePropertyChanged(x => x.AllUpdatesBlocked);
            }
        }

        public SelectedMedication SelectedMedication
        {
            get { return selectedMedication; }
            set
            {
                selectedMedication = value;
                RaisePropertyChanged(x => x.SelectedMedication);
            }
        }

        /// <summary>
        /// A LIB row may be changed when it is not in the signing queue waiting for sending.
        /// </summary>
        public bool CanChange(LibListItem first)
        {
            // Also false for a null row. The row's own CanChange must be true, and no sign and
            // send may be running.
            return first != null && first.Item.CanChange && !IsDoingSignAndSend;
        }

        public S29PatientBannerViewModel PatientBanner { get; }

        /// <summary>
        /// The dynamic reports the print menu offers.
        /// </summary>
        public IList<PredefinedReport> PredefinedReportLinks
        {
            get { return predefinedReportLinks; }
            // Replacing the list raises the notification. Changes made inside the list do not.
            set { predefinedReportLinks = value; RaisePropertyChanged(x => x.PredefinedReportLinks); }
        }
        private IList<PredefinedReport> predefinedReportLinks;

        /// <summary>
        /// The view shown in the screen's selected tab.
        /// </summary>
        public UIElement SelectedView { get; set; }

        #endregion

        #region State shown by the screen

        /// <summary>
        /// Always assigns, always raises PropertyChanged, and always returns true, even when the
        /// value is unchanged.
        /// </summary>
        private bool Set<TValue>(ref TValue field, TValue value, string propertyName)
        {
            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Backing fields for the bindable state below. Each is written only through its property's
        /// setter and Set.
        /// </summary>
        private bool canConfirmVib, canCreateDeliveryRequest, canCreatePllForPatient, canLogout, canPrintReseptQueue, canProceedFromOwner, canRemoveDeliveryRequest,
            canSendM1, canSendM25, canSignAndSend, canViewApplicationStatus, hasNoDraftsInVib, hasPendingHPrescriptions,
            hasPendingItemsNotCreatedByUser, hasPendingM1WithoutHRefhjemmel, hasPendingM1sWithSpecialAtcGroup, hasPendingM1sWithoutRefusjonOnLib,
            hasPendingM5orM1WithSpecialAtcGroup, hasPendingM5orM1WithoutRefusjonOnLib, hasPendingMesssagesWithoutHRefhjemmel, isCommunicating, isDoingSignAndSend, isExiting,
            isProcessingM95Communications, isProcessingPllCommunications, isRegisteringAsMultidoseResponsibleAndM25Pending, isRfQueryButtonEnabled, isSamstemmingButtonEnabled,
            pendingPllIsUnchanged, queueBlockedByUnhandledCave, queueHasM1PendingMessages, queueHasM251PendingMessage, queueHasOnlyDraftsPending, registerPllOnNextRfQuery,
            showPrintEmptyKurveEquipmentOption, showPrintEmptyKurveSubmenu, signingQueueHasDeliveryRequest;
        /// <summary>
        /// Null means the value is not known yet for the current context.
        /// </summary>
        private bool? patientHasDraftHelfoWhenLoaded, patientHasSigningQueueEntriesWhenLoaded;
        private int numberOfDraftM5s, numberOfM1FaxMessages, numberOfM1Messages, numberOfM5Messages, numberOfMessagesToPrint, numberOfMessagesToSign;
        private string cannotSendM1Tooltip, confirmAdmissionVibCaption, confirmAfterChangeCaption, confirmDischargeVibCaption, confirmPreliminaryAdmissionVibCaption,
            createPllForPatientTooltip, printActualLibTooltip, printActualVibTooltip, printButtonTooltip, printDagensEResepter, printReseptButtonTooltip, samstemmingButtonTooltip,
            signAndSendButtonTooltip, signerSendButtonText, signingQueueCountM1Text, signingQueueCountM5Text;
        private Visibility copyToClipBoardAndVibConfirmationButtonVisible, copyVibToClipboardVisibility, createPllForPatientVisibility, inboxReportButtonVisibility, libAfterChangeVisibility, logoutButtonVisibility,
            previousContextButtonVisibility, printAkJournalVisibility, printDosettsVisibility, printEmptyLibOnKurveFormSubmenuVisibility, printEmptyLibOnKurveFormVisibility,
            printLibOnKurveFormVisibility, printLibOnPloFormVisibility, printLibVibVisibility, showRecallInfoVisibility, signingQueueCountM25Visibility,
            vibAdmissionDischargeVisibility, vibAdmissionVisibility, vibConfirmationVisibility, vibPreliminaryVisibility;

        /// <summary>
        /// Every property from here on stores through Set, so the view is notified on each
        /// assignment, including assignments of the same value.
        /// </summary>
        public bool CanConfirmVib { get => canConfirmVib; set => Set(ref canConfirmVib, value, nameof(CanConfirmVib)); }
        public bool CanCreateDeliveryRequest { get => canCreateDeliveryRequest; set => Set(ref canCreateDeliveryRequest, value, nameof(CanCreateDeliveryRequest)); }
        public bool CanCreatePllForPatient { get => canCreatePllForPatient; set => Set(ref canCreatePllForPatient, value, nameof(CanCreatePllForPatient)); }
        public bool CanLogout { get => canLogout; set => Set(ref canLogout, value, nameof(CanLogout)); }
        public bool CanPrintReseptQueue { get => canPrintReseptQueue; set => Set(ref canPrintReseptQueue, value, nameof(CanPrintReseptQueue)); }
        public bool CanProceedFromOwner { get => canProceedFromOwner; set => Set(ref canProceedFromOwner, value, nameof(CanProceedFromOwner)); }
        public bool CanRemoveDeliveryRequest { get => canRemoveDeliveryRequest; set => Set(ref canRemoveDeliveryRequest, value, nameof(CanRemoveDeliveryRequest)); }
        public bool CanSendM1 { get => canSendM1; set => Set(ref canSendM1, value, nameof(CanSendM1)); }
        public bool CanSendM25 { get => canSendM25; set => Set(ref canSendM25, value, nameof(CanSendM25)); }
        public bool CanSignAndSend { get => canSignAndSend; set => Set(ref canSignAndSend, value, nameof(CanSignAndSend)); }
        public bool CanViewApplicationStatus { get => canViewApplicationStatus; set => Set(ref canViewApplicationStatus, value, nameof(CanViewApplicationStatus)); }
        public Visibility CopyToClipBoardAndVibConfirmationButtonVisible { get => copyToClipBoardAndVibConfirmationButtonVisible; set => Set(ref copyToClipBoardAndVibConfirmationButtonVisible, value, nameof(CopyToClipBoardAndVibConfirmationButtonVisible)); }
        public bool HasNoDraftsInVib { get => hasNoDraftsInVib; set => Set(ref hasNoDraftsInVib, value, nameof(HasNoDraftsInVib)); }
        public bool HasPendingHPrescriptions { get => hasPendingHPrescriptions; set => Set(ref hasPendingHPrescriptions, value, nameof(HasPendingHPrescriptions)); }
        public bool HasPendingItemsNotCreatedByUser { get => hasPendingItemsNotCreatedByUser; set => Set(ref hasPendingItemsNotCreatedByUser, value, nameof(HasPendingItemsNotCreatedByUser)); }
        public bool HasPendingM1WithoutHRefhjemmel { get => hasPendingM1WithoutHRefhjemmel; set => Set(ref hasPendingM1WithoutHRefhjemmel, value, nameof(HasPendingM1WithoutHRefhjemmel)); }
        public bool HasPendingM1sWithSpecialAtcGroup { get => hasPendingM1sWithSpecialAtcGroup; set => Set(ref hasPendingM1sWithSpecialAtcGroup, value, nameof(HasPendingM1sWithSpecialAtcGroup)); }
        public bool HasPendingM1sWithoutRefusjonOnLib { get => hasPendingM1sWithoutRefusjonOnLib; set => Set(ref hasPendingM1sWithoutRefusjonOnLib, value, nameof(HasPendingM1sWithoutRefusjonOnLib)); }
        public bool HasPendingM5orM1WithSpecialAtcGroup { get => hasPendingM5orM1WithSpecialAtcGroup; set => Set(ref hasPendingM5orM1WithSpecialAtcGroup, value, nameof(HasPendingM5orM1WithSpecialAtcGroup)); }
        public bool HasPendingM5orM1WithoutRefusjonOnLib { get => hasPendingM5orM1WithoutRefusjonOnLib; set => Set(ref hasPendingM5orM1WithoutRefusjonOnLib, value, nameof(HasPendingM5orM1WithoutRefusjonOnLib)); }
        public bool HasPendingMesssagesWithoutHRefhjemmel { get => hasPendingMesssagesWithoutHRefhjemmel; set => Set(ref hasPendingMesssagesWithoutHRefhjemmel, value, nameof(HasPendingMesssagesWithoutHRefhjemmel)); }
        public bool IsCommunicating { get => isCommunicating; set => Set(ref isCommunicating, value, nameof(IsCommunicating)); }
        public bool IsDoingSignAndSend { get => isDoingSignAndSend; set => Set(ref isDoingSignAndSend, value, nameof(IsDoingSignAndSend)); }
        public bool IsExiting { get => isExiting; set => Set(ref isExiting, value, nameof(IsExiting)); }
        public bool IsProcessingM95Communications { get => isProcessingM95Communications; set => Set(ref isProcessingM95Communications, value, nameof(IsProcessingM95Communications)); }
        public bool IsProcessingPllCommunications { get => isProcessingPllCommunications; set => Set(ref isProcessingPllCommunications, value, nameof(IsProcessingPllCommunications)); }
        public bool IsRegisteringAsMultidoseResponsibleAndM25Pending { get => isRegisteringAsMultidoseResponsibleAndM25Pending; set => Set(ref isRegisteringAsMultidoseResponsibleAndM25Pending, value, nameof(IsRegisteringAsMultidoseResponsibleAndM25Pending)); }
        public bool IsRfQueryButtonEnabled { get => isRfQueryButtonEnabled; set => Set(ref isRfQueryButtonEnabled, value, nameof(IsRfQueryButtonEnabled)); }
        public bool IsSamstemmingButtonEnabled { get => isSamstemmingButtonEnabled; set => Set(ref isSamstemmingButtonEnabled, value, nameof(IsSamstemmingButtonEnabled)); }
        public bool PendingPllIsUnchanged { get => pendingPllIsUnchanged; set => Set(ref pendingPllIsUnchanged, value, nameof(PendingPllIsUnchanged)); }
        public bool QueueBlockedByUnhandledCave { get => queueBlockedByUnhandledCave; set => Set(ref queueBlockedByUnhandledCave, value, nameof(QueueBlockedByUnhandledCave)); }
        public bool QueueHasM1PendingMessages { get => queueHasM1PendingMessages; set => Set(ref queueHasM1PendingMessages, value, nameof(QueueHasM1PendingMessages)); }
        public bool QueueHasM251PendingMessage { get => queueHasM251PendingMessage; set => Set(ref queueHasM251PendingMessage, value, nameof(QueueHasM251PendingMessage)); }
        public bool QueueHasOnlyDraftsPending { get => queueHasOnlyDraftsPending; set => Set(ref queueHasOnlyDraftsPending, value, nameof(QueueHasOnlyDraftsPending)); }
        public bool RegisterPllOnNextRfQuery { get => registerPllOnNextRfQuery; set => Set(ref registerPllOnNextRfQuery, value, nameof(RegisterPllOnNextRfQuery)); }
        public bool ShowPrintEmptyKurveEquipmentOption { get => showPrintEmptyKurveEquipmentOption; set => Set(ref showPrintEmptyKurveEquipmentOption, value, nameof(ShowPrintEmptyKurveEquipmentOption)); }
        public bool ShowPrintEmptyKurveSubmenu { get => showPrintEmptyKurveSubmenu; set => Set(ref showPrintEmptyKurveSubmenu, value, nameof(ShowPrintEmptyKurveSubmenu)); }
        public bool SigningQueueHasDeliveryRequest { get => signingQueueHasDeliveryRequest; set => Set(ref signingQueueHasDeliveryRequest, value, nameof(SigningQueueHasDeliveryRequest)); }
        /// <summary>
        /// Holds the patient's Helfo draft flag as it stood at the last context change. It is null
        /// when there was no patient.
        /// </summary>
        public bool? PatientHasDraftHelfoWhenLoaded { get => patientHasDraftHelfoWhenLoaded; set => Set(ref patientHasDraftHelfoWhenLoaded, value, nameof(PatientHasDraftHelfoWhenLoaded)); }
        /// <summary>
        /// Cleared to null on each context change. This block only sets it there.
        /// </summary>
        public bool? PatientHasSigningQueueEntriesWhenLoaded { get => patientHasSigningQueueEntriesWhenLoaded; set => Set(ref patientHasSigningQueueEntriesWhenLoaded, value, nameof(PatientHasSigningQueueEntriesWhenLoaded)); }
        /// <summary>
        /// The counts and texts that follow are written by the parts of this class that process
        /// signing queue counts.
        /// </summary>
        public int NumberOfDraftM5s { get => numberOfDraftM5s; set => Set(ref numberOfDraftM5s, value, nameof(NumberOfDraftM5s)); }
        public int NumberOfM1FaxMessages { get => numberOfM1FaxMessages; set => Set(ref numberOfM1FaxMessages, value, nameof(NumberOfM1FaxMessages)); }
        public int NumberOfM1Messages { get => numberOfM1Messages; set => Set(ref numberOfM1Messages, value, nameof(NumberOfM1Messages)); }
        public int NumberOfM5Messages { get => numberOfM5Messages; set => Set(ref numberOfM5Messages, value, nameof(NumberOfM5Messages)); }
        public int NumberOfMessagesToPrint { get => numberOfMessagesToPrint; set => Set(ref numberOfMessagesToPrint, value, nameof(NumberOfMessagesToPrint)); }
        public int NumberOfMessagesToSign { get => numberOfMessagesToSign; set => Set(ref numberOfMessagesToSign, value, nameof(NumberOfMessagesToSign)); }
        public string CannotSendM1Tooltip { get => cannotSendM1Tooltip; set => Set(ref cannotSendM1Tooltip, value, nameof(CannotSendM1Tooltip)); }
        public string ConfirmAdmissionVibCaption { get => confirmAdmissionVibCaption; set => Set(ref confirmAdmissionVibCaption, value, nameof(ConfirmAdmissionVibCaption)); }
        public string ConfirmAfterChangeCaption { get => confirmAfterChangeCaption; set => Set(ref confirmAfterChangeCaption, value, nameof(ConfirmAfterChangeCaption)); }
        public string ConfirmDischargeVibCaption { get => confirmDischargeVibCaption; set => Set(ref confirmDischargeVibCaption, value, nameof(ConfirmDischargeVibCaption)); }
        public string ConfirmPreliminaryAdmissionVibCaption { get => confirmPreliminaryAdmissionVibCaption; set => Set(ref confirmPreliminaryAdmissionVibCaption, value, nameof(ConfirmPreliminaryAdmissionVibCaption)); }
        public string CreatePllForPatientTooltip { get => createPllForPatientTooltip; set => Set(ref createPllForPatientTooltip, value, nameof(CreatePllForPatientTooltip)); }
        public string PrintActualLibTooltip { get => printActualLibTooltip; set => Set(ref printActualLibTooltip, value, nameof(PrintActualLibTooltip)); }
        public string PrintActualVibTooltip { get => printActualVibTooltip; set => Set(ref printActualVibTooltip, value, nameof(PrintActualVibTooltip)); }
        public string PrintButtonTooltip { get => printButtonTooltip; set => Set(ref printButtonTooltip, value, nameof(PrintButtonTooltip)); }
        public string PrintDagensEResepter { get => printDagensEResepter; set => Set(ref printDagensEResepter, value, nameof(PrintDagensEResepter)); }
        public string PrintReseptButtonTooltip { get => printReseptButtonTooltip; set => Set(ref printReseptButtonTooltip, value, nameof(PrintReseptButtonTooltip)); }
        public string SamstemmingButtonTooltip { get => samstemmingButtonTooltip; set => Set(ref samstemmingButtonTooltip, value, nameof(SamstemmingButtonTooltip)); }
        public string SignAndSendButtonTooltip { get => signAndSendButtonTooltip; set => Set(ref signAndSendButtonTooltip, value, nameof(SignAndSendButtonTooltip)); }
        public string SignerSendButtonText { get => signerSendButtonText; set => Set(ref signerSendButtonText, value, nameof(SignerSendButtonText)); }
        public string SigningQueueCountM1Text { get => signingQueueCountM1Text; set => Set(ref signingQueueCountM1Text, value, nameof(SigningQueueCountM1Text)); }
        public string SigningQueueCountM5Text { get => signingQueueCountM5Text; set => Set(ref signingQueueCountM5Text, value, nameof(SigningQueueCountM5Text)); }
        /// <summary>
        /// The Visibility properties start at the enum's default value until another part of this
        /// class sets them.
        /// </summary>
        public Visibility CopyVibToClipboardVisibility { get => copyVibToClipboardVisibility; set => Set(ref copyVibToClipboardVisibility, value, nameof(CopyVibToClipboardVisibility)); }
        public Visibility CreatePllForPatientVisibility { get => createPllForPatientVisibility; set => Set(ref createPllForPatientVisibility, value, nameof(CreatePllForPatientVisibility)); }
        public Visibility InboxReportButtonVisibility { get => inboxReportButtonVisibility; set => Set(ref inboxReportButtonVisibility, value, nameof(InboxReportButtonVisibility)); }
        public Visibility LibAfterChangeVisibility { get => libAfterChangeVisibility; set => Set(ref libAfterChangeVisibility, value, nameof(LibAfterChangeVisibility)); }
        public Visibility LogoutButtonVisibility { get => logoutButtonVisibility; set => Set(ref logoutButtonVisibility, value, nameof(LogoutButtonVisibility)); }
        public Visibility PreviousContextButtonVisibility { get => previousContextButtonVisibility; set => Set(ref previousContextButtonVisibility, value, nameof(PreviousContextButtonVisibility)); }
        public Visibility PrintAkJournalVisibility { get => printAkJournalVisibility; set => Set(ref printAkJournalVisibility, value, nameof(PrintAkJournalVisibility)); }
        public Visibility PrintDosettsVisibility { get => printDosettsVisibility; set => Set(ref printDosettsVisibility, value, nameof(PrintDosettsVisibility)); }
        public Visibility PrintEmptyLibOnKurveFormSubmenuVisibility { get => printEmptyLibOnKurveFormSubmenuVisibility; set => Set(ref printEmptyLibOnKurveFormSubmenuVisibility, value, nameof(PrintEmptyLibOnKurveFormSubmenuVisibility)); }
        public Visibility PrintEmptyLibOnKurveFormVisibility { get => printEmptyLibOnKurveFormVisibility; set => Set(ref printEmptyLibOnKurveFormVisibility, value, nameof(PrintEmptyLibOnKurveFormVisibility)); }
        public Visibility PrintLibOnKurveFormVisibility { get => printLibOnKurveFormVisibility; set => Set(ref printLibOnKurveFormVisibility, value, nameof(PrintLibOnKurveFormVisibility)); }
        public Visibility PrintLibOnPloFormVisibility { get => printLibOnPloFormVisibility; set => Set(ref printLibOnPloFormVisibility, value, nameof(PrintLibOnPloFormVisibility)); }
        public Visibility PrintLibVibVisibility { get => printLibVibVisibility; set => Set(ref printLibVibVisibility, value, nameof(PrintLibVibVisibility)); }
        public Visibility ShowRecallInfoVisibility { get => showRecallInfoVisibility; set => Set(ref showRecallInfoVisibility, value, nameof(ShowRecallInfoVisibility)); }
        public Visibility SigningQueueCountM25Visibility { get => signingQueueCountM25Visibility; set => Set(ref signingQueueCountM25Visibility, value, nameof(SigningQueueCountM25Visibility)); }
        public Visibility VibAdmissionDischargeVisibility { get => vibAdmissionDischargeVisibility; set => Set(ref vibAdmissionDischargeVisibility, value, nameof(VibAdmissionDischargeVisibility)); }
        public Visibility VibAdmissionVisibility { get => vibAdmissionVisibility; set => Set(ref vibAdmissionVisibility, value, nameof(VibAdmissionVisibility)); }
        public Visibility VibConfirmationVisibility { get => vibConfirmationVisibility; set => Set(ref vibConfirmationVisibility, value, nameof(VibConfirmationVisibility)); }
        public Visibility VibPreliminaryVisibility { get => vibPreliminaryVisibility; set => Set(ref vibPreliminaryVisibility, value, nameof(VibPreliminaryVisibility)); }

        #endregion
    }
}
