/*
 * Code-behind for a user control that shows prescription HTML in an embedded browser named
 * prescriptionView. It ties the browser to the view model's PrescriptionHtml and disposes the
 * browser when the control unloads.
 */
namespace FM.Client.View
{
    using System.Windows;
    using System.Windows.Controls;

    using FM.Client.ViewModel;

    public partial class S77SimpleMessageView:UserControl
    {
        public S77SimpleMessageView()
        {
            InitializeComponent();
            // The DataContext is read right after InitializeComponent. If it is not an
            // S77SimpleMessageViewModel by then, no callback is registered.
            var vm = this.DataContext as S77SimpleMessageViewModel;
            if (vm != null)
            {
                // Null or whitespace HTML is replaced with an empty html document, so the browser
                // always gets a document string.
                vm.CallbackFor(x => x.PrescriptionHtml).
                       Is(() => prescriptionView.NavigateToString(string.IsNullOrWhiteSpace(vm.PrescriptionHtml)? "<html></html>" : vm.PrescriptionHtml))
                       ;
            }
            // The browser is disposed on Unloaded, so this view is not meant to be shown again
            // once it has unloaded.
            this.Unloaded += (sender, args) => prescriptionView.Dispose();
        }
    }
}
