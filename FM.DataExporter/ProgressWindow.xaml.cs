using System;
using System.Threading.Tasks;

namespace FM.DataExporter
{
    /// <summary>
    /// Modal while the export runs: ActionToRun starts when the window is shown, ReportProgress
    /// (ExportLogic) writes the status here and closes it with the result.
    /// </summary>
    public partial class ProgressWindow
    {
        public Action ActionToRun;

        public ProgressWindow()
        {
            DataContext = new ProgressWindowViewModel();
            InitializeComponent();

            // A false result tells the owner to stop the export.
            Stop.Click += (e, arg) =>
            {
                DialogResult = false;
                Close();
            };

            Loaded += (e, arg) => Task.Factory.StartNew(ActionToRun);
        }

        public void ReportProgress(string status)
        {
            (DataContext as ProgressWindowViewModel)?.ReportProgress(status);
        }

        public void ReportError()
        {
            (DataContext as ProgressWindowViewModel)?.ReportError();
        }
    }
}
