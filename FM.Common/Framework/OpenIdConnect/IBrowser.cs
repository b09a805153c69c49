/*
 * Runs a browser interaction asynchronously with the given options and log, and can close its HTTP
 * listener.
 */
using System.Threading.Tasks;
using FM.Common.Framework.Logging;

namespace FM.Common.Framework.OpenIdConnect
{
    public interface IBrowser
    {
        Task<BrowserResult> InvokeAsync(BrowserOptions options, ILog log);

        void CloseHttpListener();
    }
}
