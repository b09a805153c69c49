/*
 * Shows two HTML previews from the view model in browser controls, re-rendering each whenever its
 * property changes, and disposes both browsers when the control unloads.
 */
using System.Windows;
using System.Windows.Controls;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S08ViewDeliveryMessageView.xaml
    /// </summary>
    public partial class S08ViewDeliveryMessageView : UserControl
    {
        public S08ViewDeliveryMessageView()
        {
            InitializeComponent();

            // DataContext is read right after InitializeComponent, so only a context set in XAML
            // is seen; if it is missing or of another type, no callbacks are registered.
            var vm = this.DataContext as S08ViewDeliveryMessageViewModel;
            if (vm != null)
            {
                // A null or whitespace HTML string is swapped for a minimal empty document before
                // navigating.
                vm.CallbackFor(x => x.PrescriptionPreviewHtml)
                    .Is(
                        () =>
                        prescriptionPreview.NavigateToString(string.IsNullOrWhiteSpace(vm.PrescriptionPreviewHtml)
                                                                    ? "<html></html>"
                                                                    : vm.PrescriptionPreviewHtml));

                vm.CallbackFor(x => x.DeliveryPreviewHtml)
                    .Is(
                        () =>
                        deliveryPreview.NavigateToString(string.IsNullOrWhiteSpace(vm.DeliveryPreviewHtml)
                                                                   ? "<html></html>"
                                                                   : vm.DeliveryPreviewHtml));
            }

            // Releases both browser controls once the view is unloaded.
            this.Unloaded += delegate(object sender, RoutedEventArgs args)
                                        {
                                            prescriptionPreview.Dispose();
                                            deliveryPreview.Dispose();
                                        };
        }
    }
}
