using System;
using FM.Common.Framework.Logging;
using FM.Common.Framework.OpenIdConnect;

namespace FM.Client.ViewModel.HelperClasses.S103
{
    /// <summary>
    /// Browser, can be implemented to redirect to a webpage in a embedded CEF browser or systems browser, like edge or Chrome.
    /// </summary>
    public abstract class Browser :  IBrowser
    {
        private string _redirectUri;
        private BrowserRequestHandler _listener;

        /// <summary>
        /// Let's user open browser, and fire callback when user is redirected to redirectUri,
        /// either successfully, if user cancels operation, or if error has happened.
        /// </summary>
        /// <param name="url">Url to redirect to.</param>
        public abstract void OpenBrowser(string url);

        public Browser(string redirectUri)
        {
            _redirectUri = redirectUri;
        }

        public async System.Threading.Tasks.Task<BrowserResult> InvokeAsync(BrowserOptions options, ILog log)
        {
            using (_listener = new BrowserRequestHandler(_redirectUri, log))
            {
                OpenBrowser(options.StartUrl);
                try
                {
                    string result = await _listener.WaitForCallbackAsync();
                    return new BrowserResult { Response = result, ResultType = BrowserResultType.Success };
                }
                catch (System.Threading.Tasks.TaskCanceledException)
                {
                    return new BrowserResult { ResultType = BrowserResultType.UserCancel };
                }
                catch (System.Net.HttpListenerException ex)
                {
                    return new BrowserResult { ResultType = BrowserResultType.HttpError, Error = $"{ex.Message} (ErrorCode: {ex.ErrorCode})" };
                }
                catch (Exception ex)
                {
                    return new BrowserResult { ResultType = BrowserResultType.UnknownError, Error = (ex.Message) };
                }
            }
        }

        public void CloseHttpListener()
        {
            _listener?.Dispose();
        }

    }
}
