/*
 * A popup view model that runs a HelseID login in an embedded browser and keeps the authorization
 * outcome for whoever opened it. InitializeCef prepares the browser for the current user and ward,
 * and HandleResult receives the authorize result. On success it stores the authorization data and
 * code verifier. On failure it closes the browser's HTTP listener and shows the S43 error popup,
 * blocking until that popup is dismissed. In both cases the popup then closes itself, and the
 * caller reads SuccessfulLogin and the stored values afterwards.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S103;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Common.Framework.OpenIdConnect;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS103)]
    public class S103HelseIdLoginViewModel : ContextAwareViewModelBase<S103HelseIdLoginViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IConfigurationService configurationService;
        private readonly IViewAndModelProvider provider;
        private readonly ICefInitializer cefInitializer;
        private bool successfullogin;
        private string authorizationdata;
        private string authorizationcodeverifier;

        public string Title
        {
            get { return I18N.S103Title; }
        }

        /// <summary>
        /// Set from outside; the listener shutdown tolerates these options or their Browser being
        /// null.
        /// </summary>
        public HelseIdClientOptions ClientOptions { get; set; }
        public IClock Clock { get; private set; }
        public ILog Log { get; private set; }
        public string OrganizationEnhId { get; set; }
        public bool ForceReAuthentication { get; set; }

        public S103HelseIdLoginViewModel(IViewNavigator navigator, IConfigurationService configurationService, IViewAndModelProvider provider, IClock clock, ICefInitializer cefInitializer, ILog log)
        {
            this.navigator = navigator;
            this.configurationService = configurationService;
            this.provider = provider;
            this.cefInitializer = cefInitializer;
            Clock = clock;
            Log = log;
        }

        public void Close()
        {
            CloseBrowserHttpListener();
            navigator.Close(this);
        }

        public void HandleResult(AuthorizeResult result)
        {
            // SuccessfulLogin is set before branching so the caller also sees failures; on failure
            // AuthorizationData and the verifier keep their previous values.
            SuccessfulLogin = !result.IsError;
            if (SuccessfulLogin)
            {
                AuthorizationData = result.Data;
                // The code verifier comes from the request state and is kept with the
                // authorization data, as the OpenID Connect code flow pairs them when redeeming
                // the code.
                AuthorizationCodeVerifier = result.State.CodeVerifier;
            }
            else
            {
                CloseBrowserHttpListener();
                // PushFrame below runs a nested message loop that keeps the UI responsive. The
                // error popup's close callback clears Continue, which ends that loop. Only then
                // does HandleResult go on to close this popup.
                var frame = new DispatcherFrame();
                navigator.NavigateTo(provider.For<S43ErrorViewModel>(), (S43ErrorViewModel s43) =>
                {
                    // The error popup is shown with no retry and no details, only the title and
                    // the error text from the result.
                    s43.CanRetry = false;
                    s43.CanShowDetails = false;
                    s43.ErrorTitle = I18N.S103HelseIdLoginErrorTitle;
                    s43.ErrorMessage = result.Error;
                }, (S43ErrorViewModel vm) =>
                {
                    frame.Continue = false;
                }, false);
                Dispatcher.PushFrame(frame);
            }

            navigator.Close(this);
        }

        public void InitializeCef(bool forceReAuthentication)
        {
            // The ward's EnhId is passed as null when the context has no responsible ward.
            cefInitializer.InitializeCef(Context.User.Id, Context?.ResponsibleWard?.EnhId, forceReAuthentication);
        }

        private void CloseBrowserHttpListener()
        {
            // Reached from both Close and the failure path of HandleResult; if the options or
            // browser are missing, nothing happens.
            ClientOptions?.Browser?.CloseHttpListener();
        }

        public bool SuccessfulLogin
        {
            get { return successfullogin; }
            set
            {
                successfullogin = value;
                RaisePropertyChanged("SuccessfulLogin");
            }
        }

        public string AuthorizationData
        {
            get { return authorizationdata; }
            set
            {
                authorizationdata = value;
                RaisePropertyChanged("AuthorizationData");
            }
        }

        public string AuthorizationCodeVerifier
        {
            get { return authorizationcodeverifier; }
            set
            {
                authorizationcodeverifier = value;
                RaisePropertyChanged("AuthorizationCodeVerifier");
            }
        }
    }
}
