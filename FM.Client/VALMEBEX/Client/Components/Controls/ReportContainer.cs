using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Threading;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.Components.Reporting;
using FM.Client.Framework;

namespace VALMEBEX.Client.Components.Controls
{
    /// <summary>
    /// Wraps a report in a document view. Makes report printable, and keeps
    /// the report refreshed while in design mode.
    /// </summary>
    public class ReportContainer : DocumentViewer
    {
        public static readonly DependencyProperty ReportProperty = DependencyProperty.Register("Report", typeof(Report), typeof(ReportContainer), new UIPropertyMetadata(null, OnReportChanged));
       /// <summary>
        /// The report to display in this container.
        /// </summary>
        public Report Report
        {
            get { return (Report) GetValue(ReportProperty); }
            set { SetValue(ReportProperty, value); }
        }

        /// <summary>
        /// Initializes the <see cref="ReportContainer"/> class.
        /// </summary>
        static ReportContainer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof (ReportContainer), new FrameworkPropertyMetadata(typeof (ReportContainer)));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportContainer()
        {
            if (MvvmHelpers.IsInDesignMode)
            {
                // make sure report is refreshed regardless of bindings
                var timer = new DispatcherTimer {Interval = TimeSpan.FromSeconds(5)};
                timer.Tick += (obj, arg) =>
                               {
                                   if (Report != null)
                                   {
                                       Report.Refresh();
                                   }
                               };
                timer.Start();
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // The container's DataContext is passed to the report, because the report is not in
            // the container's visual tree and does not inherit it.
            if (e.Property.Name == "DataContext")
            {
                if (Report != null)
                {
                    Report.DataContext = e.NewValue;
                }
            }
        }

        /// <summary>
        /// Binds our own property Document to the report's property.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void OnReportChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var report = e.NewValue as Report;
            if (report != null)
            {
                if (obj is ReportContainer)
                {
                    var rp = obj as ReportContainer;

                    // bind our document property to the document property of the report so refreshes are reflected
                    var binding = new Binding("Document") { Source = report, Mode = BindingMode.TwoWay };
                    rp.SetBinding(DocumentViewerBase.DocumentProperty, binding);
                    report.DataContext = rp.DataContext;
                }
            }
        }
    }
}
