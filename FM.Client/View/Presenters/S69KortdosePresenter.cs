/*
 * Shows the kortdose screen as a blocking dialog: the view model loads its kortdoses during setup,
 * and the call stays in a nested dispatcher loop until the closing callback clears frame.Continue.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S69KortdosePresenter : ViewModelPresenterBase, IS69KortdosePresenter
    {
        public S69KortdosePresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }

        public void ShowKortdoseScreen()
        {
            var frame = new DispatcherFrame();
            var vav = provider.For<S69KortdoseViewModel>();
            navigator.NavigateTo(vav, vm => vm.LoadKortdoses(), vm =>
            {
                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);
        }
    }
}
