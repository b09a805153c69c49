/*
 * Collects the rendered pages of one or more reports into a single FixedDocument. AddReport
 * unwraps the view down to its ReportContainer's Report, then initializes that report's main
 * section and renders page after page into the shared document. Pages from successive AddReport
 * calls pile up in the same document until Reset replaces it, and GetFixedDocument hands out
 * whichever document is current. The report field holds only the most recently added report, and
 * both private helpers read it, so they run only after AddReport has set it.
 */
using VALMEBEX.Client.Framework;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Markup;
using FM.Client.Components.Reporting;
using FM.Client.Framework;
using VALMEBEX.Client.Components.Controls;

namespace VALMEBEX.Client.Components.Reporting
{
    public class AggregateDocumentPaginator : IAggregateDocumentPaginator
    {
        /// <summary>
        /// Receives pages from every AddReport call since construction or the last Reset.
        /// </summary>
        private FixedDocument document;
        private Report report;

        public AggregateDocumentPaginator()
        {
            document = new FixedDocument();
        }

        public void Reset()
        {
            // Drops the accumulated pages by starting a new document; a document already returned
            // by GetFixedDocument keeps its pages.
            document = new FixedDocument();
        }

        public void AddReport(ViewAndViewModel viewModel)
        {
            // The view must be a ContentControl whose Content is a ReportContainer with Report
            // set; each failed step throws InvalidOperationException naming the view's type.
            var contentControl = viewModel.View as ContentControl;

            if (contentControl == null)
            {
                throw new InvalidOperationException(string.Format("The view '{0}' is not a ContentControl.", viewModel.View.GetType().Name));
            }

            var reportContainer = contentControl.Content as ReportContainer;

            if (reportContainer == null)
            {
                throw new InvalidOperationException(string.Format("Report view '{0}' does not have a ReportContainer instance at the root.", viewModel.View.GetType().Name));
            }

            if (reportContainer.Report == null)
            {
                throw new InvalidOperationException(string.Format("Report view '{0}' does not have a ReportContainer with the Report property set at the root.", viewModel.View.GetType().Name));
            }

            report = reportContainer.Report;

            InitializeReport();
            CreateFixedDocumentPages();
        }

        private void InitializeReport()
        {
            var viewSource = new CollectionViewSource();
            // A ListCollectionView is unwrapped to its SourceCollection, so the
            // CollectionViewSource builds its own view over the underlying items rather than
            // wrapping the report's view.
            if (report.ItemsSource is ListCollectionView)
            {
                viewSource.Source = (report.ItemsSource as ListCollectionView).SourceCollection;
            }
            else
            {
                viewSource.Source = report.ItemsSource;
            }

            if (report.MainSection != null)
            {
                report.MainSection.Initialize(report.DataContext, viewSource.Source);
            }

            var sourceView = viewSource.View as ListCollectionView;

            if (sourceView != null)
            {
                sourceView.MoveCurrentToFirst();
            }
        }

        private void CreateFixedDocumentPages()
        {
            var i = 0;
            // The content rect is computed once per report and reused for every page of it.
            var size = GenerateRect();

            // The loop ends only when the main section sets IsEof, so each Render call must move
            // it forward; 0 is passed as the total page count because no count is known here.
            while (!report.MainSection.IsEof)
            {
                report.MainSection.Render(size, i, 0);

                // Pins the body to the size measured during Render, so it keeps that size once
                // placed in the FixedPage.
                report.MainSection.CurrentPageBody.Height = report.MainSection.CurrentPageBody.ActualHeight;
                report.MainSection.CurrentPageBody.Width = report.MainSection.CurrentPageBody.ActualWidth;

                var pageContent = new PageContent { FlowDirection = report.FlowDirection };
                var fixedPage = new FixedPage
                {
                    FlowDirection = report.FlowDirection,
                    Width = report.PageSize.Width,
                    Height = report.PageSize.Height
                };

                fixedPage.Children.Add(report.MainSection.CurrentPageBody);

                ((IAddChild)pageContent).AddChild(fixedPage);
                pageContent.Arrange(size);
                pageContent.DataContext = report.MainSection.CurrentPageBody.DataContext;

                document.Pages.Add(pageContent);
                i++;
            }
        }

        private Rect GenerateRect()
        {
            var printPageArea = report.PageSize;
            var pageMargin = report.Margin;

            // Page size minus margins, anchored at the origin; for example an 800 x 1100 page with
            // 40 on every side gives a 720 x 1020 rect.
            return new Rect(0, 0, printPageArea.Width - pageMargin.Left - pageMargin.Right, printPageArea.Height - pageMargin.Top - pageMargin.Bottom);
        }

        public FixedDocument GetFixedDocument()
        {
            return document;
        }
    }
}
