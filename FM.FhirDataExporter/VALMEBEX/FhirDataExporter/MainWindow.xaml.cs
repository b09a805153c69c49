/*
 * Hosts the export tool's main screen. The constructor resolves the view model from the
 * StructureMap container inside a RequestScope that is disposed when the constructor ends. It then
 * wires the buttons: sign-in, shutdown, export through a modal progress dialog, and validation. A
 * focus handler selects a field's text when the user tabs into it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Common.Framework;
using FM.FhirDataExporter;
using StructureMap;

namespace VALMEBEX.FhirDataExporter
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            using (new RequestScope())
            {
                // Resolved through the IBaseViewModel interface; the handlers below cast it to
                // DataExportViewModel.
                DataContext = ObjectFactory.Container.GetInstance<IBaseViewModel>();
                // Must run before the handlers are attached, because it creates the Sign, Cancel,
                // ExportData and Validate controls.
                InitializeComponent();

                Sign.Click += (e, arg) =>
                {
                    (DataContext as DataExportViewModel)?.DoLogin();
                };

                Cancel.Click += (e, arg) =>
                {
                    Application.Current.Shutdown();
                };

                ExportData.Click += (e, arg) =>
                {
                    var dataExportViewModel = DataContext as DataExportViewModel;
                    Cursor = Cursors.Wait;
                    dataExportViewModel.SetCanExport();
                    // SetCanExport runs first so CanExport is current. Because && short-circuits,
                    // CheckExternalHosts is only called when CanExport is true.
                    if (dataExportViewModel.CanExport && dataExportViewModel.CheckExternalHosts(this))
                    {
                        // The cursor is reset before the modal dialog, since ShowDialog blocks
                        // until the dialog closes.
                        Cursor = Cursors.Arrow;
                        var progressWindow = new ProgressWindow
                        {
                            Owner = this,
                            ActionToRun = () => dataExportViewModel.DoExport()
                        };
                        // GetValueOrDefault treats a null result as false. A false result, such as
                        // from the Stop button, leads to StopExport.
                        if (progressWindow.ShowDialog().GetValueOrDefault())
                        {
                            // A missing progress view model counts as no errors.
                            MessageBox.Show((progressWindow.DataContext as ProgressWindowViewModel)?.HasErrors ?? false ? "Eksport fullført med feil" : "Eksport fullført.");
                        }
                        else
                        {
                            dataExportViewModel.StopExport();
                        }
                    }
                    Cursor = Cursors.Arrow;
                };

                Validate.Click += (e, arg) =>
                {
                    Cursor = Cursors.Wait;
                    (DataContext as DataExportViewModel).Validate();
                    Cursor = Cursors.Arrow;
                };
            }
        }

        private void OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Text is selected only when Tab is held during the focus change, so focus from a
            // mouse click keeps the caret where it lands.
            if (e.KeyboardDevice.IsKeyDown(Key.Tab))
            {
                var textBox = sender as TextBox;
                var passwordBox = sender as PasswordBox;

                textBox?.SelectAll();
                passwordBox?.SelectAll();
            }
        }
    }
}
