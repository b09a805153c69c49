/*
 * Runs an OpenID Connect login in an embedded Chromium browser once the control is loaded. The
 * view model supplies the settings: CEF is initialized, a browser is added to the panel, and a
 * HelseIdClient authorizes through it. The outcome goes back to the view model unless the user
 * cancelled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CefSharp.Wpf;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S103;
using FM.Common.Framework.OpenIdConnect;
using VALMEBEX.Common.Framework.OpenIdConnect.Clients;

namespace FM.Client.View
{
    /// <summary>
    ///     Interaction logic for S103HelseIdLoginView.xaml
    /// </summary>
    public partial class S103HelseIdLoginView : UserControl
    {
        public S103HelseIdLoginView()
        {
            InitializeComponent();

            Loaded += LoginLoaded;
            Unloaded += LoginUnloaded;
        }

        private void LoginUnloaded(object sender, RoutedEventArgs e)
        {
            // Detaching both handlers means that if this instance is loaded again after unloading,
            // the login will not start a second time.
            Loaded -= LoginLoaded;
            Unloaded -= LoginUnloaded;
        }

        private void LoginLoaded(object sender, RoutedEventArgs e)
        {
            LoadApp();
        }

        private ChromiumWebBrowser InitializeChromiumBrowser()
        {
            var webBrowser = new ChromiumWebBrowser
            {
                MinHeight = 507.72,
                MinWidth = 845.158
            };
            browserPanel.Children.Add(webBrowser);

            return webBrowser;
        }

        private async void LoadApp()
        {
            var model = DataContext as S103HelseIdLoginViewModel;
            if (model != null)
            {
                model.InitializeCef(model.ForceReAuthentication);
                var webBrowser = InitializeChromiumBrowser();
                var browser = new EmbeddedBrowser(webBrowser, model.ClientOptions.RedirectUri);

                var clientOptions = model.ClientOptions;
                clientOptions.Browser = browser;
                var client = new HelseIdClient(clientOptions, model.Clock, model.OrganizationEnhId, model.Log);

                AuthorizeResult result;
                try
                {
                    result = await client.Authorize();
                }
                catch (Exception e)
                {
                    // Wrapping the exception message in an AuthorizeResult lets a failure reach
                    // HandleResult like any other outcome.
                    result = new AuthorizeResult(e.Message);
                }

                // A cancellation is dropped here, while success or failure is passed to the view
                // model.
                if (result.UserCancelled == false)
                {
                    model.HandleResult(result);
                }
            }
        }
    }
}
