/*
 * Builds one report page at a time as a WPF Grid, wrapping a nested Body section. Rows are the
 * report header (first page only), the page header, the body, the page footer and, once Body
 * reaches end of data, the report footer. Render subtracts header and footer heights from the
 * page, renders Body into the remaining height and arranges the grid. It then publishes the result
 * through CurrentPageBody and CurrentPageDataSource. Initialize must run before the first Render.
 * currentPage and Body.IsEof decide which optional rows appear on each call.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALMEBEX.DataExporter.Components.Reporting;

namespace FM.DataExporter.Components.Reporting
{
    public class ReportSection : Section
    {
        /// <summary>
        /// Body is dereferenced unguarded by Render, IsEof, ShrinkControl, ShrinkData and
        /// Initialize, so it must be set before any of them runs.
        /// </summary>
        public Section Body
        {
            get
            {
                return (Section)GetValue(BodyProperty);
            }
            set
            {
                SetValue(BodyProperty, value);
            }
        }

        public DataTemplate Footer
        {
            get
            {
                return (DataTemplate)GetValue(FooterProperty);
            }
            set
            {
                SetValue(FooterProperty, value);
            }
        }

        public DataTemplate Header
        {
            get
            {
                return (DataTemplate)GetValue(HeaderProperty);
            }
            set
            {
                SetValue(HeaderProperty, value);
            }
        }

        public DataTemplate PageFooter
        {
            get
            {
                return (DataTemplate)GetValue(PageFooterProperty);
            }
            set
            {
                SetValue(PageFooterProperty, value);
            }
        }

        public DataTemplate PageHeader
        {
            get
            {
                return (DataTemplate)GetValue(PageHeaderProperty);
            }
            set
            {
                SetValue(PageHeaderProperty, value);
            }
        }

        public Size HeaderSize
        {
            get
            {
                return (Size)GetValue(HeaderSizeProperty);
            }
            set
            {
                SetValue(HeaderSizeProperty, value);
            }
        }

        public Size FooterSize
        {
            get
            {
                return (Size)GetValue(FooterSizeProperty);
            }
            set
            {
                SetValue(FooterSizeProperty, value);
            }
        }


        public Size PageHeaderSize
        {
            get
            {
                return (Size)GetValue(PageHeaderSizeProperty);
            }
            set
            {
                SetValue(PageHeaderSizeProperty, value);
            }
        }



        public Size PageFooterSize
        {
            get
            {
                return (Size)GetValue(PageFooterSizeProperty);
            }
            set
            {
                SetValue(PageFooterSizeProperty, value);
            }
        }


        /// <summary>
        /// End of data is tracked entirely by Body; reading or setting IsEof here reads or sets
        /// Body.IsEof.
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

        public static DependencyProperty BodyProperty =
             DependencyProperty.Register("Body", typeof(Section), typeof(ReportSection), new PropertyMetadata());

        public static DependencyProperty FooterProperty =
             DependencyProperty.Register("Footer", typeof(DataTemplate), typeof(ReportSection), new PropertyMetadata());

        public static DependencyProperty HeaderProperty =
             DependencyProperty.Register("Header", typeof(DataTemplate), typeof(ReportSection), new PropertyMetadata());

        public static DependencyProperty PageFooterProperty =
             DependencyProperty.Register("PageFooter", typeof(DataTemplate), typeof(ReportSection), new PropertyMetadata());

        public static DependencyProperty PageHeaderProperty =
             DependencyProperty.Register("PageHeader", typeof(DataTemplate), typeof(ReportSection), new PropertyMetadata());

        /// <summary>
        /// The size properties are registered with default metadata, so an unset size is a zero
        /// Size and subtracts nothing from the body height.
        /// </summary>
        public static DependencyProperty HeaderSizeProperty =
             DependencyProperty.Register("HeaderSize", typeof(Size), typeof(ReportSection), new PropertyMetadata());

        public static DependencyProperty FooterSizeProperty =
             DependencyProperty.Register("FooterSize", typeof(Size), typeof(ReportSection), new PropertyMetadata());

        public static DependencyProperty PageHeaderSizeProperty =
             DependencyProperty.Register("PageHeaderSize", typeof(Size), typeof(ReportSection), new PropertyMetadata());


        public static DependencyProperty PageFooterSizeProperty =
             DependencyProperty.Register("PageFooterSize", typeof(Size), typeof(ReportSection), new PropertyMetadata());


        /// <summary>
        /// Items source stored by Initialize and returned by GetCurrentItemsSource for the report
        /// header.
        /// </summary>
        private object mainSource;

        /// <summary>
        /// Data context passed as the parent of every ReportDataContext built for headers and
        /// footers.
        /// </summary>
        protected object parentDataContext;

        /// <summary>
        /// Count of pages rendered by this section; while it is 0 Render adds the report header.
        /// </summary>
        protected int currentPage;


        public override void Render(Rect size, int reportPageNumber, int totalPageCount)
        {
            int currentRow = 0;
            // Worked example: page height 1000 with top and bottom margins 20 gives 960. On the
            // first page a 100-high header leaves 860. A 50-high page header and a 30-high page
            // footer then leave 780 for Body.
            double bodyHeight = size.Height - Margin.Top - Margin.Bottom;

            Grid outerPage = new Grid()
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                FlowDirection = FlowDirection,
                Margin = Margin,
                RenderTransform = new TranslateTransform(Shift.X, Shift.Y)
            };

            var page = outerPage;

            // This first row is the body row. Header rows are inserted before it, and currentRow
            // tracks its shifting index.
            page.RowDefinitions.Add(new RowDefinition());

            page.Width = size.Width - Margin.Left - Margin.Right;

            if (Style != null)
            {
                page.Style = Style;
            }

            // Only the first page gets the report header. Its context holds the whole items
            // source, whereas page headers and footers get only the current page's data.
            if (currentPage == 0)
            {
                if (Header != null)
                {
                    var headContent = new ContentControl() { ContentTemplate = Header, Height = HeaderSize.Height };
                    bodyHeight -= HeaderSize.Height;
                    headContent.Content = new ReportDataContext(parentDataContext, GetCurrentItemsSource() as IList, Name);
                    var headerRow = new RowDefinition() { Height = new GridLength(HeaderSize.Height, GridUnitType.Pixel) };
                    // Inserting at 0 pushes the body row to index 1; currentRow++ keeps pointing
                    // at it.
                    page.RowDefinitions.Insert(0, headerRow);
                    page.Children.Add(headContent);
                    Grid.SetRow(headContent, 0);
                    currentRow++;
                }
            }

            if (PageHeader != null)
            {
                bodyHeight -= PageHeaderSize.Height;
            }

            if (PageFooter != null)
            {
                bodyHeight -= PageFooterSize.Height;
            }

            Body.FlowDirection = FlowDirection;

            // Body gets the width minus horizontal margins and the reduced height. Rendering first
            // fills Body.CurrentPageBody and Body.CurrentPageDataSource, which the steps below
            // use.
            Body.Render(new Rect(size.Left, size.Top, size.Width - Margin.Left - Margin.Right, bodyHeight), reportPageNumber, totalPageCount);

            // reportPageNumber is zero-based and PageNumber is one-based. This one context object
            // is the content of the page header, page footer and report footer.
            ReportDataContext headerFooterContent = new ReportDataContext(parentDataContext, Body.CurrentPageDataSource as IList, Name)
            {
                PageNumber = reportPageNumber + 1,
                PageCount = totalPageCount
            };

            if (PageHeader != null)
            {
                var headContent = new ContentControl() { ContentTemplate = PageHeader, Height = PageHeaderSize.Height, Content = headerFooterContent };
                var headerRow = new RowDefinition() { Height = new GridLength(PageHeaderSize.Height, GridUnitType.Pixel) };
                page.RowDefinitions.Insert(currentRow, headerRow);
                page.Children.Add(headContent);
                Grid.SetRow(headContent, currentRow);
                currentRow++;
            }

            if (PageFooter != null)
            {
                var footContent = new ContentControl() { ContentTemplate = PageFooter, Height = PageFooterSize.Height, Content = headerFooterContent };
                var footerRow = new RowDefinition() { Height = new GridLength(PageFooterSize.Height, GridUnitType.Pixel) };
                // The page footer goes directly after the body row. With a report header and a
                // page header, rows become 0 report header, 1 page header, 2 body, 3 page footer.
                page.RowDefinitions.Insert(currentRow + 1, footerRow);
                page.Children.Add(footContent);
                Grid.SetRow(footContent, currentRow + 1);
            }

            // When Body has run out of data, a report footer is attempted. Otherwise currentPage
            // advances so later pages skip the report header.
            if (Body.IsEof)
            {
                FrameworkElement footer;
                if (CurrentItemSourceReachesEnd(Body.CurrentPageBody, out footer, headerFooterContent, size.Height))
                {
                    if (footer != null)
                    {
                        var footerRow = new RowDefinition() { Height = new GridLength(FooterSize.Height, GridUnitType.Pixel) };
                        page.RowDefinitions.Add(footerRow);
                        page.Children.Add(footer);
                        // Appended as the last row, so the report footer sits below any page
                        // footer.
                        Grid.SetRow(footer, page.RowDefinitions.Count - 1);
                    }
                }
            }
            else
            {
                currentPage++;
            }

            // The body row takes exactly the height left after all header and footer subtractions.
            page.RowDefinitions[currentRow].Height = new GridLength(bodyHeight, GridUnitType.Pixel);
            page.Children.Add(Body.CurrentPageBody);
            Grid.SetRow(Body.CurrentPageBody, currentRow);

            page.Arrange(size);

            // Parents read CurrentPageBody, so they receive the whole composed grid, not just
            // Body's content.
            CurrentPageBody = outerPage;
            CurrentPageDataSource = Body.CurrentPageDataSource;


        }

        /// <summary>
        /// Overridable source for the report header's data; by default the source given to
        /// Initialize.
        /// </summary>
        protected virtual object GetCurrentItemsSource()
        {
            return mainSource;
        }

        /// <summary>
        /// Marks the shared context as the last page. Without a Footer it returns true with no
        /// footer element. With a Footer, it returns true and a footer control only if the body
        /// plus footer height fits within pageHeight. Otherwise it shrinks Body's data, advances
        /// currentPage and returns false.
        /// </summary>
        protected virtual bool CurrentItemSourceReachesEnd(FrameworkElement body, out FrameworkElement footer, ReportDataContext headerFooterContent, double pageHeight)
        {
            headerFooterContent.IsLastPage = true;

            if (Footer != null)
            {
                // Example: body 920 plus margins 20 plus footer 80 is 1020, at least a 1000 page
                // height, so Body is asked to shrink by the footer height.
                if ((body.ActualHeight + body.Margin.Top + body.Margin.Bottom + FooterSize.Height) >= pageHeight)
                {
                    Body.ShrinkControl(FooterSize.Height);
                }

                // This second check leaves out the body margins. When it passes, ItemIndex is
                // reset and IsEof is set on Body.
                if (body.ActualHeight + FooterSize.Height <= pageHeight)
                {
                    ItemIndex = 0;
                    IsEof = true;
                    var footContent = new ContentControl() { ContentTemplate = Footer, Height = FooterSize.Height };
                    footContent.Content = headerFooterContent;
                    footer = footContent;
                    return true;
                }
            }
            else if (Footer == null)
            {
                footer = null;
                return true;
            }

            // Reached when the footer does not fit: no footer element is returned.
            Body.ShrinkData();
            currentPage++;
            footer = null;
            return false;
        }

        #region Section implementation
        /// <summary>
        /// Shrinks through Body. Only when Body reports success is the outer page re-arranged with
        /// its height reduced by the requested amount; the return value mirrors Body's.
        /// </summary>
        public override bool ShrinkControl(double minimumToReduce)
        {
            if (Body.ShrinkControl(minimumToReduce))
            {
                CurrentPageBody.Arrange(new Rect(0, 0, CurrentPageBody.ActualWidth, CurrentPageBody.ActualHeight - minimumToReduce));
                return true;
            }
            return false;
        }

        public override void ShrinkData()
        {
            Body.ShrinkData();
        }

        /// <summary>
        /// Stores the first argument as parentDataContext and the second as mainSource. It passes
        /// mainSource first to Body, matching the base declaration's order, then clears IsEof on
        /// Body.
        /// </summary>
        public override void Initialize(object parentDataContext, object mainSource)
        {
            this.mainSource = mainSource;
            this.parentDataContext = parentDataContext;
            Body.Initialize(mainSource, parentDataContext);
            IsEof = false;
        }
        #endregion
    }

}
