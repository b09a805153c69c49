/*
 * Opens the printout log details screen for one PrintoutLog and blocks the caller until the screen
 * completes. The initialization callback copies the user name and formats the print time with the
 * short date-time format. It also loads the logged printout data from the print service by the
 * log's Id.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View.Presenters
{
    public class S71PrintlogDetailsPresenter : ViewModelPresenterBase, IS71PrintlogDetailsPresenter
    {
        private readonly IPrintService printService;
        public S71PrintlogDetailsPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IPrintService printService) : base(navigator, provider)
        {
            this.printService = printService;
        }

        public void ShowPrintoutDetails(PrintoutLog printoutLog)
        {
            var frame = new DispatcherFrame();

            var viewAndViewModel = provider.For<S71PrintlogDetailsViewModel>();
            navigator.NavigateTo(viewAndViewModel,
                vm =>
                {
                    vm.UserName = printoutLog.UserName;
                    vm.PrintoutDate = I18NProperties.Instance.ShortDateTime(printoutLog.PrintTime);
                    // The data is fetched inside the initialization callback, so each opening of
                    // the screen makes a fresh service call.
                    vm.PrintoutData = printService.GetPrintoutLogData(printoutLog.Id);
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
