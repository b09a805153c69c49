/*
 * Lets the user pick a smart card by showing the selector screen as a blocking dialog and
 * returning the chosen entry once it closes.
 */
using FM.Client.Framework;
using FM.Client.Model.SmartCard;
using FM.Client.ViewModel;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
    public class S56SmartCardSelectorPresenter : IS56SmartCardSelectorPresenter
    {
        private readonly IViewNavigator viewNavigator;
        private readonly IViewAndModelProvider viewAndModelProvider;

        public S56SmartCardSelectorPresenter(IViewNavigator viewNavigator, IViewAndModelProvider viewAndModelProvider)
        {
            this.viewNavigator = viewNavigator;
            this.viewAndModelProvider = viewAndModelProvider;
        }

        /// <summary>
        /// Needs no setup callback. Returns whatever SelectedItem holds when the screen closes,
        /// which may be null.
        /// </summary>
        public SmartCardInfo SelectSmartCard()
        {
            SmartCardInfo ret = null;

            var frame = new DispatcherFrame();

            viewNavigator.NavigateTo(
                viewAndModelProvider.For<S56SmartCardSelectorViewModel>(), null,
                vm =>
                {
                    ret = vm.SelectedItem;

                    frame.Continue = false;
                }, preventCloseOnStart: false);
            Dispatcher.PushFrame(frame);

            return ret;
        }
    }
}
