/*
 * Shows the S30 login view and blocks the caller until it finishes, returning the credentials and
 * user information, or null if the user was not authenticated. ShowLoginDialog marshals DoLogin
 * onto the UI thread. There, a nested dispatcher frame keeps the UI pumping while the navigation
 * callback is awaited.
 */
using System;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using FM.Common.Framework.Wcf;
using VALMEBEX.Client.Framework;

namespace FM.Client.Model.EpjApi
{
    public class S30LoginWindowProvider : ILoginWindowProvider
    {
        private readonly IViewNavigator viewNavigator;
        private readonly IViewAndModelProvider viewAndModelProvider;
        private readonly IMainViewProvider mainViewProvider;

        public S30LoginWindowProvider(IViewAndModelProvider viewAndModelProvider, IViewNavigator viewNavigator, IMainViewProvider mainViewProvider)
        {
            this.viewNavigator = viewNavigator;
            this.mainViewProvider = mainViewProvider;
            this.viewAndModelProvider = viewAndModelProvider;
        }

        public Tuple<IWcfServiceCredentials, AuthenticatedUserInformation> ShowLoginDialog()
        {
            return DispatcherHelper.ExecuteSyncOnUiThreadAndReturnValue(DoLogin);
        }

        private Tuple<IWcfServiceCredentials, AuthenticatedUserInformation> DoLogin()
        {
            // For the callback to work in order to fetch S30 context we need to present at least one window
            // even if we would otherwise not have shown one
            Tuple<IWcfServiceCredentials, AuthenticatedUserInformation> ret = null;
            System.Windows.Threading.DispatcherFrame frame = new System.Windows.Threading.DispatcherFrame();
            // Remember whether the main window was opened here, so that only such a window is
            // closed afterwards.
            var showedWindow = !mainViewProvider.IsMainWindowOpen;
            if (showedWindow)
            {
                mainViewProvider.ShowMainWindow(new CallbackSpec{CallbackType = CallbackType.None});
            }
            var loginViewAndModel = viewAndModelProvider.For<S30LoginViewModel>();
            // The callback records the result only on successful authentication, then ends the
            // nested frame; if Continue were never set to false, PushFrame would not return.
            viewNavigator.NavigateTo(loginViewAndModel, null, (S30LoginViewModel vm) =>
            {
                if (vm.UserWasAuthenticated)
                {
                    ret = new Tuple<IWcfServiceCredentials, AuthenticatedUserInformation>(vm.Credentials, vm.AuthenticatedUser);
                }
                frame.Continue = false;
            }, false);
            // Runs a nested message loop on the UI thread until the callback fires, making DoLogin
            // synchronous without freezing the window.
            System.Windows.Threading.Dispatcher.PushFrame(frame);
            if (showedWindow)
            {
                // Closes the temporary main window opened for the login; a main window that was
                // already open is left alone.
                mainViewProvider.GetCurrentMainWindow().Close();
            }
            return ret;
        }
    }
}
