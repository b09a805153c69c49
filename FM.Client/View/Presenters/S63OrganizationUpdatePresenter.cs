/*
 * Shows the organization update view and blocks the caller until the navigator's callback runs. A
 * nested dispatcher frame keeps the UI thread processing messages meanwhile. The callback sets
 * Continue to false, which lets PushFrame return.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{

    internal class S63OrganizationUpdatePresenter : ViewModelPresenterBase, IS63OrganizationUpdatePresenter
    {

        public S63OrganizationUpdatePresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }

        public void ShowOrganizationUpdateScreen()
        {
            var frame = new DispatcherFrame();
            var vm = provider.For<S63OrganizationUpdateViewModel>();
            navigator.NavigateTo(vm, null, viewRequest =>
            {
                frame.Continue = false;
            });
          
            Dispatcher.PushFrame(frame);
        }
    }
}
