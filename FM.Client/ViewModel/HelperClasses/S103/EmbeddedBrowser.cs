/*
 * Opens pages inside a given Chromium browser control by setting its address, and attaches a
 * download handler to that control on construction.
 */
using CefSharp.Wpf;

namespace FM.Client.ViewModel.HelperClasses.S103
{
    public class EmbeddedBrowser : Browser
    {
        private ChromiumWebBrowser browser;

        public EmbeddedBrowser(ChromiumWebBrowser browser, string uri) : base(uri)
        {
            this.browser = browser;
            this.browser.DownloadHandler = new EmbeddedBrowserDownloadHandler(); 
        }

        public override void OpenBrowser(string url)
        {
            browser.Address = url;
        }
    }
}
