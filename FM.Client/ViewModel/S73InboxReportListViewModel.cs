/*
 * Searches generated reports by creation-date range and by user, lists them in a sortable view,
 * and opens the chosen report. SearchGeneratedReports first resolves the free-text user through
 * IsValidUser, which tries the user service and then the prescriber search, and stores the result
 * in UserId. It then fetches reports and assigns Items, whose setter rebuilds ItemsCollectionView
 * and sorts by CreatedDate. ViewReport loads the selected report's first page, records it in the
 * current user's inbox preferences, builds an S47 result view model, and hands it out through
 * ReportCreated. Validation rules tie ReportDate and ReportToDate together and keep the from-date
 * from being in the future.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.S41;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.DataModel.Inbox;
using FM.Common.Framework;
using System.Windows.Data;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS73)]
    public class S73InboxReportListViewModel : ContextAwareViewModelBase<S73InboxReportListViewModel>
    {
        private readonly IClock clock;
        private readonly IS17SearchInHerPresenter searchInHerPresenter;
        private readonly IDynamicReportsService dynamicReportsService;
        private readonly IViewAndModelProvider viewAndModelProvider;
        private readonly IUserService userService;
        /// <summary>
        /// User filter passed to GetGeneratedReports. A null value means no user filter. It is set
        /// by IsValidUser and SelectUser, and set to Guid.Empty by ClearSearchCriteria.
        /// </summary>
        public Guid? UserId;
        /// <summary>
        /// Raised by ViewReport with the result view model, the report id and true. It is skipped
        /// when no handler is attached.
        /// </summary>
        public Action<ViewAndViewModel<S47ViewDynamicReportViewModel>, Guid, bool> ReportCreated;

        #region Properties

        private ObservableCollection<ReportSearchInfo> items;
        public ObservableCollection<ReportSearchInfo> Items
        {
            get
            {
                return this.items;
            }
            // Assigning a new list also replaces the collection view and clears SortColumn.
            // Because "" differs from "CreatedDate", the following SortItemSource call always
            // picks ascending, so each fresh result starts sorted oldest-first.
            set
            {
                this.items = value;
                this.RaisePropertyChanged("Items");
                this.ItemsCollectionView = CollectionViewSource.GetDefaultView(Items);
                this.SortColumn = string.Empty;
                this.SortItemSource("CreatedDate");
            }
        }

        private bool visrapportbuttonisenabled;
        public bool VisRapportButtonIsEnabled
        {
            get
            {
                return this.visrapportbuttonisenabled;
            }
            set
            {
                this.visrapportbuttonisenabled = value;
                this.RaisePropertyChanged("VisRapportButtonIsEnabled");
            }
        }

        private DataProgressState itemsdataprogressstate;
        public DataProgressState ItemsDataProgressState
        {
            get
            {
                return this.itemsdataprogressstate;
            }
            set
            {
                this.itemsdataprogressstate = value;
                this.RaisePropertyChanged("ItemsDataProgressState");
            }
        }

        private DateTime? reportdate;
        public DateTime? ReportDate
        {
            get
            {
                return this.reportdate;
            }
            set
            {
                this.reportdate = value;
                this.RaisePropertyChanged("ReportDate");
            }
        }

        private DateTime? reporttodate;
        public DateTime? ReportToDate
        {
            get
            {
                return this.reporttodate;
            }
            set
            {
                this.reporttodate = value;
                this.RaisePropertyChanged("ReportToDate");
            }
        }

        private string searchbyuser;
        public string SearchByUser
        {
            get
            {
                return searchbyuser;
            }
            set
            {
                searchbyuser = value;
                this.RaisePropertyChanged("SearchByUser");
            }
        }

        public ICommand SearchByUserButtonCommand { get { return Command.Is(SelectUser); } }
        private ICollectionView itemscollectionview;
        public ICollectionView ItemsCollectionView
        {
            get
            {
                return itemscollectionview;
            }
            set
            {
                itemscollectionview = value;
                this.RaisePropertyChanged("ItemsCollectionView");
            }
        }

        private ReportSearchInfo selectedrow;
        public ReportSearchInfo SelectedRow
        {
            get
            {
                return selectedrow;
            }
            set
            {
                selectedrow = value;
                this.RaisePropertyChanged("SelectedRow");
            }
        }
        #endregion

        #region Commands
        public ICommand ViewReportCommand { get { return Command.Is(ViewReport); } }
        public ICommand ClearSearchCriteriaCommand { get { return Command.Is(ClearSearchCriteria); } }
        #endregion

        #region Sorting
        public ListSortDirection SortDirection { get; set; }
        /// <summary>
        /// Name of the column currently sorted on. Compared case-insensitively in SortItemSource to
        /// decide whether a click flips the direction.
        /// </summary>
        private string SortColumn { get; set; }
        #endregion Sorting

        #region Init

        public S73InboxReportListViewModel(
            IClock clock,
            IS17SearchInHerPresenter searchInHerPresenter,
            IDynamicReportsService dynamicReportsService,
            IViewAndModelProvider viewAndModelProvider,
            IUserService userService)
        {
            this.clock = clock;
            this.searchInHerPresenter = searchInHerPresenter;
            this.dynamicReportsService = dynamicReportsService;
            this.viewAndModelProvider = viewAndModelProvider;
            this.userService = userService;

            // The view report button is enabled only while a row is selected.
            this.CallbackFor(x => x.SelectedRow).Is(UpdateButtonState);
            Init();
        }

        private void Init()
        {
            this.ItemsDataProgressState = DataProgressState.OkNoData;
            // The search range defaults to the last year. ReportToDate stays null, so searches run
            // up to the current time.
            this.ReportDate = this.clock.Today.AddYears(-1);

            SetFieldValidations();
        }
        
        private void SetFieldValidations()
        {
            // The from-date passes when it is null, when it is on or before both the to-date and
            // today, or when there is no to-date and it is not after today. For example, a
            // from-date of tomorrow fails even with no to-date. Each rule lists the other date in
            // DependsOn, so changing one date re-checks the other.
            this.RuleFor(x => this.ReportDate)
                .DependsOn(x => x.ReportToDate)
                .Must(x => x == null || x <= this.ReportToDate && x <= this.clock.Today || this.ReportToDate == null && x <= this.clock.Today)
                .WithMessage(I18N.S73ReportDateLaterThenFraDateValidation, false);

            // The to-date passes when either date is null or it is not before the from-date.
            // Unlike the from-date, it may lie in the future.
            this.RuleFor(x => this.ReportToDate)
                .DependsOn(x => x.ReportDate)
                .Must(x => x == null || x >= this.ReportDate || this.ReportDate == null)
                .WithMessage(I18N.S73ReportToDateValidation, false);
        }
        #endregion

        #region HelperMethods

        /// <summary>
        /// Returns true when the user text is blank, which clears the filter, or when it resolves
        /// to one person. A service search limited to the "Doctor" role must return exactly one
        /// user. Zero or several matches fall through to the prescriber search. Both successful
        /// paths overwrite the typed text with the resolved name. If both searches fail, the method
        /// returns false and UserId keeps its earlier value.
        /// </summary>
        private bool IsValidUser()
        {
            bool valid = false;

            if (string.IsNullOrWhiteSpace(SearchByUser))
            {
                this.UserId = null;
                valid = true;
            }
            else
            {
                var users = this.userService.SearchUsers(SearchByUser, new List<string> { "Doctor" });

                if (users != null && users.Count() == 1)
                {
                    var user = users.First();
                    this.SearchByUser = user.FullName;
                    this.UserId = user.Id;
                    valid = true;
                }
                else
                {
                    Prescriber searchedPrescriber = searchInHerPresenter.SearchForPrescriber(true, SearchByUser);
                    if (searchedPrescriber != null && searchedPrescriber.Id != null)
                    {
                        this.SearchByUser = searchedPrescriber.Name;
                        this.UserId = searchedPrescriber.Id;
                        valid = true;
                    }
                }

            }

            return valid;
        }

        /// <summary>
        /// Does nothing when the user cannot be resolved, so the previous list stays on screen.
        /// </summary>
        public void SearchGeneratedReports()
        {
            if (IsValidUser())
            {
                if (itemsdataprogressstate != DataProgressState.Loading)
                {
                    this.ItemsDataProgressState = DataProgressState.Loading;
                }
                // A missing from-date becomes 1 January 1900, which in effect drops the lower
                // bound. A missing to-date becomes the current time. Otherwise one day is added,
                // so a to-date of 5 March at midnight passes 6 March 00:00 and covers reports made
                // during 5 March.
                this.Items = new ObservableCollection<ReportSearchInfo>(dynamicReportsService.GetGeneratedReports(ReportDate ?? new DateTime(1900, 01, 01), ReportToDate?.AddDays(1) ?? clock.Now, UserId).Select(report => new ReportSearchInfo(report)));
                this.ItemsDataProgressState = Items != null && Items.Any() ? DataProgressState.Ok : DataProgressState.OkNoData;
            }
        }

        /// <summary>
        /// Command handler for the user search button. It always opens the prescriber search, and
        /// it changes the text and UserId only when a prescriber with an id comes back.
        /// </summary>
        private void SelectUser()
        {
            Prescriber searchedPrescriber = searchInHerPresenter.SearchForPrescriber(true, SearchByUser);
            if (searchedPrescriber != null && searchedPrescriber.Id != null)
            {
                this.SearchByUser = searchedPrescriber.Name;
                this.UserId = searchedPrescriber.Id;
            }
        }

        public void ViewReport()
        {
            // The button is disabled without a selection, but the command can still run, so it
            // returns early here.
            if (this.SelectedRow == null)
            {
                return;
            }
            var reportVM = this.viewAndModelProvider.For<S41DynamicReportsViewModel>();
            // Only page 1 of the report is fetched here.
            ReportInfo report = dynamicReportsService.GetReportPage(this.SelectedRow.ReportId, 1);
            reportVM.ViewModel.InitializePredefinedReport();
            reportVM.ViewModel.SetInboxPreferences();

            report.Saved = true;

            InboxPreferences inboxPrefs = Context.User.InboxPreferences;
            inboxPrefs.ReportId = report.ReportId;

            // Both dictionaries are created together, and only when GeneratedReportList is null.
            // ShowVibChangeNotification is never reset while GeneratedReportList already exists.
            if (inboxPrefs.GeneratedReportList == null)
            {
                inboxPrefs.GeneratedReportList = new DictionaryGeneratedReport<Guid, int>();
                inboxPrefs.ShowVibChangeNotification = new Dictionary<Guid, bool>();
            }

            // New or not, the report's entry ends up as 1, so reopening a report resets its stored
            // value.
            if (!inboxPrefs.GeneratedReportList.Contains(report.ReportId))
            {
                inboxPrefs.GeneratedReportList.Add(report.ReportId, 1);
            }
            else
            {
                inboxPrefs.GeneratedReportList[report.ReportId] = 1;
            }

            var reportResultVM = this.viewAndModelProvider.For<S47ViewDynamicReportViewModel>();
            reportResultVM.ViewModel.SaveButtonVisibility = Visibility.Collapsed;
            reportResultVM.ViewModel.Init(report);
            reportResultVM.ViewModel.CanCopyToClipboard = true;

            // The result view model is handed out before the S41 view model receives the report.
            ReportCreated?.Invoke(reportResultVM, report.ReportId, true);
            reportVM.ViewModel.Init(report);
        }

        private void ClearSearchCriteria()
        {
            this.SearchByUser = string.Empty;
            // Guid.Empty is not sent as a filter. The next search sees blank text, and IsValidUser
            // resets UserId to null.
            this.UserId = Guid.Empty;
        }

        private void UpdateButtonState()
        {
            this.VisRapportButtonIsEnabled = this.SelectedRow != null;
        }

        /// <summary>
        /// A different column, or the same column when it is already descending, gives ascending.
        /// The same column when ascending gives descending. So repeated clicks on one header
        /// alternate ascending, descending, ascending. columnName must be a ReportSearchInfo
        /// property name, because SortDescription sorts by property name.
        /// </summary>
        public void SortItemSource(string columnName)
        {
            SortDirection = string.Compare(this.SortColumn, columnName, StringComparison.OrdinalIgnoreCase) != 0 || this.SortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            this.SortColumn = columnName;

            // DeferRefresh holds off re-sorting until the descriptions are replaced, so the old
            // and new sort never apply together. If the view cannot sort, the descriptions stay
            // unchanged.
            using (this.ItemsCollectionView.DeferRefresh())
            {
                if (this.ItemsCollectionView.CanSort)
                {
                    this.ItemsCollectionView.SortDescriptions.Clear();
                    this.ItemsCollectionView.SortDescriptions.Add(new SortDescription(this.SortColumn, this.SortDirection));
                }
            }
            this.ItemsCollectionView.Refresh();

        }

        #endregion
    }


    /// <summary>
    /// Read-only row for the list, copying four fields from ReportInfo. Its property names are the
    /// column names SortItemSource sorts by.
    /// </summary>
    public class ReportSearchInfo
    {
        public ReportSearchInfo(ReportInfo reportInfo)
        {
            this.ReportId = reportInfo.ReportId;
            this.CreatedDate = reportInfo.CreatedDate;
            this.UserName = reportInfo.UserName;
            this.ReportTitle = reportInfo.ReportTitle;
        }
        public Guid ReportId { get; }
        public DateTime CreatedDate { get; }
        public string UserName { get; }
        public string ReportTitle { get; }
    }
}
