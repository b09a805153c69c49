/*
 * Opens the default prescription type view modally. It navigates to the view model, then pushes a
 * nested dispatcher frame that keeps processing UI messages. The navigator's completion callback
 * sets Continue to false, and only then does the method return.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{

    internal class S73DefaultPrescriptionTypePresenter : ViewModelPresenterBase, IS73DefaultPrescriptionTypePresenter
    {

        public S73DefaultPrescriptionTypePresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }

        public void ShowDefaultPrescriptionTypesScreen()
        {
            var frame = new DispatcherFrame();
            var vm = provider.For<S73DefaultPrescriptionTypeViewModel>();
            navigator.NavigateTo(vm, null, viewRequest =>
            {
                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);
        }
    }
}
