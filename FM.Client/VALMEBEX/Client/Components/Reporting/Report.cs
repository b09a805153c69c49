/*
 * Report is an ItemsControl that turns its ItemsSource into a FixedDocument using the Section tree
 * in MainSection, through DocumentPaginatorExtension with the report's Margin, PageSize and
 * ShowPageCounter. The document is rebuilt when MainSection changes, when Refresh is called, and,
 * while a MainSection is set, when ItemsSource gets a non-null value. Each rebuild assigns
 * Document through its CLR setter and so raises OnDocumentChange. FlowDirection and Shift are
 * copied down to MainSection rather than inherited.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using FM.Client.Components.Reporting;

namespace VALMEBEX.Client.Components.Reporting
{
    /// <summary>
    /// The report object that will render a FixedDocument
    /// </summary>
    public class Report : System.Windows.Controls.ItemsControl
    {
        public static readonly DependencyProperty MainSectionProperty = DependencyProperty.Register("MainSection", typeof(Section), typeof(Report), new UIPropertyMetadata(null, OnMainSectionChanged));
        public static readonly DependencyProperty PageSizeProperty = DependencyProperty.Register("PageSize", typeof(Size), typeof(Report), new PropertyMetadata());
        public static readonly DependencyProperty DocumentProperty = DependencyProperty.Register("Document", typeof(FixedDocument), typeof(Report), new UIPropertyMetadata());
        public static readonly DependencyProperty PrintJobNameProperty = DependencyProperty.Register("PrintJobName", typeof(string), typeof(Report), new PropertyMetadata("Print job"));
        /// <summary>
        /// Shift defaults to no offset; OnShiftChanged copies it to MainSection, because
        /// Section.Shift is a plain property that cannot be bound or inherited.
        /// </summary>
        public static readonly DependencyProperty ShiftProperty = DependencyProperty.Register("Shift", typeof(Vector), typeof(Report), new UIPropertyMetadata(new Vector(0, 0), OnShiftChanged));
        public static readonly DependencyProperty ShowPageCounterProperty = DependencyProperty.Register("ShowPageCounter", typeof(bool), typeof(Report), new PropertyMetadata());

        public Section MainSection
        {
            get { return (Section)this.GetValue(MainSectionProperty); }
            set { this.SetValue(MainSectionProperty, value); }
        }

        public Size PageSize
        {
            get { return (Size)this.GetValue(PageSizeProperty); }
            set { this.SetValue(PageSizeProperty, value); }
        }

        public FixedDocument Document
        {
            get { return (FixedDocument)this.GetValue(DocumentProperty); }
            // OnDocumentChange is raised only by this setter; a binding or a direct SetValue on
            // DocumentProperty changes the value without raising it.
            set { this.SetValue(DocumentProperty, value); InvokeOnDocumentChange(new EventArgs()); }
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

        private static void OnShiftChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var report = d as Report;
            if (report != null && report.MainSection != null)
            {
                report.MainSection.Shift = report.Shift;
            }
        }

        public event EventHandler OnDocumentChange;

        public void InvokeOnDocumentChange(EventArgs e)
        {
            EventHandler handler = this.OnDocumentChange;
            if (handler != null) handler(this, e);
        }

        public Report()
        {
            PageSize = new Size(0, 0);
            EditorHelper.Register();
        }

        internal void Refresh()
        {
            // Without an ItemsSource nothing is paginated and the current Document is kept.
            if (this.ItemsSource != null)
            {
                var documentPaginatorExtension = new DocumentPaginatorExtension(this, Margin, PageSize);
                Document = documentPaginatorExtension.CreateFixeDocumentPages(ShowPageCounter);
            }
        }

        private static void OnMainSectionChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // ReSharper disable once SuspiciousTypeConversion.Global
            var report = obj as Report;
            // Called from the base OnPropertyChanged, so this refresh runs before
            // OnPropertyChanged below copies FlowDirection to the new MainSection.
            if (report != null)
            {
                if (report.MainSection != null)
                {
                    report.MainSection.Shift = report.Shift;
                }
                report.Refresh();
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (MainSection != null)
            {
                // A null new ItemsSource leaves the last Document in place; any other value
                // rebuilds it right away.
                if (e.Property.Name == "ItemsSource" || e.Property.Name == "Items")
                {
                    var documentPaginatorExtension = new DocumentPaginatorExtension(this, Margin, PageSize);
                    if (e.NewValue != null)
                    {
                        Document = documentPaginatorExtension.CreateFixeDocumentPages(ShowPageCounter);
                    }
                }
                else if (e.Property.Name == "FlowDirection")
                {
                    // FlowDirection changes are pushed to the root section so its pages render in
                    // the same direction.
                    MainSection.FlowDirection = (FlowDirection)e.NewValue;
                }
                else if (e.Property.Name == "MainSection")
                {
                    MainSection.FlowDirection = this.FlowDirection;
                    MainSection.Shift = Shift;
                }
            }
        }

        public bool ShowPageCounter
        {
            get { return (bool)GetValue(ShowPageCounterProperty); }
            set { SetValue(ShowPageCounterProperty, value); }
        }
    }
}
