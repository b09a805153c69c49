using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The dynamic reports screen (S41) as the report tabs (ReportTabBase) and the inbox report
    /// list (S73) use it: which predefined report (and patient) it stands on, the user's inbox
    /// preferences for it, and a report being generated, followed until it is ready and then
    /// handed on as a report tab (S47) through ReportCreated.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS41)]
    public class S41DynamicReportsViewModel : ContextAwareViewModelBase<S41DynamicReportsViewModel>
    {
        private readonly IDynamicReportsService dynamicReportsService;
        private readonly IViewAndModelProvider viewAndModelProvider;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        private IList<PredefinedReport> predefinedReports;
        private PredefinedReport selectedPredefinedReport;
        private PredefinedReportInfo predefinedReportInfo;
        private ReportInfo currentReport;
        private bool isGenerating;
        private bool isClosing;

        public S41DynamicReportsViewModel(IDynamicReportsService dynamicReportsService, IViewAndModelProvider viewAndModelProvider, IMessageBoxPresenter messageBoxPresenter)
        {
            this.dynamicReportsService = dynamicReportsService;
            this.viewAndModelProvider = viewAndModelProvider;
            this.messageBoxPresenter = messageBoxPresenter;
            PredefinedReports = new List<PredefinedReport>();
        }

        /// <summary>
        /// Called with the report's tab once a report is ready (the tab, the report id, whether
        /// the report is saved).
        /// </summary>
        public Action<ViewAndViewModel<S47ViewDynamicReportViewModel>, Guid, bool> ReportCreated { get; set; }

        public Action<Guid, int> ReportClosed { get; set; }

        public Action<Guid> ReportSaved { get; set; }

        /// <summary>
        /// The predefined report the screen stands on (Guid.Empty: none).
        /// </summary>
        public Guid PredefinedReport { get; set; }

        /// <summary>
        /// The patient a patient report is made for (Guid.Empty: none).
        /// </summary>
        public Guid SelectedPatient { get; set; }

        public IList<PredefinedReport> PredefinedReports
        {
            get { return predefinedReports; }
            set
            {
                predefinedReports = value;
                RaisePropertyChanged(() => PredefinedReports);
            }
        }

        public PredefinedReport SelectedPredefinedReport
        {
            get { return selectedPredefinedReport; }
            set
            {
                selectedPredefinedReport = value;
                RaisePropertyChanged(() => SelectedPredefinedReport);
            }
        }

        public PredefinedReportInfo PredefinedReportInfo
        {
            get { return predefinedReportInfo; }
            set
            {
                predefinedReportInfo = value;
                RaisePropertyChanged(() => PredefinedReportInfo);
            }
        }

        public ReportInfo CurrentReport
        {
            get { return currentReport; }
            private set
            {
                currentReport = value;
                RaisePropertyChanged(() => CurrentReport);
            }
        }

        public bool IsGenerating
        {
            get { return isGenerating; }
            set
            {
                isGenerating = value;
                RaisePropertyChanged(() => IsGenerating);
            }
        }

        /// <summary>
        /// Loads the predefined reports the user may make and, when the screen stands on one, that
        /// report's settings.
        /// </summary>
        public void InitializePredefinedReport()
        {
            PredefinedReports = (dynamicReportsService.GetAvailablePredefinedReports(true, false) ?? new List<PredefinedReport>())
                .OrderBy(x => x.OrderInView ?? int.MaxValue)
                .ThenBy(x => x.ReportName)
                .ToList();
            SelectedPredefinedReport = PredefinedReports.FirstOrDefault(x => x.ReportId == PredefinedReport);
            PredefinedReportInfo = PredefinedReport != Guid.Empty ? dynamicReportsService.GetPredefinedReportInfo(PredefinedReport) : null;
        }

        /// <summary>
        /// Keeps the report type and patient in the user's inbox preferences, so the inbox opens on
        /// them next time.
        /// </summary>
        public void SetInboxPreferences()
        {
            var preferences = Context != null && Context.User != null ? Context.User.InboxPreferences : null;
            if (preferences == null)
            {
                return;
            }

            preferences.ReportType = PredefinedReport != Guid.Empty ? (Guid?)PredefinedReport : null;
            preferences.SelectedPatient = SelectedPatient != Guid.Empty ? (Guid?)SelectedPatient : null;
        }

        /// <summary>
        /// Stands on the given report; a report still being generated is followed until it is
        /// ready.
        /// </summary>
        public void Init(ReportInfo report)
        {
            CurrentReport = report;
            if (report != null && report.Status == ReportStatus.Generating)
            {
                IsGenerating = true;
                PollReportStatus(report.ReportId);
            }
        }

        private void PollReportStatus(Guid reportId)
        {
            dynamicReportsService.GetReportStatus(reportId, result =>
            {
                if (isClosing || CurrentReport == null || CurrentReport.ReportId != reportId)
                {
                    return;
                }

                if (!result.Successful)
                {
                    IsGenerating = false;
                    messageBoxPresenter.ShowNotification(result.ErrorTitle ?? CurrentReport.ReportName, result.ErrorMessage ?? (result.Exception != null ? result.Exception.Message : null));
                    return;
                }

                switch (result.Value.Item1)
                {
                    case ReportStatus.Generating:
                        Task.Delay(TimeSpan.FromSeconds(ReportInfo.ReportPollingTimeInterval))
                            .ContinueWith(t => ExecuteOnUiThread(() => PollReportStatus(reportId)));
                        break;
                    case ReportStatus.Success:
                        IsGenerating = false;
                        ShowReport(reportId);
                        break;
                    default:
                        IsGenerating = false;
                        messageBoxPresenter.ShowNotification(CurrentReport.ReportName, result.Value.Item2);
                        break;
                }
            });
        }

        /// <summary>
        /// Opens the ready report's first page in its own tab.
        /// </summary>
        private void ShowReport(Guid reportId)
        {
            var report = dynamicReportsService.GetReportPage(reportId, 1);
            CurrentReport = report;

            var reportTab = viewAndModelProvider.For<S47ViewDynamicReportViewModel>();
            reportTab.ViewModel.Init(report);
            reportTab.ViewModel.CanCopyToClipboard = true;
            reportTab.ViewModel.ReportClosed = ReportClosed;
            reportTab.ViewModel.ReportSaved = ReportSaved;

            if (ReportCreated != null)
            {
                ReportCreated(reportTab, reportId, report != null && report.Saved);
            }
        }

        /// <summary>
        /// The screen is leaving: a report still being generated for it is cancelled and no more
        /// status is asked for.
        /// </summary>
        public void HandleCloseCleanUp()
        {
            isClosing = true;
            if (IsGenerating && CurrentReport != null)
            {
                dynamicReportsService.CancelReport(CurrentReport.ReportId);
            }

            IsGenerating = false;
        }
    }
}
