/*
 * A DocumentViewer that shows the Document of an assigned Report through a two-way binding and
 * keeps the report's DataContext equal to its own. Once a report is set, the viewer's DataContext
 * is pushed to it at once and again on every later change.
 */
namespace VALMEBEX.DataExporter.Components.Reporting
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;

    public class ReportContainer : DocumentViewer
    {
        public static readonly DependencyProperty ReportProperty = DependencyProperty.Register(
            "Report",
            typeof(Report),
            typeof(ReportContainer),
            new UIPropertyMetadata(null, OnReportChanged));

        static ReportContainer()
        {
            // Makes the control look up its template from a style keyed by the ReportContainer
            // type rather than by DocumentViewer.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ReportContainer),
                new FrameworkPropertyMetadata(typeof(ReportContainer)));
        }

        public Report Report
        {
            get { return (Report)this.GetValue(ReportProperty); }
            set { this.SetValue(ReportProperty, value); }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Every later DataContext change is copied onto the current report.
            if (e.Property.Name == "DataContext")
            {
                if (this.Report != null)
                {
                    this.Report.DataContext = e.NewValue;
                }
            }
        }

        private static void OnReportChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            Report report = e.NewValue as Report;
            
            // A null new report leaves the existing binding and DataContext as they are.
            if (report != null && obj is ReportContainer)
            {
                ReportContainer visualContainer = obj as ReportContainer;
                Binding bindingReport = new Binding("Document") { Source = report, Mode = BindingMode.TwoWay };

                // ReSharper disable once PossibleNullReferenceException
                visualContainer.SetBinding(DocumentViewerBase.DocumentProperty, bindingReport);
                // Copies the current DataContext once, because the handler above only forwards
                // later changes.
                report.DataContext = visualContainer.DataContext;
            }
        }
    }
}
