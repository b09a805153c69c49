/*
 * Shows the kortdose editor as a blocking dialog and returns its result. Both public entry points
 * call Show, which navigates to the view model, pumps a nested dispatcher frame until the
 * window-closed callback stops it, and then returns the saved Kortdose or null.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.Framework.I18N;
using System.Windows.Threading;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View.Presenters {
    public interface IS70EditKortdosePresenter {
        Kortdose ShowS70InRegisterMode();
        Kortdose ShowS70InEditMode(Kortdose item); 
    }

    public class S70EditKortdosePresenter : ViewModelPresenterBase, IS70EditKortdosePresenter {

        public S70EditKortdosePresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider) {}

        public Kortdose ShowS70InRegisterMode() {
            // Register mode starts with no existing item, so the view model receives a null
            // Kortdose.
            return Show(null, true );
        }

        public Kortdose ShowS70InEditMode(Kortdose item) {
            return Show(item, false);
        }

        private Kortdose Show(Kortdose kortdose, bool inRegisterMode ) {
            Kortdose ret = null;

            // The nested frame keeps the UI pumping while this call waits for the window to close.
            DispatcherFrame frame = new DispatcherFrame();

            ViewAndViewModel<S70EditKortdoseViewModel> viewAndVm = provider.For<S70EditKortdoseViewModel>();

            navigator.NavigateTo(viewAndVm, vm =>
            {
                vm.IsEditing = inRegisterMode;
                vm.Kortdose = kortdose;
                vm.Title = inRegisterMode ? I18NProperties.Instance.S70Title : I18NProperties.Instance.S70EditTitle;
            }, 
            // WindowClosed
                                
            vm =>
            {
                // A window closed without saving yields null, so callers must handle null.
                ret = vm.WasSaved ? vm.Kortdose : null;
                frame.Continue = false;
            });

            // Returns only after the close callback clears Continue, by which time ret has been
            // assigned.
            Dispatcher.PushFrame(frame);
            return ret;
        }
    }
}
