/*
 * Shows the S36 view for one row as a blocking dialog, using a DispatcherFrame that the second
 * callback ends.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S09;

namespace FM.Client.View.Presenters
{
    public class S36UpdateLocalCavePresenter : ViewModelPresenterBase, IS36UpdateLocalCavePresenter
    {
        public S36UpdateLocalCavePresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public void Show(SamstemmingCaveRowViewer row)
        {
            var frame = new DispatcherFrame();
            var s36 = this.provider.For<S36UpdateLocalCaveViewModel>();
            this.navigator.NavigateTo(s36, vm =>
                {
                    vm.Initialize(row);
                }, vm =>
                {
                    // The caller's row object is changed in place, so after Show returns, its
                    // WasUpdated tells whether the view saved.
                    row.WasUpdated = vm.WasSaved;
                    frame.Continue = false;
                }, false);

            Dispatcher.PushFrame(frame);
        }
        
    }
}
