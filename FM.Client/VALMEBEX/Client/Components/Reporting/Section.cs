/*
 * Abstract base for report sections that lay out data one page at a time. A parent calls
 * Initialize with the source and data context, then Render once per page with the available
 * rectangle; Render leaves the page's element in CurrentPageBody and its items in
 * CurrentPageDataSource, and IsEof says whether the data is used up. ShrinkControl and ShrinkData
 * let a parent make room on the current page.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace VALMEBEX.Client.Components.Reporting
{
    public abstract class Section : DependencyObject
    {
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(Section), new UIPropertyMetadata(new Thickness(0)));
        public static readonly DependencyProperty FlowDirectionProperty = DependencyProperty.Register("FlowDirection", typeof(FlowDirection), typeof(Section), new UIPropertyMetadata(FlowDirection.LeftToRight));
        public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style), typeof(Section), new UIPropertyMetadata());

        /// <summary>
        /// Position of the next unrendered item in the section's source, carried from page to page.
        /// </summary>
        internal int ItemIndex = 0;

        public Thickness Margin
        {
            get { return (Thickness)GetValue(MarginProperty); }
            set { SetValue(MarginProperty, value); }
        }

        public FlowDirection FlowDirection
        {
            get { return (FlowDirection)GetValue(FlowDirectionProperty); }
            set { SetValue(FlowDirectionProperty, value); }
        }

        public Style Style
        {
            get { return (Style)GetValue(StyleProperty); }
            set { SetValue(StyleProperty, value); }
        }

        public abstract void Render(Rect size, int reportPageNumber, int totalPageCount);

        internal virtual bool IsEof
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Offset applied through a TranslateTransform on the rendered page; a plain property, so
        /// Report copies it in explicitly.
        /// </summary>
        public Vector Shift
        {
            get;
            set;
        }

        internal FrameworkElement CurrentPageBody;
        internal Object CurrentPageDataSource;

        public abstract void ShrinkData();

        public abstract bool ShrinkControl(double minimumHeightToReduce);

        public abstract void Initialize(object mainSource, object pDataContext);
    }
}
