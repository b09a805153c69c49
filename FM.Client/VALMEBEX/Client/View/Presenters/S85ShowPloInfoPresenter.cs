/*
 * Opens the S85 dialog with two PloInfo records and waits for it to close, returning whether the
 * user chose to continue. It waits without freezing the UI by running a nested dispatcher frame,
 * which the close callback ends.
 */
using System.Windows.Threading;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;
using VALMEBEX.Common.DataModel;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Common.DataModel;

namespace VALMEBEX.Client.View.Presenters
{
    public class S85ShowPloInfoPresenter : ViewModelPresenterBase, IS85ShowPloInfoPresenter
    {

        public S85ShowPloInfoPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator,provider)
        {
        }
     

        public bool Show( PloInfo currentPlo, PloInfo externalPlo)
        {
            // This frame lets the UI keep handling input while the method waits; the close
            // callback below stops it.
            DispatcherFrame frame = new DispatcherFrame();
            var result = false;

            var viewAndModel = provider.For<S85ShowPloInfoViewModel>();

            // Display the dialog with the presenter info
            navigator.NavigateTo(viewAndModel, vm =>
            {
                vm.CurrentPlo = currentPlo;
                vm.ExternalPlo = externalPlo;
            },
                           vm =>
                           {
                               result = vm.ContinueWithUpdate;
                               frame.Continue = false;
                           }, false);

            // Runs a nested message loop until the callback sets frame.Continue to false, so
            // result is read only after the dialog has closed.
            Dispatcher.PushFrame(frame);

            return result;
        }
    }
}
