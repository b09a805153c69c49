/*
 * Opens the report print-or-copy screen, either for one point in time or for a period, and blocks
 * the caller until the screen completes. Both public methods call Show, and the two calls differ
 * only by the showPeriod flag.
 */
using System;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S66PrintOrCopyVibReportsPresenter : ViewModelPresenterBase, IS66PrintOrCopyVibReportsPresenter
    {
        public S66PrintOrCopyVibReportsPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public void ShowTimepoint(Guid? selectedConfirmationId)
        {
            Show(selectedConfirmationId, false);
        }

        public void ShowPeriod(Guid? selectedConfirmationId)
        {
            Show(selectedConfirmationId, true);
        }

        private void Show(Guid? selectedConfirmationId, bool showPeriod)
        {
            var frame = new DispatcherFrame();

            var viewAndViewModel = provider.For<S66PrintOrCopyVibReportsViewModel>();
            navigator.NavigateTo(viewAndViewModel,
                vm =>
                {
                    // One flag drives both the start-date field's visibility and the period mode,
                    // so ShowPeriod turns both on and ShowTimepoint turns both off.
                    vm.IsStartDateVisible = showPeriod;
                    vm.PrintOrCopyInPeriod = showPeriod;
                    // selectedConfirmationId may be null; it is passed unchanged to
                    // LoadConfirmations.
                    vm.LoadConfirmations(selectedConfirmationId);
                },
                vm =>
                {
                    frame.Continue = false;
                }
            );

            Dispatcher.PushFrame(frame);
        }
    }
}
