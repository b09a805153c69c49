/*
 * Builds the window's view model from the container inside a request scope, makes it the data
 * context, and forwards the password and button clicks to it. An export starts only after the view
 * model's checks pass, and it runs inside a modal progress window whose result decides between a
 * completion message and stopping the export.
 */
using System.Windows;
using System.Windows.Input;
using FM.Common.Framework;
using StructureMap;

namespace FM.DataExporter
{
    /// <summary>
    /// The exporter's one window: sign-in, then the export settings. Its data context is the
    /// container's view model (DataExportViewModel).
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            using (new RequestScope())
            {
                DataContext = ObjectFactory.Container.GetInstance<IBaseViewModel>();
                InitializeComponent();

                // The cast throws if the container returns anything other than a
                // DataExportViewModel.
                var viewModel = (DataExportViewModel)DataContext;

                // PasswordBox.Password cannot be bound.
                password.PasswordChanged += (e, arg) => viewModel.Password = password.Password;

                Sign.Click += (e, arg) => viewModel.DoLogin();

                Cancel.Click += (e, arg) => viewModel.Exit();

                InstallCertificate.Click += (e, arg) => viewModel.InstallCertificate(this);

                ExportData.Click += (e, arg) =>
                {
                    Cursor = Cursors.Wait;
                    viewModel.SetCanExport(true);
                    // The && chain runs the checks in order and stops at the first failure, so a
                    // later check, which also gets this window, runs only if the earlier ones
                    // passed.
                    var canStart = viewModel.CanExport && viewModel.ExportPathValidation()
                        && viewModel.CheckExternalHosts(this) && viewModel.CheckDraftPrescriptions(this);
                    // The wait cursor covers only the checks, not the export itself.
                    Cursor = Cursors.Arrow;
                    if (canStart)
                    {
                        var progressWindow = new ProgressWindow { Owner = this, ActionToRun = viewModel.DoExport };
                        // GetValueOrDefault turns a null result into false, so only a true result
                        // counts as completion, and anything else stops the export.
                        if (progressWindow.ShowDialog().GetValueOrDefault())
                        {
                            MessageBox.Show((progressWindow.DataContext as ProgressWindowViewModel)?.HasErrors ?? false ? "Eksport fullført med feil" : "Eksport fullført.");
                        }
                        else
                        {
                            viewModel.StopExport();
                        }
                    }
                };
            }
        }
    }
}
