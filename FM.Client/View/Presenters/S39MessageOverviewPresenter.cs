/*
 * Shows the message overview screen modally, with no setup and no result, returning when the view
 * closes.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S39MessageOverviewPresenter : ViewModelPresenterBase, IS39MessageOverviewPresenter
    {
        public S39MessageOverviewPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public void ShowMessageOverviewScreen()
        {
            DispatcherFrame frame = new DispatcherFrame();
            var vm = provider.For<S39MessageOverviewViewModel>();
            // The close callback only ends the nested frame that PushFrame runs below.
            navigator.NavigateTo(vm, null, vmodel =>
            {
                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);
        }
    }
}
