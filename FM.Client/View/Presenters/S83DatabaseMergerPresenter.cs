/*
 * Opens the database merge screen and blocks the caller in a nested dispatcher loop, which keeps
 * the UI responsive, until the view's navigation callback ends that loop.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using VALMEBEX.Client.View.Presenters;

namespace FM.Client.View.Presenters
{
    internal class S83DatabaseMergerPresenter : ViewModelPresenterBase, IS83DatabaseMergerPresenter
    {
        public S83DatabaseMergerPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }

        public void ShowDatabaseMergeScreen()
        {
            var frame = new DispatcherFrame();
            ViewAndViewModel<S83DatabaseMergerViewModel> viewAndDatabaseMergeModel = provider.For<S83DatabaseMergerViewModel>();
            navigator.NavigateTo(viewAndDatabaseMergeModel, null, vm => frame.Continue = false);
            // PushFrame returns only after the callback handed to NavigateTo sets frame.Continue
            // to false.
            Dispatcher.PushFrame(frame);
        }
    }
}
