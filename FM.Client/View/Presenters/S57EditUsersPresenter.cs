/*
 * Shows the user-editing screen and blocks the caller, while UI messages keep being pumped, until
 * the navigator invokes the closing callback.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
    public class S57EditUsersPresenter : ViewModelPresenterBase, IS57EditUsersPresenter
    {
        public S57EditUsersPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public void ShowUsersScreen()
        {
            var frame = new DispatcherFrame();

            navigator.NavigateTo(provider.For<S57EditUsersViewModel>(), null, vm =>
            {
                frame.Continue = false;
            }, false);
            Dispatcher.PushFrame(frame);
        }
    }
}
