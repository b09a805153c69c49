/*
 * Runs the dialog that reconciles a patient's local LIB and cave records against the RF, KJ and
 * M25 data in a LookupResponse. Initialize must run first. It sorts each LIB pair into
 * LibPrescriptions or RfPrescriptions through ConvertItems, builds the cave rows, and sets the
 * filters, captions and whole-LIB button state. After that, row viewers raise PropertyChanged with
 * action names. PairEventHandler and SingleItemEventHandler pass these to the action handlers,
 * then refresh the per-row actions and the whole-LIB availability. Session state kept in
 * itemsRecalledInThisSession, reseptIdsToRemove, CaveUndos and the removal flags is consumed by
 * Close, which removes and reloads prescriptions in S00 and notifies listeners.
 */
using VALMEBEX.Client.Framework;
namespace FM.Client.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Threading;

    using FM.Client.Framework;
    using FM.Client.Model;
    using FM.Client.View.Presenters;
    using FM.Client.ViewModel.HelperClasses;
    using FM.Client.ViewModel.HelperClasses.Common;
    using FM.Client.ViewModel.HelperClasses.S00;
    using FM.Client.ViewModel.HelperClasses.S09;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;

    /// <summary>
    /// CanContextChange lets the context switch only when cave rows are handled and seen and
    /// CanClose is true, so leaving the patient is held to the same rules as the close button.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS09)]
    public class S09SamstemmingViewModel : ContextAwareViewModelBase<S09SamstemmingViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        #region Fields and Properties

        /// <summary>
        /// Recalls made during this dialog session. Any change recomputes the close button caption
        /// through ItemsRecalledChanged. Close uses the list to send M5 messages or to queue resept
        /// IDs for removal, to seponate M25 items and to disable undo on linked rows. A successful
        /// cancel of the discharge clears it.
        /// </summary>
        private readonly ObservableCollection<SamstemmingItem> itemsRecalledInThisSession = new ObservableCollection<SamstemmingItem>();

        /// <summary>
        /// Resept IDs that Close removes from S00 and then reloads. The same list instance is
        /// passed to libActionsHandler.PerformAction on every action, so the handler and Close
        /// share it. A successful discharge cancel clears it.
        /// </summary>
        private readonly IList<string> reseptIdsToRemove = new List<string>();

        private readonly IViewNavigator navigator;

        private readonly IStartWebBrowser startWebBrowser;

        private readonly IFilterSamstemmingLibItems filterSamstemmingLibItems;

        private readonly IClock clock;

        private readonly IS35PrescriptionAndDeliveryMsgPresenter showPrescriptionAndDeliveryDetails;

        private readonly IViewAndModelProvider provider;

        private readonly IS60ProgressPresenter s60ProgressPresenter;

        private readonly IHandleCaveSamstemmingActions handleCaveActions;

        private readonly IProcessSamstemmingService processSamstemmingService;

        private readonly IWantNotificationOnSamstemming samstemmingNotifier;

        private readonly IMessageBoxPresenter messageBoxPresenter;

        private readonly IRfStatusInformationProvider rfStatusIconProvider;

        private readonly ILibSamstemmingActionHandler libActionsHandler;

        private readonly IConfigurationService configurationService;

        private readonly ICaveTooltipDecorator caveTooltipDecorator;

        private readonly IUpdateSamstemmingActions updateSamstemmingActions;

        private readonly IM95SenderService m95SenderService;

        private readonly IPatientService patientService;

        private readonly IShowMedicationWarnings showMedicationWarnings;

        private readonly IVibService vibService;

        private readonly IUndoSamstemmingActions samstemmingActionsUndoer;

        private readonly IAkJournalService akJournalService;

        private readonly ICodingSystems codingSystems;

        private readonly ISamstemmingSorting sorting;

        private readonly IKnowWhenVIBChanges vibChangesProvider;

        private readonly IDraftChainTextProvider draftChainTextProvider;

        private readonly ICheckUserPrivilege checkUserPrivilege;

        private readonly IUserService userService;

        private readonly IRfQueryHandler rfQueryHandler;

        private readonly IPatientDischargeService patientDischargeService;

        private readonly IMainViewProvider mainViewProvider;

        private readonly IS22SignAndSendPrescriptionPresenter s22SignAndSendPrescriptionPresenter;

        private string title;

        /// <summary>
        /// Raw pairs from the lookup, or from RefreshCaveItemsForPairs after a cave change.
        /// ConvertItems builds the row viewers from this list, and ShowWarningsForSingleItem reads
        /// it to list the patient's other drugs.
        /// </summary>
        private IList<SamstemmingLibPair> libitems;

        private ObservableCollection<SamstemmingRowViewer> libprescriptions;

        /// <summary>
        /// Default view over LibPrescriptions. ApplyFilter sets its Filter. ConvertItems replaces
        /// the collection, so it also fetches a new default view, and the filter has to be applied
        /// again afterwards.
        /// </summary>
        private ListCollectionView libprescriptionscollectionview;

        private ObservableCollection<SamstemmingRowViewer> rfprescriptions;

        /// <summary>
        /// Default view over RfPrescriptions. It always gets the same filter predicate as the LIB
        /// view.
        /// </summary>
        private ListCollectionView rfprescriptionscollectionview;

        private ObservableCollection<SamstemmingCaveRowViewer> caves;

        private string libdate;

        private string reseptinfoupdatedate;

        private string caveinformationmessage;

        private string libinformationmessage;

        private IList<Hyperlink> hyperlinks;

        private string externalinformationsourcestooltip;

        private string senderandorganization;

        private bool showlib;

        private bool showcave;

        private string cavebuttontext;

        /// <summary>
        /// Set once in Initialize. It is true only when the LIB tab is shown and no cave row asks
        /// for attention first.
        /// </summary>
        private bool selectlib;

        private bool canclose;

        private bool cavewasseen;

        /// <summary>
        /// Nothing in this class sets this. SetCanClose requires it to be true before CanClose can
        /// become true, and uses it to pick the close tooltip.
        /// </summary>
        private bool libwasseen;

        private string canviewlibsamstemmingorclosetooltip;

        private string closetooltip;

        private string closebuttoncaption;

        private bool showwholeliboperations;

        private bool canreplacelocallibwithrflib;

        private bool canaddrflibtolocallib;

        private bool canremovelocallib;

        private string m25detailstooltip;

        /// <summary>
        /// Preferred source for ViewM25Messages. The M25 message ID below is used only when this
        /// one is null or empty.
        /// </summary>
        private string m911MsgId;

        private Guid? m25MessageId;

        private bool isRegisteringAsMultidoseAnsvarlig;

        private bool patienthasactiveakjournal;

        /// <summary>
        /// Taken from the clock once per Initialize. Every cave row viewer gets this value,
        /// including rows rebuilt later in UpdateCaveSamstemming, so all of them compare against
        /// the same session start.
        /// </summary>
        private DateTime startOfCurrentSamstemmingSession;

        private string prescriptionsinrfcaption;

        private bool m912hasm25;

        private bool libinrfisempty;

        private string locallibheading;

        /// <summary>
        /// Heading saved just before a whole-LIB removal replaces LocalLibHeading.
        /// CheckIfAnyActionOccurredAndUpdateWholeLibOperationsAvailability puts it back once an
        /// active local item exists again.
        /// </summary>
        private string locallibheadingold;

        private Visibility showrfresepter;

        private string externalcavedisclaimer;

        private Visibility m25detailsvisibility;

        private string replacelocallibwithrftooltip;

        private string addrflibtolocallibtooltip;

        private string removelocallibtooltip;

        private bool ischeckedfilterremoved;

        private Visibility filterremovedvisibility;

        private string senderandorganizationtooltip;

        private Visibility canreplacelocallibvisibility;

        private Visibility canremovelocallibvisibility;

        private bool ishelpexpanded;

        private bool cancancel;

        private Visibility backtoepjvisibility;

        /// <summary>
        /// Longest removal comment the required-text prompt in ExecuteRemoveLocalLib accepts.
        /// </summary>
        private const int MaximumCommentLengthWhenRemovingLocalLib = 200;

        /// <summary>
        /// Set at the end of Initialize. UpdateLibListWithCaves does nothing until it is true.
        /// </summary>
        private bool hasInitialized = false;

        /// <summary>
        /// When true, the remove-local-LIB button is collapsed, both in Initialize and after the
        /// automatic removals in InitLibActions.
        /// </summary>
        private bool hasPendingOrHasReceivedPll;

        private bool signingQueueHasPendingMessages;

        /// <summary>
        /// Set after any successful whole-LIB or automatic removal. From then on, the post-action
        /// check keeps the removed-items filter and the heading in line with what remains.
        /// </summary>
        private bool hasRemovedLocalLib;

        /// <summary>
        /// Kept from Initialize for its IsKjLookup flag in server removals, and so InitLibActions
        /// can run again after a cave change.
        /// </summary>
        private LookupResponse lookupResponse;

        /// <summary>
        /// True while ExecuteRemoveLocalLib runs as part of a replace. Every PerformAction call
        /// gets it. It is reset after a replace finishes or a removal fails, and while it is set
        /// the post-action check leaves the removed-items filter alone.
        /// </summary>
        private bool isReplacingLocalLib;

        /// <summary>
        /// Copied from the lookup's patient discharge state. It changes the close caption, routes
        /// Close through discharge completion, and limits which local rows can take part in
        /// linking.
        /// </summary>
        private bool hasPatientDischarge;

        private bool stopRunningCaveUpdate = false;

        /// <summary>
        /// Handed to every cave row viewer. It is true for automatic runs, or when PLL is not
        /// maintained and a discharge is active.
        /// </summary>
        private bool caveHandlingIrrelevant;

        private bool hasUnhandledExternalCave;

        private bool iscavebuttonenabled;

        private bool ischeckedhiderecalled;

        private bool ischeckedhidefullydelivered;

        private string filterrecalledcheckboxlabel;

        private string filterfullydeliveredlabel;

        /// <summary>
        /// Fixed in Initialize. When false, UpdateWholeLibAvailability disables every whole-LIB
        /// operation with the stale-data reason.
        /// </summary>
        private bool hasValidRfKjData;

        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public IList<SamstemmingLibPair> LibItems
        {
            get
            {
                return libitems;
            }

            set
            {
                libitems = value;
                RaisePropertyChanged(() => LibItems);
            }
        }

        public ObservableCollection<SamstemmingRowViewer> LibPrescriptions
        {
            get
            {
                return libprescriptions;
            }

            set
            {
                libprescriptions = value;
                RaisePropertyChanged(() => LibPrescriptions);
            }
        }

        public ListCollectionView LibPrescriptionsCollectionView
        {
            get
            {
                return libprescriptionscollectionview;
            }

            set
            {
                libprescriptionscollectionview = value;
                RaisePropertyChanged(() => LibPrescriptionsCollectionView);
            }
        }

        public ObservableCollection<SamstemmingRowViewer> RfPrescriptions
        {
            get
            {
                return rfprescriptions;
            }

            set
            {
                rfprescriptions = value;
                RaisePropertyChanged(() => RfPrescriptions);
            }
        }

        public ListCollectionView RfPrescriptionsCollectionView
        {
            get
            {
                return rfprescriptionscollectionview;
            }

            set
            {
                rfprescriptionscollectionview = value;
                RaisePropertyChanged(() => RfPrescriptionsCollectionView);
            }
        }

        public ObservableCollection<SamstemmingCaveRowViewer> Caves
        {
            get
            {
                return caves;
            }

            set
            {
                caves = value;
                RaisePropertyChanged(() => Caves);
            }
        }

        public string LibDate
        {
            get
            {
                return libdate;
            }

            set
            {
                libdate = value;
                RaisePropertyChanged(() => LibDate);
            }
        }

        public string ReseptInfoUpdateDate
        {
            get
            {
                return reseptinfoupdatedate;
            }

            set
            {
                reseptinfoupdatedate = value;
                RaisePropertyChanged(() => ReseptInfoUpdateDate);
            }
        }

        public string CaveInformationMessage
        {
            get
            {
                return caveinformationmessage;
            }

            set
            {
                caveinformationmessage = value;
                RaisePropertyChanged(() => CaveInformationMessage);
            }
        }

        public string LibInformationMessage
        {
            get
            {
                return libinformationmessage;
            }

            set
            {
                libinformationmessage = value;
                RaisePropertyChanged(() => LibInformationMessage);
            }
        }

        public IList<Hyperlink> Hyperlinks
        {
            get
            {
                return hyperlinks;
            }

            set
            {
                hyperlinks = value;
                RaisePropertyChanged(() => Hyperlinks);
            }
        }

        public string ExternalInformationSourcesTooltip
        {
            get
            {
                return externalinformationsourcestooltip;
            }

            set
            {
                externalinformationsourcestooltip = value;
                RaisePropertyChanged(() => ExternalInformationSourcesTooltip);
            }
        }

        public string SenderAndOrganization
        {
            get
            {
                return senderandorganization;
            }

            set
            {
                senderandorganization = value;
                RaisePropertyChanged(() => SenderAndOrganization);
            }
        }

        /// <summary>
        /// True when the lookup asks for the LIB tab. Most of the LIB setup in Initialize, and the
        /// timer in ViewLibSamstemmingOrClose, depend on it.
        /// </summary>
        public bool ShowLib
        {
            get
            {
                return showlib;
            }

            set
            {
                showlib = value;
                RaisePropertyChanged(() => ShowLib);
            }
        }

        /// <summary>
        /// Set in Initialize. The cave rows, CaveUndos and the cave button state are built only
        /// when this is true.
        /// </summary>
        public bool ShowCave
        {
            get
            {
                return showcave;
            }

            set
            {
                showcave = value;
                RaisePropertyChanged(() => ShowCave);
            }
        }

        public string CaveButtonText
        {
            get
            {
                return cavebuttontext;
            }

            set
            {
                cavebuttontext = value;
                RaisePropertyChanged(() => CaveButtonText);
            }
        }

        /// <summary>
        /// Tells the view to open on the LIB tab. It is true only when there is no cave tab, or
        /// when no cave row is unhandled or updated automatically.
        /// </summary>
        public bool SelectLib
        {
            get
            {
                return selectlib;
            }

            set
            {
                selectlib = value;
                RaisePropertyChanged(() => SelectLib);
            }
        }

        /// <summary>
        /// Recomputed by SetCanClose. ViewLibSamstemmingOrClose forces it to false for about a
        /// second before recomputing it.
        /// </summary>
        public bool CanClose
        {
            get
            {
                return canclose;
            }

            set
            {
                canclose = value;
                RaisePropertyChanged(() => CanClose);
            }
        }

        public bool CaveWasSeen
        {
            get
            {
                return cavewasseen;
            }

            set
            {
                cavewasseen = value;
                RaisePropertyChanged(() => CaveWasSeen);
            }
        }

        public bool LibWasSeen
        {
            get
            {
                return libwasseen;
            }

            set
            {
                libwasseen = value;
                RaisePropertyChanged(() => LibWasSeen);
            }
        }

        public string CanViewLibSamstemmingOrCloseTooltip
        {
            get
            {
                return canviewlibsamstemmingorclosetooltip;
            }

            set
            {
                canviewlibsamstemmingorclosetooltip = value;
                RaisePropertyChanged(() => CanViewLibSamstemmingOrCloseTooltip);
            }
        }

        public string CloseTooltip
        {
            get
            {
                return closetooltip;
            }

            set
            {
                closetooltip = value;
                RaisePropertyChanged(() => CloseTooltip);
            }
        }

        public string CloseButtonCaption
        {
            get
            {
                return closebuttoncaption;
            }

            set
            {
                closebuttoncaption = value;
                RaisePropertyChanged(() => CloseButtonCaption);
            }
        }

        /// <summary>
        /// True when configuration allows whole-LIB operations and the user has the privilege. It
        /// decides whether the replace and remove buttons are visible.
        /// </summary>
        public bool ShowWholeLibOperations
        {
            get
            {
                return showwholeliboperations;
            }

            set
            {
                showwholeliboperations = value;
                RaisePropertyChanged(() => ShowWholeLibOperations);
            }
        }

        /// <summary>
        /// Whole-LIB button flags like this one only go from true to false through
        /// DisableWholeLibActionsIfSetAndUpdateTooltip and UpdateWholeLibAvailability. They return
        /// to true only in Initialize or in the post-action check, just before the blocking rules
        /// are applied again.
        /// </summary>
        public bool CanReplaceLocalLibWithRfLib
        {
            get
            {
                return canreplacelocallibwithrflib;
            }

            set
            {
                canreplacelocallibwithrflib = value;
                RaisePropertyChanged(() => CanReplaceLocalLibWithRfLib);
            }
        }

        public bool CanAddRfLibToLocalLib
        {
            get
            {
                return canaddrflibtolocallib;
            }

            set
            {
                canaddrflibtolocallib = value;
                RaisePropertyChanged(() => CanAddRfLibToLocalLib);
            }
        }

        public bool CanRemoveLocalLib
        {
            get
            {
                return canremovelocallib;
            }

            set
            {
                canremovelocallib = value;
                RaisePropertyChanged(() => CanRemoveLocalLib);
            }
        }

        public string M25DetailsTooltip
        {
            get
            {
                return m25detailstooltip;
            }

            set
            {
                m25detailstooltip = value;
                RaisePropertyChanged(() => M25DetailsTooltip);
            }
        }

        public bool PatientHasActiveAkJournal
        {
            get
            {
                return patienthasactiveakjournal;
            }

            set
            {
                patienthasactiveakjournal = value;
                RaisePropertyChanged(() => PatientHasActiveAkJournal);
            }
        }

        public string PrescriptionsInRfCaption
        {
            get
            {
                return prescriptionsinrfcaption;
            }

            set
            {
                prescriptionsinrfcaption = value;
                RaisePropertyChanged(() => PrescriptionsInRfCaption);
            }
        }

        /// <summary>
        /// True only when the LIB tab is shown and the lookup has an M251 message or its LIB comes
        /// from a pharmacy. It chooses the RF list caption and can hide the RF list.
        /// </summary>
        public bool M912HasM25
        {
            get
            {
                return m912hasm25;
            }

            set
            {
                m912hasm25 = value;
                RaisePropertyChanged(() => M912HasM25);
            }
        }

        public bool LibInRfIsEmpty
        {
            get
            {
                return libinrfisempty;
            }

            set
            {
                libinrfisempty = value;
                RaisePropertyChanged(() => LibInRfIsEmpty);
            }
        }

        public string LocalLibHeading
        {
            get
            {
                return locallibheading;
            }

            set
            {
                locallibheading = value;
                RaisePropertyChanged(() => LocalLibHeading);
            }
        }

        public string LocalLibHeadingOld
        {
            get
            {
                return locallibheadingold;
            }

            set
            {
                locallibheadingold = value;
                RaisePropertyChanged(() => LocalLibHeadingOld);
            }
        }

        /// <summary>
        /// Collapsed by default in Initialize. It becomes visible unless the RF list is empty and
        /// M912HasM25 holds.
        /// </summary>
        public Visibility ShowRfResepter
        {
            get
            {
                return showrfresepter;
            }

            set
            {
                showrfresepter = value;
                RaisePropertyChanged(() => ShowRfResepter);
            }
        }

        public string ExternalCaveDisclaimer
        {
            get
            {
                return externalcavedisclaimer;
            }

            set
            {
                externalcavedisclaimer = value;
                RaisePropertyChanged(() => ExternalCaveDisclaimer);
            }
        }

        public Visibility M25DetailsVisibility
        {
            get
            {
                return m25detailsvisibility;
            }

            set
            {
                m25detailsvisibility = value;
                RaisePropertyChanged(() => M25DetailsVisibility);
            }
        }

        public string ReplaceLocalLibWithRfTooltip
        {
            get
            {
                return replacelocallibwithrftooltip;
            }

            set
            {
                replacelocallibwithrftooltip = value;
                RaisePropertyChanged(() => ReplaceLocalLibWithRfTooltip);
            }
        }

        public string AddRfLibtoLocalLibTooltip
        {
            get
            {
                return addrflibtolocallibtooltip;
            }

            set
            {
                addrflibtolocallibtooltip = value;
                RaisePropertyChanged(() => AddRfLibtoLocalLibTooltip);
            }
        }

        public string RemoveLocalLibTooltip
        {
            get
            {
                return removelocallibtooltip;
            }

            set
            {
                removelocallibtooltip = value;
                RaisePropertyChanged(() => RemoveLocalLibTooltip);
            }
        }

        /// <summary>
        /// Toggling it runs ForceVisibilityOfRemovedItems through the callback registered in
        /// InitializeCallbacks. The post-action check clears it once no removed local items remain.
        /// </summary>
        public bool IsCheckedFilterRemoved
        {
            get
            {
                return ischeckedfilterremoved;
            }

            set
            {
                ischeckedfilterremoved = value;
                RaisePropertyChanged(() => IsCheckedFilterRemoved);
            }
        }

        public Visibility FilterRemovedVisibility
        {
            get
            {
                return filterremovedvisibility;
            }

            set
            {
                filterremovedvisibility = value;
                RaisePropertyChanged(() => FilterRemovedVisibility);
            }
        }

        public string SenderAndOrganizationTooltip
        {
            get
            {
                return senderandorganizationtooltip;
            }

            set
            {
                senderandorganizationtooltip = value;
                RaisePropertyChanged(() => SenderAndOrganizationTooltip);
            }
        }

        public Visibility CanReplaceLocalLibVisibility
        {
            get
            {
                return canreplacelocallibvisibility;
            }

            set
            {
                canreplacelocallibvisibility = value;
                RaisePropertyChanged(() => CanReplaceLocalLibVisibility);
            }
        }

        public Visibility CanRemoveLocalLibVisibility
        {
            get
            {
                return canremovelocallibvisibility;
            }

            set
            {
                canremovelocallibvisibility = value;
                RaisePropertyChanged(() => CanRemoveLocalLibVisibility);
            }
        }

        public bool IsHelpExpanded
        {
            get
            {
                return ishelpexpanded;
            }

            set
            {
                ishelpexpanded = value;
                RaisePropertyChanged(() => IsHelpExpanded);
            }
        }

        public bool CanCancel
        {
            get
            {
                return cancancel;
            }

            set
            {
                cancancel = value;
                RaisePropertyChanged(() => CanCancel);
            }
        }

        public Visibility BackToEpjVisibility
        {
            get
            {
                return backtoepjvisibility;
            }

            set
            {
                backtoepjvisibility = value;
                RaisePropertyChanged(() => BackToEpjVisibility);
            }
        }

        public bool HasUnhandledExternalCave
        {
            get
            {
                return hasUnhandledExternalCave;
            }

            set
            {
                hasUnhandledExternalCave = value;
                RaisePropertyChanged(() => HasUnhandledExternalCave);
            }
        }

        public bool IsCaveButtonEnabled
        {
            get
            {
                return iscavebuttonenabled;
            }

            set
            {
                iscavebuttonenabled = value;
                RaisePropertyChanged(() => IsCaveButtonEnabled);
            }
        }

        /// <summary>
        /// Initialize sets this to true before the callbacks are registered. InitializeLib applies
        /// the filters directly, so the starting value takes effect anyway. Later toggles re-filter
        /// and recount through the callback.
        /// </summary>
        public bool IsCheckedHideRecalled
        {
            get
            {
                return ischeckedhiderecalled;
            }

            set
            {
                ischeckedhiderecalled = value;
                RaisePropertyChanged(() => IsCheckedHideRecalled);
            }
        }

        public bool IsCheckedHideFullyDelivered
        {
            get
            {
                return ischeckedhidefullydelivered;
            }

            set
            {
                ischeckedhidefullydelivered = value;
                RaisePropertyChanged(() => IsCheckedHideFullyDelivered);
            }
        }

        public string FilterRecalledCheckBoxLabel
        {
            get
            {
                return filterrecalledcheckboxlabel;
            }

            set
            {
                filterrecalledcheckboxlabel = value;
                RaisePropertyChanged(() => FilterRecalledCheckBoxLabel);
            }
        }

        public string FilterFullyDeliveredLabel
        {
            get
            {
                return filterfullydeliveredlabel;
            }

            set
            {
                filterfullydeliveredlabel = value;
                RaisePropertyChanged(() => FilterFullyDeliveredLabel);
            }
        }

        /// <summary>
        /// Prescription list that Close and CompleteDischargeAndClose update: they remove
        /// prescriptions, reload the patient and refresh signing queue counters.
        /// </summary>
        public IContainListOfPrescriptions S00 { get; set; }

        /// <summary>
        /// Set in Initialize from the pharmacy-LIB and M251 flags. ConvertItems uses it to send M25
        /// rows to the LIB list, and UpdateWholeLibAvailability disables replace when it is false.
        /// </summary>
        public bool HasM25Message { get; set; }

        /// <summary>
        /// One entry per cave ID, holding the first action taken on it in this session. It is
        /// created fresh in Initialize when the cave tab is shown. UpdateCaveSamstemming uses it to
        /// restore row state after the cave list is rebuilt from the server.
        /// </summary>
        public List<Tuple<Guid, CaveAction>> CaveUndos { get; set; }

        #endregion

        /// <summary>
        /// Only stores the injected services and listens for recall changes. No patient data is
        /// read until Initialize runs.
        /// </summary>
        public S09SamstemmingViewModel(
            IViewNavigator navigator,
            IStartWebBrowser startWebBrowser,
            IFilterSamstemmingLibItems filterSamstemmingLibItems,
            IViewAndModelProvider provider,
            IS60ProgressPresenter s60ProgressPresenter,
            IHandleCaveSamstemmingActions handleCaveActions,
            IWantNotificationOnSamstemming samstemmingNotifier,
            IMessageBoxPresenter messageBoxPresenter,
            IRfStatusInformationProvider rfStatusIconProvider,
            ILibSamstemmingActionHandler libActionsHandler,
            IConfigurationService configurationService,
            IProcessSamstemmingService processSamstemmingService,
            ICaveTooltipDecorator caveTooltipDecorator,
            IUpdateSamstemmingActions updateSamstemmingActions,
            IClock clock,
            IS35PrescriptionAndDeliveryMsgPresenter showPrescriptionAndDeliveryDetails,
            IM95SenderService m95SenderService,
            IPatientService patientService,
            IShowMedicationWarnings showMedicationWarnings,
            IVibService vibService,
            IUndoSamstemmingActions samstemmingActionsUndoer,
            IAkJournalService akJournalService,
            ICodingSystems codingSystems,
            ISamstemmingSorting sorting,
            IKnowWhenVIBChanges vibChangesProvider,
            IDraftChainTextProvider draftChainTextProvider,
            ICheckUserPrivilege checkUserPrivilege,
            IUserService userService,
            IRfQueryHandler rfQueryHandler,
            IPatientDischargeService patientDischargeService,
            IMainViewProvider mainViewProvider,
            IS22SignAndSendPrescriptionPresenter s22SignAndSendPrescriptionPresenter)
        {
            this.navigator = navigator;
            this.startWebBrowser = startWebBrowser;
            this.filterSamstemmingLibItems = filterSamstemmingLibItems;
            this.provider = provider;
            this.s60ProgressPresenter = s60ProgressPresenter;
            this.handleCaveActions = handleCaveActions;
            this.samstemmingNotifier = samstemmingNotifier;
            this.messageBoxPresenter = messageBoxPresenter;
            this.rfStatusIconProvider = rfStatusIconProvider;
            this.libActionsHandler = libActionsHandler;
            this.configurationService = configurationService;
            this.processSamstemmingService = processSamstemmingService;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.updateSamstemmingActions = updateSamstemmingActions;
            this.clock = clock;
            this.showPrescriptionAndDeliveryDetails = showPrescriptionAndDeliveryDetails;
            this.m95SenderService = m95SenderService;
            this.patientService = patientService;
            this.showMedicationWarnings = showMedicationWarnings;
            this.vibService = vibService;
            this.samstemmingActionsUndoer = samstemmingActionsUndoer;
            this.akJournalService = akJournalService;
            this.codingSystems = codingSystems;
            this.sorting = sorting;
            this.vibChangesProvider = vibChangesProvider;
            this.draftChainTextProvider = draftChainTextProvider;
            this.checkUserPrivilege = checkUserPrivilege;
            this.userService = userService;
            this.rfQueryHandler = rfQueryHandler;
            this.patientDischargeService = patientDischargeService;
            this.mainViewProvider = mainViewProvider;
            this.s22SignAndSendPrescriptionPresenter = s22SignAndSendPrescriptionPresenter;

            // Keeps the close caption in step with the number of recalls made in this session.
            this.itemsRecalledInThisSession.CollectionChanged += this.ItemsRecalledChanged;
        }

        /// <summary>
        /// During an active discharge the discharge caption set in Initialize is kept. Otherwise
        /// the caption is the close-and-recall text when at least one item was recalled and
        /// ShouldRecallOnClose holds. For example, with two recalls it shows S09CloseAndRecall, and
        /// after both are undone it falls back to S09CloseBtn. If the sender is not the expected
        /// collection, the count comparison is false and the plain caption is used.
        /// </summary>
        private void ItemsRecalledChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (!hasPatientDischarge)
            {
                this.CloseButtonCaption = ((sender as ObservableCollection<SamstemmingItem>)?.Count > 0 && this.ShouldRecallOnClose)
                ? I18N.S09CloseAndRecall
                : I18N.S09CloseBtn;
            }
        }

        /// <summary>
        /// Sets the dialog up for one session from a lookup. The order matters: flags the row code
        /// reads (HasM25Message, discharge, AK journal) are set before InitializeLib builds the
        /// rows, and whole-LIB availability is computed only after the rows exist. The method reads
        /// Context throughout, so a context must be assigned before calling it.
        /// </summary>
        public void Initialize(LookupResponse lookupResponse, bool automaticSamstemming)
        {
            // this should be reset each time we initialize/show the samstemming dialog
            this.IsCheckedHideRecalled = true;

            this.lookupResponse = lookupResponse;
            // Example: with automaticSamstemming false, PLL not maintained and an active
            // discharge, this is true. With PLL maintained it is false unless the run is
            // automatic.
            this.caveHandlingIrrelevant = automaticSamstemming || (!this.Context.IsPllMaintained && this.Context.PatientDischarge?.IsActive == true);

            // The M25 details button is hidden only when there is neither an M911 message ID nor
            // an M25 message ID.
            this.M25DetailsVisibility = string.IsNullOrEmpty(lookupResponse.M911MsgId) && !lookupResponse.M25MsgId.HasValue ? Visibility.Collapsed : Visibility.Visible;
            this.ShowLib = lookupResponse.ShowLibSamstemming;
            // The cave tab is shown when the lookup asks for it or has cave items, unless
            // configuration ignores PLL cave.
            this.ShowCave = (lookupResponse.ShowCaveSamstemming || lookupResponse.Samstemming.CaveItems.Any()) && !this.configurationService.IgnorePllCave;
            this.M912HasM25 = this.ShowLib && lookupResponse.Samstemming != null && (lookupResponse.Samstemming.HasM251Message || lookupResponse.Samstemming.IsLibFromPharmacy);
            // When a LIB tab follows the cave tab, the cave button reads "next". Otherwise it
            // closes the dialog.
            this.CaveButtonText = this.ShowLib ? I18N.S09CaveNextBtn : I18N.S09CloseBtn;
            // On a first call LibPrescriptions and RfPrescriptions are still null, and SetCanClose
            // counts null lists as handled. ConvertItems runs SetCanClose again once the rows
            // exist.
            this.SetCanClose();
            this.isRegisteringAsMultidoseAnsvarlig = lookupResponse.IsRegisteringAsMultidoseAnsvarlig;
            // Valid when the latest RF lookup info reports true in its first item, or when the
            // patient's last KJ lookup is younger than OpenSamstemmingTimeout. For example, with a
            // 30-minute timeout and a KJ lookup 10 minutes ago, this is true. At 40 minutes it
            // falls back to the RF lookup result.
            this.hasValidRfKjData = ((this.rfQueryHandler.GetLatestRfLookupInfo(this.Context)?.Item1) == true)
                || (this.Context.Patient.LastKjLookup.HasValue && this.clock.Now - this.Context.Patient.LastKjLookup.Value < this.configurationService.OpenSamstemmingTimeout);
            // && binds tighter than ||. This reads as (an M25 is queued AND the user should
            // maintain PLL) OR the lookup included M251 OR it included M252.
            this.hasPendingOrHasReceivedPll = this.patientService.IsAnM25InQueue(this.Context.Patient.Id)
                                             && this.checkUserPrivilege.ShouldMaintainPll(this.Context.User, this.Context.PllAvailability, this.Context.Patient.IsPll, this.Context.Patient.GetMultidoseDoctor(this.clock) != null, this.Context.Patient.LastM95WasLimited)
                                             || lookupResponse.IncludedM251
                                             || lookupResponse.IncludedM252;

            var userIsPrivileged = this.checkUserPrivilege.CanRemoveOrReplaceLIB(this.Context.User, this.configurationService.LocalOrganizationIsDentist());
            this.ShowWholeLibOperations = this.configurationService.ShowWholeLibOperationsInSamstemming && userIsPrivileged;
            this.CanReplaceLocalLibVisibility = this.ShowWholeLibOperations ? Visibility.Visible : Visibility.Collapsed;
            // The remove button needs the same privilege as replace, and is also hidden when PLL
            // messages are pending or were received.
            this.CanRemoveLocalLibVisibility = this.ShowWholeLibOperations && !this.hasPendingOrHasReceivedPll ? Visibility.Visible : Visibility.Collapsed;
            // All three whole-LIB flags start as true. UpdateWholeLibAvailability later in this
            // method turns off the ones that are blocked and gives each a reason tooltip.
            this.CanAddRfLibToLocalLib = this.CanRemoveLocalLib = this.CanReplaceLocalLibWithRfLib = true;
            this.startOfCurrentSamstemmingSession = this.clock.Now;
            // Must be set before InitializeLib below, because ConvertItems reads it to send each
            // pair to the LIB list or the RF list.
            this.HasM25Message = lookupResponse.Samstemming.IsLibFromPharmacy || lookupResponse.Samstemming.HasM251Message;
            this.ShowRfResepter = Visibility.Collapsed;
            // A single flag drives both the discharge state and whether the user may cancel the
            // discharge.
            this.hasPatientDischarge = this.CanCancel = lookupResponse.Patient.Discharge?.IsActive ?? false;
            this.BackToEpjVisibility = this.hasPatientDischarge ? Visibility.Visible : Visibility.Collapsed;
            this.CloseButtonCaption = this.hasPatientDischarge ? I18N.S09DischargeCloseButton : I18N.S09CloseBtn;

            if (this.ShowLib)
            {
                // Read before InitializeLib, because ConvertItems passes this value to
                // UpdateActions when it builds the rows.
                this.PatientHasActiveAkJournal = this.akJournalService.HasActiveAnticoagulantJournals(this.Context.Patient.Id);
                this.LibItems = lookupResponse.Samstemming.LibItems;
                this.InitializeLib(lookupResponse.Samstemming.IsLibFromPharmacy ? I18N.S09M252DetailsTooltip : I18N.S09M251DetailsTooltip);
                this.LibInRfIsEmpty = this.LibPrescriptions == null || !this.LibPrescriptions.Any();
                var rfIsNotEmpty = this.RfPrescriptions != null && this.RfPrescriptions.Any();
                // Caption choice. With M912HasM25 the LIB/RF header is used. Otherwise, when the
                // LIB list is empty and no pair has an external side, the empty header is used. In
                // all other cases the standard RF header is used.
                this.PrescriptionsInRfCaption = this.M912HasM25 ? I18N.S09RfPrescriptionHeaderLibRF : (this.LibInRfIsEmpty && this.LibItems?.Any(x => x?.External != null) != true ? I18N.S09EmptyRfPrescriptionHeader : I18N.S09RfPrescriptionHeader);
                this.ShowRfResepter = !rfIsNotEmpty && this.M912HasM25 ? Visibility.Collapsed : Visibility.Visible;
            }

            // True when any cave row was updated automatically. SelectLib then keeps the view on
            // the cave tab.
            var unhandledCave = false;
            if (ShowCave)
            {
                // Default disclaimer. It is switched to the external disclaimer as soon as one
                // cave pair has an external record.
                ExternalCaveDisclaimer = I18N.S09NoCaveInLIBinRF;
                // CaveUndos exists only when the cave tab is shown. UpdateCaveSamstemming, which
                // reads it, is wired only into the cave rows created here and in its own rebuild.
                CaveUndos = new List<Tuple<Guid, CaveAction>>();
                Caves = new ObservableCollection<SamstemmingCaveRowViewer>();
                foreach (var pair in lookupResponse.Samstemming.CaveItems)
                {
                    if (pair.External != null)
                    {
                        ExternalCaveDisclaimer = I18N.S09ExternalCaveDisclaimer;
                    }

                    // The cave row calls UpdateCaveSamstemming after an action, so this view model
                    // can record the action and rebuild or mark the list.
                    var pairViewer = new SamstemmingCaveRowViewer(
                        pair,
                        false,
                        this.Context.IsCaveEditingEnabled,
                        this.Context.Patient.Id,
                        this.startOfCurrentSamstemmingSession,
                        this.caveHandlingIrrelevant,
                        null,
                        null,
                        this.handleCaveActions.HandleAddCave,
                        this.handleCaveActions.HandleUpdateLocalCave,
                        this.UpdateCaveSamstemming,
                        this.handleCaveActions.OpenEditToMarkAsInactiveOrDisproved,
                        (row, patientId) => this.handleCaveActions.HandleMakeCaveInactive(row, patientId, this.Context),
                        this.Context);

                    // Changes to NeedsHandling and WillNeedHandling on a row refresh the cave
                    // button and tooltip.
                    pairViewer.PropertyChanged += this.CaveRowPropertyChanged;
                    Caves.Add(pairViewer);
                }

                unhandledCave = Caves.Any(x => x.AutomaticallyUpdated);
                this.UpdateCaveButton();
            }

            // Example: with both tabs shown and no unhandled external cave and no automatically
            // updated row, this is true. One automatically updated cave row makes it false, so the
            // cave tab comes first.
            this.SelectLib = this.ShowLib && (!this.ShowCave || (!this.HasUnhandledExternalCave && !unhandledCave));

            // This is checked once per session. The result decides in UpdateWholeLibAvailability
            // whether whole-LIB actions are blocked by pending queue items (PLL messages left
            // out; the server's contract takes no resume/send/approval flags).
            this.signingQueueHasPendingMessages = this.patientService.HasPendingMessagesOnTheSigningQueue(
                this.Context.Patient.Id,
                ignorePll: true);

            // Registered after the initial filter state is in place, so the checkbox defaults set
            // earlier do not run the handlers themselves.
            this.InitializeCallbacks();

            // set info-about-session variables and views
            this.m911MsgId = lookupResponse.M911MsgId;
            this.m25MessageId = lookupResponse.M25MsgId;

            // The RF date text has a separate wording when the last RF query was limited.
            if (Context.Patient.LastM95Time.HasValue)
            {
                var lastm95 = Context.Patient.LastM95Time.Value.ToString("g");
                ReseptInfoUpdateDate = !Context.Patient.LastRfQueryWasLimited ? I18N.S09ReseptInfoDate(lastm95) : I18N.S09ReseptInfoDateLimitedLookup(lastm95);
            }

            if (Context.Patient.LastKjLookup.HasValue)
            {
                var kjText = I18N.S09KJReseptInfoDate(Context.Patient.LastKjLookup.Value.ToString("g"));
                // The KJ date either starts the text, with its first letter capitalised (for
                // example "kj …" becomes "Kj …"), or is appended after ", " to the RF date text
                // set just above.
                ReseptInfoUpdateDate = string.IsNullOrEmpty(ReseptInfoUpdateDate) ? (kjText.First().ToString().ToUpper() + kjText.Substring(1)) : $"{ReseptInfoUpdateDate}, {kjText}";
            }

            LocalLibHeading = this.GenerateLocalLibHeading();

            var sender = lookupResponse.Samstemming.M25Sender;
            var organization = lookupResponse.Samstemming.M25Organization;
            var dateTime = lookupResponse.Samstemming.M25Date.HasValue
                ? I18N.ShortDateTime(lookupResponse.Samstemming.M25Date.Value)
                : "";
            // Sender text depends on the LIB source: pharmacy, multidose doctor or other doctor.
            // The comma argument is empty when the sender is empty, so the text does not start
            // with a stray comma.
            SenderAndOrganization = lookupResponse.Samstemming.IsLibFromPharmacy
                                        ? I18N.S09LibFromPharmacy(organization, dateTime)
                                        : (lookupResponse.Samstemming.IsLibFromMDDoctor
                                               ? I18N.S09LibFromMDDoctor(
                                                   sender,
                                                   string.IsNullOrEmpty(sender) ? "" : ",",
                                                   organization,
                                                   dateTime)
                                               : I18N.S09LibFromDoctor(
                                                   sender,
                                                   string.IsNullOrEmpty(sender) ? "" : ",",
                                                   organization,
                                                   dateTime));
            // Pharmacy LIBs get no tooltip. Doctor LIBs get the doctor tooltip.
            SenderAndOrganizationTooltip = lookupResponse.Samstemming.IsLibFromPharmacy ? null : I18N.S09LibFromDoctorTooltip;
            // false means nothing has been handled in this session yet. Only the pending-queue,
            // stale-data, empty-LIB and no-M25 rules can disable buttons here.
            this.UpdateWholeLibAvailability(false);
            FilterRemovedVisibility = Visibility.Collapsed;
            IsHelpExpanded = Context.User.IsSamstemmingHelpExpanded;

            // With a cave tab, the automatic LIB removals are put off. UpdateLibListWithCaves runs
            // them after a cave change has rebuilt the LIB rows.
            if (!ShowCave)
            {
                InitLibActions(lookupResponse);
            }

            hasInitialized = true;
        }

        /// <summary>
        /// Removes the local LIB items listed in RemoveLibIds through vibService inside a progress
        /// dialog. Only after the server reports success are the matching rows in both lists
        /// marked, by raising a synthetic Removing event. That event runs the normal action path,
        /// so per-row actions and whole-LIB availability are refreshed as if the user had clicked
        /// remove. Nothing happens when the list is null or empty.
        /// </summary>
        private void InitLibActions(LookupResponse lookupResponse)
        {
            if (lookupResponse?.RemoveLibIds != null && lookupResponse.RemoveLibIds.Any())
            {
                s60ProgressPresenter.ShowProgressDialogAndRunSync(I18N.S09DischargeRemoveLocalLibNotIncluded, false, () =>
                    {
                        var removeResult = vibService.RemoveLocalLib(lookupResponse.RemoveLibIds, "", Context.Patient.Id, lookupResponse.IsKjLookup);
                        if (removeResult.Success)
                        {
                            foreach (var lp in LibPrescriptions.Where(r => !r.LocalIsEmpty))
                            {
                                if (lookupResponse.RemoveLibIds.Contains(lp.Local.LibItemInfo.VibItemId))
                                {
                                    // Goes through PairEventHandler rather than changing the row
                                    // directly, so libActionsHandler does the removal bookkeeping.
                                    this.PairEventHandler(lp, new PropertyChangedEventArgs(PropertyNames.Removing));
                                }
                            }

                            foreach (var rp in RfPrescriptions.Where(r => !r.LocalIsEmpty))
                            {
                                if (lookupResponse.RemoveLibIds.Contains(rp.Local.LibItemInfo.VibItemId))
                                {
                                    this.PairEventHandler(
                                        rp,
                                        new PropertyChangedEventArgs(PropertyNames.Removing));
                                }
                            }

                            // Marking the LIB as removed lets later action checks manage the
                            // removed-items filter. The replace button and the filter checkbox
                            // become visible.
                            this.hasRemovedLocalLib = true;
                            this.CanReplaceLocalLibVisibility = this.FilterRemovedVisibility = Visibility.Visible;
                            this.CanRemoveLocalLibVisibility = !this.hasPendingOrHasReceivedPll ? Visibility.Visible : Visibility.Collapsed;
                        }
                    });
            }
        }

        /// <summary>
        /// True when a context exists, the user is not one who should maintain PLL, and PLL is not
        /// available. In that case Close signs and sends M5 messages for the recalls. Otherwise
        /// recalled external items are only queued for removal.
        /// </summary>
        private bool ShouldRecallOnClose => this.Context is { }
                                            && !this.checkUserPrivilege.ShouldMaintainPll(this.Context.User, this.Context.PllAvailability, this.Context.Patient.IsPll, this.Context.Patient.CurrentMultidoseDoctor?.LocalUser != null, this.Context.Patient.LastRfQueryWasLimited)
                                            && !this.Context.IsPllAvailable;

        /// <summary>
        /// With no responsible institution the heading stays empty. When VIB confirmation is
        /// enabled, a confirmation exists and the VIB has not changed since, the heading shows the
        /// confirmation date and separates preliminary from final confirmations. Otherwise it shows
        /// the date of the last LIB import, or a no-date text.
        /// </summary>
        private string GenerateLocalLibHeading()
        {
            var heading = string.Empty;
            if (this.Context?.ResponsibleInstitution != null)
            {
                if (this.Context.ResponsibleInstitution.IsVibConfirmationEnabled
                    && this.Context.LatestVibConfirmation != null
                    && !this.vibChangesProvider.VIBHasChangedSinceLastConfirmation(this.Context))
                {
                    heading = this.Context.LatestVibConfirmation.ConfirmationType
                              == VibConfirmation.VibConfirmationType.Preliminary
                                  ? I18N.S09LocalLibWithPreliminaryConfirmation(I18N.ShortDate(this.Context.LatestVibConfirmation.ConfirmationTimestamp))
                                  : I18N.S09LocalLibWithConfirmation(I18N.ShortDate(this.Context.LatestVibConfirmation.ConfirmationTimestamp));
                }
                else
                {
                    var lastImport = this.patientService.GetLibLastUpdatedDate(this.Context.Patient.Id);
                    heading = lastImport.HasValue ? I18N.S09LocalLib(I18N.ShortDate(lastImport.Value)) : I18N.S09LocalLibNoDate;
                }
            }

            return heading;
        }

        /// <summary>
        /// ConvertItems must come first. It creates the row collections and their views, which
        /// hyperlink setup and ApplyFiltersAndUpdateCounters then use. A null or blank tooltip, as
        /// passed from UpdateLibListWithCaves, keeps the M25 tooltip that is already set.
        /// </summary>
        private void InitializeLib(string m25DetailsTooltip)
        {
            this.ConvertItems(this.LibItems);

            this.InitializeExternalSources();

            if (!string.IsNullOrWhiteSpace(m25DetailsTooltip))
            {
                this.M25DetailsTooltip = m25DetailsTooltip;
            }

            this.ApplyFiltersAndUpdateCounters();
        }

        private void InitializeCallbacks()
        {
            this.CallbackFor(x => x.IsCheckedHideRecalled).Is(this.ApplyFiltersAndUpdateCounters);
            this.CallbackFor(x => x.IsCheckedHideFullyDelivered).Is(this.ApplyFiltersAndUpdateCounters);
            this.CallbackFor(x => x.IsCheckedFilterRemoved).Is(this.ForceVisibilityOfRemovedItems);
        }

        /// <summary>
        /// Sets ForceVisibility to the checkbox value on the local side of every row, in both
        /// lists, whose local item is removed. Rows without a removed local item are left alone.
        /// </summary>
        private void ForceVisibilityOfRemovedItems()
        {
            foreach (var removedRow in this.LibPrescriptions.Where(r => !r.LocalIsEmpty && r.Local.IsRemoved))
            {
                removedRow.Local.ForceVisibility = this.IsCheckedFilterRemoved;
            }

            foreach (var removedRow in this.RfPrescriptions.Where(r => !r.LocalIsEmpty && r.Local.IsRemoved))
            {
                removedRow.Local.ForceVisibility = this.IsCheckedFilterRemoved;
            }
        }

        /// <summary>
        /// Maps the two checkboxes to one criterion. Both checked gives
        /// RecalledFullyDeliveredFilter, recalled only gives RecalledFilter, delivered only gives
        /// FullyDeliveredFilter, and neither gives Unfiltered. The same predicate is set on both
        /// views.
        /// </summary>
        private void ApplyFilter()
        {
            var currentFilterCriterion = SamstemmingLibPairFilterCriterion.Unfiltered;
            if (this.IsCheckedHideRecalled)
            {
                currentFilterCriterion = SamstemmingLibPairFilterCriterion.RecalledFilter;
                if (this.IsCheckedHideFullyDelivered)
                {
                    currentFilterCriterion = SamstemmingLibPairFilterCriterion.RecalledFullyDeliveredFilter;
                }
            }
            else if (this.IsCheckedHideFullyDelivered)
            {
                currentFilterCriterion = SamstemmingLibPairFilterCriterion.FullyDeliveredFilter;
            }

            var filter = this.filterSamstemmingLibItems.Filter(currentFilterCriterion);
            this.LibPrescriptionsCollectionView.Filter = filter;
            this.RfPrescriptionsCollectionView.Filter = filter;
        }

        /// <summary>
        /// Re-filters, then puts hidden counts in the checkbox labels. For example, with
        /// hide-recalled checked and 3 recalled RF rows, the label becomes the text plus the plural
        /// count for 3. With exactly 1 it uses the singular count text. With 0, or when the box is
        /// unchecked, it is the plain label.
        /// </summary>
        private void ApplyFiltersAndUpdateCounters()
        {
            this.ApplyFilter();
            // Both counts come from RfPrescriptions only. LIB rows are not counted.
            var hiddenRecalls = this.GetHiddenRecalls();
            var hiddenFullyDelivered = this.GetHiddenFullyDelivered();

            if (this.IsCheckedHideRecalled)
            {
                this.FilterRecalledCheckBoxLabel = hiddenRecalls == 1
                    ? $"{I18N.S09HideRecalledPrescriptions} ({I18N.S09HiddenCount})"
                    : hiddenRecalls > 1
                        ? $"{I18N.S09HideRecalledPrescriptions} ({I18N.S09HiddenCountPlural(hiddenRecalls)})"
                        : I18N.S09HideRecalledPrescriptions;
            }
            else
            {
                this.FilterRecalledCheckBoxLabel = I18N.S09HideRecalledPrescriptions;
            }

            if (this.IsCheckedHideFullyDelivered)
            {
                this.FilterFullyDeliveredLabel = hiddenFullyDelivered == 1
                    ? $"{I18N.S09HideFullyDelivered} ({I18N.S09HiddenCount})"
                    : hiddenFullyDelivered > 1
                        ? $"{I18N.S09HideFullyDelivered} ({I18N.S09HiddenCountPlural(hiddenFullyDelivered)})"
                        : I18N.S09HideFullyDelivered;
            }
            else
            {
                this.FilterFullyDeliveredLabel = I18N.S09HideFullyDelivered;
            }
        }

        private int GetHiddenRecalls()
        {
            // Counts RF rows that fail the not-recalled predicate, which are the rows the recalled
            // filter hides.
            return this.RfPrescriptions.Count(x => !this.filterSamstemmingLibItems.IsNotOnlyRemoteNorRecalledNorBeingDeliveredAfterRecall(x));
        }

        private int GetHiddenFullyDelivered()
        {
            // Counts RF rows that fail the not-fully-delivered predicate.
            return this.RfPrescriptions.Count(x => !this.filterSamstemmingLibItems.IsNotFullyDelivered(x));
        }

        /// <summary>
        /// Builds one row viewer per pair, subscribes to its events and sends it to the LIB list or
        /// the RF list. It sorts both lists, computes per-row actions, and replaces both
        /// collections and their default views. Because the collections are replaced, any earlier
        /// view filter is gone until ApplyFilter runs again. InitializeLib does this right after.
        /// </summary>
        public void ConvertItems(IList<SamstemmingLibPair> items)
        {
            var lib = new List<SamstemmingRowViewer>();
            var rf = new List<SamstemmingRowViewer>();

            // Iterates over a copy of the input, so the caller's list is not enumerated while rows
            // are being built.
            items.ToList().ForEach(x =>
                {
                    var pair = new SamstemmingRowViewer(
                        x,
                        this.isRegisteringAsMultidoseAnsvarlig,
                        this.rfStatusIconProvider,
                        this.caveTooltipDecorator,
                        this.InitializeExternalSources,
                        this.clock,
                        this.codingSystems,
                        this.draftChainTextProvider,
                        this.hasPatientDischarge);

                    // Every row action (link, add, remove, details, warnings and so on) reaches
                    // RunSamstemmingAction through this subscription.
                    pair.PropertyChanged += this.PairEventHandler;
                    if (!pair.ExternalIsEmpty)
                    {
                        // Gives the external item the patient's last full M95, last M95, last KJ
                        // and last M251 times, which it needs to work out staleness, and then sets
                        // its state.
                        pair.External.Item.SetStaleSpanParams(this.navigator.CurrentContext.Patient.LastFullM95Time, this.navigator.CurrentContext.Patient.LastM95Time, this.navigator.CurrentContext.Patient.LastKjLookup, pair.External.Item.ExternalVibItem.WillNotBeUpdatedByRfLookup, this.navigator.CurrentContext.Patient.LastReceivedM251Time);
                        pair.External.SetItemState();
                        if (pair.External.HistoryItems != null)
                        {
                            foreach (var historyItem in pair.External.HistoryItems)
                            {
                                // History items raise their own recall, undo, details and warning
                                // events, which SingleItemEventHandler handles.
                                historyItem.PropertyChanged += this.SingleItemEventHandler;
                            }
                        }
                    }

                    if (!pair.LocalIsEmpty)
                    {
                        pair.Local.Item.LastReceivedM251Time = this.navigator.CurrentContext.Patient.LastReceivedM251Time;
                    }

                    // Parsed as: the external RF history has a PLL item, OR (history items exist
                    // AND (some history item comes from M25 OR (the local side is not flagged
                    // FromM25 AND its source is M25 AND PLL is not maintained))).
                    bool drugFromPharmacy = pair.External?.RfIdHistoryInfo?.HasPllItem == true
                                            || pair.External?.HistoryItems?.Count > 0
                                            && (pair.External.HistoryItems.Any(h => h.FromM25 || h.Item?.LocalLibItemInfo?.ItemSource.FromM25() == true)
                                                || pair.Local?.FromM25 != true
                                                && pair.Local?.LibItemInfo?.ItemSource.FromM25() == true
                                                && !this.Context.IsPllMaintained);

                    // A pair with only a local side that did not come from M25 or M96.
                    bool isOnlyRfItem = !pair.LocalIsEmpty && pair.ExternalIsEmpty && !pair.Local.FromM25 && !pair.Local.FromM96;
                    // Local side present AND PLL maintained AND ((the local item has a new resept
                    // ID that the external RF history knows and that history has a PLL item) OR
                    // the row is RF-only).
                    bool willGetReceipt = !pair.LocalIsEmpty
                                          && this.Context.IsPllMaintained
                                          && (!string.IsNullOrWhiteSpace(pair.Local.Item?.NewReseptId)
                                              && pair.External?.RfIdHistoryInfo?.HasRfId(pair.Local?.Item?.NewReseptId) == true
                                              && pair.External?.RfIdHistoryInfo?.HasPllItem == true || isOnlyRfItem);

                    // Rows go to the LIB list when HasM25Message holds and the M25 side is present
                    // (the external from M25, or only a local side from M25), or when a receipt is
                    // expected, or when the drug came from a pharmacy. For example, an external
                    // M25 item with HasM25Message goes to the LIB list. A local-only item from M96
                    // with PLL not maintained goes to the RF list.
                    if ((this.HasM25Message &&
                         (!pair.ExternalIsEmpty && pair.External.FromM25 || (pair.ExternalIsEmpty && !pair.LocalIsEmpty && pair.Local.FromM25))) ||
                         willGetReceipt ||
                         drugFromPharmacy)
                    {
                        lib.Add(pair);
                    }
                    else
                    {
                        rf.Add(pair);
                    }
                });

            // The sorter returns the base row type, so each item is cast back to
            // SamstemmingRowViewer.
            this.LibPrescriptions = new ObservableCollection<SamstemmingRowViewer>(
                                        this.sorting.SortRowViewers(lib).ConvertAll(x => (SamstemmingRowViewer)x));

            this.RfPrescriptions = new ObservableCollection<SamstemmingRowViewer>(
                                       this.sorting.SortRowViewers(rf).ConvertAll(x => (SamstemmingRowViewer)x));

            // Here the last argument is the patient's IsPll flag. The calls made after each action
            // pass false.
            this.updateSamstemmingActions.UpdateActions(
                this.LibPrescriptions,
                this.RfPrescriptions,
                this.isRegisteringAsMultidoseAnsvarlig,
                this.PatientHasActiveAkJournal,
                this.Context.User,
                this.Context.Patient?.LimitedInfo,
                this.hasPatientDischarge,
                this.Context.IsPllAvailable,
                this.Context.IsPllMaintained,
                this.Context.Patient?.IsPll == true);

            // A new default view is fetched for each new collection. ApplyFilter sets its filter
            // on these views.
            this.LibPrescriptionsCollectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(this.LibPrescriptions);
            this.RfPrescriptionsCollectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(this.RfPrescriptions);
            SetCanClose();
        }

        /// <summary>
        /// Handles events raised by history items. Recalling and Undoing go to the recall handler
        /// or the undoer together with the session recall list. All four details and warnings names
        /// open the warnings dialog for that item. Other property names are ignored.
        /// </summary>
        private void SingleItemEventHandler(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == PropertyNames.Recalling
                || propertyChangedEventArgs.PropertyName == PropertyNames.Undoing)
            {
                var item = (SamstemmingItemViewer)sender;

                if (propertyChangedEventArgs.PropertyName == PropertyNames.Recalling)
                {
                    this.libActionsHandler.Recall(item, this.itemsRecalledInThisSession);
                }
                else
                {
                    this.samstemmingActionsUndoer.UndoSingleItemRecall(item, this.itemsRecalledInThisSession, true);
                }
            }
            else if (propertyChangedEventArgs.PropertyName == PropertyNames.ShowExternalDetails
                     || propertyChangedEventArgs.PropertyName == PropertyNames.ShowLocalDetails
                     || propertyChangedEventArgs.PropertyName == PropertyNames.ShowExternalWarnings
                     || propertyChangedEventArgs.PropertyName == PropertyNames.ShowLocalWarnings)
            {
                var item = (SamstemmingItemViewer)sender;

                // Local warnings use only the local LIB info. The other names prefer the local
                // info and fall back to the external VIB item.
                VibItemInfoBase selectedItem = propertyChangedEventArgs.PropertyName == PropertyNames.ShowLocalWarnings
                                                       ? item.Item.LocalLibItemInfo
                                                       : item.Item.LocalLibItemInfo ?? item.Item.ExternalVibItem;
                // If the chosen info is not a LibItemInfo, this is null and
                // ShowWarningsForSingleItem does nothing.
                var libItemInfo = selectedItem as LibItemInfo;

                this.ShowWarningsForSingleItem(libItemInfo);
            }
        }

        /// <summary>
        /// Entry point for events raised by row viewers, and for the synthetic events that
        /// whole-LIB operations raise to reuse the same action path.
        /// </summary>
        private void PairEventHandler(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            this.RunSamstemmingAction(sender, propertyChangedEventArgs);
        }

        /// <summary>
        /// Dispatches on the property name. Details visibility, NeedsHandling, details and warnings
        /// are handled here only for the UI. Every other name is treated as an action and followed
        /// by a refresh of per-row actions and of whole-LIB availability. The automatic and
        /// replacing flags reach only the handler for names in PropertyNames.Actions.
        /// </summary>
        private void RunSamstemmingAction(object sender, PropertyChangedEventArgs args, bool automaticOperation = false, bool replacingLib = false)
        {
            var pair = (SamstemmingRowViewer)sender;

            if (args.PropertyName == PropertyNames.DetailsVisible)
            {
                // Opening details on one row closes them on every other row in both lists, so at
                // most one row shows details.
                if (pair.DetailsVisible)
                {
                    this.LibPrescriptions.Where(x => x != pair).ToList().ForEach(x => x.DetailsVisible = false);
                    this.RfPrescriptions.Where(x => x != pair).ToList().ForEach(x => x.DetailsVisible = false);
                }
            }
            else if (args.PropertyName == PropertyNames.NeedsHandling)
            {
                SetCanClose();
            }
            else if (args.PropertyName == PropertyNames.ShowExternalDetails || args.PropertyName == PropertyNames.ShowLocalDetails)
            {
                this.ShowDetails(pair, args.PropertyName);
            }
            else if (args.PropertyName == PropertyNames.ShowExternalWarnings
                     || args.PropertyName == PropertyNames.ShowLocalWarnings)
            {
                this.ShowWarnings(pair, args.PropertyName);
            }
            else
            {
                // Link, add and accept get the local rows that may be paired with this row's
                // external item. The local side must be present, not a draft or proposed to
                // seponate, not stopped, not linked, and not removed by state or flag. During a
                // discharge its discharge state must be None. An anticoagulant local item
                // qualifies only when the external item can be an anticoagulant.
                if (args.PropertyName == PropertyNames.Linking || args.PropertyName == PropertyNames.Adding || args.PropertyName == PropertyNames.Accepting)
                {
                    var localItemsAvailableForAcceptedExternalAnticoagulant = this.LibPrescriptions
                                                                                 .Where(
                                                                                     x =>
                                                                                         !x.LocalIsEmpty
                                                                                         && !x.Local.IsDraftOrProposedToSeponate
                                                                                         && x.Local.IsNotStopped
                                                                                         && x.State != SamstemmingRowViewer.RowState.Linked
                                                                                         && !x.State.HasFlag(
                                                                                             SamstemmingRowViewer
                                                                                                 .RowState.LocalRemoved)
                                                                                         && !x.Local.IsRemoved
                                                                                         && (!x.Local.Item.IsAnticoagulant
                                                                                             || (pair.External.Item != null
                                                                                                 && pair.External.Item
                                                                                                     .CanBeAnticoagulant))
                                                                                         && (!this.hasPatientDischarge
                                                                                                 || x.Local.Item
                                                                                                     .DischargeState
                                                                                                 == DischargeState.None))
                                                                                 .Select(x => x)
                                                                                 .ToList();
                    // The same rules are applied to RF rows, so candidates can come from either
                    // list.
                    localItemsAvailableForAcceptedExternalAnticoagulant.AddRange(
                        this.RfPrescriptions.Where(
                                x =>
                                    !x.LocalIsEmpty && !x.Local.IsDraftOrProposedToSeponate && x.Local.IsNotStopped
                                    && x.State != SamstemmingRowViewer.RowState.Linked
                                    && !x.State.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved)
                                    && !x.Local.IsRemoved
                                    && (!x.Local.Item.IsAnticoagulant ||
                                        (pair.External.Item != null && pair.External.Item.CanBeAnticoagulant))
                                    && (!this.hasPatientDischarge
                                        || x.Local.Item.DischargeState == DischargeState.None))
                            .Select(x => x));

                    this.libActionsHandler.PerformAction(
                        pair,
                        args.PropertyName,
                        this.AddNewRowToSamstemming,
                        this.itemsRecalledInThisSession,
                        this.reseptIdsToRemove,
                        this.hasPatientDischarge,
                        localItemsAvailableForAcceptedExternalAnticoagulant,
                        this.isReplacingLocalLib,
                        this.isRegisteringAsMultidoseAnsvarlig);
                }
                else if (PropertyNames.Actions.Contains(args.PropertyName))
                {
                    var localItemsAvailableForAnticoagulantChange =
                        this.LibPrescriptions
                            .Where(x => !x.LocalIsEmpty || !x.ExternalIsEmpty)
                            .Select(x => x).ToList();
                    localItemsAvailableForAnticoagulantChange.AddRange(
                        this.RfPrescriptions.Where(x => !x.LocalIsEmpty || !x.ExternalIsEmpty).Select(x => x));

                    this.libActionsHandler.PerformAction(
                        pair,
                        args.PropertyName,
                        this.AddNewRowToSamstemming,
                        this.itemsRecalledInThisSession,
                        this.reseptIdsToRemove,
                        this.hasPatientDischarge,
                        localItemsAvailableForAnticoagulantChange,
                        this.isReplacingLocalLib,
                        this.isRegisteringAsMultidoseAnsvarlig,
                        automaticOperation,
                        replacingLib);
                }

                // Runs for every action name, including names that matched neither branch above,
                // so row actions always reflect the latest row states.
                this.updateSamstemmingActions.UpdateActions(
                    this.LibPrescriptions,
                    this.RfPrescriptions,
                    this.isRegisteringAsMultidoseAnsvarlig,
                    this.PatientHasActiveAkJournal,
                    this.Context.User,
                    this.Context.Patient?.LimitedInfo,
                    this.hasPatientDischarge,
                    this.Context.IsPllAvailable,
                    this.Context.IsPllMaintained,
                    false);

                this.CheckIfAnyActionOccurredAndUpdateWholeLibOperationsAvailability();
            }
        }

        /// <summary>
        /// Sets all three whole-LIB flags back to true and clears the remove and replace tooltips,
        /// then lets UpdateWholeLibAvailability apply the blocking rules again. Once any row has
        /// been handled in this session, whole-LIB operations are disabled with the session-changed
        /// reason.
        /// </summary>
        private void CheckIfAnyActionOccurredAndUpdateWholeLibOperationsAvailability()
        {
            // A row counts as handled when its state is neither Unchanged nor Discarded. For
            // example, a row that was only discarded does not block whole-LIB operations, but an
            // updated row does.
            bool somethingWasHandled =
                this.LibPrescriptions.Any(
                    row => row.State != SamstemmingRowViewer.RowState.Unchanged && row.State != SamstemmingRowViewer.RowState.Discarded)
                || this.RfPrescriptions.Any(
                    row => row.State != SamstemmingRowViewer.RowState.Unchanged && row.State != SamstemmingRowViewer.RowState.Discarded);

            this.CanAddRfLibToLocalLib = this.CanRemoveLocalLib = this.CanReplaceLocalLibWithRfLib = true;
            this.RemoveLocalLibTooltip = this.ReplaceLocalLibWithRfTooltip = null;

            this.UpdateWholeLibAvailability(somethingWasHandled);

            // After a plain removal, not a replace, the removed-items checkbox stays visible only
            // while removed local items remain, and is unchecked once none do. When any active
            // local item exists again, for example after an undo, the heading from before the
            // removal comes back.
            if (this.hasRemovedLocalLib && !this.isReplacingLocalLib)
            {
                var removedItems =
                    this.LibPrescriptions.Any(x => !x.LocalIsEmpty && x.Local.IsRemoved)
                    || this.RfPrescriptions.Any(x => !x.LocalIsEmpty && x.Local.IsRemoved);
                this.FilterRemovedVisibility = removedItems ? Visibility.Visible : Visibility.Collapsed;

                if (!removedItems)
                {
                    this.IsCheckedFilterRemoved = false;
                }

                bool showActiveItems = this.LibPrescriptions.Any(x => !x.LocalIsEmpty && !x.Local.IsRemoved)
                                       || this.RfPrescriptions.Any(x => !x.LocalIsEmpty && !x.Local.IsRemoved);
                if (showActiveItems)
                {
                    this.LocalLibHeading = this.LocalLibHeadingOld;
                }
            }
        }

        /// <summary>
        /// Callback given to libActionsHandler so an action can swap rows. The row being removed is
        /// taken out of whichever list holds it, and its index is remembered. The added row is
        /// first removed from both lists so it never appears twice. It then goes to the LIB list if
        /// it comes from M25 or is an amendment from M25, and to the RF list otherwise. The slot of
        /// the removed row is reused when it is in range. Otherwise the row is inserted at its
        /// sorted position.
        /// </summary>
        private void AddNewRowToSamstemming(SamstemmingRowViewer addRow, SamstemmingRowViewer removeRow)
        {
            int indexToPopulate = -1;
            if (removeRow != null)
            {
                var row = this.LibPrescriptions.FirstOrDefault(x => x.Id == removeRow.Id);
                if (row != null)
                {
                    indexToPopulate = this.LibPrescriptions.IndexOf(row);
                    this.LibPrescriptions.Remove(row);
                }
                else
                {
                    row = this.RfPrescriptions.FirstOrDefault(x => x.Id == removeRow.Id);
                    if (row != null)
                    {
                        indexToPopulate = this.RfPrescriptions.IndexOf(row);
                        this.RfPrescriptions.Remove(row);
                    }
                }
            }

            if (addRow != null)
            {
                this.LibPrescriptions.Remove(addRow);
                this.RfPrescriptions.Remove(addRow);
                // An amendment counts as from M25 when the previous external item came from M25,
                // or when a history item from M25 has a new resept ID equal to this row's resept
                // ID.
                bool amendmendFromM25 = addRow.External.PreviousItem?.FromM25 == true
                                        || (addRow.External.HasHistoryItems
                                            && addRow.External.HistoryItems.Any(
                                                h => h.Item.FromM25
                                                     && h.Item.LocalLibItemInfo.NewReseptId
                                                     == addRow.External.ReseptId));

                if (addRow.External != null && addRow.External.FromM25 || amendmendFromM25)
                {
                    // The remembered index may come from the other list. The Count check keeps
                    // Insert in range. For example, a row removed at index 4 in the LIB list and
                    // re-added to an RF list of 3 rows falls through to the sorted position.
                    if (indexToPopulate >= 0 && this.LibPrescriptions.Count >= indexToPopulate)
                    {
                        this.LibPrescriptions.Insert(indexToPopulate, addRow);
                    }
                    else
                    {
                        this.LibPrescriptions.Insert(GetFirstLargestIndex(this.LibPrescriptions, addRow), addRow);
                    }
                }
                else
                {
                    if (indexToPopulate >= 0 && this.RfPrescriptions.Count >= indexToPopulate)
                    {
                        this.RfPrescriptions.Insert(indexToPopulate, addRow);
                    }
                    else
                    {
                        this.RfPrescriptions.Insert(GetFirstLargestIndex(this.RfPrescriptions, addRow), addRow);
                    }
                }

                // A row created by an action has no hyperlinks yet. Rows built in ConvertItems get
                // theirs through InitializeExternalSources.
                this.AddHyperLinksToRow(addRow);
            }

            this.updateSamstemmingActions.UpdateActions(
                this.LibPrescriptions,
                this.RfPrescriptions,
                this.isRegisteringAsMultidoseAnsvarlig,
                this.PatientHasActiveAkJournal,
                this.Context.User,
                this.Context.Patient?.LimitedInfo,
                this.hasPatientDischarge,
                this.Context.IsPllAvailable,
                this.Context.IsPllMaintained,
                false);

            this.CheckIfAnyActionOccurredAndUpdateWholeLibOperationsAvailability();
        }

        /// <summary>
        /// Finds the first row that sorts after addRow and returns its index, so the row is
        /// inserted before it. For example, with rows sorted by ATC as A, C and a new row B, it
        /// returns 1. When no row sorts later (IndexOf gives -1), or when addRow has no ATC, it
        /// appends at the end.
        /// </summary>
        private static int GetFirstLargestIndex(IList<SamstemmingRowViewer> rowCollection, SamstemmingRowViewer addRow)
        {
            var addRowIndex =
                rowCollection.IndexOf(rowCollection.FirstOrDefault(r => r.CompareTo(addRow) > 0));

            return addRowIndex > -1 && !string.IsNullOrEmpty(addRow.Atc) ? addRowIndex : rowCollection.Count;
        }

        /// <summary>
        /// Gives the local and external sides, and each of their history items, one command
        /// hyperlink per responsible-institution hyperlink, bound to that side's item. The early
        /// return when external history is missing is the last step, so nothing is skipped by it.
        /// </summary>
        private void AddHyperLinksToRow(SamstemmingRowViewer row)
        {
            if (row != null)
            {
                if (row.Local != null)
                {
                    row.Local.SetHyperlinks(
                        this.Context.ResponsibleInstitutionHyperlinks.Select(x => new CommandHyperlink(x, row.Local.Item, this.startWebBrowser)),
                        this.startWebBrowser);

                    row.Local.HistoryItems?.ToList()
                        .ForEach(h => h.SetHyperlinks(
                                     this.Context.ResponsibleInstitutionHyperlinks.Select(x => new CommandHyperlink(x, h.Item, this.startWebBrowser)),
                                     this.startWebBrowser));
                }

                if (row.External != null)
                {
                    row.External.SetHyperlinks(
                        this.Context.ResponsibleInstitutionHyperlinks.Select(x => new CommandHyperlink(x, row.External.Item, this.startWebBrowser)),
                        this.startWebBrowser);

                    if (row.External.HistoryItems == null)
                    {
                        return;
                    }

                    row.External.HistoryItems.ToList()
                        .ForEach(h => h.SetHyperlinks(
                                     this.Context.ResponsibleInstitutionHyperlinks.Select(x => new CommandHyperlink(x, h.Item, this.startWebBrowser)),
                                     this.startWebBrowser));
                }
            }
        }

        /// <summary>
        /// For external warnings it uses the local info attached to the external item when that
        /// info has a real VIB item ID (not Guid.Empty). Otherwise it uses the external VIB item.
        /// Local warnings use the local item's info.
        /// </summary>
        private void ShowWarnings(SamstemmingRowViewer pair, string propertyName)
        {
            VibItemInfoBase sourceLocation;
            if (propertyName != PropertyNames.ShowLocalWarnings)
            {
                sourceLocation =
                    pair.External.Item.LocalLibItemInfo != null
                    && pair.External.Item.LocalLibItemInfo.VibItemId != Guid.Empty
                        ? pair.External.Item.LocalLibItemInfo
                        : pair.External.Item.ExternalVibItem;
            }
            else
            {
                sourceLocation = pair.Local.Item.LocalLibItemInfo;
            }

            var clickedItem = sourceLocation as LibItemInfo;

            this.ShowWarningsForSingleItem(clickedItem);
        }

        /// <summary>
        /// Builds the list of the patient's other drugs to check against. It takes local items from
        /// pairs with no external side or with equal drugs, and external LibItemInfo items from
        /// pairs with no local side or with different drugs, so a drug present on both sides is
        /// counted once. The first entry matching the clicked item by external ID or resept ID is
        /// then removed, so the item is not checked against itself.
        /// </summary>
        private void ShowWarningsForSingleItem(LibItemInfo clickedItem)
        {
            if (clickedItem != null)
            {
                var localItems =
                    this.LibItems.Where(
                            x => x.Local != null && x.Local.LocalLibItemInfo != null && (x.External == null || x.DrugsAreEqual()))
                        .Select(x => x.Local.LocalLibItemInfo);
                var localItemsOnlyInExternal =
                    this.LibItems.Where(
                            x => x.External != null && x.External.ExternalVibItem is LibItemInfo && (x.Local == null || !x.DrugsAreEqual()))
                        .Select(x => x.External.ExternalVibItem);

                var allLocalItemsExistingInPatient = localItems.Concat(localItemsOnlyInExternal).OfType<LibItemInfo>().ToList();

                allLocalItemsExistingInPatient.Remove(
                    allLocalItemsExistingInPatient.FirstOrDefault(
                        o => (o.ExternalId == clickedItem.ExternalId) || (o.ReseptId == clickedItem.ReseptId)));

                this.showMedicationWarnings.ShowMedicationWarnings(clickedItem, allLocalItemsExistingInPatient);
            }
        }

        /// <summary>
        /// Takes the internal ID and resept ID from the external side when external details are
        /// asked for and that side exists. Otherwise, and also when the external side is empty, it
        /// falls back to the local side. Nothing opens when both IDs stay empty. The external
        /// item's prescription node and its history nodes are passed only when the row has an
        /// external side.
        /// </summary>
        private void ShowDetails(SamstemmingRowViewer pair, string propertyName)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var internalId = Guid.Empty;
            var reseptId = string.Empty;
            if (propertyName == PropertyNames.ShowExternalDetails && !pair.ExternalIsEmpty)
            {
                internalId = pair.External.Item.InternalId ?? internalId;
                reseptId = pair.External.Item.ReseptId;
            }
            else if (!pair.LocalIsEmpty)
            {
                internalId = pair.Local.Item.InternalId ?? internalId;
                reseptId = pair.Local.Item.ReseptId;
            }

            if (internalId != Guid.Empty || reseptId != string.Empty)
            {
                List<PrescriptionNode> prescriptionNodes = null;
                if (!pair.ExternalIsEmpty)
                {
                    prescriptionNodes = new List<PrescriptionNode>();
                    if (pair.External.PrescriptionNode is { })
                    {
                        prescriptionNodes.Add(pair.External.PrescriptionNode);
                    }

                    if (pair.External.HistoryItems is { })
                    {
                        prescriptionNodes.AddRange(
                            pair.External.HistoryItems
                                .Where(x => x.PrescriptionNode is { })
                                .Select(hItem => hItem.PrescriptionNode));
                    }
                }

                this.showPrescriptionAndDeliveryDetails.ShowMsgAndDeliveries(internalId, reseptId, patientId, !pair.ExternalIsEmpty ? prescriptionNodes : null);
            }
        }

        /// <summary>
        /// CanClose needs three things: no local or external side in either list still needs
        /// handling (a null list counts as handled), LibWasSeen, and no cave blocking the
        /// discharge.
        /// </summary>
        public void SetCanClose()
        {
            var caveBlocksDischarge = this.CaveBlocksDischarge();
            var allPrescriptionsAreHandled = (this.LibPrescriptions == null || !this.LibPrescriptions.Any(x => (x.External?.NeedsHandling == true) || ((x.Local != null) && x.Local.NeedsHandling)))
                                             && (this.RfPrescriptions == null || !this.RfPrescriptions.Any(x => (x.External?.NeedsHandling == true) || ((x.Local != null) && x.Local.NeedsHandling)));

            CanClose = allPrescriptionsAreHandled && this.LibWasSeen && !caveBlocksDischarge;
            // Tooltip table for when closing is blocked. Cave blocks, LIB seen, rows unhandled:
            // both the LIB and cave messages. Cave blocks, LIB seen, rows handled: the cave
            // message alone. Cave blocks, LIB not seen: the cave message plus the not-seen
            // message. No cave block, LIB seen, rows unhandled: the LIB message. Any other case:
            // no tooltip.
            this.CloseTooltip = this.CanClose ? null : (caveBlocksDischarge ? this.LibWasSeen ? !allPrescriptionsAreHandled ? $"{I18N.S09UnhandledLibRecords}{Environment.NewLine}{I18N.S09UnhandledCaveRecords}" : I18N.S09UnhandledCaveRecords : $"{I18N.S09UnhandledCaveRecords}{Environment.NewLine}{I18N.S09LibWasNotSeen}" : this.LibWasSeen ? (!allPrescriptionsAreHandled ? I18N.S09UnhandledLibRecords : null) : null);
        }

        private void InitializeExternalSources()
        {
            // Union compares rows by reference, so a row in both lists gets its hyperlinks once.
            var allItems = this.LibPrescriptions.ToList().Union(this.RfPrescriptions.ToList());
            allItems.ToList().ForEach(this.AddHyperLinksToRow);
        }

        /// <summary>
        /// Sets the institution hyperlinks on a single item viewer. A null item does nothing.
        /// </summary>
        private void InitializeExternalSources(SamstemmingItemViewer item)
        {
            item?.SetHyperlinks(
                this.Context.ResponsibleInstitutionHyperlinks.Select(x => new CommandHyperlink(x, item.Item, this.startWebBrowser)),
                this.startWebBrowser);
        }

        /// <summary>
        /// Keeps the institution hyperlinks and the tooltip in step with the new context. For
        /// example, hyperlinks named A and B give a tooltip built from "• A\n• B". With no
        /// hyperlinks the previous tooltip text is kept.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);

            this.Hyperlinks = Context.ResponsibleInstitutionHyperlinks;
            if (this.Hyperlinks != null)
            {
                var hyperlinkNames = string.Join("\n", Hyperlinks.Select(x => $"• {x.Name}"));
                this.ExternalInformationSourcesTooltip = I18N.S15ExternalInformationSourcesTooltip(hyperlinkNames).Trim();
            }
        }

        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return this.AllCaveRecordsAreHandledAndSeen() && this.CanClose ? CanContextChangeResponse.Allow : CanContextChangeResponse.Reject;
        }

        /// <summary>
        /// When asked, completes the discharge on the server and stores the returned discharge on
        /// the context. It then closes the view, reloads the patient list in S00 and notifies
        /// listeners. Both the close and the cancel paths end here.
        /// </summary>
        private void CompleteDischargeAndClose(bool completeDischarge)
        {
            if (completeDischarge)
            {
                Context.PatientDischarge = this.vibService.CompletePatientDischarge(this.Context.Patient.Id);
            }

            this.navigator.Close(this);
            this.S00.LoadForPatient(null, true);
            this.samstemmingNotifier.SamstemmingHasChanged(false, false, false);
        }

        /// <summary>
        /// Blocks the medication review button for the duration, and in finally unblocks it and
        /// saves the help panel state. During a discharge it only completes the discharge, after
        /// signing when the signing queue has messages. Otherwise it closes the view and then
        /// gathers every resept ID and recall the session produced, so S00 can remove, reload and
        /// sign them.
        /// </summary>
        public void Close()
        {
            this.Context.BlockMedicationReviewButton = true;

            try
            {
                if (this.hasPatientDischarge)
                {
                    // With pending messages, the discharge is completed only if the user actually
                    // signs in S22. If not, the dialog stays open.
                    if (patientService.HasPendingMessagesOnTheSigningQueue(this.Context.Patient.Id))
                    {
                        this.s22SignAndSendPrescriptionPresenter.ShowS22(
                            vm =>
                                {
                                    if (vm.SignWasExecuted)
                                    {
                                        this.CompleteDischargeAndClose(true);
                                    }
                                });
                    }
                    else
                    {
                        this.CompleteDischargeAndClose(true);
                    }
                }
                else
                {
                    navigator.Close(this);

                    // Auto-stopped local items whose match was stopped in this session are queued
                    // for removal, so the list reloads them.
                    this.LibPrescriptions?.Where(
                        x => !x.LocalIsEmpty && x.Local.MatchedItemStoppedInSession && x.Local.AutoStopped && !string.IsNullOrWhiteSpace(x.Local.ReseptId))
                        .ToList().ForEach(x => reseptIdsToRemove.Add(x.Local.ReseptId));

                    var rowsWithHistoryItems = new List<SamstemmingRowViewer>();
                    if (this.LibPrescriptions != null)
                    {
                        rowsWithHistoryItems.AddRange(this.LibPrescriptions.Where(x => !x.ExternalIsEmpty && x.External.HistoryItems != null));
                    }

                    if (this.RfPrescriptions != null)
                    {
                        rowsWithHistoryItems.AddRange(this.RfPrescriptions.Where(x => !x.ExternalIsEmpty && x.External.HistoryItems != null));
                    }

                    // History items that need a client refresh are queued by resept ID.
                    foreach (var pair in rowsWithHistoryItems)
                    {
                        foreach (var hItem in pair.External.HistoryItems)
                        {
                            if (hItem.NeedsClientRefresh)
                            {
                                this.reseptIdsToRemove.Add(hItem.ReseptId);
                            }
                        }
                    }

                    // For updated rows, the resept ID of the local item from before the change is
                    // queued. The ?? covers only a null RF list. A null LIB list makes the whole
                    // result null, and the loop below is skipped.
                    var updatedRows =
                        this.LibPrescriptions?.Where(x => x.State == SamstemmingRowViewer.RowState.Updated)
                            .Concat(
                                this.RfPrescriptions?.Where(x => x.State == SamstemmingRowViewer.RowState.Updated)
                                ?? new List<SamstemmingRowViewer>().AsEnumerable());

                    if (updatedRows != null)
                    {
                        foreach (var updatedRow in updatedRows)
                        {
                            if (!string.IsNullOrWhiteSpace(updatedRow.CurrentUndo.RowBeforeChanges?.Local?.ReseptId))
                            {
                                this.reseptIdsToRemove.Add(updatedRow.CurrentUndo.RowBeforeChanges.Local.ReseptId);
                            }
                        }
                    }

                    // The prescriptions behind the external items of LIB rows are removed from S00
                    // by internal ID before the removal by resept ID below.
                    var internalIds = this.LibPrescriptions?.Where(x => x.External?.Item?.InternalId != null).Select(x => x.External.Item.InternalId.Value)
                        .ToList();

                    this.S00.RemovePrescriptions(internalIds, UpdateFlags.All);

                    this.patientService.SetPatientPendingAction(this.Context.Patient.Id, CodingSystems.PatientPendingActions.CaveSamstemming, false);

                    // In recall mode, the counters are refreshed and the recalls are signed and
                    // sent as M5 messages. Otherwise recalled external items are only queued for
                    // removal, and the counters are refreshed in finally.
                    if (this.ShouldRecallOnClose)
                    {
                        this.S00.UpdateSigningQueueCounters();
                        this.S00.SignAndSendM5Messages(itemsRecalledInThisSession.Select(x => x.ReseptId));
                    }
                    else
                    {
                        foreach (var remoteMedication in this.itemsRecalledInThisSession.Where(i => i.IsExternal))
                        {
                            this.reseptIdsToRemove.Add(remoteMedication.ReseptId);
                        }
                    }

                    // Removal and reload use the same ID list, so the affected prescriptions are
                    // read fresh from the source.
                    this.S00.RemovePrescriptions(this.reseptIdsToRemove, UpdateFlags.All, true);
                    this.S00.LoadForPatient(this.reseptIdsToRemove, true);

                    if (this.itemsRecalledInThisSession != null && this.itemsRecalledInThisSession.Any())
                    {
                        // For a multidose registrant, recalled M25 items that have a VIB element
                        // and are expired or external are seponated remotely.
                        if (isRegisteringAsMultidoseAnsvarlig)
                        {
                            foreach (var itemFromM25 in this.itemsRecalledInThisSession.Where(
                                x => x.FromM25 && x.EVibElement != null
                                     && (x.IsExpired || x.IsExternal)))
                            {
                                this.vibService.SeponateRemotePrescription(itemFromM25, this.Context.Patient.Id);
                            }
                        }

                        // Undo is disabled for linked rows whose link recalled a resept, so a
                        // completed recall cannot be undone after the dialog closes.
                        var disableUndoReseptIds =
                            this.LibPrescriptions.Where(l => l.State.HasFlag(SamstemmingRowViewer.RowState.Linked)
                                                             && !string.IsNullOrWhiteSpace(l.CurrentUndo.UndoLinkInfo.RecalledReseptId) && l.Local.Item.InternalId.HasValue)
                                .Select(l => l.Local.Item.InternalId.Value).ToList();
                        disableUndoReseptIds.AddRange(
                            this.RfPrescriptions.Where(
                                                    r => r.State.HasFlag(SamstemmingRowViewer.RowState.Linked)
                                                         && !string.IsNullOrWhiteSpace(
                                                             r.CurrentUndo.UndoLinkInfo.RecalledReseptId) && r.Local.Item.InternalId.HasValue)
                                                .Select(r => r.Local.Item.InternalId.Value));
                        this.vibService.DisableUndo(disableUndoReseptIds);
                    }
                }

                this.samstemmingNotifier.SamstemmingHasChanged(false, false, false);
            }
            finally
            {
                // The recall path already refreshed the counters before sending, so this refresh
                // only runs when there was no recall path.
                if (!this.ShouldRecallOnClose)
                {
                    this.S00.UpdateSigningQueueCounters();
                }

                this.Context.BlockMedicationReviewButton = false;
                this.Context.User.IsSamstemmingHelpExpanded = this.IsHelpExpanded;
                this.userService.UpdateIsSamstemmingHelpExpandedFlag(this.IsHelpExpanded);
            }
        }

        /// <summary>
        /// Closes the patient discharge and force-closes the main window.
        /// </summary>
        public void BackToEpj()
        {
            this.patientDischargeService.Close(this.Context.PatientDischarge.Id);
            this.mainViewProvider.ForceCloseWindow();
        }

        /// <summary>
        /// Only the first button (index 0, "yes, cancel discharge") starts the asynchronous cancel.
        /// The callback decides how the dialog closes.
        /// </summary>
        public void Cancel()
        {
            if (this.messageBoxPresenter.ShowQuestion(I18N.S09CancelCaption, I18N.S09CancelMessage, MessageBoxButtons.Create(I18N.S09YesCancelDischarge, I18N.UiNo)) == 0)
            {
                vibService.CancelPatientDischargeAsync(this.Context.Patient.Id, this.CancelCallback);
            }
        }

        /// <summary>
        /// A successful result with an empty value means the cancel went through. The session's
        /// recalls and pending removals are thrown away and the dialog closes without completing
        /// the discharge. Otherwise the server's text is shown, or the generic failure text when
        /// the server sent none.
        /// </summary>
        private void CancelCallback(IResult<string> result)
        {
            if (result.Successful && string.IsNullOrWhiteSpace(result.Value))
            {
                itemsRecalledInThisSession.Clear();
                reseptIdsToRemove.Clear();
                this.Context.PatientDischarge = null;
                CompleteDischargeAndClose(false);
            }
            else
            {
                messageBoxPresenter.ShowWarning(I18N.S09CancelFailureMessage, string.IsNullOrWhiteSpace(result.Value) ? I18N.S09CancelFailureMessage : result.Value);
            }

        }

        /// <summary>
        /// Called from the cave tab's button. With no LIB tab it closes right away. Otherwise
        /// closing stays disabled while the LIB tab comes up, and a one-shot dispatcher timer
        /// recomputes CanClose after one second on the UI thread.
        /// </summary>
        public void ViewLibSamstemmingOrClose()
        {
            CanClose = false;
            if (!this.ShowLib)
            {
                Close();
            }
            else
            {
                var closeButtonTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
                closeButtonTimer.Tick += (sender, args) =>
                {
                    closeButtonTimer.Stop();
                    this.SetCanClose();
                };
                closeButtonTimer.Start();
            }
        }

        /// <summary>
        /// Opens the S21 stylesheet view modally. PushFrame runs a nested dispatcher loop, so this
        /// method returns only when the close callback sets Continue to false, and the UI keeps
        /// processing messages meanwhile. The init callback prefers the M911 ID, falls back to the
        /// M25 ID, and throws when neither is set.
        /// </summary>
        public void ViewM25Messages()
        {
            var frame = new DispatcherFrame();

            var view = this.provider.For<S21ViewM25StylesheetsViewModel>();

            this.navigator.NavigateTo<S21ViewM25StylesheetsViewModel>(
                view,
                vm =>
                {
                    if (!string.IsNullOrEmpty(this.m911MsgId))
                    {
                        vm.Init(this.m911MsgId);
                    }
                    else if (this.m25MessageId.HasValue)
                    {
                        vm.InitFromSingleM25(this.m25MessageId.Value);
                    }
                    else
                    {
                        throw new ArgumentException("No M9.12 or M25 message to show!");
                    }
                },
                vm =>
                {
                    frame.Continue = false;
                },
                false);

            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// The cave tab uses the same viewer as the LIB tab.
        /// </summary>
        public void ViewM25MessagesCave()
        {
            this.ViewM25Messages();
        }

        /// <summary>
        /// Only switches whole-LIB operations off, in priority order: pending signing-queue
        /// messages, then actions handled in this session, then stale RF/KJ data. Each of these
        /// disables all three operations with its reason. Without any of them, remove is disabled
        /// when neither list has a local side, and replace is disabled when there is no M25
        /// message. Add is left alone.
        /// </summary>
        public void UpdateWholeLibAvailability(bool actionsHandledInSession)
        {
            if (this.signingQueueHasPendingMessages)
            {
                this.DisableWholeLibActionsIfSetAndUpdateTooltip(I18N.S09LibOperationReasonPendingQueueItems);
            }
            else if (actionsHandledInSession)
            {
                this.DisableWholeLibActionsIfSetAndUpdateTooltip(I18N.S09LibOperationReasonSessionChanged);
            }
            else if (!this.hasValidRfKjData)
            {
                this.DisableWholeLibActionsIfSetAndUpdateTooltip(I18N.S09RFOrKjLookupDataIsNoLongerValid);
            }
            else
            {
                // Including CanRemoveLocalLib means an already disabled remove button keeps its
                // earlier reason. For example, with every row local-empty and remove still
                // enabled, it is disabled with the empty-LIB reason.
                bool libIsEmpty = (this.CanRemoveLocalLib && (this.LibPrescriptions == null || this.LibPrescriptions.All(row => row.LocalIsEmpty)))
                                  && (this.RfPrescriptions == null || this.RfPrescriptions.All(row => row.LocalIsEmpty));
                if (libIsEmpty)
                {
                    this.CanRemoveLocalLib = false;
                    this.RemoveLocalLibTooltip = I18N.S09WholeLIBOperationsDisabledTooltip(I18N.S09LibOperationReasonLibIsEmpty);
                }

                if (this.CanReplaceLocalLibWithRfLib && !this.HasM25Message)
                {
                    this.CanReplaceLocalLibWithRfLib = false;
                    this.ReplaceLocalLibWithRfTooltip =
                        I18N.S09WholeLIBOperationsDisabledTooltip(I18N.S09LibOperationReasonNoM25Messages);
                }
            }
        }

        /// <summary>
        /// Only buttons that are still enabled get this reason, so each button keeps the first
        /// reason that disabled it.
        /// </summary>
        private void DisableWholeLibActionsIfSetAndUpdateTooltip(string reason)
        {
            var message = I18N.S09WholeLIBOperationsDisabledTooltip(reason);

            if (this.CanRemoveLocalLib)
            {
                this.CanRemoveLocalLib = false;
                this.RemoveLocalLibTooltip = message;
            }

            if (this.CanAddRfLibToLocalLib)
            {
                this.CanAddRfLibToLocalLib = false;
                this.AddRfLibtoLocalLibTooltip = message;
            }

            if (this.CanReplaceLocalLibWithRfLib)
            {
                this.CanReplaceLocalLibWithRfLib = false;
                this.ReplaceLocalLibWithRfTooltip = message;
            }
        }

        /// <summary>
        /// Does nothing unless replace is enabled and the user confirms with OK (index 0). Inside a
        /// progress dialog it removes the local LIB when any local item has to go, then adds each
        /// external item that has no active local match. It disables the whole-LIB operations,
        /// flushes the patient's M25 changed list and marks the remaining external items as locally
        /// removed.
        /// </summary>
        public void ReplaceLocalLibWithRfLib()
        {
            if (!this.CanReplaceLocalLibWithRfLib)
            {
                return;
            }

            var result = this.messageBoxPresenter.ShowQuestion(
                I18N.S09ConfirmReplaceLocalLibHeader,
                I18N.S09ReplaceLocalLibMessage,
                MessageBoxButtons.Create(I18N.UiOkButton, I18N.UiCancelButton));
            if (result != 0)
            {
                return;
            }

            this.s60ProgressPresenter.ShowProgressDialogAndRunSync(I18N.S09ConfirmReplaceLocalLibProgressText, false, () =>
                {
                    bool success = true;
                    RemoveResult removeResult = null;
                    // Removal is needed when an RF row has a local side, or when a LIB row's local
                    // side is not "updated by external or auto-stopped, with an external that
                    // cannot add", or when its external can update.
                    if (LibPrescriptions.Any(x => !x.LocalIsEmpty && (!((x.LocalItemUpdatedByExternal || x.Local.AutoStopped) && !x.External.CanAdd) || x.External.CanUpdate))
                        || RfPrescriptions.Any(x => !x.LocalIsEmpty))
                    {
                        removeResult = this.ExecuteRemoveLocalLib(false, true);
                        success = removeResult.Success;
                    }

                    if (success)
                    {
                        // External items are added only when their local side is empty or removed,
                        // their external can add, and they are not discarded.
                        var relevantExternalIds =
                            this.LibPrescriptions.Where(x => (x.LocalIsEmpty || x.Local.IsRemoved) && x.External.CanAdd && !x.External.IsDiscarded)
                                .Select(x => (Guid?)x.External.Item.InternalId).ToList();
                        foreach (var item in relevantExternalIds)
                        {
                            // Each row is looked up again by internal ID instead of walking the
                            // collection, because the Adding handler can insert and remove rows in
                            // LibPrescriptions through AddNewRowToSamstemming.
                            var row = this.LibPrescriptions.FirstOrDefault(x => x.External?.Item?.InternalId == item);
                            if (row != null)
                            {
                                this.PairEventHandler(row, new PropertyChangedEventArgs(PropertyNames.Adding));
                            }
                        }

                        this.DisableWholeLibActionsIfSetAndUpdateTooltip(I18N.S09LibOperationReasonWholeLibChange);

                        this.patientService.FlushPatientM25ChangedList(this.Context.Patient.Id, false);
                        // LIB rows whose external item was not added in this replace are marked as
                        // having their local item removed.
                        this.LibPrescriptions.Where(x => x.External?.Item != null && !relevantExternalIds.Contains(x.External.Item.InternalId)).ToList().ForEach(
                            x => x.External.SetLocalIsRemoved());
                    }

                    // The replace flag set by ExecuteRemoveLocalLib is cleared whether or not the
                    // replace succeeded. Availability is checked again only when local items were
                    // actually sent for removal.
                    this.isReplacingLocalLib = false;
                    if (removeResult?.ItemsWereRemoved == true)
                    {
                        this.CheckIfAnyActionOccurredAndUpdateWholeLibOperationsAvailability();
                    }
                });
        }

        /// <summary>
        /// Asks for a required comment (index 0 means the remove button), or uses the
        /// replaced-by-PLL comment when replacing. It rejects local drafts, sends the local items
        /// to the server, and on success marks the rows through synthetic events. While replacing,
        /// LIB rows whose local matches the external, or whose external can update, are not
        /// removed: the updatable ones get Updating instead. A failure shows a notification and
        /// clears the replace flag.
        /// </summary>
        private RemoveResult ExecuteRemoveLocalLib(bool askForReason, bool replacingLib)
        {
            var success = false;
            var itemsWereRemoved = false;
            this.isReplacingLocalLib = replacingLib;
            var doRemove = !askForReason;
            var comment = I18N.S09LocalLIBReplacedByPLL;
            if (askForReason)
            {
                var buttons = MessageBoxButtons.Create(I18N.S09RemoveLocalLib, I18N.UiCancelButton);
                buttons.DefaultButtonIndexIs(0);
                buttons.CancelButtonIndexIs(1);
                var removeResult = this.messageBoxPresenter.ShowQuestionWithRequiredTextEntry(
                        I18N.S09RemoveLocalLibListTitle,
                        I18N.S09RemoveLocalLibListMessage,
                        I18N.S09RemoveLocalLibCommentHeading,
                        buttons,
                        MaximumCommentLengthWhenRemovingLocalLib);

                doRemove = removeResult.Item1 == 0;
                comment = removeResult.Item2;
            }

            if (doRemove)
            {
                this.RejectAllLocalDrafts(replacingLib);
                // LIB rows with a local side whose external match was not stopped in this session.
                // When replacing, only rows that are not equal and whose external cannot update.
                // Every RF row with a local side is added below.
                var ids =
                    this.LibPrescriptions.Where(
                        lp =>
                            !lp.LocalIsEmpty && !lp.External.MatchedItemStoppedInSession
                            && (!replacingLib || (!lp.AreEqual && !(lp.External?.CanUpdate ?? false)))).Select(
                        lp => new RemoveAndLinkIdInfo(lp.Local.Item, lp.External?.Item)).ToList();
                ids.AddRange(
                    this.RfPrescriptions.Where(
                            rp => !rp.LocalIsEmpty)
                        .Select(rp => new RemoveAndLinkIdInfo(rp.Local.Item, rp.External?.Item)));
                var result = this.vibService.RemoveAndLinkLocalLib(ids, comment, this.Context.Patient.Id, this.lookupResponse.IsKjLookup);
                // True whenever any ID was sent, even if the server call failed.
                itemsWereRemoved = ids.Count > 0;
                // A replace with nothing to remove still counts as success, so the replace can go
                // on to add the external items.
                if (result.Success || (ids.Count == 0 && replacingLib))
                {
                    success = true;
                    this.DisableWholeLibActionsIfSetAndUpdateTooltip(I18N.S09LibOperationReasonWholeLibChange);
                    for (var i = 0; i < this.LibPrescriptions.Count; i++)
                    {
                        bool updatedRemovalPair = !this.LibPrescriptions[i].LocalIsEmpty
                                                  && (this.LibPrescriptions[i].External?.MatchedItemStoppedInSession != true
                                                      || this.LibPrescriptions[i].External?.CanUpdate == true);
                        if (updatedRemovalPair)
                        {
                            if ((this.LibPrescriptions[i].External?.CanUpdate == true || this.LibPrescriptions[i].AreEqual) && replacingLib)
                            {
                                if (this.LibPrescriptions[i].External?.CanUpdate == true)
                                {
                                    this.PairEventHandler(
                                        this.LibPrescriptions[i],
                                        new PropertyChangedEventArgs(PropertyNames.Updating));
                                }
                            }
                            else
                            {
                                this.PairEventHandler(
                                   this.LibPrescriptions[i],
                                   new PropertyChangedEventArgs(PropertyNames.Removing));
                            }
                        }
                    }

                    foreach (var rp in this.RfPrescriptions.Where(r => !r.LocalIsEmpty))
                    {
                        this.PairEventHandler(
                            rp,
                            new PropertyChangedEventArgs(PropertyNames.Removing));
                    }

                    if (!replacingLib)
                    {
                        this.FilterRemovedVisibility = Visibility.Visible;
                    }

                    // The heading is saved before it is replaced with the removal date, so the
                    // post-action check can restore it once active local items are back.
                    this.LocalLibHeadingOld = this.LocalLibHeading;
                    this.hasRemovedLocalLib = true;
                    this.LocalLibHeading = I18N.S09LibJustRemoved(I18N.ShortDate(clock.Now));
                }
                else
                {
                    this.messageBoxPresenter.ShowNotification(
                        I18N.S09RemoveLocalLibErrorTitle,
                        I18N.S09RemoveLocalLibErrorMessage(result.Message),
                        true);
                    this.isReplacingLocalLib = false;
                }
            }

            return new RemoveResult(success, itemsWereRemoved);
        }

        /// <summary>
        /// Result of ExecuteRemoveLocalLib: whether the removal succeeded, and whether any local
        /// item was sent for removal.
        /// </summary>
        internal class RemoveResult
        {
            public RemoveResult(bool success, bool itemsWereRemoved)
            {
                this.Success = success;
                this.ItemsWereRemoved = itemsWereRemoved;
            }

            public bool Success { get; }

            public bool ItemsWereRemoved { get; }
        }

        private bool RejectAllLocalDrafts(bool replacingLib)
        {
            var hasRejectedLocalDrafts = this.ExecuteRejectLocalDrafts(this.LibPrescriptions, replacingLib);
            // Uses |= rather than ||, so drafts in the RF list are rejected even when the LIB list
            // already rejected some.
            hasRejectedLocalDrafts |= this.ExecuteRejectLocalDrafts(this.RfPrescriptions, replacingLib);

            return hasRejectedLocalDrafts;
        }

        private bool ExecuteRejectLocalDrafts(IEnumerable<SamstemmingRowViewer> rows, bool replacingLib)
        {
            bool hasRejectedDrafts = false;
            foreach (var row in rows.Where(r => !r.LocalIsEmpty))
            {
                if (ShouldRejectLocalDraft(row, replacingLib))
                {
                    // Marked as an automatic operation and passed the replace flag, so the handler
                    // knows the rejection is part of a whole-LIB change.
                    this.RunSamstemmingAction(row, new PropertyChangedEventArgs(PropertyNames.Rejecting), true, replacingLib);
                    hasRejectedDrafts = true;
                }
            }

            return hasRejectedDrafts;
        }

        /// <summary>
        /// Drafts and items proposed to seponate are rejected. During a replace, those whose
        /// external can update are kept. For example, a draft with an updatable external survives a
        /// replace but is rejected by a plain removal.
        /// </summary>
        private static bool ShouldRejectLocalDraft(SamstemmingRowViewer row, bool replacingLib)
        {
            return row.Local.IsDraftOrProposedToSeponate && (!replacingLib || row.External?.CanUpdate != true);
        }

        /// <summary>
        /// Runs the removal with a required comment when remove is enabled, or when any row in
        /// either list has changed from Unchanged.
        /// </summary>
        public void RemoveLocalLib()
        {
            if (this.CanRemoveLocalLib
                || this.LibPrescriptions.Any(lp => lp.State != SamstemmingRowViewer.RowState.Unchanged) || this.RfPrescriptions.Any(rp => rp.State != SamstemmingRowViewer.RowState.Unchanged))
            {
                this.ExecuteRemoveLocalLib(true, false);
            }
        }

        public void AddRfLibToLocalLib()
        {
            this.DisableWholeLibActionsIfSetAndUpdateTooltip(I18N.S09LibOperationReasonWholeLibChange);
        }

        /// <summary>
        /// Copies every cave row that has an external record to the clipboard. Each record gets a
        /// header, a "Navn: " name line, the ATC when present, the labelled detail lines and a
        /// blank separator line. With no such rows the clipboard gets an empty string.
        /// </summary>
        public void CopyCave()
        {
            var clipText = new StringBuilder();
            var caveItemsWithExternal = Caves.Where(cave => cave.Line.External != null).Select(x => x.External);
            foreach (var item in caveItemsWithExternal)
            {
                clipText.AppendLine(item.Header);
                clipText.Append("Navn: ").AppendLine(item.Name);
                if (!string.IsNullOrEmpty(item.Atc))
                {
                    clipText.AppendLine(item.Atc);
                }

                AppendLineToClipboardText(clipText, I18N.S25LastUpdated, item.LastUpdated);
                AppendLineToClipboardText(clipText, I18N.S25Signature, item.Signature);
                AppendLineToClipboardText(clipText, I18N.S25Kilde, item.Kilde);
                AppendLineToClipboardText(clipText, I18N.S25FirstDiscovered, item.FirstDiscovered);
                AppendLineToClipboardText(clipText, I18N.S25Reaksjon, item.Reaksjon);
                AppendLineToClipboardText(clipText, I18N.S25Seriousness, item.Seriousness);
                AppendLineToClipboardText(clipText, I18N.S25Likelihood, item.Likelihood);
                clipText.AppendLine();
            }

            System.Windows.Clipboard.SetText(clipText.ToString());
        }

        /// <summary>
        /// Writes one "label: value" line.
        /// </summary>
        private static void AppendLineToClipboardText(StringBuilder text, string label, string value)
        {
            text.Append(label).Append(": ").AppendLine(value);
        }

        /// <summary>
        /// Only the two handling flags can change the cave button state, so other property changes
        /// are ignored.
        /// </summary>
        private void CaveRowPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == PropertyNames.NeedsHandling || e.PropertyName == PropertyNames.WillNeedHandling)
            {
                UpdateCaveButton();
            }
        }

        /// <summary>
        /// The tooltip is set only during an active discharge with cave records still unhandled or
        /// unseen. It asks the user to handle the records when the cave tab was seen, and to look
        /// at them when it was not. HasUnhandledExternalCave must be updated before
        /// IsCaveButtonEnabled, because CaveBlocksDischarge reads it.
        /// </summary>
        public void UpdateCaveButton()
        {
            this.CanViewLibSamstemmingOrCloseTooltip =
                this.Context?.Patient?.Discharge?.IsActive == true && !this.AllCaveRecordsAreHandledAndSeen() ? this.CaveWasSeen ? I18N.S09UnhandledCaveRecordsInCaveTab : I18N.S09CaveWasNotSeen : null;
            this.HasUnhandledExternalCave = Caves != null && Caves.Any(x => x.External?.WillNeedHandling == true);
            this.IsCaveButtonEnabled = !this.CaveBlocksDischarge();
        }

        /// <summary>
        /// Cave blocks a discharge only when the discharge is active, PLL is maintained and an
        /// external cave record will need handling.
        /// </summary>
        private bool CaveBlocksDischarge()
        {
            return this.Context?.Patient?.Discharge?.IsActive == true
                   && this.Context?.IsPllMaintained == true
                   && this.HasUnhandledExternalCave;
        }

        public bool AllCaveRecordsAreHandledAndSeen()
        {
            return this.AllCaveRecordsAreHandled() && this.CaveWasSeen;
        }

        public bool AllCaveRecordsAreHandled()
        {
            // A null list counts as handled. Only external records that need handling count.
            return Caves == null || !Caves.Any(x => x.External != null && x.External.NeedsHandling);
        }

        /// <summary>
        /// Callback from cave rows after an action. It notifies listeners and records only the
        /// first action per cave ID. A discard of an unmatched record is shown in place on the
        /// existing row. Any other action asks the server to process the cave again, rebuilds every
        /// row, and restores the marks of earlier actions from CaveUndos, so rows handled earlier
        /// keep their state.
        /// </summary>
        private void UpdateCaveSamstemming(Guid caveId, CaveAction action)
        {
            this.samstemmingNotifier.SamstemmingHasChanged(false, true, false);
            if (CaveUndos.All(x => x.Item1 != caveId))
            {
                CaveUndos.Add(new Tuple<Guid, CaveAction>(caveId, action));
            }

            if (action == CaveAction.DiscardUnmatched)
            {
                var exactCaveViewer = Caves.FirstOrDefault(c => c.External?.CaveInfo != null && c.External.CaveInfo.CaveId == caveId);
                if (exactCaveViewer != null)
                {
                    var index = Caves.IndexOf(exactCaveViewer);

                    // instead of deleting item from the view we just mark it as discarded
                    exactCaveViewer.Line.LocalRecordPreviouslyDiscarded = false;
                    exactCaveViewer.External.CaveInfo.IsDiscarded = true;
                    exactCaveViewer.WasAdded = exactCaveViewer.WasUpdated = false;
                    exactCaveViewer.WasDiscarded = true;
                    exactCaveViewer.External.OnlyAllowUndo();
                    exactCaveViewer.External.IsDiscarding = false;
                    exactCaveViewer.Line.IsChanged = true;
                    exactCaveViewer.Refresh();
                    // Setting the slot to null and back raises two Replace notifications, so bound
                    // views redraw the row even though it is the same object.
                    Caves[index] = null;
                    Caves[index] = exactCaveViewer;
                }
            }
            else
            {
                var patientUpdateResult = this.processSamstemmingService.ProcessCaveSamstemming(
                    this.Context.Patient.Id,
                    this.isRegisteringAsMultidoseAnsvarlig,
                    this.Context.Patient.GetCurrentMdHerIdIfLocal(this.clock),
                    this.Context.Patient.GetCurrentMdHprId(this.clock));
                // When the server returns no reconciliation, the cave list becomes empty.
                var recs = patientUpdateResult?.Samstemming != null ? patientUpdateResult.Samstemming.CaveItems : new List<SamstemmingCavePair>();
                var caveRecords = new ObservableCollection<SamstemmingCaveRowViewer>();

                foreach (var item in recs)
                {
                    var cave = new SamstemmingCaveRowViewer(
                        item,
                        false,
                        this.Context.IsCaveEditingEnabled,
                        this.Context.Patient.Id,
                        this.startOfCurrentSamstemmingSession,
                        this.caveHandlingIrrelevant,
                        null,
                        null,
                        this.handleCaveActions.HandleAddCave,
                        this.handleCaveActions.HandleUpdateLocalCave,
                        this.UpdateCaveSamstemming,
                        this.handleCaveActions.OpenEditToMarkAsInactiveOrDisproved,
                        (row, patientId) => this.handleCaveActions.HandleMakeCaveInactive(row, patientId, this.Context),
                        this.Context);

                    // A row whose local record was discarded earlier gets its discarded-unmatched
                    // mark back when CaveUndos holds that action for its locally discarded cave
                    // ID.
                    var undoInfo = this.CaveUndos.FirstOrDefault(x => cave.LocalPreviouslyDiscarded && x.Item1 == item.LocallyDiscardedCaveId);
                    if (undoInfo != null && undoInfo.Item2 == CaveAction.DiscardUnmatched)
                    {
                        cave.Line.LocalRecordPreviouslyDiscarded = false;
                        cave.External.CaveInfo.IsDiscarded = true;
                        cave.WasAdded = cave.WasUpdated = false;
                        cave.WasDiscarded = true;
                        cave.External.OnlyAllowUndo();
                        cave.External.IsDiscarding = false;
                        cave.Line.IsChanged = true;
                        cave.Refresh();
                    }
                    else if (cave.Local?.CaveInfo != null && cave.External != null
                             && (this.CaveUndos.Any(x => x.Item1 == cave.Local.CaveInfo.CaveId)
                                 || this.CaveUndos.Any(x => x.Item1 == cave.External.CaveInfo.CaveId)))
                    {
                        var undo = this.CaveUndos.FirstOrDefault(x => x.Item1 == cave.Local.CaveInfo.CaveId)
                                   ?? this.CaveUndos.FirstOrDefault(x => x.Item1 == cave.External.CaveInfo.CaveId);
                        if (undo != null)
                        {
                            // MakeInactive marks the local side. DiscardMatched marks the external
                            // side as discarded. Update, AddUnmatched and DiscardUnmatched set the
                            // matching Was flag and leave only undo on the external side.
                            if (undo.Item2 == CaveAction.MakeInactive)
                            {
                                cave.WasMarkedAsInactive = true;
                                cave.Local.OnlyAllowUndo();
                            }

                            if (undo.Item2 == CaveAction.DiscardMatched)
                            {
                                cave.External.CaveInfo.IsDiscarded = true;
                                cave.WasAdded = cave.WasUpdated = false;
                                cave.External.OnlyAllowUndo();
                                cave.WasDiscarded = true;
                                cave.External.IsDiscarding = false;
                            }
                            else
                            {
                                cave.WasUpdated = undo.Item2 == CaveAction.Update;
                                cave.WasAdded = undo.Item2 == CaveAction.AddUnmatched;
                                cave.WasDiscarded = undo.Item2 == CaveAction.DiscardUnmatched;
                                cave.External.OnlyAllowUndo();
                            }

                            cave.Line.IsChanged = true;
                            cave.Refresh();
                        }
                    }

                    cave.PropertyChanged += this.CaveRowPropertyChanged;
                    caveRecords.Add(cave);
                }

                Caves = caveRecords;
            }

            this.UpdateCaveButton();
        }

        /// <summary>
        /// Runs only after Initialize, when LIB items exist and the user has changed at least one
        /// cave external record by hand. It refreshes the cave data on the LIB pairs, rebuilds the
        /// LIB rows (a null tooltip keeps the M25 tooltip) and then runs the automatic LIB removals
        /// that Initialize put off while the cave tab was shown.
        /// </summary>
        public void UpdateLibListWithCaves()
        {
            if (this.hasInitialized && this.LibItems != null && this.LibItems.Count > 0 && this.Caves.Any(x => !x.AutomaticallyUpdated && x.External?.IsChanged == true))
            {
                this.LibItems = this.processSamstemmingService.RefreshCaveItemsForPairs(this.LibItems.ToList(), this.Context.Patient.Id);
                this.InitializeLib(null);
                this.InitLibActions(this.lookupResponse);
                this.stopRunningCaveUpdate = this.CanCancel;
            }
        }
    }
}
