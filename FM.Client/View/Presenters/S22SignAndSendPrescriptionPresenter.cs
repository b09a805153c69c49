/*
 * Shows the sign-and-send view modally, blocking in a nested dispatcher frame until it closes.
 */
using System;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S22SignAndSendPrescriptionPresenter : ViewModelPresenterBase, IS22SignAndSendPrescriptionPresenter
    {
        public S22SignAndSendPrescriptionPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public void ShowS22(Action<S22SignAndSendPrescriptionViewModel> onClose)
        {
            DispatcherFrame frame = new DispatcherFrame();
            var vm = provider.For<S22SignAndSendPrescriptionViewModel>();
            // No setup callback is passed. The optional onClose receives the view model before the
            // frame ends, so it runs before ShowS22 returns.
            navigator.NavigateTo<S22SignAndSendPrescriptionViewModel>(vm, null, vmodel =>
            {
                onClose?.Invoke(vmodel);
                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);
        }
    }
}
