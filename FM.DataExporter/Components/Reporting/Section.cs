using System.Windows;
using System.Windows.Controls;

namespace FM.DataExporter.Components.Reporting
{
    /// <summary>
    /// Base for report layout parts. Render builds CurrentPageBody for one page, and the enclosing
    /// section reads CurrentPageBody and CurrentPageDataSource afterwards.
    /// </summary>
    public abstract class Section : DependencyObject
    {
        /// <summary>
        /// Margin property is the distance inside the section's borders
        /// </summary>
        public static readonly DependencyProperty MarginProperty =
            DependencyProperty.Register("Margin", typeof(Thickness), typeof(Section), new UIPropertyMetadata(new Thickness(0)));

        public Thickness Margin
        {
            get
            {
                return (Thickness)GetValue(MarginProperty);
            }
            set
            {
                SetValue(MarginProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the flow direction.
        /// </summary>
        /// <value>
        /// The flow direction.
        /// </value>
        public FlowDirection FlowDirection
        {
            get
            {
                return (FlowDirection)GetValue(FlowDirectionProperty);
            }
            set
            {
                SetValue(FlowDirectionProperty, value);
            }
        }


        public static readonly DependencyProperty FlowDirectionProperty =
            DependencyProperty.Register("FlowDirection", typeof(FlowDirection), typeof(Section), new UIPropertyMetadata(FlowDirection.LeftToRight));


        /// <summary>
        /// Style property is provide any styling to the section (example. Background color)
        /// </summary>
        public static readonly DependencyProperty StyleProperty =
            DependencyProperty.Register("Style", typeof(Style), typeof(Section), new UIPropertyMetadata(null));

        public Style Style
        {
            get
            {
                return (Style)GetValue(StyleProperty);
            }
            set
            {
                SetValue(StyleProperty, value);
            }
        }

        /// <summary>
        /// Per-page layout state. It is filled in during Render and the end-of-data check, then
        /// read by the enclosing section.
        /// </summary>
        internal int ItemIndex;
        internal FrameworkElement CurrentPageBody;
        internal object CurrentPageDataSource;

        /// <summary>
        /// Virtual so a wrapping section can keep this state in its Body.
        /// </summary>
        internal virtual bool IsEof { get; set; }

        /// <summary>
        /// Passed into ReportDataContext for header and footer templates.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets and sets the transformation offsets for x and y coordinate
        /// </summary>
        public Vector Shift { get; set; }

        /// <summary>
        /// ReportSection shows reportPageNumber + 1, so the number passed in is zero-based.
        /// </summary>
        public abstract void Render(Rect size, int reportPageNumber, int totalPageCount);

        /// <summary>
        /// Shrinks down Data, not the Control size
        /// </summary>
        public abstract void ShrinkData();

        /// <summary>
        /// Shrinks the section until it is less than the specified height
        /// </summary>
        /// <param name="minimumHeightToReduce">Minimum height to reduce.</param>
        public abstract bool ShrinkControl(double minimumHeightToReduce);

        /// <summary>
        /// Initializes the specified main source.
        /// </summary>
        /// <param name="mainSource">The main source.</param>
        /// <param name="pDataContext">The parent data context.</param>
        public abstract void Initialize(object mainSource, object pDataContext);
    }

}
