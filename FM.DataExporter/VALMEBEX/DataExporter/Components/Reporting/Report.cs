/*
 * A WPF ItemsControl that describes a printable report: its root Section, page size, shift offset
 * and counter flag, plus the FixedDocument built from them. Setting MainSection, or setting
 * ItemsSource or Items while a MainSection exists, creates a new DocumentPaginatorExtension and
 * stores the resulting document. The Document setter then raises OnDocumentChange. Shift and
 * FlowDirection are copied onto the MainSection whenever they or the section change, because the
 * sections read their own copies of these values when rendering.
 */
namespace VALMEBEX.DataExporter.Components.Reporting
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using Section = FM.DataExporter.Components.Reporting.Section;

    public class Report : ItemsControl
    {
        /// <summary>
        /// Changing it runs OnMainSectionChanged, which copies Shift across and rebuilds the
        /// document.
        /// </summary>
        public static readonly DependencyProperty MainSectionProperty = DependencyProperty.Register(
            "MainSection",
            typeof(Section),
            typeof(Report),
            new UIPropertyMetadata(null, OnMainSectionChanged));

        /// <summary>
        /// Full page size used for each FixedPage and as the print area handed to the paginator;
        /// the constructor sets it to zero until a size is assigned.
        /// </summary>
        public static readonly DependencyProperty PageSizeProperty =
            DependencyProperty.Register(
                "PageSize",
                typeof(Size),
                typeof(Report),
                new PropertyMetadata());

        /// <summary>
        /// Only assignments through the Document property raise OnDocumentChange; values that
        /// arrive through a binding go through SetValue and raise no event.
        /// </summary>
        public static readonly DependencyProperty DocumentProperty =
            DependencyProperty.Register(
                "Document",
                typeof(FixedDocument),
                typeof(Report),
                new UIPropertyMetadata(null));

        public static readonly DependencyProperty PrintJobNameProperty =
            DependencyProperty.Register(
                "PrintJobName",
                typeof(string),
                typeof(Report),
                new PropertyMetadata("Print job"));

        /// <summary>
        /// Sections apply this offset as a TranslateTransform on the bodies they render.
        /// </summary>
        public static readonly DependencyProperty ShiftProperty =
            DependencyProperty.Register("Shift", typeof(Vector), typeof(Report), new UIPropertyMetadata(new Vector(0, 0), Report.OnShiftChanged));

        /// <summary>
        /// Passed to CreateFixeDocumentPages; when true, the pages get their "Side n/total" text
        /// filled in.
        /// </summary>
        public static readonly DependencyProperty ShowPageCounterProperty =
            DependencyProperty.Register("ShowPageCounter", typeof(bool), typeof(Report), new PropertyMetadata());

        public Section MainSection
        {
            get { return (Section)this.GetValue(MainSectionProperty); }
            set { this.SetValue(MainSectionProperty, value); }
        }

        public Size PageSize
        {
            get
            {
                return (Size)this.GetValue(PageSizeProperty);
            }

            set
            {
                this.SetValue(PageSizeProperty, value);
            }
        }

        public FixedDocument Document
        {
            get { return (FixedDocument)this.GetValue(DocumentProperty); }
            set
            {
                this.SetValue(DocumentProperty, value);
                this.InvokeOnDocumentChange(new EventArgs());
            }
        }

        public string PrintJobName
        {
            get { return (string)this.GetValue(PrintJobNameProperty); }
            set { this.SetValue(PrintJobNameProperty, value); }
        }

        public Vector Shift
        {
            get { return (Vector)this.GetValue(ShiftProperty); }
            set { this.SetValue(ShiftProperty, value); }
        }

        public bool ShowPageCounter
        {
            get { return (bool)this.GetValue(ShowPageCounterProperty); }
            set { this.SetValue(ShowPageCounterProperty, value); }
        }

        private static void OnShiftChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Report report = d as Report;
            // With no MainSection nothing is copied; OnMainSectionChanged copies the shift once a
            // section is set.
            if (report != null && report.MainSection != null)
            {
                report.MainSection.Shift = report.Shift;
            }
        }

        public event EventHandler OnDocumentChange;

        public void InvokeOnDocumentChange(EventArgs e)
        {
            // Reading the delegate into a local first means a handler removed between the null
            // check and the call cannot lead to a null invocation.
            EventHandler handler = this.OnDocumentChange;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public Report()
        {
            this.PageSize = new Size(0, 0);
            // Adds a TypeConverter for BindingExpression once per process, guarded by a static
            // flag, so later reports skip the registration.
            EditorHelper.Register();
        }

        /// <summary>
        /// This is needed to refresh the document from outside, ex in subsection or when the datacontext changed etc..
        /// </summary>
        internal void Refresh()
        {
            // Without ItemsSource nothing is paginated and the current Document stays. Each call
            // builds a fresh paginator, which reinitialises the sections from the first item.
            if (this.ItemsSource != null)
            {
                var pager = new DocumentPaginatorExtension(this, this.Margin, this.PageSize);
                this.Document = pager.CreateFixeDocumentPages(ShowPageCounter);
            }
        }

        private static void OnMainSectionChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            Report visualReport = obj as Report;
            if (visualReport != null)
            {
                if (visualReport.MainSection != null)
                {
                    visualReport.MainSection.Shift = visualReport.Shift;
                }

                // The document is rebuilt on every change of the section.
                visualReport.Refresh();
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (this.MainSection != null)
            {
                // A null new value builds no document, so clearing ItemsSource leaves the previous
                // Document in place.
                if (e.Property.Name == "ItemsSource" || e.Property.Name == "Items")
                {
                    var pager = new DocumentPaginatorExtension(this, this.Margin, this.PageSize);

                    if (e.NewValue != null)
                    {
                        this.Document = pager.CreateFixeDocumentPages(ShowPageCounter);
                    }
                }
                else if (e.Property.Name == "FlowDirection")
                {
                    // Keeps the section in step with the report's direction; CompositedSection
                    // passes it on to its children when it renders.
                    this.MainSection.FlowDirection = (FlowDirection)e.NewValue;
                }
                else if (e.Property.Name == "MainSection")
                {
                    // if someone changed the mainsection, the new section will get only assigned
                    // if we assigned it, so we assign here the orig values
                    this.MainSection.FlowDirection = this.FlowDirection;
                    this.MainSection.Shift = this.Shift;
                }
            }
        }
    }
}
