/*
 * Opens the patient-data import/export view modally in one of two modes. Unlike the other
 * presenters, it keeps its own navigator and provider instead of deriving from
 * ViewModelPresenterBase.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S58ImportOrExportPatientDataPresenter : IS58ImportOrExportPatientDataPresenter
    {
        private readonly IViewNavigator viewNavigator;
        private readonly IViewAndModelProvider viewAndModelProvider;

        public S58ImportOrExportPatientDataPresenter(IViewNavigator viewNavigator, IViewAndModelProvider viewAndModelProvider)
        {
            this.viewNavigator = viewNavigator;
            this.viewAndModelProvider = viewAndModelProvider;
        }

        public void Import()
        {
            Show(true);
        }

        public void Export()
        {
            Show(false);
        }

        /// <summary>
        /// Sets Mode from the flag in the setup callback, then blocks in a nested frame until the
        /// view closes; nothing is returned.
        /// </summary>
        private void Show(bool import)
        {
            DispatcherFrame frame = new DispatcherFrame();
            var logMessageWindow = viewAndModelProvider.For<S58ImportOrExportPatientDataViewModel>();
            viewNavigator.NavigateTo<S58ImportOrExportPatientDataViewModel>(logMessageWindow,
                vm =>
            {
                vm.Mode = import ? S58ImportOrExportPatientDataViewModel.Modes.Import : S58ImportOrExportPatientDataViewModel.Modes.Export;
            },
                vm =>
                {
                    frame.Continue = false;
                });
            Dispatcher.PushFrame(frame);
        }
    }
}
