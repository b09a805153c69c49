/*
 * Opens the patient merge screen and blocks the caller in a nested dispatcher loop, which keeps
 * the UI responsive, until the view's navigation callback ends that loop.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using VALMEBEX.Client.View.Presenters;

namespace FM.Client.View.Presenters
{
    internal class S84PatientMergePresenter : ViewModelPresenterBase, IS84PatientMergePresenter
    {
        public S84PatientMergePresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }

        public void ShowPatientMergeScreen()
        {
            var frame = new DispatcherFrame();
            ViewAndViewModel<S84PatientMergeViewModel> viewAndPatientMergeViewModel = provider.For<S84PatientMergeViewModel>();
            navigator.NavigateTo(viewAndPatientMergeViewModel, null, vm => frame.Continue = false);
            // PushFrame returns only after the callback handed to NavigateTo sets frame.Continue
            // to false.
            Dispatcher.PushFrame(frame);
        }
    }
}
