/*
 * Sets up the signing view: it gives the signer control initial focus, hands that control's smart
 * card signer to the view model, and re-renders the browser whenever the view model's Html
 * changes. The browser is disposed when the view unloads.
 */
using System.Windows;
using System.Windows.Input;
using FM.Client.ViewModel;
using FM.Common;

namespace FM.Client.View
{
    public partial class S22SignAndSendPrescriptionView
    {
        public S22SignAndSendPrescriptionView()
        {
            InitializeComponent();
            FocusManager.SetFocusedElement(this, signer);

            // The DataContext is read right after InitializeComponent, so it must already be set
            // by the markup; otherwise none of this wiring happens.
            var vm = DataContext as S22SignAndSendPrescriptionViewModel;

            if (vm != null)
            {
                vm.SmartCardDocumentSigner = signer.SmartCardDocumentSigner;

                vm.CallbackFor(x => x.Html).Is(
                    () =>
                        {
                            try
                            {
                                // Blank or null Html still navigates, to an empty page, which
                                // clears any earlier document.
                                webBrowser.NavigateToString(string.IsNullOrWhiteSpace(vm.Html) ? "<html></html>" : vm.Html);
                            }
                            catch
                            {
                                // Just ignore it - the user can try again ...
                            }
                        });
            }
            // Disposing here ends the browser's lifetime with the view's unload.
            Unloaded += (sender, args) => webBrowser.Dispose();
        }
    }
}
