/*
 * Defines the report area's tab pages: a base class whose HeaderTitle raises change notification,
 * and subclasses that set a localized or numbered title and hold the view each tab shows.
 * ReportTab also tracks whether its report is saved and decides whether the tab may close.
 */
using System;
using System.ComponentModel;
using FM.Client.Framework;
using FM.Common.Framework.I18N;


namespace FM.Client.ViewModel.HelperClasses.Common
{
    public abstract class TabPage : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public readonly I18NProperties i18N = I18NProperties.Instance;
        private string headerTitle;

        public string HeaderTitle
        {
            get => headerTitle;
            set
            {
                headerTitle = value;
                // Notification fires on every set, even when the value is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HeaderTitle)));
            }
        }
    }

    public class InboxTab : TabPage
    {
        public InboxTab()
        {
            HeaderTitle = i18N.S40HeaderTabInbox;
        }
    }

    public class GenerateReportTab : TabPage
    {
        public GenerateReportTab(System.Windows.UIElement dynamicReportsView)
        {
            HeaderTitle = i18N.S40HeaderTabGenerateReport;
            DynamicReportsView = dynamicReportsView;
        }

        public System.Windows.UIElement DynamicReportsView { get; private set; }
    }

    public class ReportListTab : TabPage
    {
        public ReportListTab(System.Windows.UIElement reportListView)
        {
            HeaderTitle = i18N.S40HeaderTabReportList;
            ReportListView = reportListView;
        }
        public System.Windows.UIElement ReportListView { get; private set; }
    }

    public class ReportTab : TabPage
    {
        public Guid ReportId { get; set; }

        public bool Saved { get; set; }

        public ReportTab(ViewAndViewModel<S47ViewDynamicReportViewModel> viewReportView, Guid reportId, int reportTabNumber, bool saved)
        {
            // Example: tab number 3 with report name Sales gives "3. Sales". The current report's
            // name is preferred over the view model's ReportName, and if both are null the title
            // is just "3. ".
            HeaderTitle = $"{reportTabNumber}. {viewReportView?.ViewModel?.currentReport?.ReportName ?? viewReportView?.ViewModel?.ReportName}";
            ReportId = reportId;
            ViewReportView = viewReportView;
            Saved = saved;
        }
        public ViewAndViewModel<S47ViewDynamicReportViewModel> ViewReportView { get; private set; }

        /// <summary>
        /// Checks if a report should be closed.
        /// </summary>
        /// <returns>Returns true if currently viewed report is saved, otherwise shows dialog asking for confirmation of closing.</returns>
        public bool Close()
        {
            // A saved report closes without asking and only marks its view model as closing.
            // Otherwise the result of CloseReport decides, so a false return keeps the tab open.
            var confirm = true;
            if (Saved)
            {
                ViewReportView.ViewModel.IsClosing = true;
            }
            else
            {
                confirm = ViewReportView.ViewModel.CloseReport();
            }

            return confirm;
        }
    }
}
