/*
 * Shows the preliminary VIB confirmation screen as a blocking dialog, either editable and
 * returning the user's result, or read-only and returning nothing. Both methods configure the same
 * view model, call Initialize last so it runs with those settings already in place, and wait in
 * Dispatcher.PushFrame until the closing callback clears frame.Continue.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public class S74PreliminaryVibConfirmationPresenter : ViewModelPresenterBase, IS74PreliminaryVibConfirmationPresenter
    {
        public S74PreliminaryVibConfirmationPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }

        public VibConfirmation ShowPreliminaryVibConfirmationScreen(bool hasRF, VibConfirmation.VibConfirmationType type, VibConfirmation confirmation)
        {
            var frame = new DispatcherFrame();
            VibConfirmation returnType = null;

            var vav = provider.For<S74PreliminaryVibConfirmationViewModel>();
            navigator.NavigateTo(vav, vm =>
            {
                vm.Confirmation = confirmation;
                vm.ConfirmationType = type;
                vm.HasRF = hasRF;
                vm.Initialize();
            }, vm =>
            {
                // Read when the screen closes; it becomes the return value once PushFrame exits.
                returnType = vm.PreliminaryConfirmation;
                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);

            return returnType;
        }

        public void ShowPreliminaryVibConfirmationScreenInReadOnly(VibConfirmation confirmation)
        {
            var frame = new DispatcherFrame();

            var vav = provider.For<S74PreliminaryVibConfirmationViewModel>();
            navigator.NavigateTo(vav, vm =>
            {
                // The read-only display is shown as the Preliminary type, whatever type the passed
                // confirmation carries.
                vm.ConfirmationType = VibConfirmation.VibConfirmationType.Preliminary;
                vm.ReadOnlyMode = true;
                vm.Confirmation = confirmation;
                vm.Initialize();
            },
            vm =>
            {
                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);
        }
    }
}
