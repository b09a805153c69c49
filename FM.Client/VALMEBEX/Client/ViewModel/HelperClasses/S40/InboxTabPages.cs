/*
 * Models for the pages of the S40 inbox tab control. Each page carries a HeaderTitle. Three of the
 * page types take a localized title from the shared I18NProperties instance in their constructors.
 * ReportTab takes its title from the caller. The report page types wrap a caller-supplied
 * UIElement, and ReportTab also tracks which report it shows and whether that report is saved.
 */
using System;
using System.Windows;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace VALMEBEX.Client.ViewModel.HelperClasses.S40
{
    public abstract class InboxTabPage
    {
        /// <summary>
        /// Each page reads the same I18NProperties.Instance, which derived constructors use for
        /// their localized header text.
        /// </summary>
        public readonly I18NProperties i18N = I18NProperties.Instance;
        protected InboxTabPage()
        {
        }

        public string HeaderTitle { get; set; }
    }
    
    public class InboxTab : InboxTabPage
    {
        public InboxTab()
        {
            HeaderTitle = i18N.S40HeaderTabInbox;
        }
    }

    public class GenerateReportTab : InboxTabPage
    {
        /// <summary>
        /// The view is fixed at construction because its setter is private, while HeaderTitle stays
        /// publicly settable.
        /// </summary>
        public GenerateReportTab(UIElement dynamicReportsView)
        {
            HeaderTitle = i18N.S40HeaderTabGenerateReport;
            DynamicReportsView = dynamicReportsView;
        }
        public UIElement DynamicReportsView { get; private set; }
    }

    public class ReportListTab : InboxTabPage
    {
        public ReportListTab(UIElement reportListView)
        {
            HeaderTitle = i18N.S40HeaderTabReportList;
            ReportListView = reportListView;
        }
        public UIElement ReportListView { get; private set;}
    }

    public class ReportTab : InboxTabPage
    {
        /// <summary>
        /// Unlike the other pages, the header comes from the caller, so each open report can show
        /// its own title.
        /// </summary>
        public ReportTab(UIElement viewReportView, string headerTitle, Guid reportId, bool saved)
        {
            HeaderTitle = headerTitle;
            HeaderTitle = headerTitle;
            ReportId = reportId;
            ViewReportView = viewReportView;
            Saved = saved;
        }
        public UIElement ViewReportView { get; private set; }
        /// <summary>
        /// ReportId and Saved have public setters, so they can change after the tab is created.
        /// </summary>
        public Guid ReportId { get; set; }
        public bool Saved { get; set;}
    }
}
