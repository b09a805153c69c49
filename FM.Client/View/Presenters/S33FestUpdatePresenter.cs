/*
 * Shows the S33FestUpdateViewModel screen modally and returns only after it closes.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S33FestUpdatePresenter : ViewModelPresenterBase, IS33FestUpdatePresenter
    {
        public S33FestUpdatePresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public void ShowFestUpdateScreen()
        {
            DispatcherFrame frame = new DispatcherFrame();
            var vm = provider.For<S33FestUpdateViewModel>();
            navigator.NavigateTo(vm, null, vmodel =>
            {
                frame.Continue = false;
            });
            // Blocks until the close callback clears Continue; no setup is done and nothing is
            // returned.
            Dispatcher.PushFrame(frame); 
        }
    }
}
