using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S47;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.ClientServerApi.DynamicReports;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// A generated dynamic report in its own tab (S47): its pages, saving it, copying it to the
    /// clipboard and closing the tab. The tab owner (ReportTabBase) is told through ReportSaved and
    /// ReportClosed; closing passes 0 when the report is to be kept, which the owner persists.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS47)]
    public class S47ViewDynamicReportViewModel : ContextAwareViewModelBase<S47ViewDynamicReportViewModel>
    {
        private readonly IDynamicReportsService dynamicReportsService;
        private readonly ICopyReportToClipboard copyReportToClipboard;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private ReportInfo report;
        private Visibility saveButtonVisibility = Visibility.Visible;
        private bool canCopyToClipboard;

        public S47ViewDynamicReportViewModel(IDynamicReportsService dynamicReportsService, ICopyReportToClipboard copyReportToClipboard, IMessageBoxPresenter messageBoxPresenter)
        {
            this.dynamicReportsService = dynamicReportsService;
            this.copyReportToClipboard = copyReportToClipboard;
            this.messageBoxPresenter = messageBoxPresenter;
        }

        /// <summary>
        /// Called with the report's id and 0 (keep the report) or 1 (drop it) when the tab closes.
        /// </summary>
        public System.Action<System.Guid, int> ReportClosed { get; set; }

        public System.Action<System.Guid> ReportSaved { get; set; }

        public ReportInfo Report
        {
            get { return report; }
            private set
            {
                report = value;
                RaisePropertyChanged(x => x.Report);
                RaisePropertyChanged(x => x.CanGoToPreviousPage);
                RaisePropertyChanged(x => x.CanGoToNextPage);
            }
        }

        /// <summary>
        /// The report shown (the tab header reads its name).
        /// </summary>
        public ReportInfo currentReport => report;

        public string ReportName => report?.ReportName;

        /// <summary>
        /// Set when the tab is being closed.
        /// </summary>
        public bool IsClosing { get; set; }

        public Visibility SaveButtonVisibility
        {
            get { return saveButtonVisibility; }
            set { saveButtonVisibility = value; RaisePropertyChanged(x => x.SaveButtonVisibility); }
        }

        public bool CanCopyToClipboard
        {
            get { return canCopyToClipboard; }
            set { canCopyToClipboard = value; RaisePropertyChanged(x => x.CanCopyToClipboard); }
        }

        public bool CanGoToPreviousPage => report?.PagingInfo != null && report.PagingInfo.CurrentPage > 1;

        public bool CanGoToNextPage => report?.PagingInfo != null && report.PagingInfo.CurrentPage < report.PagingInfo.TotalPages;

        public void Init(ReportInfo reportInfo)
        {
            Report = reportInfo;
        }

        public void NextPage()
        {
            if (CanGoToNextPage)
            {
                Report = dynamicReportsService.GetReportPage(report.ReportId, report.PagingInfo.CurrentPage + 1);
            }
        }

        public void PreviousPage()
        {
            if (CanGoToPreviousPage)
            {
                Report = dynamicReportsService.GetReportPage(report.ReportId, report.PagingInfo.CurrentPage - 1);
            }
        }

        public void Save()
        {
            dynamicReportsService.Persist(report.ReportId);
            report.Saved = true;
            SaveButtonVisibility = Visibility.Collapsed;
            ReportSaved?.Invoke(report.ReportId);
        }

        public void CopyToClipboard()
        {
            copyReportToClipboard.Copy(report.Report);
        }

        /// <summary>
        /// Closing an unsaved report asks whether to keep it (0), drop it (1) or not close (2);
        /// false when the user chose not to close.
        /// </summary>
        public bool CloseReport()
        {
            var answer = messageBoxPresenter.ShowQuestion(I18N.S47CloseReportTitle, I18N.S47CloseReportQuestion,
                MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo, I18N.UiCancelButton));
            if (answer == 2)
            {
                return false;
            }
            IsClosing = true;
            ReportClosed?.Invoke(report.ReportId, answer);
            return true;
        }

        /// <summary>
        /// A saved report is closed at once; an unsaved one through CloseReport.
        /// </summary>
        public void Close()
        {
            if (report.Saved)
            {
                IsClosing = true;
                ReportClosed?.Invoke(report.ReportId, 0);
            }
            else
            {
                CloseReport();
            }
        }
    }
}
