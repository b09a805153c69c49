/*
 * Opens the system parameter screen with no initialization callback and blocks the caller in a
 * nested dispatcher frame until the completion callback clears frame.Continue.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S34SystemParameterPresenter : ViewModelPresenterBase, IS34SystemParameterPresenter
    {
        public S34SystemParameterPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider) {}

        public void ShowSystemParemeterScreen()
        {
            var frame = new DispatcherFrame();

            var viewAndViewModel = provider.For<S34EditSystemParameterViewModel>();
            navigator.NavigateTo(viewAndViewModel,
                null,
                vm =>
                {
                    frame.Continue = false;
                }
            );
            // Returns only after the screen's completion callback has run.
            Dispatcher.PushFrame(frame);
        }
    }
}
