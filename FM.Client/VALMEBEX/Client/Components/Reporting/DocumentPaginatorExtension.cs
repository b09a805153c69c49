/*
 * Renders a Report into a FixedDocument page by page and can stamp each page with its number and
 * the total. The constructor stores the margins and page size, derives the printable height and
 * initializes the report's main section. When showPageCounter is false, CreateFixeDocumentPages
 * first runs a pass that renders without keeping pages, which leaves pageCount set. In every case
 * it then reinitializes the report and runs a collecting pass. After collecting, Paginate shows
 * the "FirstPage" text block only on the first page and, when counting, fills each "PageCountText"
 * with the page's number and the total.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Markup;
using VALMEBEX.Client.View.HelperClasses;
using VALMEBEX.Client.ViewModel;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;

namespace VALMEBEX.Client.Components.Reporting
{
    public sealed class DocumentPaginatorExtension
    {
        private readonly I18NProperties i18N = I18NProperties.Instance;
        /// <summary>
        /// Fixed at construction, while the width is recomputed from PageSize on every page; for
        /// example a height of 1123 with top and bottom margins of 40 gives 1043.
        /// </summary>
        private readonly double pageHeight;
        private Thickness pageMargin;
        private readonly Report report;
        private ListCollectionView sourceView;
        /// <summary>
        /// Total from the most recent completed pass, passed to Render as the total page count; 0
        /// until a pass has finished.
        /// </summary>
        private int pageCount;

        public Size PageSize { get; set; }

        public DocumentPaginatorExtension(Report report, Thickness margin, Size printPageArea)
        {
            this.report = report;
            pageMargin = margin;
            pageHeight = printPageArea.Height - pageMargin.Top - pageMargin.Bottom;
            this.PageSize = printPageArea;

            InitializeReport();
        }

        private void InitializeReport()
        {
            var viewSource = new CollectionViewSource();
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

            sourceView = viewSource.View as ListCollectionView;

            if (sourceView != null)
            {
                sourceView.MoveCurrentToFirst();
            }
        }

        public FixedDocument CreateFixeDocumentPages(bool showPageCounter)
        {
            if (!showPageCounter) Paginate(showPageCounter);

            // A finished pass leaves the main section at IsEof, so the report is initialized again
            // before pages are collected.
            InitializeReport();

            var document = new FixedDocument();

            Paginate(showPageCounter, document.Pages);

            return document;
        }

        private void Paginate(bool showPageCounter, PageContentCollection pageList = null)
        {
            var i = 0;

            while (!report.MainSection.IsEof)
            {
                // Reports progress with a 1-based page number.
                S60ProgressViewModel.ReportProgress(i18N.UiReportsGeneratingPage(i+1));

                if (showPageCounter)
                {
                    report.MainSection.CurrentPageBody = null;
                }

                var size = new Rect(0, 0, PageSize.Width - pageMargin.Left - pageMargin.Right, pageHeight);

                report.MainSection.Render(size, i, pageCount);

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

                // During the pass with no page list, pages are rendered and then dropped.
                pageList?.Add(pageContent);

                i++;
            }

            // Set only after the loop, so Render within this pass sees the total from the previous
            // pass.
            pageCount = i;

            // With no page list the count is 0 and the stamping loop is skipped.
            var pageListCount = pageList?.Count ?? 0;

            for (int j = 0; j < pageListCount; j++)
            {
                var firstPageTextBlock = VisualHelper.FindChild<TextBlock>(pageList[j].Child as DependencyObject, "FirstPage");
                if (firstPageTextBlock != null)
                {
                    firstPageTextBlock.Visibility = j == 0 ? Visibility.Visible : Visibility.Collapsed;
                }

                if (showPageCounter)
                {
                    var pageCountTextBlock = VisualHelper.FindChild<TextBlock>(pageList[j].Child as DependencyObject, "PageCountText");
                    if (pageCountTextBlock != null)
                    {
                        // For example page 2 of 5 gets the 1-based index 2 and the total 5.
                        pageCountTextBlock.Text = $"Side {j + 1}/{pageCount}";
                    }
                }
            }
        }
    }
}
