/*
 * Shows a modal dialog that starts ActionToRun on a background task once it has loaded. Progress
 * and error reports go to its view model, and Stop closes the dialog with a false result.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using FM.Common.Framework;

namespace VALMEBEX.FhirDataExporter
{
    public partial class ProgressWindow
    {
        public Action ActionToRun;

        public ProgressWindow()
        {
            DataContext = new ProgressWindowViewModel();
            InitializeComponent();

            Stop.Click += (e, arg) =>
            {
                // Makes the owner's ShowDialog return false.
                DialogResult = false;
                Close();
            };

            Loaded += (e, arg) =>
            {
                // Starting on Loaded means the dialog is already shown, so ActionToRun must be
                // assigned before then, as the object initializer in MainWindow does.
                Task.Factory.StartNew(ActionToRun);
            };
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
