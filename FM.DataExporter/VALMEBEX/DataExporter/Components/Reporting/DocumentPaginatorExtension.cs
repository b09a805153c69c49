/*
 * Turns a Report into a FixedDocument by rendering its MainSection again and again into page-sized
 * bodies until the section reports end of data. InitializeReport resets the sections and builds a
 * fresh view over the items. Paginate then renders one page after another, wraps each body in a
 * FixedPage and a PageContent, and afterwards fills in named TextBlocks for first-page visibility
 * and "Side n/total" counters. Sections keep their read position between Render calls, so each
 * pagination pass has to be preceded by a reinitialisation.
 */
namespace VALMEBEX.DataExporter.Components.Reporting
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Documents;

    using FM.Common.Framework.I18N;
    using FM.Client.View.HelperClasses;

    public sealed class DocumentPaginatorExtension
    {
        private readonly double pageHeight;
        private Thickness pageMargin;
        private readonly Report report;
        private ListCollectionView sourceView;
        /// <summary>
        /// Page total from the most recent Paginate pass; it is passed to Render as the total and
        /// used in the counter text.
        /// </summary>
        private int pageCount;
        private readonly I18NProperties i18N = I18NProperties.Instance;

        public DocumentPaginatorExtension(Report report, Thickness margin, Size printPageArea)
        {
            this.report = report;
            this.pageMargin = margin;
            // pageHeight already has the top and bottom margins removed. Paginate uses it directly
            // as the render height.
            this.pageHeight = printPageArea.Height - this.pageMargin.Top - this.pageMargin.Bottom;
            this.PageSize = printPageArea;
            // Sections are initialised here already; CreateFixeDocumentPages initialises them
            // again before it produces pages.
            this.InitializeReport();
        }

        public Size PageSize { get; set; }

        private void InitializeReport()
        {
            CollectionViewSource sourceItems = new CollectionViewSource();

            // When the source is already a ListCollectionView, its underlying collection is used,
            // so the new CollectionViewSource builds its own view instead of wrapping another
            // view.
            if (this.report.ItemsSource is ListCollectionView)
            {
                sourceItems.Source = (this.report.ItemsSource as ListCollectionView).SourceCollection;
            }
            else
            {
                sourceItems.Source = this.report.ItemsSource;
            }

            if (this.report.MainSection != null)
            {
                // The report's DataContext goes in as the main source and the items collection as
                // the data context, in the order Initialize(mainSource, pDataContext) takes them.
                this.report.MainSection.Initialize(this.report.DataContext, sourceItems.Source);
            }

            this.sourceView = sourceItems.View as ListCollectionView;
            if (this.sourceView != null)
            {
                this.sourceView.MoveCurrentToFirst();
            }
        }

        public FixedDocument CreateFixeDocumentPages(bool showPageCounter)
        {
            // With counters off, a first pass runs without a page list only to advance the
            // sections and set pageCount. InitializeReport then resets the sections, so the second
            // pass starts again from the first item.
            if (!showPageCounter)
            {
                this.Paginate(showPageCounter);
            }

            this.InitializeReport();

            var fixedDocument = new FixedDocument();
            this.Paginate(showPageCounter, fixedDocument.Pages);

            return fixedDocument;
        }

        /// <summary>
        /// Method to paginate the pages of the fixed document
        /// </summary>
        /// <param name="showPageCounter">Boolean to indicate whether page counter to be displayed or not</param>
        /// <param name="pageList">List of all the pages that exist in the fixed document</param>
        private void Paginate(bool showPageCounter, PageContentCollection pageList = null)
        {
            var pageCounter = 0;
            while (!this.report.MainSection.IsEof)
            {
                if (showPageCounter)
                {
                    this.report.MainSection.CurrentPageBody = null;
                }

                // For an A4 width of about 793.7 with left and right margins of 50 each, the
                // render width is about 693.7.
                Rect size = new Rect(
                    0,
                    0,
                    this.PageSize.Width - this.pageMargin.Left - this.pageMargin.Right,
                    this.pageHeight);

                // pageCounter is zero-based; this.pageCount is the total from the previous pass,
                // so it is 0 during the first pass.
                this.report.MainSection.Render(size, pageCounter, this.pageCount);

                // Fixes the body to its measured size so that it keeps this size once it is placed
                // on the FixedPage.
                this.report.MainSection.CurrentPageBody.Height = this.report.MainSection.CurrentPageBody.ActualHeight;
                this.report.MainSection.CurrentPageBody.Width = this.report.MainSection.CurrentPageBody.ActualWidth;

                PageContent pageContent = new PageContent { FlowDirection = this.report.FlowDirection };

                // The FixedPage takes the full report page size, while the body itself was
                // rendered inside the margins.
                FixedPage page = new FixedPage { FlowDirection = this.report.FlowDirection, Width = this.report.PageSize.Width, Height = this.report.PageSize.Height };
                page.Children.Add(this.report.MainSection.CurrentPageBody);

                ((System.Windows.Markup.IAddChild)pageContent).AddChild(page);
                pageContent.Arrange(size);
                pageContent.DataContext = this.report.MainSection.CurrentPageBody.DataContext;

                // In a counting pass pageList is null, so pages are only counted and not kept.
                pageList?.Add(pageContent);

                pageCounter++;
            }

            this.pageCount = pageCounter;

            // The follow-up loop only touches kept pages, so a counting pass skips it entirely.
            var totalPages = pageList?.Count ?? 0;
            for (var displayPageCounter = 0; displayPageCounter < totalPages; displayPageCounter++)
            {
                // A TextBlock named "FirstPage" in the page tree is shown on the first page and
                // collapsed on all the others.
                var doublePageCheck = VisualHelper.FindChild<TextBlock>(pageList[displayPageCounter].Child, "FirstPage");
                if (doublePageCheck != null)
                {
                    doublePageCheck.Visibility = displayPageCounter == 0 ? Visibility.Visible : Visibility.Collapsed;
                }

                if (!showPageCounter)
                {
                    continue;
                }

                var pageCount = VisualHelper.FindChild<TextBlock>(pageList[displayPageCounter].Child, "PageCountText");
                if (pageCount != null)
                {
                    // Counters are one-based over this pass's total; for example, three pages give
                    // "Side 1/3", "Side 2/3" and "Side 3/3".
                    pageCount.Text = string.Format("Side {0}/{1}", displayPageCounter + 1, this.pageCount);
                }
            }
        }
    }
}
