/*
 * Listens on a local HTTP prefix for one redirect request and hands its payload to a waiting
 * caller through a TaskCompletionSource. The constructor registers the prefix and starts listening
 * on a background task. WaitForCallbackAsync returns the task, which completes with the raw URL of
 * a GET or the form-encoded body of a POST. Errors in setup or processing are traced and fault
 * that task, and Dispose stops the listener and cancels the task if it is still pending.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using FM.Common.Framework.Logging;
using FM.Client.Framework.Logging;

namespace FM.Client.ViewModel.HelperClasses.S103
{
    public class BrowserRequestHandler : IDisposable
    {
        private readonly ILog log;
        private HttpListener _listener { get; }
        private TaskCompletionSource<string> _source = new TaskCompletionSource<string>();

        public BrowserRequestHandler(string redirectUri, ILog log)
        {
            this.log = log;

            // HttpListener prefixes must end with a slash, so one is appended when missing.
            if (!redirectUri.EndsWith("/"))
            {
                redirectUri += "/";
            }

            try
            {
                _listener = new HttpListener();
                _listener.Prefixes.Add(redirectUri);

                // Listening runs in the background so the constructor returns before any request
                // arrives; failures there reach the caller only through the task.
                System.Threading.Tasks.Task.Run(async () =>
                {
                    await Start();
                });
            }
            catch (Exception e)
            {
                LogAndSetTaskException(e);
            }
        }

        internal async Task Start()
        {
            try
            {
                if (_listener.IsListening)
                {
                    _listener.Stop();
                }

                _listener.Start();

                // Only one request is served, and the listener stops after it is processed.
                HttpListenerContext httpctx = await _listener.GetContextAsync();
                await ProcessContext(httpctx);

                _listener.Stop();
            }
            catch (HttpListenerException ex)
            {
                log.Trace(new BrowserRequestCall($"Error occured, Message : {ex.Message}, Error Code {ex.ErrorCode}, \n StackTrace: {ex.StackTrace}"));
                _source.SetException(ex);
            }
            catch (Exception e)
            {
                LogAndSetTaskException(e);
            }
        }

        private async Task ProcessContext(HttpListenerContext ctx)
        {
            log.Trace(new BrowserRequestCall("Processing HttpListenerContext"));

            if (ctx == null)
            {
                throw new ArgumentNullException(nameof(ctx));
            }

            if (ctx.Request == null)
            {
                throw new ArgumentNullException(nameof(ctx.Request));
            }
            try
            {

                if (ctx.Request.HttpMethod == "GET")
                {
                    // For a GET the whole raw URL, path and query string, becomes the result.
                    SetResult(ctx.Request.RawUrl, ctx);
                }
                else if (ctx.Request.HttpMethod == "POST")
                {
                    if (ctx.Request.ContentType == null ||
                        !ctx.Request.ContentType.Equals("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
                    {
                        // A POST with any other content type gets status 415 and leaves the task
                        // pending.
                        ctx.Response.StatusCode = (int)HttpStatusCode.UnsupportedMediaType;
                    }
                    else
                    {
                        using (Stream body = ctx.Request.InputStream)
                        using (StreamReader reader = new StreamReader(body, ctx.Request.ContentEncoding))
                        {
                            string content = await reader.ReadToEndAsync();
                            SetResult(content, ctx);
                        }
                    }
                }
                // Closing the output stream sends the response to the browser.
                ctx.Response.OutputStream.Close();
            }
            catch (Exception e)
            {
                LogAndSetTaskException(e);
            }
        }

        private void SetResult(string value, HttpListenerContext ctx)
        {
            try
            {
                // A null or empty payload faults the task instead of completing it.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("Null reply from HelseId.");
                }
                else
                {
                    _source.TrySetResult(value);
                }
            }
            catch (Exception e)
            {
                LogAndSetTaskException(e);
            }
        }

        public void Dispose()
        {
            if (_listener != null)
            {
                try
                {
                    if (_listener.IsListening)
                    {
                        _listener.Stop();
                    }
                }
                catch (ObjectDisposedException)
                {
                    // Should be ok to ignore that the listener is already disposed
                }
                finally
                {
                    _listener.Close();
                    // TrySetCanceled leaves an already completed or faulted task unchanged, so an
                    // awaiting caller sees cancellation only if no result arrived.
                    _source?.TrySetCanceled();
                }
            }
        }

        public Task<string> WaitForCallbackAsync()
        {
            return _source.Task;
        }

        private void LogAndSetTaskException(Exception e)
        {
            log.Trace(new BrowserRequestCall($"Error occured, Message : {e.Message} \n StackTrace: {e.StackTrace}"));
            _source.SetException(e);
        }
    }
}
