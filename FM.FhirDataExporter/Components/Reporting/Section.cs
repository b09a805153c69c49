/*
 * Abstract base for report sections that exposes Margin, FlowDirection and Style as WPF dependency
 * properties registered on Section, plus internal per-page state. Subclasses implement
 * initialization from the data sources, rendering into a given rectangle with page numbers, and
 * shrinking of their data or controls.
 */
using System.Windows;

namespace FM.FhirDataExporter.Components.Reporting
{
    public abstract class Section : DependencyObject
    {
        #region DepedencyProperties

        /// <summary>
        /// The defaults are a zero margin, left-to-right flow and no style, and they apply to any
        /// Section that never sets these properties.
        /// </summary>
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin",
            typeof(Thickness), typeof(Section), new UIPropertyMetadata(new Thickness(0)));

        public static readonly DependencyProperty FlowDirectionProperty = DependencyProperty.Register("FlowDirection",
            typeof(FlowDirection), typeof(Section),
            new UIPropertyMetadata(FlowDirection.LeftToRight));

        public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style),
            typeof(Section),
            new UIPropertyMetadata(null));

        #endregion

        #region Properties

        public Thickness Margin
        {
            get => (Thickness)GetValue(MarginProperty);
            set => SetValue(MarginProperty, value);
        }

        public FlowDirection FlowDirection
        {
            get => (FlowDirection)GetValue(FlowDirectionProperty);
            set => SetValue(FlowDirectionProperty, value);
        }

        public Style Style
        {
            get => (Style)GetValue(StyleProperty);
            set => SetValue(StyleProperty, value);
        }

        /// <summary>
        /// ItemIndex, CurrentPageBody and CurrentPageDataSource are plain internal fields with no
        /// logic here, so only code in this assembly can read or set them.
        /// </summary>
        internal int ItemIndex;

        internal FrameworkElement CurrentPageBody;

        internal object CurrentPageDataSource;

        internal virtual bool IsEof { get; set; }

        #endregion

        public string Name { get; set; }
        public Vector Shift { get; set; }

        public abstract void Render(Rect size, int reportPageNumber, int totalPageCount);
        public abstract void ShrinkData();
        public abstract bool ShrinkControl(double minimumHeightToReduce);
        public abstract void Initialize(object mainSource, object pDataContext);
    }
}
