using System;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Properties;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Inbox;
using VALMEBEX.Client.Framework;
using DynamicReports = VALMEBEX.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    /// <summary>
    /// Base class for the inbox report and admin report view model, containing common functionality related to predefined reports
    /// </summary>
    public class ReportTabBase<T> : ContextAwareViewModelBase<T> where T : ReportTabBase<T>
    {
        /// <summary>
        /// Numbers report tabs in creation order; it only grows and is never reset when tabs close,
        /// so a new tab never reuses an earlier number.
        /// </summary>
        private int reportCount;
        private ObservableCollection<TabPage> tabs;
        private TabPage selectedtab;
        private readonly IViewAndModelProvider viewAndModelProvider;
        private readonly IDynamicReportsService dynamicReportsService;
        private readonly IMessageBoxPresenter messageBox;
        private readonly IViewNavigator navigator;
        private readonly IContextBuilder contextBuilder;
        private ViewAndViewModel<S41DynamicReportsViewModel> dynamicReportsViewModel;

        public ObservableCollection<TabPage> Tabs
        {
            get { return tabs; }
            set
            {
                tabs = value;
                RaisePropertyChanged("Tabs");
            }
        }

        public TabPage SelectedTab
        {
            get { return selectedtab; }
            set
            {
                selectedtab = value;
                RaisePropertyChanged("SelectedTab");
            }
        }

        /// <summary>
        /// Tabs stays null until InitTabs runs, so the handlers that touch Tabs must not run before
        /// it.
        /// </summary>
        public ReportTabBase(IViewAndModelProvider viewAndModelProvider, IDynamicReportsService dynamicReportsService, IMessageBoxPresenter messageBox, IViewNavigator navigator, IContextBuilder contextBuilder)
        {
            reportCount = 0;
            this.viewAndModelProvider = viewAndModelProvider;
            this.dynamicReportsService = dynamicReportsService;
            this.messageBox = messageBox;
            this.navigator = navigator;
            this.contextBuilder = contextBuilder;
        }

        /// <summary>
        /// Clean up when admin context is closed
        /// </summary>
        public void CloseCleanUp()
        {
            Clear(); // Clear Report Tabs when leaving Admin Module
            // Only an admin or patient parent context is restored; with no parent, or any other
            // kind, the current context is left as it is.
            if (Context.ParentContext != null && (Context.ParentContext.IsInAdminContext || Context.ParentContext.IsInPatientContext))
            {
                navigator.TryChangeContext(Context.ParentContext, true);
            }

            // Let dynamicReportsVM know that it is closing, so it removes all services which relies on the view (e.g. Messenger Registrations)
            if (dynamicReportsViewModel != null)
            {
                dynamicReportsViewModel.ViewModel.HandleCloseCleanUp();
                dynamicReportsViewModel = null;
            }
        }

        /// <summary>
        /// Initialize tab pages
        /// </summary>
        public void InitTabs()
        {
            // Reuses the existing collection on a re-init, so tabs from an earlier call stay
            // unless Clear ran first.
            if (tabs == null)
            {
                tabs = new ObservableCollection<TabPage>();
            }

            if (Context?.User?.PredefinedReportPrivileges != null && Context.User.PredefinedReportPrivileges.Any())
            {
                // A missing preference maps to Guid.Empty, which later decides whether the report
                // list tab is shown.
                Guid reportToShow = Context?.User?.InboxPreferences?.ReportType == null ? Guid.Empty : Context.User.InboxPreferences.ReportType.Value;
                Guid patientToShow = Context?.User?.InboxPreferences?.SelectedPatient == null ? Guid.Empty : Context.User.InboxPreferences.SelectedPatient.Value;


                // Create view for creating new reports
                dynamicReportsViewModel = viewAndModelProvider.For<S41DynamicReportsViewModel>();

                if (dynamicReportsViewModel != null)
                {
                    // Hooks are set before InitializePredefinedReport so a report it creates or
                    // closes lands in this tab set.
                    dynamicReportsViewModel.ViewModel.ReportCreated = ReportCreated;
                    dynamicReportsViewModel.ViewModel.ReportClosed = ReportClosed;
                    dynamicReportsViewModel.ViewModel.ReportSaved = ReportSaved;
                    dynamicReportsViewModel.ViewModel.PredefinedReport = reportToShow;
                    dynamicReportsViewModel.ViewModel.SelectedPatient = patientToShow;
                    dynamicReportsViewModel.ViewModel.InitializePredefinedReport();
                    tabs.Add(new GenerateReportTab(dynamicReportsViewModel.View));
                }

                // The report list tab is only added when no predefined report is preselected.
                if (reportToShow == Guid.Empty)
                {
                    // Create view for list of inbox reports
                    var reportListViewModel = viewAndModelProvider.For<S73InboxReportListViewModel>();
                    if (reportListViewModel != null)
                    {
                        reportListViewModel.ViewModel.ReportCreated = ReportCreated;
                        reportListViewModel.ViewModel.SearchByUser = Context?.User?.FullName;
                        reportListViewModel.ViewModel.UserId = Context.User.Id;
                        tabs.Add(new ReportListTab(reportListViewModel.View));
                    }
                }

                // Show await fetch of report in selected tab
                if (dynamicReportsViewModel != null && Context?.User?.InboxPreferences?.ReportId != null)
                {
                    // Added to support the navigation to an inbox report
                    FM.Common.ClientServerApi.DynamicReports.ReportInfo reportInfo = new FM.Common.ClientServerApi.DynamicReports.ReportInfo();
                    foreach (Guid reportKey in Context.User.InboxPreferences.GeneratedReportList.GetKeys())
                    {
                        reportInfo = dynamicReportsService.GetReportPage(reportKey, Context.User.InboxPreferences.GeneratedReportList[reportKey]);
                        SetGeneratedReports(reportInfo);
                    }

                    dynamicReportsViewModel.ViewModel.Init(reportInfo);
                }
            }

            // Select currently selected tab
            if (Context.User.InboxPreferences == null || Context.User.InboxPreferences.NavigatingFrom == Navigation.None)
            {
                SelectedTab = Tabs.FirstOrDefault();
            }
            else
            {
                // if we have an inbox report active, show it
                if (Context?.User?.InboxPreferences?.ReportId != null)
                {
                    // Can leave SelectedTab null when no tab matches the stored ReportId.
                    SelectedTab = Tabs.FirstOrDefault(x => x is ReportTab && ((ReportTab)x).ReportId == Context.User.InboxPreferences.ReportId);
                }
            }
        }

        /// <summary>
        /// Sets the generated reports and their tabs
        /// </summary>
        private void SetGeneratedReports(FM.Common.ClientServerApi.DynamicReports.ReportInfo currentReport)
        {
            if (Context.User.InboxPreferences?.ReportId != null)
            {
                // The result is used without a null check, unlike the other For calls in this
                // class.
                ViewAndViewModel<S47ViewDynamicReportViewModel> reportViewModel = viewAndModelProvider.For<S47ViewDynamicReportViewModel>();

                reportViewModel.ViewModel.Init(currentReport);
                reportViewModel.ViewModel.ReportClosed = ReportClosed;

                // Save notification is only wired when the report carries row info.
                if (currentReport.ReportRowInfo != null)
                {
                    reportViewModel.ViewModel.ReportSaved = ReportSaved;
                }

                // Pre-increment makes the first tab number 1.
                Tabs.Add(new ReportTab(reportViewModel, currentReport.ReportId, ++reportCount, currentReport.Saved)); // Added to create a new tab and/or content where/when needed

                // If we are navigating from inbox to a specific report - pick it as current selected tab
                if (Context.User.InboxPreferences.NavigatingFrom == Navigation.InboxReport && Context.User.InboxPreferences.ReportId == currentReport.ReportId)
                {
                    SelectedTab = Tabs.Last();
                }
            }
        }

        /// <summary>
        /// Event for closing the report
        /// </summary>
        /// <param name="reportId">For finding current report</param>
        /// <param name="messageResult">CommitMessageResult for saving or not saving</param>
        public void ReportClosed(Guid reportId, int messageResult)
        {
            if (Tabs != null)
            {
                // Find current report
                ReportTab reportTab = (ReportTab)Tabs.FirstOrDefault(x => x is ReportTab && ((ReportTab)x).ReportId == reportId);

                if (reportTab != null)
                {
                    // Zero means the user chose to save, so the report is persisted before its
                    // unsaved copy is deleted. Any other value just deletes it.
                    if (messageResult == 0)
                    {
                        dynamicReportsService.Persist(reportTab.ReportId);
                    }

                    dynamicReportsService.DeleteUnsaved(reportTab.ReportId);

                    // Remove from collection
                    Tabs.Remove(reportTab);
                }

                // Selection falls back to the first tab, which after InitTabs is the report
                // creation tab when it exists.
                if (Tabs.Count > 0)
                {
                    SelectedTab = Tabs[0];
                }

                // Runs even if no matching tab was found, so the preference entry is always
                // cleared.
                RemoveReportFromInboxPreference(reportId);
            }
        }

        /// <summary>
        /// Check if there is unsaved reports
        /// Ask user to save or not
        /// If save is pressed reports will be saved else deleted
        /// </summary>
        /// <returns>True if save or close was pressed else false</returns>
        public bool CloseReportTabs()
        {
            // Combined result of all tabs; it stays false once any tab refuses to close.
            bool allClosed = true;
            var closedReportList = new System.Collections.Generic.List<Guid>();

            if (Tabs != null && Context.User?.InboxPreferences?.GeneratedReportList != null)
            {
                // Find all unsaved current reports
                foreach (var reportId in Context.User.InboxPreferences.GeneratedReportList.GetKeys())
                {
                    // Selects each report in turn so the user sees which report the save prompt is
                    // about.
                    SelectedTab = Tabs.FirstOrDefault(x => x is ReportTab && ((ReportTab)x).ReportId == reportId);

                    if (SelectedTab != null)
                    {
                        // A refused close keeps allClosed false for the rest of the loop.
                        bool closed = ((ReportTab)SelectedTab).Close();
                        allClosed = allClosed && closed;
                        if (closed)
                        {
                            closedReportList.Add(reportId);
                        }
                    }
                    else
                    {
                        // Performed to clean up the Report from Inbox Preference reference when select -> patient -> inbox is selected
                        closedReportList.Add(reportId);
                    }
                }

                // Single point to remove all present generated report
                foreach (var reportId in closedReportList) RemoveReportFromInboxPreference(reportId);
            }
            return allClosed;
        }

        public void RemoveReportFromInboxPreference(Guid reportId)
        {
            if (Context?.User?.InboxPreferences != null)
            {
                Context.User.InboxPreferences.GeneratedReportList?.Remove(reportId); // Removed from Preference list
                Context.User.InboxPreferences.ShowVibChangeNotification?.Remove(reportId);
                // Clears ReportId whichever report was removed, even if it differs from the stored
                // one.
                Context.User.InboxPreferences.ReportId = null; // Reset report id
            }
        }

        /// <summary>
        /// Event for saving 
        /// </summary>
        /// <param name="reportId">For finding current report</param>
        private void ReportSaved(Guid reportId)
        {
            // Find current report
            TabPage reportTab = Tabs?.FirstOrDefault(x => x is ReportTab && ((ReportTab)x).ReportId == reportId);
            if (reportTab != null)
            {
                // Set saved
                ((ReportTab)reportTab).Saved = true;
            }
        }

        /// <summary>
        /// Event for creating new report tab and view
        /// </summary>
        private void ReportCreated(ViewAndViewModel<S47ViewDynamicReportViewModel> report, Guid reportId, bool savedReport)
        {
            // Only ReportClosed is wired here; ReportSaved is not set on the new view model.
            Tabs.Add(new ReportTab(report, reportId, ++reportCount, savedReport));
            report.ViewModel.ReportClosed = ReportClosed;
            SelectedTab = Tabs.Last();
        }

        /// <summary>
        /// Clean up GUI and nullify viewmodel and model references 
        /// </summary>
        public void Clear()
        {
            if (Tabs != null && Tabs.Any())
            {
                var reportTabCount = Tabs.Count;
                // Counts up front and always removes index 0, so each removal raises its own
                // change notification while the loop stays in range.
                for (int i = 0; i < reportTabCount; i++)
                {
                    Tabs.Remove(tabs[0]);
                }
                // Leaves Tabs null, so InitTabs must run again before anything touches Tabs.
                Tabs = null;
            }
        }
    }
}
