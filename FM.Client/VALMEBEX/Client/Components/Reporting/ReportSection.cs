/*
 * ReportSection wraps a Body section with optional templates: a Header on the section's first
 * page, a PageHeader and PageFooter on every page, and a Footer after the last body page. Render
 * places them as rows of a Grid around Body's own page, taking their fixed heights off the space
 * given to Body first. Initialize must run before the first Render, and currentPage decides
 * whether Header appears. ShrinkControl and ShrinkData pass through to Body, and subclasses
 * override GetCurrentItemsSource and CurrentItemSourceReachesEnd to change what the header sees
 * and what happens at the end of the data.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALMEBEX.Client.Components.Reporting
{
    public class ReportSection : Section
    {
        public static DependencyProperty BodyProperty = DependencyProperty.Register("Body", typeof(Section), typeof(ReportSection), new PropertyMetadata());
        public static DependencyProperty FooterProperty = DependencyProperty.Register("Footer", typeof(DataTemplate), typeof(ReportSection), new PropertyMetadata());
        public static DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(DataTemplate), typeof(ReportSection), new PropertyMetadata());
        public static DependencyProperty PageFooterProperty = DependencyProperty.Register("PageFooter", typeof(DataTemplate), typeof(ReportSection), new PropertyMetadata());
        public static DependencyProperty PageHeaderProperty = DependencyProperty.Register("PageHeader", typeof(DataTemplate), typeof(ReportSection), new PropertyMetadata());
        public static DependencyProperty HeaderSizeProperty = DependencyProperty.Register("HeaderSize", typeof(Size), typeof(ReportSection), new PropertyMetadata());
        public static DependencyProperty FooterSizeProperty = DependencyProperty.Register("FooterSize", typeof(Size), typeof(ReportSection), new PropertyMetadata());
        public static DependencyProperty PageHeaderSizeProperty = DependencyProperty.Register("PageHeaderSize", typeof(Size), typeof(ReportSection), new PropertyMetadata());
        public static DependencyProperty PageFooterSizeProperty = DependencyProperty.Register("PageFooterSize", typeof(Size), typeof(ReportSection), new PropertyMetadata());

        public Section Body
        {
            get { return (Section)GetValue(BodyProperty); }
            set { SetValue(BodyProperty, value); }
        }

        public DataTemplate Footer
        {
            get { return (DataTemplate)GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }

        public DataTemplate Header
        {
            get { return (DataTemplate)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataTemplate PageFooter
        {
            get { return (DataTemplate)GetValue(PageFooterProperty); }
            set { SetValue(PageFooterProperty, value); }
        }

        public DataTemplate PageHeader
        {
            get { return (DataTemplate)GetValue(PageHeaderProperty); }
            set { SetValue(PageHeaderProperty, value); }
        }

        public Size HeaderSize
        {
            get { return (Size)GetValue(HeaderSizeProperty); }
            set { SetValue(HeaderSizeProperty, value); }
        }

        public Size FooterSize
        {
            get { return (Size)GetValue(FooterSizeProperty); }
            set { SetValue(FooterSizeProperty, value); }
        }

        public Size PageHeaderSize
        {
            get { return (Size)GetValue(PageHeaderSizeProperty); }
            set { SetValue(PageHeaderSizeProperty, value); }
        }

        public Size PageFooterSize
        {
            get { return (Size)GetValue(PageFooterSizeProperty); }
            set { SetValue(PageFooterSizeProperty, value); }
        }

        /// <summary>
        /// End of data is whatever Body reports; setting it writes through to Body.
        /// </summary>
        internal override bool IsEof
        {
            get
            {
                return Body.IsEof;
            }
            set
            {
                Body.IsEof = value;
            }
        }

        /// <summary>
        /// Reserves height in this order: margins, Header, PageHeader, PageFooter. Example: height
        /// 1000, top and bottom margins of 20, Header 80, PageHeader 40 and PageFooter 40 leave 800
        /// for Body.
        /// </summary>
        public override void Render(Rect size, int reportPageNumber, int totalPageCount)
        {
            var childIndex = 0;
            this.CurrentPageBody = null;
            var availableHeight = size.Height - Margin.Top - Margin.Bottom;

            // The grid starts with one row, which becomes the body row once header rows are
            // inserted above it.
            var grid = new Grid { HorizontalAlignment = HorizontalAlignment.Center, FlowDirection = FlowDirection, Margin = Margin, RenderTransform = new TranslateTransform(Shift.X, Shift.Y) };
            grid.RowDefinitions.Add(new RowDefinition());
            grid.Width = size.Width - Margin.Left - Margin.Right;

            if (Style != null)
            {
                grid.Style = Style;
            }

            // currentPage is 0 only on the section's first page, so Header is not repeated on
            // continuation pages; childIndex counts rows placed above the body.
            if (this.currentPage == 0 && (Header != null))
            {
                var headerContentControl = new ContentControl { ContentTemplate = Header, Height = HeaderSize.Height };
                availableHeight -= HeaderSize.Height;
                // The header's items come from GetCurrentItemsSource, which ReportGroup overrides
                // to give the current group.
                headerContentControl.Content = new ReportDataContext(parentDataContext, GetCurrentItemsSource() as IList, Name);

                var rowDefinition = new RowDefinition { Height = new GridLength(HeaderSize.Height, GridUnitType.Pixel) };
                grid.RowDefinitions.Insert(0, rowDefinition);
                grid.Children.Add(headerContentControl);
                Grid.SetRow(headerContentControl, 0);
                childIndex++;
            }

            if (PageHeader != null)
            {
                availableHeight -= PageHeaderSize.Height;
            }

            if (PageFooter != null)
            {
                availableHeight -= PageFooterSize.Height;
            }

            Body.FlowDirection = FlowDirection;
            // Body gets the inner width and the reduced height; after this call its
            // CurrentPageBody and CurrentPageDataSource hold this page.
            Body.Render(new Rect(size.Left, size.Top, size.Width - Margin.Left - Margin.Right, availableHeight), reportPageNumber, totalPageCount);

            // PageNumber is 1-based while reportPageNumber is 0-based; this one object feeds the
            // page header, page footer and section footer.
            var content = new ReportDataContext(parentDataContext, Body.CurrentPageDataSource as IList, Name) { PageNumber = reportPageNumber + 1, PageCount = totalPageCount, IsFirstPage = reportPageNumber == 0 };

            // render header and footers
            if (PageHeader != null)
            {
                var pageHeaderContentControl = new ContentControl { ContentTemplate = PageHeader, Height = PageHeaderSize.Height, Content = content };
                var rowDefinition = new RowDefinition { Height = new GridLength(PageHeaderSize.Height, GridUnitType.Pixel) };
                // Inserting at childIndex pushes the body row down one. Example with Header and
                // PageHeader: rows become Header 0, PageHeader 1, body 2, PageFooter 3.
                grid.RowDefinitions.Insert(childIndex, rowDefinition);
                grid.Children.Add(pageHeaderContentControl);
                Grid.SetRow(pageHeaderContentControl, childIndex);
                childIndex++;
            }

            if (PageFooter != null)
            {
                var pageFooterContentControl = new ContentControl { ContentTemplate = PageFooter, Height = PageFooterSize.Height, Content = content };
                var rowDefinition = new RowDefinition { Height = new GridLength(PageFooterSize.Height, GridUnitType.Pixel) };
                grid.RowDefinitions.Insert(childIndex + 1, rowDefinition);
                grid.Children.Add(pageFooterContentControl);
                Grid.SetRow(pageFooterContentControl, childIndex + 1);
            }

            //render footer
            if (Body.IsEof)
            {
                FrameworkElement selfFooter;
                // The footer test is given the full page height, not the reduced body height.
                if (CurrentItemSourceReachesEnd(Body.CurrentPageBody, out selfFooter, content, size.Height))
                {
                    if (selfFooter != null)
                    {
                        var rowDefinition = new RowDefinition { Height = new GridLength(FooterSize.Height, GridUnitType.Pixel) };
                        // The section footer is appended as the last row, after any PageFooter.
                        grid.RowDefinitions.Add(rowDefinition);
                        grid.Children.Add(selfFooter);
                        Grid.SetRow(selfFooter, grid.RowDefinitions.Count - 1);
                    }
                }
            }
            else
            {
                // More body pages follow, so the next page is not the first and gets no Header.
                this.currentPage++;
            }

            // The body row gets exactly the height reserved for it, whatever Body measured.
            grid.RowDefinitions[childIndex].Height = new GridLength(availableHeight, GridUnitType.Pixel);
            grid.Children.Add(Body.CurrentPageBody);
            Grid.SetRow(Body.CurrentPageBody, childIndex);
            // Arranging sets the grid's ActualWidth and ActualHeight, which ShrinkControl relies
            // on.
            grid.Arrange(size);

            this.CurrentPageBody = grid;
            this.CurrentPageDataSource = Body.CurrentPageDataSource;
        }

        protected virtual object GetCurrentItemsSource()
        {
            return mainSource;
        }

        protected virtual bool CurrentItemSourceReachesEnd(FrameworkElement body, out FrameworkElement footer, ReportDataContext headerFooterContent, double pageHeight)
        {
            headerFooterContent.IsLastPage = true;

            // Example: page 1000, body 960, footer 80: 1040 ≥ 1000, so Body is asked to shrink by
            // 80. With no Footer the section ends here.
            if (Footer != null && body.ActualHeight + body.Margin.Top + body.Margin.Bottom + FooterSize.Height >= pageHeight)
            {
                Body.ShrinkControl(FooterSize.Height);
            }
            else if (Footer == null)
            {
                footer = null;
                return true;
            }

            // If body and footer fit, the cursor restarts and IsEof is set so the section reports
            // its end; otherwise Body.ShrinkData moves one item to the next page and currentPage
            // counts a continuation page.
            if (body.ActualHeight + FooterSize.Height <= pageHeight)
            {
                ItemIndex = 0;
                this.IsEof = true;
                var selfFooter = new ContentControl { ContentTemplate = Footer, Height = FooterSize.Height };
                pageHeight -= HeaderSize.Height;
                selfFooter.Content = headerFooterContent;
                var rowDefinition = new RowDefinition { Height = new GridLength(FooterSize.Height, GridUnitType.Pixel) };
                footer = selfFooter;
                return true;
            }
            
            Body.ShrinkData();
            this.currentPage++;

            footer = null;

            return false;
        }

        private object mainSource;
        protected object parentDataContext;
        /// <summary>
        /// Pages rendered since the section started; 0 means the next Render shows Header.
        /// </summary>
        protected int currentPage;

        /// <summary>
        /// When Body can give up the space, the already arranged grid is re-arranged shorter by the
        /// same amount; false tells the caller to drop data instead.
        /// </summary>
        public override bool ShrinkControl(double minimumToReduce)
        {
            if (Body.ShrinkControl(minimumToReduce))
            {
                if (CurrentPageBody != null)
                {
                    CurrentPageBody.Arrange(new Rect(0, 0, CurrentPageBody.ActualWidth, CurrentPageBody.ActualHeight - minimumToReduce));
                }
                return true;
            }

            return false;
        }

        public override void ShrinkData()
        {
            Body.ShrinkData();
        }

        /// <summary>
        /// Stores both arguments for headers, hands the source to Body, and restarts the page
        /// counter; IsEof is cleared through Body.
        /// </summary>
        public override void Initialize(object parentDataContext, object mainSource)
        {
            this.mainSource = mainSource;
            this.parentDataContext = parentDataContext;
            Body.Initialize(mainSource, parentDataContext);
            this.IsEof = false;
            this.currentPage = 0;
        }
    }
}
