/*
 * Drives a popup screen that shows a patient's prescription history on a timeline and lets the
 * user renew or change a selected prescription. On each context change, LoadData asks
 * ILibHistoryService for the history, stores the answer in loadedItems, and ConvertLoadedItems
 * turns it into sorted Items rows plus several collections of vertical timeline indicators for
 * confirmations and printouts. Property callbacks registered in the constructor keep FromDate,
 * ToDate and TimeRange in step, rebuild rows when a filter flag changes, and recompute button
 * state when the selected row or the update block changes. The SetSelectedTimePoint overloads fill
 * the detail popup for a clicked event and remember the ids that the two dosering commands later
 * open. Renew, RenewWithChange and the conversion helper call the renewer, changer and
 * IVibService, then reload the history and set HasPerformedPrescriptionChanges.
 */
using VALMEBEX.Client.Components;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.ClientServerApi;
namespace FM.Client.ViewModel
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    using FM.Client.Components;
    using FM.Client.Framework;
    using FM.Client.Model;
    using FM.Client.View.Presenters;
    using FM.Client.ViewModel.HelperClasses;
    using FM.Client.ViewModel.HelperClasses.Common;
    using FM.Client.ViewModel.HelperClasses.S06;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Framework.I18N;
    using FM.Common.Utilities;

    #endregion

    /// <summary>
    /// The class is generic over itself so the base class's CallbackFor and RuleFor expressions can
    /// name its own properties, as the constructor does with expressions such as x =&gt;
    /// x.TimeRange.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS06)]
    public class S06LibHistoryViewModel : ContextAwareViewModelBase<S06LibHistoryViewModel>, IPopupViewModel, IAllUpdateBlockAware, IControlSelectedMedicationInContext
    {
        /// <summary>
        /// Injected services and presenters, assigned once in the constructor and never reassigned
        /// afterwards.
        /// </summary>
        private readonly IViewNavigator navigator;
        private readonly ILibHistoryService service;
        private readonly IVibService vibService;
        private readonly IRenewVibItems renewer;
        private readonly IChangeVibItems changer;
        private readonly IS66PrintOrCopyVibReportsPresenter is66PrintOrCopyVibReportsPresenter;
        private readonly IS71PrintlogDetailsPresenter s71Presenter;
        private readonly IClock clock;
        private readonly IS77SimpleMessagePresenter messagePresenter;
        private readonly IS92AkJournalHistoricPresenter journalPresenter;
        /// <summary>
        /// Concrete service used in two places: LoadData uses it to check for existing journals,
        /// and RenewWithChange uses it to list the patient's anticoagulant items.
        /// </summary>
        private readonly AkJournalService journalService;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        /// <summary>
        /// History from the last successful load. It is null before the first load, while a load is
        /// pending (LoadData clears it first), and after a failed load; every reader in this class
        /// checks for null.
        /// </summary>
        private LibHistoryItems loadedItems;
        /// <summary>
        /// Ids remembered by the last SetSelectedTimePoint call and read by the dosering commands.
        /// They follow the clicked timeline event, not the selected row, which is what the
        /// SelectedVibItemId property tracks. Stop events change neither id, and removal events
        /// change only this one.
        /// </summary>
        private Guid selectedVibItemId;
        /// <summary>
        /// The version before the clicked event, opened by
        /// ShowPreviousMsgHeadWithStructruedDoseringCommand.
        /// </summary>
        private Guid previousVibItemId;

        #region Properties

        #region Title Property

        private string title;

        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                this.title = value;
                this.RaisePropertyChanged("Title");
            }
        }

        #endregion

        #region FromDate Property

        private DateTime fromdate;

        public DateTime FromDate
        {
            get
            {
                return this.fromdate;
            }

            set
            {
                this.fromdate = value;
                this.RaisePropertyChanged("FromDate");
            }
        }

        #endregion

        #region ToDate Property

        private DateTime todate;

        public DateTime ToDate
        {
            get
            {
                return this.todate;
            }

            set
            {
                this.todate = value;
                this.RaisePropertyChanged("ToDate");
            }
        }

        #endregion

        #region AreDatesValid Property

        private bool aredatesvalid;

        public bool AreDatesValid
        {
            get
            {
                return this.aredatesvalid;
            }

            set
            {
                this.aredatesvalid = value;
                this.RaisePropertyChanged("AreDatesValid");
            }
        }

        #endregion

        #region Now Property

        /// <summary>
        /// Read from the clock once in the constructor and not refreshed later.
        /// </summary>
        private DateTime now;

        public DateTime Now
        {
            get
            {
                return this.now;
            }

            set
            {
                this.now = value;
                this.RaisePropertyChanged("Now");
            }
        }

        #endregion

        #region TimeRange Property

        /// <summary>
        /// Visible interval of the timeline. The constructor callbacks keep it equal to
        /// FromDate..ToDate, and SetViewTimeInterval replaces it directly.
        /// </summary>
        private TimeRange timerange;

        public TimeRange TimeRange
        {
            get
            {
                return this.timerange;
            }

            set
            {
                this.timerange = value;
                this.RaisePropertyChanged("TimeRange");
            }
        }

        #endregion

        #region MinDateTime Property

        /// <summary>
        /// Outside design mode this is set once to a fixed lower bound; MaxDateTime is set to
        /// thirty days after today.
        /// </summary>
        private DateTime mindatetime;

        public DateTime MinDateTime
        {
            get
            {
                return this.mindatetime;
            }

            set
            {
                this.mindatetime = value;
                this.RaisePropertyChanged("MinDateTime");
            }
        }

        #endregion

        #region MaxDateTime Property

        private DateTime maxdatetime;

        public DateTime MaxDateTime
        {
            get
            {
                return this.maxdatetime;
            }

            set
            {
                this.maxdatetime = value;
                this.RaisePropertyChanged("MaxDateTime");
            }
        }

        #endregion

        #region MaxZoomLevel Property

        /// <summary>
        /// Set to two days outside design mode and otherwise passed through to the view unchanged.
        /// </summary>
        private TimeSpan maxzoomlevel;

        public TimeSpan MaxZoomLevel
        {
            get
            {
                return this.maxzoomlevel;
            }

            set
            {
                this.maxzoomlevel = value;
                this.RaisePropertyChanged("MaxZoomLevel");
            }
        }

        #endregion

        #region HighlightedDateTime Property

        /// <summary>
        /// Only read here, by UpdateHighlightedDateTimeOnContextMenuPopup, which copies it into the
        /// property below.
        /// </summary>
        private DateTime highlighteddatetime;

        public DateTime HighlightedDateTime
        {
            get
            {
                return this.highlighteddatetime;
            }

            set
            {
                this.highlighteddatetime = value;
                this.RaisePropertyChanged("HighlightedDateTime");
            }
        }

        #endregion

        #region HighlightedDateTimeOnContextMenuPopup Property

        /// <summary>
        /// The instant CopyLibStateToClipboard uses for both its activity test and its dosing
        /// cut-off.
        /// </summary>
        private DateTime highlighteddatetimeoncontextmenupopup;

        public DateTime HighlightedDateTimeOnContextMenuPopup
        {
            get
            {
                return this.highlighteddatetimeoncontextmenupopup;
            }

            set
            {
                this.highlighteddatetimeoncontextmenupopup = value;
                this.RaisePropertyChanged("HighlightedDateTimeOnContextMenuPopup");
            }
        }

        #endregion

        #region ShowAll Property

        /// <summary>
        /// Together with ShowPrescriptionsInPeriod, this selects the row filter. ConvertLoadedItems
        /// rebuilds only when exactly one of the two is true.
        /// </summary>
        private bool showall;

        public bool ShowAll
        {
            get
            {
                return this.showall;
            }

            set
            {
                this.showall = value;
                this.RaisePropertyChanged("ShowAll");
            }
        }

        #endregion

        #region ShowPrescriptionsInPeriod Property

        private bool showprescriptionsinperiod;

        public bool ShowPrescriptionsInPeriod
        {
            get
            {
                return this.showprescriptionsinperiod;
            }

            set
            {
                this.showprescriptionsinperiod = value;
                this.RaisePropertyChanged("ShowPrescriptionsInPeriod");
            }
        }

        #endregion

        #region ShowOnlyStopped Property

        /// <summary>
        /// When true, rows whose last segment is still open, meaning it ends at DateTime.MaxValue,
        /// are left out.
        /// </summary>
        private bool showonlystopped;

        public bool ShowOnlyStopped
        {
            get
            {
                return this.showonlystopped;
            }

            set
            {
                this.showonlystopped = value;
                this.RaisePropertyChanged("ShowOnlyStopped");
            }
        }

        #endregion

        #region CanRenew Property

        /// <summary>
        /// Computed by UpdateButtonStatus from the context, the update block and the selected item.
        /// </summary>
        private bool canrenew;

        public bool CanRenew
        {
            get
            {
                return this.canrenew;
            }

            set
            {
                this.canrenew = value;
                this.RaisePropertyChanged("CanRenew");
            }
        }

        #endregion

        #region CanRenewWithChange Property

        private bool canrenewwithchange;

        public bool CanRenewWithChange
        {
            get
            {
                return this.canrenewwithchange;
            }

            set
            {
                this.canrenewwithchange = value;
                this.RaisePropertyChanged("CanRenewWithChange");
            }
        }

        #endregion

        #region CanShowPrintoutDetails Property

        private bool canshowprintoutdetails;

        public bool CanShowPrintoutDetails
        {
            get
            {
                return this.canshowprintoutdetails;
            }

            set
            {
                this.canshowprintoutdetails = value;
                this.RaisePropertyChanged("CanShowPrintoutDetails");
            }
        }

        #endregion

        #region Items Property

        /// <summary>
        /// Always replaced as a whole list and never changed in place, so the view learns of every
        /// change through the property notification.
        /// </summary>
        private List<LibHistoryRow> items;

        public List<LibHistoryRow> Items
        {
            get
            {
                return this.items;
            }

            set
            {
                this.items = value;
                this.RaisePropertyChanged("Items");
            }
        }

        #endregion

        #region SelectedItem Property

        /// <summary>
        /// Changing this recomputes both renew flags, the button text and SelectedMedication
        /// through the constructor callback.
        /// </summary>
        private LibHistoryRow selecteditem;

        public LibHistoryRow SelectedItem
        {
            get
            {
                return this.selecteditem;
            }

            set
            {
                this.selecteditem = value;
                this.RaisePropertyChanged("SelectedItem");
            }
        }

        #endregion

        #region DssnTitle Property

        /// <summary>
        /// Heading of the event detail popup. SetSelectedTimePoint sets it and
        /// ClearSelectedTimePoint empties it.
        /// </summary>
        private string dssntitle;

        public string DssnTitle
        {
            get
            {
                return this.dssntitle;
            }

            set
            {
                this.dssntitle = value;
                this.RaisePropertyChanged("DssnTitle");
            }
        }

        #endregion

        #region CaveWarningTitle Property

        private string cavewarningtitle;

        public string CaveWarningTitle
        {
            get
            {
                return this.cavewarningtitle;
            }

            set
            {
                this.cavewarningtitle = value;
                this.RaisePropertyChanged("CaveWarningTitle");
            }
        }

        #endregion

        #region DssnBeforeCaptionText Property

        private string dssnbeforecaptiontext;

        public string DssnBeforeCaptionText
        {
            get
            {
                return this.dssnbeforecaptiontext;
            }

            set
            {
                this.dssnbeforecaptiontext = value;
                this.RaisePropertyChanged("DssnBeforeCaptionText");
            }
        }

        #endregion

        #region DssnAfterCaptionText Property

        private string dssnaftercaptiontext;

        public string DssnAfterCaptionText
        {
            get
            {
                return this.dssnaftercaptiontext;
            }

            set
            {
                this.dssnaftercaptiontext = value;
                this.RaisePropertyChanged("DssnAfterCaptionText");
            }
        }

        #endregion

        #region DssnBeforeVisible Property

        /// <summary>
        /// Set together with DssnAfterVisible by each SetSelectedTimePoint overload to show or hide
        /// the before column of the popup.
        /// </summary>
        private Visibility dssnbeforevisible;

        public Visibility DssnBeforeVisible
        {
            get
            {
                return this.dssnbeforevisible;
            }

            set
            {
                this.dssnbeforevisible = value;
                this.RaisePropertyChanged("DssnBeforeVisible");
            }
        }

        #endregion

        #region DssnAfterVisible Property

        private Visibility dssnaftervisible;

        public Visibility DssnAfterVisible
        {
            get
            {
                return this.dssnaftervisible;
            }

            set
            {
                this.dssnaftervisible = value;
                this.RaisePropertyChanged("DssnAfterVisible");
            }
        }

        #endregion

        #region SelectedMedication Property

        /// <summary>
        /// Identifies the medicinal product of the selected row for
        /// IControlSelectedMedicationInContext. It is set to the type's default value when no
        /// loaded item matches.
        /// </summary>
        private SelectedMedication selectedmedication;

        public SelectedMedication SelectedMedication
        {
            get
            {
                return this.selectedmedication;
            }

            set
            {
                this.selectedmedication = value;
                this.RaisePropertyChanged("SelectedMedication");
            }
        }

        #endregion

        #region AllUpdatesBlocked Property

        /// <summary>
        /// Part of IAllUpdateBlockAware. While it is true, both renew buttons stay disabled,
        /// because its callback reruns UpdateButtonStatus.
        /// </summary>
        private bool allupdatesblocked;

        public bool AllUpdatesBlocked
        {
            get
            {
                return this.allupdatesblocked;
            }

            set
            {
                this.allupdatesblocked = value;
                this.RaisePropertyChanged("AllUpdatesBlocked");
            }
        }

        #endregion

        #region RenewWithChangeText Property

        /// <summary>
        /// Switches to the change wording when the selected item has ShowRenewWithChangeAsChange,
        /// the same test RenewWithChange uses to pick the changer.
        /// </summary>
        private string renewwithchangetext;

        public string RenewWithChangeText
        {
            get
            {
                return this.renewwithchangetext;
            }

            set
            {
                this.renewwithchangetext = value;
                this.RaisePropertyChanged("RenewWithChangeText");
            }
        }

        #endregion

        #region CurrentMedications Property

        /// <summary>
        /// Not filled in this class; it is passed unchanged to the renewer and changer calls.
        /// </summary>
        private IList<LibItemInfo> currentmedications;

        public IList<LibItemInfo> CurrentMedications
        {
            get
            {
                return this.currentmedications;
            }

            set
            {
                this.currentmedications = value;
                this.RaisePropertyChanged("CurrentMedications");
            }
        }

        #endregion

        #region VibAdmissionConfirmations Property

        /// <summary>
        /// Each indicator collection is rebuilt from loadedItems by ConvertLoadedItems: one per
        /// confirmation type, plus PrintLogItems for printout logs.
        /// </summary>
        private ObservableCollection<TimelineVerticalIndicator> vibadmissionconfirmations;

        public ObservableCollection<TimelineVerticalIndicator> VibAdmissionConfirmations
        {
            get
            {
                return this.vibadmissionconfirmations;
            }

            set
            {
                this.vibadmissionconfirmations = value;
                this.RaisePropertyChanged("VibAdmissionConfirmations");
            }
        }

        #endregion

        #region PreliminaryVibAdmissionConfirmations Property

        private ObservableCollection<TimelineVerticalIndicator> preliminaryvibadmissionconfirmations;

        public ObservableCollection<TimelineVerticalIndicator> PreliminaryVibAdmissionConfirmations
        {
            get
            {
                return this.preliminaryvibadmissionconfirmations;
            }

            set
            {
                this.preliminaryvibadmissionconfirmations = value;
                this.RaisePropertyChanged("PreliminaryVibAdmissionConfirmations");
            }
        }

        #endregion

        #region VibDischargeConfirmations Property

        private ObservableCollection<TimelineVerticalIndicator> vibdischargeconfirmations;

        public ObservableCollection<TimelineVerticalIndicator> VibDischargeConfirmations
        {
            get
            {
                return this.vibdischargeconfirmations;
            }

            set
            {
                this.vibdischargeconfirmations = value;
                this.RaisePropertyChanged("VibDischargeConfirmations");
            }
        }

        #endregion

        #region VibOtherConfirmations Property

        private ObservableCollection<TimelineVerticalIndicator> vibotherconfirmations;

        public ObservableCollection<TimelineVerticalIndicator> VibOtherConfirmations
        {
            get
            {
                return this.vibotherconfirmations;
            }

            set
            {
                this.vibotherconfirmations = value;
                this.RaisePropertyChanged("VibOtherConfirmations");
            }
        }

        #endregion

        #region LibAfterChangeConfirmations Property

        private ObservableCollection<TimelineVerticalIndicator> libafterchangeconfirmations;

        public ObservableCollection<TimelineVerticalIndicator> LibAfterChangeConfirmations
        {
            get
            {
                return this.libafterchangeconfirmations;
            }

            set
            {
                this.libafterchangeconfirmations = value;
                this.RaisePropertyChanged("LibAfterChangeConfirmations");
            }
        }

        #endregion

        #region PrintLogItems Property

        private ObservableCollection<TimelineVerticalIndicator> printlogitems;

        public ObservableCollection<TimelineVerticalIndicator> PrintLogItems
        {
            get
            {
                return this.printlogitems;
            }

            set
            {
                this.printlogitems = value;
                this.RaisePropertyChanged("PrintLogItems");
            }
        }

        #endregion

        #region SelectedTimelineIndicator Property

        /// <summary>
        /// Its Id goes to the report presenter and is used to look up a printout log.
        /// CanShowPrintoutDetails is true only when it is a printout indicator.
        /// </summary>
        private TimelineVerticalIndicator selectedtimelineindicator;

        public TimelineVerticalIndicator SelectedTimelineIndicator
        {
            get
            {
                return this.selectedtimelineindicator;
            }

            set
            {
                this.selectedtimelineindicator = value;
                this.RaisePropertyChanged("SelectedTimelineIndicator");
            }
        }

        #endregion

        #region VibInAPeriodVisibility Property

        /// <summary>
        /// OnContextChanged sets both report visibilities together from the responsible
        /// institution's setting.
        /// </summary>
        private Visibility vibinaperiodvisibility;

        public Visibility VibInAPeriodVisibility
        {
            get
            {
                return this.vibinaperiodvisibility;
            }

            set
            {
                this.vibinaperiodvisibility = value;
                this.RaisePropertyChanged("VibInAPeriodVisibility");
            }
        }

        #endregion

        #region VibAtConfirmationVisibility Property

        private Visibility vibatconfirmationvisibility;

        public Visibility VibAtConfirmationVisibility
        {
            get
            {
                return this.vibatconfirmationvisibility;
            }

            set
            {
                this.vibatconfirmationvisibility = value;
                this.RaisePropertyChanged("VibAtConfirmationVisibility");
            }
        }

        #endregion

        #region ShowPrintoutDetailsVisibility Property

        private Visibility showprintoutdetailsvisibility;

        public Visibility ShowPrintoutDetailsVisibility
        {
            get
            {
                return this.showprintoutdetailsvisibility;
            }

            set
            {
                this.showprintoutdetailsvisibility = value;
                this.RaisePropertyChanged("ShowPrintoutDetailsVisibility");
            }
        }

        #endregion

        #region ShowLinkInsteadText Property

        private Visibility showlinkinsteadtext;

        public Visibility ShowLinkInsteadText
        {
            get
            {
                return this.showlinkinsteadtext;
            }

            set
            {
                this.showlinkinsteadtext = value;
                this.RaisePropertyChanged("ShowLinkInsteadText");
            }
        }

        #endregion

        #region DssnPopupData Property

        /// <summary>
        /// Rows of the event detail popup. A new collection replaces it on every selection, and
        /// ClearSelectedTimePoint sets it to null.
        /// </summary>
        private ObservableCollection<DssnPopupRow> dssnpopupdata;

        public ObservableCollection<DssnPopupRow> DssnPopupData
        {
            get
            {
                return this.dssnpopupdata;
            }

            set
            {
                this.dssnpopupdata = value;
                this.RaisePropertyChanged("DssnPopupData");
            }
        }

        #endregion

        #region HasAkJournals Property

        /// <summary>
        /// Starts collapsed and is reset to collapsed on every load. Only a successful answer of
        /// true from the journal service makes it visible.
        /// </summary>
        private Visibility hasakjournals;

        public Visibility HasAkJournals
        {
            get
            {
                return this.hasakjournals;
            }

            set
            {
                this.hasakjournals = value;
                this.RaisePropertyChanged("HasAkJournals");
            }
        }

        #endregion

        #region HasPerformedPrescriptionChanges Property

        /// <summary>
        /// Set to true after a renewal, change or conversion is started from this screen and never
        /// set back to false, so it stays true for the rest of this instance's life.
        /// </summary>
        public bool HasPerformedPrescriptionChanges { get; private set; }

        #endregion

        #endregion

        /// <summary>
        /// Stores the injected services, then takes one of two paths. In the designer it builds
        /// fixed sample data; at run time it sets the default window and registers the property
        /// callbacks that link the screen's state. The callbacks exist only at run time.
        /// </summary>
        public S06LibHistoryViewModel(IViewNavigator navigator, ILibHistoryService service, IVibService vibService, IClock clock, IRenewVibItems renewer, IChangeVibItems changer, IS66PrintOrCopyVibReportsPresenter is66PrintOrCopyVibReportsPresenter, IS71PrintlogDetailsPresenter s71Presenter, IS77SimpleMessagePresenter messagePresenter, IS92AkJournalHistoricPresenter journalPresenter, AkJournalService journalService, IMessageBoxPresenter messageBoxPresenter)
        {
            this.navigator = navigator;
            this.service = service;
            this.vibService = vibService;
            this.renewer = renewer;
            this.changer = changer;
            this.is66PrintOrCopyVibReportsPresenter = is66PrintOrCopyVibReportsPresenter;
            this.s71Presenter = s71Presenter;

            this.clock = clock;
            this.messagePresenter = messagePresenter;
            this.journalPresenter = journalPresenter;
            this.journalService = journalService;
            this.messageBoxPresenter = messageBoxPresenter;

            this.HasPerformedPrescriptionChanges = false;
            this.Title = I18N.S06Title;
            this.HasAkJournals = Visibility.Collapsed;

            // The designer path calls no service. A hand-built LibHistoryItems, filled by repeated
            // GetOrCreateItem calls with identical arguments plus segments (the last one open) and
            // renewals, is converted directly.
            if (this.IsInDesignMode)
            {
                this.FromDate = new DateTime(2009, 4, 1);
                this.ToDate = new DateTime(2010, 11, 30);
                this.ShowAll = true;
                this.ShowPrescriptionsInPeriod = false;
                this.ShowOnlyStopped = false;

                var rootId = SequentialGuid.NewGuid();
                var itemHistory = new LibHistoryItems();

                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false);
                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false).AddSegment(new DateTime(2009, 5, 15), new DateTime(2010, 9, 15));
                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false).AddSegment(new DateTime(2009, 9, 15), new DateTime(2010, 10, 22));
                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false).AddOpenSegment(new DateTime(2010, 12, 1));

                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false).AddRenewal(new DateTime(2009, 5, 15), "One pill a day for the rest of the live or at least untill you grow a beard", rootId, Guid.Empty, null);
                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false).AddRenewal(new DateTime(2010, 8, 30), "Two pills in the morning" + Environment.NewLine + "Not for children under 5 years", rootId, Guid.Empty, null);
                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false).AddRenewal(new DateTime(2010, 10, 5), "Two pills in the morning" + Environment.NewLine + "Not for children under 5 years", rootId, Guid.Empty, null);
                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false).AddRenewal(new DateTime(2010, 10, 22), null, rootId, Guid.Empty, null);
                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false).AddRenewal(new DateTime(2010, 12, 1), null, rootId, Guid.Empty, null);
                itemHistory.GetOrCreateItem("M1", "Paracetamol 500 mg", "id", false, true, false, true, true, true, true, string.Empty, new List<SortedStrength>(), false).AddRenewal(new DateTime(2010, 12, 21), "This dssn has not changed and is the same for both old and new", rootId, Guid.Empty, null);

                this.loadedItems = itemHistory;

                this.ConvertLoadedItems();
                this.TimeRange = new TimeRange(this.FromDate, this.ToDate);
            }
            else
            {
                // Default window runs from one month before today to five days after today, the
                // same window GoToToday produces.
                this.FromDate = this.clock.Today.AddMonths(-1);
                this.ToDate = this.clock.Today.AddDays(5);
                this.Now = this.clock.Now;
                this.MinDateTime = new DateTime(2005, 1, 1);
                this.MaxDateTime = this.clock.Today + TimeSpan.FromDays(30);
                this.MaxZoomLevel = TimeSpan.FromDays(2);
                this.ShowAll = true;

                this.CallbackFor(x => x.TimeRange).Is(
                    () =>
                    {
                        // This equality test ends the round trip. When TimeRange was itself built
                        // from FromDate and ToDate, the dates already match and nothing is set
                        // again.
                        if (this.FromDate != this.TimeRange.From || this.ToDate != this.TimeRange.To)
                        {
                            // Both ends are read before either date is assigned. Assigning
                            // FromDate fires the date callback, which can replace TimeRange with
                            // the new FromDate and the old ToDate before To would be read.
                            var from = this.TimeRange.From;
                            var to = this.TimeRange.To;
                            this.FromDate = from;
                            this.ToDate = to;
                        }
                    });

                // Runs 500 ms after a TimeRange change. Only the period filter depends on the
                // range, so under ShowAll the rows are not rebuilt.
                this.CallbackFor(x => x.TimeRange).DelayedBy(TimeSpan.FromMilliseconds(500)).Is(
                    () =>
                    {
                        if (this.ShowPrescriptionsInPeriod)
                        {
                            this.ConvertLoadedItems();
                        }
                    });

                // A change to any filter flag rebuilds rows and indicators. ConvertLoadedItems
                // itself ignores the states in which ShowAll and ShowPrescriptionsInPeriod agree.
                this.CallbackFor(x => x.ShowAll).Is(this.ConvertLoadedItems);
                this.CallbackFor(x => x.ShowPrescriptionsInPeriod).Is(this.ConvertLoadedItems);
                this.CallbackFor(x => x.ShowOnlyStopped).Is(this.ConvertLoadedItems);

                // Shared by both date callbacks. TimeRange is replaced only when ToDate is
                // strictly after FromDate. Equal or reversed dates leave the timeline unchanged
                // and set AreDatesValid to false, which the rule below turns into a validation
                // message.
                Action validateDatesAndUpdateTimeRange = () =>
                    {
                        this.AreDatesValid = this.ToDate > this.FromDate;
                        if (this.AreDatesValid)
                        {
                            this.TimeRange = new TimeRange(this.FromDate, this.ToDate);
                        }
                    };

                this.CallbackFor(x => x.FromDate).Is(validateDatesAndUpdateTimeRange);
                // ExecuteNow runs the check once at once, so AreDatesValid and TimeRange start
                // consistent with the default dates.
                this.CallbackFor(x => x.ToDate).Is(validateDatesAndUpdateTimeRange).ExecuteNow();

                this.RuleFor(x => x.AreDatesValid).Must(x => x).WithMessage(I18N.S06ToDateMustBeAfterFromDate);

                // Button state and selected medication both come from the selected row, so they
                // are refreshed together.
                this.CallbackFor(x => x.SelectedItem).Is(
                    () =>
                        {
                            this.UpdateButtonStatus();
                            this.SetSelectedMedication();
                        });

                this.CallbackFor(x => x.AllUpdatesBlocked).Is(this.UpdateButtonStatus);
                // ExecuteNow sets CanShowPrintoutDetails to false at the start, since no indicator
                // is selected yet.
                this.CallbackFor(x => x.SelectedTimelineIndicator).Is(
                    () => { this.CanShowPrintoutDetails = this.SelectedTimelineIndicator != null && this.SelectedTimelineIndicator.VerticalIndicatorType == TimelineVerticalIndicator.IndicatorType.Printout; }).ExecuteNow();
            }
        }

        /// <summary>
        /// Despite its name, this shows the one-month window: from a month before today to five
        /// days after.
        /// </summary>
        public void GoToToday()
        {
            this.SetViewTimeInterval(1);
        }

        public void ViewLast3Months()
        {
            this.SetViewTimeInterval(3);
        }

        public void ViewLast6Months()
        {
            this.SetViewTimeInterval(6);
        }

        public void ViewLast12Months()
        {
            this.SetViewTimeInterval(12);
        }

        /// <summary>
        /// Only TimeRange is set here; the TimeRange callback then copies its ends into FromDate
        /// and ToDate. For example, 3 gives a window from today minus three months to today plus
        /// five days. The five-day margin after today is the same for every interval.
        /// </summary>
        private void SetViewTimeInterval(int numberOfMonthsToView)
        {
            var from = this.clock.Today.AddMonths(-numberOfMonthsToView);
            var to = this.clock.Today.AddDays(5);
            this.TimeRange = new TimeRange(from, to);
        }

        #region Update button status

        /// <summary>
        /// Finds the loaded history item whose VibItemId matches the selected row. A null Context
        /// counts as read-only, and a pending SigningQueueHasBandasjistDeliveryRequest disables
        /// both buttons.
        /// </summary>
        private void UpdateButtonStatus()
        {
            LibHistoryItem selectedItem = null;
            if (this.loadedItems != null)
            {
                selectedItem = this.loadedItems.Where(item => item.VibItemId == this.SelectedVibItemId).FirstOrDefault();
            }

            var isReadOnly = this.Context == null || this.Context.IsReadOnly;
            var isSigningQueueHasBandasjistDeliveryRequest = this.Context != null && this.Context.SigningQueueHasBandasjistDeliveryRequest;

            this.RenewWithChangeText = selectedItem != null && selectedItem.ShowRenewWithChangeAsChange ? I18N.S01To05ChangeButton : I18N.S06RenewWithChange;
            // CanRenew needs a selected row and the matching loaded item's CanRenew flag, read
            // through GetCanRenew. CanRenewWithChange accepts either CanRenewWithChange or
            // CanChange on that item.
            this.CanRenew = !isSigningQueueHasBandasjistDeliveryRequest && !isReadOnly && !this.AllUpdatesBlocked && this.SelectedItem != null && this.GetCanRenew();
            this.CanRenewWithChange = !isSigningQueueHasBandasjistDeliveryRequest && !isReadOnly && !this.AllUpdatesBlocked && selectedItem != null && (selectedItem.CanRenewWithChange || selectedItem.CanChange);
        }

        /// <summary>
        /// Returns false when nothing is loaded or when no loaded item has the selected row's
        /// VibItemId.
        /// </summary>
        private bool GetCanRenew()
        {
            if (this.loadedItems == null)
                return false;

            var selectedItem = this.loadedItems.Where(item => item.VibItemId == this.SelectedVibItemId).FirstOrDefault();
            return selectedItem != null && selectedItem.CanRenew;
        }

        #endregion

        /// <summary>
        /// Rebuilds Items and every indicator collection from loadedItems using the current filter
        /// flags and TimeRange.
        /// </summary>
        private void ConvertLoadedItems()
        {
            // Acts only when exactly one of ShowAll and ShowPrescriptionsInPeriod is true. When
            // both are true or both false, Items and the indicator collections keep their previous
            // contents.
            if (this.ShowAll == this.ShowPrescriptionsInPeriod)
            {
                return;
            }

            if (this.loadedItems != null)
            {
                // Row filter: with ShowOnlyStopped, an item stays only if its last segment has a
                // real end date; with ShowPrescriptionsInPeriod, only items ActiveInPeriod over
                // the current TimeRange stay. Each row gets a fresh Id on every rebuild, and the
                // heading gains a second line when IsProposedToSeponate is set.
                var rows = from item in this.loadedItems
                           where (!this.ShowOnlyStopped || item.Segments.Last().EndDate != DateTime.MaxValue) && (!this.ShowPrescriptionsInPeriod || item.ActiveInPeriod(this.TimeRange.From, this.TimeRange.To))
                           select new LibHistoryRow
                           {
                               Id = SequentialGuid.NewGuid(),
                               VibItemId = item.VibItemId,
                               VibItemIds = new List<Guid>(item.VibItemIds),
                               ViewModel = this,
                               Heading = string.Format("{0}{1}{2}", item.MedicationName, item.IsProposedToSeponate ? Environment.NewLine : string.Empty, item.IsProposedToSeponate ? I18N.S06PrescriptionProposedToSeponate : string.Empty),
                               Entries = this.ConvertEntries(item.Segments, item.Events),
                               CanRenew = item.CanRenew,
                               AtcCode = item.AtcCode,
                               StrengthSorting = item.SortedStrengthSorting,
                               ReplacedByVibItemId = item.ReplacedByVibItemId,
                               ReplacedDateTime = item.ReplacedDateTime
                           };

                // Confirmations are split by ConfirmationType into separate collections, and each
                // indicator keeps the confirmation's Id and timestamp. None of the indicator
                // queries look at TimeRange or ShowOnlyStopped.
                var dischargeIndicators = from x in this.loadedItems.VibConfirmations
                                  where x.ConfirmationType == VibConfirmation.VibConfirmationType.Discharge
                                  select
                                      new TimelineVerticalIndicator(
                                      x.Id, I18N.S06DischargeIndicatorText, x.ConfirmationTimestamp, this.CreateConfirmationTooltip(x), TimelineVerticalIndicator.IndicatorType.Discharge);
                
                this.VibDischargeConfirmations = new ObservableCollection<TimelineVerticalIndicator>(dischargeIndicators);

                var admissionIndicators = from x in this.loadedItems.VibConfirmations
                                          where x.ConfirmationType == VibConfirmation.VibConfirmationType.Admission
                                          select
                                              new TimelineVerticalIndicator(
                                              x.Id, I18N.S06AdmissionIndicatorText, x.ConfirmationTimestamp, this.CreateConfirmationTooltip(x), TimelineVerticalIndicator.IndicatorType.Admission);

                this.VibAdmissionConfirmations = new ObservableCollection<TimelineVerticalIndicator>(admissionIndicators);

                var preliminaryAdmissionIndicators = from x in this.loadedItems.VibConfirmations
                                          where x.ConfirmationType == VibConfirmation.VibConfirmationType.Preliminary
                                          select
                                              new TimelineVerticalIndicator(
                                              x.Id, I18N.S06PreliminaryAdmissionIndicatorText, x.ConfirmationTimestamp, this.CreateConfirmationTooltip(x), TimelineVerticalIndicator.IndicatorType.PreliminaryAdmission);

                this.PreliminaryVibAdmissionConfirmations = new ObservableCollection<TimelineVerticalIndicator>(preliminaryAdmissionIndicators);
                
                // Printout indicators carry the PrintoutLog Id, which ShowPrintoutDetails uses
                // later to find the log again.
                var printoutLogIndicators = from x in this.loadedItems.PrintoutLogs
                    select
                        new TimelineVerticalIndicator(
                        x.Id, I18N.S06PrintoutLogIndicatorText, x.PrintTime, this.CreatePrintoutLogTooltip(x), TimelineVerticalIndicator.IndicatorType.Printout);

                this.PrintLogItems = new ObservableCollection<TimelineVerticalIndicator>(printoutLogIndicators);

                var otherIndicators = from x in this.loadedItems.VibConfirmations
                                      where x.ConfirmationType == VibConfirmation.VibConfirmationType.Other
                                      select
                                          new TimelineVerticalIndicator(
                                          x.Id, I18N.S06OtherIndicatorText, x.ConfirmationTimestamp, this.CreateConfirmationTooltip(x), TimelineVerticalIndicator.IndicatorType.Other);

                this.VibOtherConfirmations = new ObservableCollection<TimelineVerticalIndicator>(otherIndicators);

                var changeIndicators = from x in this.loadedItems.VibConfirmations
                                      where x.ConfirmationType == VibConfirmation.VibConfirmationType.Change
                                      select
                                          new TimelineVerticalIndicator(
                                          x.Id, I18N.S06AfterChangeIndicatorText, x.ConfirmationTimestamp, this.CreateConfirmationTooltip(x), TimelineVerticalIndicator.IndicatorType.AfterChange);

                this.LibAfterChangeConfirmations = new ObservableCollection<TimelineVerticalIndicator>(changeIndicators);

                // The row query above is deferred, so it and its ConvertEntries calls run here.
                // Rows are ordered by AtcCode, then strength sorting, then heading.
                this.Items = rows.OrderBy(item => item.AtcCode).ThenBy(item => item.StrengthSorting).ThenBy(item => item.Heading).ToList();
            }
            else
            {
                // Without loaded data only the rows are cleared. The indicator collections keep
                // whatever the last successful conversion produced.
                this.Items = new List<LibHistoryRow>();
            }
        }

        /// <summary>
        /// The localized template receives the user name, the printout type and the print time
        /// formatted by I18N.ShortDateTime.
        /// </summary>
        private string CreatePrintoutLogTooltip(PrintoutLog printoutLog)
        {
            return string.Format(I18N.S06PrintoutLogTooltip(printoutLog.UserName, printoutLog.PrintoutType, I18N.ShortDateTime(printoutLog.PrintTime)));
        }

        /// <summary>
        /// Chooses one of three tooltip texts. With an admission date and a type other than Other
        /// or Change, it uses the full text: the admission day as "dd.MM", its time, and ", " plus
        /// the OrganisationName from GetAvdeling() when ResponsibleOrganisation and that result are
        /// non-null. With an admission date and type Other or Change, it uses the shorter other
        /// text. Without an admission date, it uses the no-admission text.
        /// </summary>
        private string CreateConfirmationTooltip(VibConfirmation vibConfirmation)
        {
            if (vibConfirmation.AdmissionDate.HasValue)
            {
                return string.Format(vibConfirmation.ConfirmationType != VibConfirmation.VibConfirmationType.Other && vibConfirmation.ConfirmationType != VibConfirmation.VibConfirmationType.Change ? I18N.S06VibConfirmationTooltip(vibConfirmation.ConfirmedByUserName,
                                                                                                                                      vibConfirmation.ConfirmationTimestamp.ToShortDateString(),
                                                                                                                                      vibConfirmation.ConfirmationTimestamp.ToShortTimeString(),
                                                                                                                                      I18N.S06AdmissionDate(vibConfirmation.AdmissionDate.Value.ToString("dd.MM"), vibConfirmation.AdmissionDate.Value.ToShortTimeString()),
                                                                                                                                      
                                                                                                                                      vibConfirmation.ResponsibleOrganisation == null || vibConfirmation.ResponsibleOrganisation.GetAvdeling() == null
                                                                                                                                          ? ""
                                                                                                                                          : ", " + vibConfirmation.ResponsibleOrganisation.GetAvdeling().OrganisationName) : I18N.S06VibConfirmationOtherTooltip(vibConfirmation.ConfirmedByUserName,
                                                                                                                                      vibConfirmation.ConfirmationTimestamp.ToShortDateString(),
                                                                                                                                        vibConfirmation.ConfirmationTimestamp.ToShortTimeString()));
            }

            return string.Format(I18N.S06VibConfirmationTooltipNoAdmission(vibConfirmation.ConfirmedByUserName, vibConfirmation.ConfirmationTimestamp.ToShortDateString(), vibConfirmation.ConfirmationTimestamp.ToShortTimeString()));
        }

        /// <summary>
        /// Turns one item's segments and events into timeline entries, one per segment. Each entry
        /// holds a single section whose data points wrap the events in the matching Prescription
        /// event class.
        /// </summary>
        private IEnumerable<TimelineEntry> ConvertEntries(IEnumerable<LibHistoryItemTimeSegment> segments, IList<LibHistoryItemEvent> timePoints)
        {
            var ret = new List<TimelineEntry>();
            // Timestamps already placed on this item's timeline. Segment starts and event points
            // share the set, so no two points of one item land on the same instant.
            var timesUsedSet = new HashSet<DateTime>();
            foreach (var segment in segments)
            {
                var date = segment.StartDate;
                // A clash moves the point forward in 5-minute steps. If 08:00 and 08:05 are
                // already taken, another point at 08:00 is placed at 08:10.
                while (timesUsedSet.Contains(date))
                {
                    date = date + TimeSpan.FromMinutes(5);
                }

                timesUsedSet.Add(date);
                PrescriptionItemsCaption caption;
                // An end of DateTime.MaxValue marks an open segment, which is captioned with only
                // its start date.
                if (segment.EndDate == DateTime.MaxValue)
                {
                    caption = new PrescriptionItemsCaption(I18N.S06CaptionStartDate(segment.StartDate));
                }
                else
                {
                    caption = new PrescriptionItemsCaption(I18N.S06CaptionDateRange(segment.StartDate, segment.EndDate));
                }

                // The entry's range starts at the shifted start time, not the raw StartDate.
                var timeRange = new TimeRange(date, segment.EndDate);
                var dataPoints = new List<TimeSeriesDataPoint<object>>();
                foreach (var timePoint in timePoints)
                {
                    // Only the segment's end is compared, so every event dated at or before that
                    // end is attached to this segment, whatever the segment's start.
                    if (segment.EndDate >= timePoint.Date)
                    {
                        date = timePoint.Date;

                        while (timesUsedSet.Contains(date))
                        {
                            date = date + TimeSpan.FromMinutes(5);
                        }

                        timesUsedSet.Add(date);

                        LibHistoryItemRenewal renewal = timePoint as LibHistoryItemRenewal;
                        LibHistoryItemStop stop = timePoint as LibHistoryItemStop;
                        LibHistoryItemActiveStop activeStop = timePoint as LibHistoryItemActiveStop;
                        LibHistoryItemRemoved removed = timePoint as LibHistoryItemRemoved;
                        LibHistoryItemNewHead newHead = timePoint as LibHistoryItemNewHead;

                        // Type tests run in a fixed order: new head, stop, active stop, removal. A
                        // renewal whose old and new dssn are equal under string.Equals, where two
                        // nulls count as equal, becomes issued-without-change; everything else
                        // falls through to issued-with-change.
                        var dataPoint = newHead != null
                                            ? new PrescriptionHeadReplaced(newHead)
                                                : stop != null
                                                      ? new PrescriptionStop(stop)
                                                          : activeStop != null
                                                                ? new PrescriptionActiveStop(activeStop)
                                                                    : removed != null
                                                                          ? new PrescriptionRemoval(removed)
                                                                                            : renewal != null && string.Equals(renewal.DssnOld, renewal.DssnNew)
                                                                                                            ? (PrescriptionEventBase)new PrescriptionIssuedWithoutChange(renewal)
                                                                                                                : new PrescriptionIssuedWithChange(renewal);

                        dataPoints.Add(new TimeSeriesDataPoint<object> { TimeRange = new TimeRange(date, removed != null), Value = dataPoint });
                    }
                }

                var entry = new TimelineEntry(timeRange, caption);
                var section = new TimeSeriesSection<object> { TimeRange = timeRange, DataPoints = dataPoints };
                entry.Events.AddSectionsAndTrim(new[] { section }, TimeRange.MaxValue);
                ret.Add(entry);
            }

            return ret;
        }

        /// <summary>
        /// Starts the history load and a separate journal check for the context's patient. Both
        /// answer through callbacks.
        /// </summary>
        private void LoadData()
        {
            // Cleared first so that button checks and commands see no data while the request is
            // pending. On failure it stays null and the previous Items remain shown.
            this.loadedItems = null;
            if (this.Context?.Patient != null)
            {
                service.LoadLibHistoryForPatient(this.Context.Patient.Id, result =>
                {
                    // The busy flag is cleared whether or not the load succeeded.
                    this.IsViewBusy = false;
                    if (result.Successful)
                    {
                        this.loadedItems = result.Value;
                        this.ConvertLoadedItems();
                    }
                });

                // Reset before asking again, so a journal indicator from the previous context
                // cannot stay visible when the new patient has none.
                this.HasAkJournals = Visibility.Collapsed;
                this.journalService.HasAnticoagulantJournals(this.Context.Patient.Id, false, this.HasAnticoagulantJournals);
            }
            else
            {
                // With no patient in context there is nothing to load, and Items keep their last
                // value.
                this.IsViewBusy = false;
            }
        }

        /// <summary>
        /// A failed or false answer leaves HasAkJournals collapsed, as LoadData set it.
        /// </summary>
        private void HasAnticoagulantJournals(IResult<bool> result)
        {
            if (result.Successful && result.Value)
            {
                this.HasAkJournals = Visibility.Visible;
            }
        }

        /// <summary>
        /// Every context change triggers a reload. IsViewBusy is set here and cleared by LoadData
        /// or by its load callback.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);

            // Chained assignment: both report visibilities get the same value, visible only when
            // the responsible institution has IsVibConfirmationEnabled.
            this.VibAtConfirmationVisibility =
            this.VibInAPeriodVisibility = this.Context?.ResponsibleInstitution != null && this.Context.ResponsibleInstitution.IsVibConfirmationEnabled ? Visibility.Visible : Visibility.Collapsed;
            this.IsViewBusy = true;
            this.LoadData();
        }

        /// <summary>
        /// Empties the popup texts and rows but leaves the remembered ids and the visibility flags
        /// as they are.
        /// </summary>
        public void ClearSelectedTimePoint()
        {
            this.DssnTitle = string.Empty;
            this.DssnBeforeCaptionText = string.Empty;
            this.DssnAfterCaptionText = string.Empty;
            this.DssnPopupData = null;
        }

        /// <summary>
        /// The user, medication and comment go in the third slot of each row, matching the after
        /// column being the only one shown.
        /// </summary>
        public void SetSelectedTimePoint(LibHistoryItemRemoved removed)
        {
            this.DssnPopupData = new ObservableCollection<DssnPopupRow>
                {
                    new DssnPopupRow(I18N.S06RemovalUserHeader, null, removed.NameOfUser, null),
                    new DssnPopupRow(I18N.S06MedicineRowHeader, null, removed.MedicationName, null),
                    new DssnPopupRow(I18N.S06RemovalCommentHeader, null, removed.Comment, null),
                };

            this.selectedVibItemId = removed.VibItemId;

            this.DssnTitle = I18N.S06RemovalTitle;
            this.DssnBeforeCaptionText = null;
            this.DssnAfterCaptionText = null;
            this.DssnBeforeVisible = Visibility.Collapsed;
            this.DssnAfterVisible = Visibility.Visible;
        }

        /// <summary>
        /// Stop details go in the second slot, matching the before column being the only one shown.
        /// If an approver name is present, the initiator is listed as suggester next to the
        /// approver; otherwise the initiator is listed as the one who stopped it. Neither
        /// remembered id changes.
        /// </summary>
        public void SetSelectedTimePoint(LibHistoryItemActiveStop activeStop)
        {
            this.DssnPopupData = new ObservableCollection<DssnPopupRow>
                                     {
                                         new DssnPopupRow(I18N.S06MedicineRowHeader, activeStop.MedicationName, null, null)
                                     };

            if (!string.IsNullOrEmpty(activeStop.StopApprovedByName))
            {
                this.DssnPopupData.Add(new DssnPopupRow(I18N.S06StopSuggestedByTitle, activeStop.StopInitiatedByName, null, null));
                this.DssnPopupData.Add(new DssnPopupRow(I18N.S06StopApprovedByTitle, activeStop.StopApprovedByName, null, null));
            }
            else
            {
                this.DssnPopupData.Add(new DssnPopupRow(I18N.S06StoppedByTitle, activeStop.StopInitiatedByName, null, null));
            }

            this.DssnTitle = I18N.S06StopTreatmentHeader;
            this.DssnBeforeCaptionText = FormatDssnDateTime(I18N.S06StoppedAt, activeStop.Date);
            this.DssnAfterVisible = Visibility.Collapsed;
            this.DssnBeforeVisible = Visibility.Visible;
        }

        public void SetSelectedTimePoint(LibHistoryItemRenewal renewal)
        {
            // Equal old and new dssn: only the after column is shown, with the current-version
            // dosering command. The cave row appears only when a new reason is present.
            if (renewal.DssnNew == renewal.DssnOld)
            {
                this.DssnPopupData = new ObservableCollection<DssnPopupRow>
                                         {
                                             new DssnPopupRow(I18N.S06MedicineRowHeader, null, renewal.MedicationName, null),
                                             new DssnPopupRow(I18N.S06DssnRowHeader, null, renewal.DssnOld, null, this.ShowMsgHeadWithStructruedDoseringCommand),
                                         };

                if (!string.IsNullOrEmpty(renewal.NewReasonForIgnoringCaveWarning))
                {
                    this.DssnPopupData.Add(new DssnPopupRow(I18N.S06CaveWarningRowHeader, null, renewal.NewReasonForIgnoringCaveWarning, null));
                }

                this.selectedVibItemId = renewal.VibItemId;

                this.DssnTitle = I18N.S06DssnNoChangeTitle;
                this.DssnAfterCaptionText = FormatDssnDateTime(I18N.S06DssnAt, renewal.Date);
                this.DssnBeforeCaptionText = string.Empty;
                this.DssnAfterVisible = Visibility.Visible;
                this.DssnBeforeVisible = Visibility.Collapsed;
            }
            else
            {
                // Different dssn: both columns are shown, each with its own dosering command, plus
                // a cave row when either the old or the new reason is present.
                this.DssnPopupData = new ObservableCollection<DssnPopupRow>
                                         {
                                             new DssnPopupRow(I18N.S06MedicineRowHeader, renewal.MedicationName, renewal.MedicationName, null),
                                             new DssnPopupRow(I18N.S06DssnRowHeader, renewal.DssnOld, renewal.DssnNew, this.ShowPreviousMsgHeadWithStructruedDoseringCommand, this.ShowMsgHeadWithStructruedDoseringCommand),
                                         };

                if (!string.IsNullOrEmpty(renewal.NewReasonForIgnoringCaveWarning) || !string.IsNullOrEmpty(renewal.OldReasonForIgnoringCaveWarning))
                {
                    this.DssnPopupData.Add(new DssnPopupRow(I18N.S06CaveWarningRowHeader, renewal.OldReasonForIgnoringCaveWarning, renewal.NewReasonForIgnoringCaveWarning, null));
                }

                this.selectedVibItemId = renewal.VibItemId;
                this.previousVibItemId = renewal.PreviousVibItemId;

                // An empty PreviousVibItemId means there was no earlier version, so the popup is
                // titled as new rather than changed.
                this.DssnTitle = this.previousVibItemId == Guid.Empty ? I18N.S06DssnNewTitle : I18N.S06DssnChangeTitle;
                this.DssnBeforeCaptionText = FormatDssnDateTime(I18N.S06DssnBefore, renewal.Date);
                this.DssnAfterCaptionText = FormatDssnDateTime(I18N.S06DssnAfter, renewal.Date);

                // The before column is hidden when there was no earlier dssn text.
                this.DssnBeforeVisible = !string.IsNullOrEmpty(renewal.DssnOld) ? Visibility.Visible : Visibility.Collapsed;
                this.DssnAfterVisible = Visibility.Visible;
            }
        }

        /// <summary>
        /// A null event changes nothing, so the popup keeps its previous contents.
        /// </summary>
        public void SetSelectedTimePoint(LibHistoryItemNewHead newHead)
        {
            if (newHead != null)
            {
                this.DssnPopupData = new ObservableCollection<DssnPopupRow>
                                         {
                                             new DssnPopupRow(I18N.S06MedicineRowHeader, newHead.MedicationName, newHead.NewMedicationName, null),
                                             new DssnPopupRow(I18N.S06DssnRowHeader, newHead.DssnOld, newHead.DssnNew, this.ShowPreviousMsgHeadWithStructruedDoseringCommand, this.ShowMsgHeadWithStructruedDoseringCommand),
                                         };

                if (!string.IsNullOrEmpty(newHead.NewReasonForIgnoringCaveWarning) || !string.IsNullOrEmpty(newHead.OldReasonForIgnoringCaveWarning))
                {
                    this.DssnPopupData.Add(new DssnPopupRow(I18N.S06CaveWarningRowHeader, newHead.OldReasonForIgnoringCaveWarning, newHead.NewReasonForIgnoringCaveWarning, null));
                }
                // The event names the replaced prescription; the new head is the version after it
                // in its item.
                var vibItemIds = this.loadedItems?.FirstOrDefault(item => item.VibItemIds.Contains(newHead.VibItemId))?.VibItemIds;
                // Example: if the item's VibItemIds are [A, B, C] and the event names B, the
                // selected id becomes C and the previous id becomes B. If no loaded item contains
                // B, Guid.Empty is used.
                this.selectedVibItemId = vibItemIds != null ? vibItemIds[vibItemIds.IndexOf(newHead.VibItemId) + 1] : Guid.Empty;
                this.previousVibItemId = newHead.VibItemId;
                this.DssnTitle = I18N.S06DssnNewTitle;
                this.DssnBeforeCaptionText = FormatDssnDateTime(I18N.S06DssnBefore, newHead.Date);
                this.DssnAfterCaptionText = FormatDssnDateTime(I18N.S06DssnAfter, newHead.Date);
                // The before column stays hidden even though the rows carry the old medication
                // name and dssn.
                this.DssnBeforeVisible = Visibility.Collapsed;
                this.DssnAfterVisible = Visibility.Visible;
            }
        }

        /// <summary>
        /// The localized template receives two arguments: the date in short date format "d" and the
        /// time in short time format "t", both in the current culture.
        /// </summary>
        private static string FormatDssnDateTime(Func<object[], string> i18nFunc, DateTime dateTime)
        {
            return i18nFunc.Invoke(new object[] { dateTime.ToString("d"), dateTime.ToString("t") });
        }

        /// <summary>
        /// Follows the selected row, not the clicked event. It is Guid.Empty when no row is
        /// selected, which Renew and RenewWithChange treat as nothing to do.
        /// </summary>
        private Guid SelectedVibItemId
        {
            get
            {
                return this.SelectedItem != null ? this.SelectedItem.VibItemId : Guid.Empty;
            }
        }

        /// <summary>
        /// LegemiddelMerkevare takes precedence over LegemiddelVirkestoff, and Legemiddelpakning is
        /// the fallback. With no data or no match, the property gets the type's default value.
        /// </summary>
        private void SetSelectedMedication()
        {
            var selectedMedication = default(SelectedMedication);

            if (this.loadedItems != null)
            {
                var selectedItem = this.loadedItems.Where(item => item.VibItemId == this.SelectedVibItemId).FirstOrDefault();

                if (selectedItem != null)
                {
                    var legemiddelType = SelectedMedication.LegemiddelType.Legemiddelpakning;
                    if (selectedItem.IsLegemiddelMerkevare)
                    {
                        legemiddelType = SelectedMedication.LegemiddelType.LegemiddelMerkevare;
                    }
                    else if (selectedItem.IsLegemiddelVirkestoff)
                    {
                        legemiddelType = SelectedMedication.LegemiddelType.LegemiddelVirkestoff;
                    }

                    selectedMedication = new SelectedMedication(selectedItem.LegemiddelId, legemiddelType);
                }
            }

            this.SelectedMedication = selectedMedication;
        }

        /// <summary>
        /// If the item is not yet IsAnticoagulant but CanBeAnticoagulant, the user is first offered
        /// conversion; accepting it replaces the renewal, so the renewer is not called. The method
        /// expects Context and Context.Patient to be set.
        /// </summary>
        public void Renew()
        {
            if (this.SelectedVibItemId != Guid.Empty)
            {
                if (this.loadedItems == null)
                    return;

                var selectedItem = this.loadedItems.Where(item => item.VibItemId == this.SelectedVibItemId).FirstOrDefault();
                if (selectedItem != null)
                {
                    bool shouldContinue = true;

                    if (!selectedItem.IsAnticoagulant && selectedItem.CanBeAnticoagulant)
                    {
                        shouldContinue = this.ConvertoToAkPrescription(this.SelectedVibItemId);
                    }

                    if (shouldContinue)
                    {
                        // The change flag is set and the history reloaded only when the renewer
                        // returns true.
                        if (this.renewer.Renew(this.Context.Patient, this.Context.ResponsibleWard,
                            this.vibService.GetVibItemInfo(this.SelectedVibItemId, this.Context.Patient.Id, true), "Forny",
                                                Context.ResponsibleDoctorId, this.Context.AdmissionDateTime, this.CurrentMedications, this.Context.User,
                                                this.Context.IsPllMaintained, true))
                        {
                            this.HasPerformedPrescriptionChanges = true;
                            this.LoadData();
                        }
                    }
                }
            }
        }

        public void RenewWithChange()
        {
            var vibItemId = this.SelectedVibItemId;
            if (vibItemId != Guid.Empty)
            {
                if (this.loadedItems == null)
                    return;

                var selectedItem = this.loadedItems.Where(item => item.VibItemId == this.SelectedVibItemId).FirstOrDefault();
                if (selectedItem != null)
                {
                    var shouldContinue = true;

                    // For items that CanBeAnticoagulant, any other such item for the patient whose
                    // ItemSource is not Rf blocks the action with a notification. Otherwise a
                    // non-anticoagulant item is offered conversion first.
                    if (selectedItem.CanBeAnticoagulant)
                    {
                        var allAkVibItems = this.journalService.GetAllAnticoagulantVibItems(this.Context.Patient.Id, true);
                        // Sjekk om pasient allerede har flere ak-dokumenter
                        var hasMultipleAkDocuments = allAkVibItems.Any(x => x.Id != vibItemId && x.ItemSource != CodingSystems.ItemSource.Rf);

                        if (!hasMultipleAkDocuments)
                        {
                            if (!selectedItem.IsAnticoagulant)
                            {
                                shouldContinue = this.ConvertoToAkPrescription(vibItemId);
                            }
                        }
                        else
                        {
                            shouldContinue = false;
                            this.messageBoxPresenter.ShowNotification(I18N.S15AlreadyHasMultipleAkTitle, I18N.S15AlreadyHasMultipleAkMessage, true);
                        }
                    }

                    if (shouldContinue)
                    {
                        // Uses the same test as the button label in UpdateButtonStatus. Items
                        // shown as change go through IChangeVibItems, and all others go through
                        // the renewer's RenewWithChange.
                        if (selectedItem.ShowRenewWithChangeAsChange)
                        {
                            this.changer.Change(this.Context.Patient.LimitedInfo, this.vibService.GetVibItemInfo(vibItemId, this.Context.Patient.Id, false), Context.AdmissionDateTime, this.CurrentMedications, this.Context.User);
                        }
                        else
                        {
                            this.renewer.RenewWithChange(this.Context.Patient, vibItemId, this.Context.AdmissionDateTime, this.CurrentMedications, this.Context.User, true);
                        }

                        // Reloads the history and sets the change flag after either call, without
                        // looking at a result.
                        this.LoadData();

                        this.HasPerformedPrescriptionChanges = true;
                    }
                }
            }
        }

        /// <summary>
        /// Asks whether to convert. Returns true only when the user does not pick the first button,
        /// which tells the caller to go on with its own action.
        /// </summary>
        private bool ConvertoToAkPrescription(Guid vibItemId)
        {
            var shouldContinue = true;

            var mbResult = this.messageBoxPresenter.ShowQuestion(I18N.S15ConvertToAKPrescriptionTitle, I18N.S15ConvertToAKPrescriptionMessage, MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo));
            
            // Comparing here, not switch-case, since MessageBoxResult does not have a default case
            if (mbResult == FM.Client.Framework.MessageBoxResult.First)
            {
                // Choosing the first button always ends the caller's action, even when
                // CreateNewAKFromRenewal returns null and nothing was created.
                shouldContinue = false;
                var changedVibItemInfo = this.renewer.CreateNewAKFromRenewal(this.vibService.GetVibItemInfo(vibItemId, this.Context.Patient.Id, false), this.CurrentMedications);
                if (changedVibItemInfo != null)
                {
                    // The old prescription is stopped only after a new one was created, with
                    // reason Other and today's date. The history reloads when the stop call
                    // reports back.
                    this.vibService.StopPrescription(vibItemId, I18N.S15ConvertToAkSeponationMessage, CodingSystems.SeponeringReasonM25.Other, this.clock.Today, true, this.Context.Patient.Id, false, stopResult => this.LoadData());
                    this.HasPerformedPrescriptionChanges = true;
                }
            }

            return shouldContinue;
        }

        /// <summary>
        /// Empties Items before asking the navigator to close this view model.
        /// </summary>
        public void Close()
        {
            this.Items = new List<LibHistoryRow>();
            navigator.Close(this);
        }

        /// <summary>
        /// Passes the selected indicator's Id, or null when none is selected, then reloads the
        /// history once the presenter call returns.
        /// </summary>
        public void VibAtConfirmation()
        {
            this.is66PrintOrCopyVibReportsPresenter.ShowTimepoint(this.SelectedTimelineIndicator != null ? this.SelectedTimelineIndicator.Id : (Guid?)null);
            this.LoadData();
        }

        public void VibInAPeriod()
        {
            // Same as VibAtConfirmation but for a period; the null-conditional gives the same null
            // when nothing is selected.
            this.is66PrintOrCopyVibReportsPresenter.ShowPeriod(this.SelectedTimelineIndicator?.Id);
            this.LoadData();
        }

        public void ShowPrintoutDetails()
        {
            // Only printout indicators carry a PrintoutLog Id, so for other indicator types no log
            // matches and nothing is shown.
            if (this.SelectedTimelineIndicator != null && this.loadedItems != null)
            {
                var printoutLog = this.loadedItems.PrintoutLogs.FirstOrDefault(item => item.Id == this.SelectedTimelineIndicator.Id);
                if (printoutLog != null)
                {
                    s71Presenter.ShowPrintoutDetails(printoutLog);
                }
            }
        }

        public void ShowAkJournal()
        {
            this.journalPresenter.ShowAkJournal();    
        }

        public void UpdateHighlightedDateTimeOnContextMenuPopup()
        {
            // Freezes the instant for the copy command, so later changes to HighlightedDateTime do
            // not affect what gets copied.
            this.HighlightedDateTimeOnContextMenuPopup = this.HighlightedDateTime;
        }

        public void CopyLibStateToClipboard()
        {
            if (this.loadedItems == null)
                return;

            var activeVibItemIds = new List<Guid>();
            // Uses the same ordering as the rows: AtcCode, strength sorting, then medication name.
            var orderedItems = this.loadedItems.OrderBy(item => item.AtcCode).ThenBy(item => item.SortedStrengthSorting).ThenBy(item => item.MedicationName);
            foreach (var item in orderedItems)
            {
                // An item counts when it is active at that single instant. Its version is the last
                // renewal before the instant or, if there is none, the first renewal after it.
                if (item.ActiveInPeriod(this.HighlightedDateTimeOnContextMenuPopup, this.HighlightedDateTimeOnContextMenuPopup))
                {
                    var itemRenewal = item.GetLastRenewalBefore(this.HighlightedDateTimeOnContextMenuPopup) ?? item.GetFirstRenewalAfter(this.HighlightedDateTimeOnContextMenuPopup);
                    if (itemRenewal != null)
                    {
                        activeVibItemIds.Add(itemRenewal.VibItemId);
                    }
                }
            }

            // The header holds the instant, the patient's name and identity text, then address and
            // phone lines when present. It expects Context, Patient and TeleCom to be set.
            var resultText = this.HighlightedDateTimeOnContextMenuPopup + Environment.NewLine + this.Context.Patient.FullName + Environment.NewLine + this.Context.Patient.Patient.IdentityText;

            if (this.Context.Patient.Patient.Address != null)
            {
                if (!string.IsNullOrEmpty(this.Context.Patient.Patient.Address.StreetAdr))
                {
                    resultText += Environment.NewLine + this.Context.Patient.Patient.Address.StreetAdr;
                }

                // The two parts are joined only for this emptiness test, so the postal line is
                // written when either the code or the city is present.
                if (!string.IsNullOrEmpty(this.Context.Patient.Patient.Address.PostalCode + this.Context.Patient.Patient.Address.City))
                {
                    resultText += Environment.NewLine + this.Context.Patient.Patient.Address.PostalCode + " " + this.Context.Patient.Patient.Address.City;
                }
            }

            // homePhone and mobilePhone each add a line when a TeleCom entry with the matching
            // type exists. A null TeleAddress value becomes an empty line.
            var homePhone = this.Context.Patient.Patient.TeleCom.FirstOrDefault(p => p.TypeTelecom != null && p.TypeTelecom == CodingSystems.TeleCom.HP);
            if (homePhone != null)
                resultText += Environment.NewLine + CodingSystems.TeleCom.GetValueOnly(homePhone.TeleAddress.V != null ? homePhone.TeleAddress.V.ToString() : string.Empty);

            var mobilePhone = this.Context.Patient.Patient.TeleCom.FirstOrDefault(p => p.TypeTelecom != null && p.TypeTelecom == CodingSystems.TeleCom.MC);
            if (mobilePhone != null)
                resultText += Environment.NewLine + CodingSystems.TeleCom.GetValueOnly(mobilePhone.TeleAddress.V != null ? mobilePhone.TeleAddress.V.ToString() : string.Empty);

            // With versions to describe, the clipboard is written only when LoadLibInfo answers.
            // Otherwise it is written at once with just the header.
            if (activeVibItemIds.Count > 0)
            {
                this.service.LoadLibInfo(
                    activeVibItemIds,
                    result =>
                    {
                        if (result.Successful)
                        {
                            foreach (var libHistoryInfo in result.Value)
                            {
                                // Dosing details are included only for versions prescribed at or
                                // before the frozen instant. A version taken from after it adds
                                // only its name and Atc.
                                resultText += LibInfoToString(libHistoryInfo, libHistoryInfo.PrescriptionDate <= this.HighlightedDateTimeOnContextMenuPopup);
                            }

                            System.Windows.Clipboard.SetText(resultText);
                        }
                        else
                        {
                            // On failure the header is still copied, followed by the exception
                            // message.
                            System.Windows.Clipboard.SetText(resultText + Environment.NewLine + Environment.NewLine + "Error: " + result.Exception.Message);
                        }
                    });
            }
            else
            {
                System.Windows.Clipboard.SetText(resultText);
            }
        }

        /// <summary>
        /// Each entry starts with a blank line and "name (Atc)". The detail block then lists
        /// amount, last change, trimmed dosage, indication, application and usage. Start, stop and
        /// reiteration lines follow only when present or positive, and the block ends with whether
        /// deliveries exist, as yes or no.
        /// </summary>
        private string LibInfoToString(LibItemHistoryInfo libHistoryInfo, bool includeDosingInformation)
        {
            var result = Environment.NewLine + Environment.NewLine + libHistoryInfo.MedicationName + " (" + libHistoryInfo.Atc + ") ";
            if (includeDosingInformation)
            {
                result += libHistoryInfo.Amount + Environment.NewLine +
                          I18N.S06LibInfoLastChange(libHistoryInfo.PrescriptionDate) + Environment.NewLine + libHistoryInfo.Dosage.Trim() + Environment.NewLine +
                          I18N.S06LibInfoIndication(libHistoryInfo.Indication) + Environment.NewLine +
                          I18N.S06LibInfoApplication(libHistoryInfo.Application) + Environment.NewLine +
                          I18N.S06LibInfoUsage(libHistoryInfo.Usage);

                if (libHistoryInfo.TreatmentStart.HasValue)
                {
                    result += Environment.NewLine + I18N.S06LibInfoStarted(libHistoryInfo.TreatmentStart);
                }

                if (libHistoryInfo.PrescriptionStopDate.HasValue)
                {
                    result += Environment.NewLine + I18N.S06LibInfoStopped(libHistoryInfo.PrescriptionStopDate);
                }

                if (libHistoryInfo.ReiterationCount > 0)
                {
                    result += Environment.NewLine + I18N.S06LibInfoReiterations(libHistoryInfo.ReiterationCount);
                }

                result += Environment.NewLine + I18N.S06LibInfoHasBeenDelivered(libHistoryInfo.HasDeliveries ? I18N.UiYes : I18N.UiNo);
            }

            return result;
        }

        public ICommand ShowMsgHeadWithStructruedDoseringCommand
        {
            get
            {
                // Every read builds a new command through Command.Is. The lambda reads
                // selectedVibItemId when it runs, so it opens whatever id the latest
                // SetSelectedTimePoint stored.
                return this.Command.Is(() => this.ShowMsgHeadWithStructruedDosering(this.selectedVibItemId));
            }
        }

        public ICommand ShowPreviousMsgHeadWithStructruedDoseringCommand
        {
            get
            {
                // Same as above, but it reads previousVibItemId at execution time.
                return this.Command.Is(() => this.ShowMsgHeadWithStructruedDosering(this.previousVibItemId));
            }
        }

        private void ShowMsgHeadWithStructruedDosering(Guid vibItemId)
        {
            // Fetches the item with the second argument set to true and shows it with the current
            // context; when the service returns null, nothing is shown.
            var vibItem = this.vibService.GetVibItem(vibItemId, true);
            if (vibItem != null)
            {
                this.messagePresenter.ShowMessage(this.Context, vibItem.Id);
            }
        }
    }
}
