/*
 * Handles file downloads for the embedded CefSharp browser. Each download start and each progress
 * update is raised to subscribers as an event. Downloads are saved to the temp folder, and the
 * save dialog is still shown. A finished PDF is then opened with the shell, and a cancelled
 * download moves the browser back one page.
 */
using System;
using System.Diagnostics;
using CefSharp;

namespace FM.Client.ViewModel.HelperClasses.S103
{
    public class EmbeddedBrowserDownloadHandler : IDownloadHandler
    {
        /// <summary>
        /// Occurs when the download begins.
        /// </summary>
        public event EventHandler<DownloadItem> OnBeforeDownloadFired;

        /// <summary>
        /// Occurs when the download file has been updated.
        /// </summary>
        public event EventHandler<DownloadItem> OnDownloadUpdatedFired;

        public bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod)
        {
            return true;
        }

        public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            OnBeforeDownloadFired?.Invoke(this, downloadItem);

            // The callback may already be disposed by the time this runs; the using block disposes
            // it once Continue has been called.
            if (!callback.IsDisposed)
            {
                using (callback)
                {
                    // The default target is the temp folder plus the name the server suggests, for
                    // example a temp path ending in report.pdf; the dialog lets the user change
                    // it.
                    downloadItem.FullPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), downloadItem.SuggestedFileName);
                    callback.Continue(downloadItem.FullPath, showDialog: true);
                }
            }
        }

        public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
            OnDownloadUpdatedFired?.Invoke(this, downloadItem);

            // Only a document (PDF) is opened once downloaded; any other file is not run, and
            // stays where the user saved it.
            if (downloadItem.IsComplete && string.Equals(System.IO.Path.GetExtension(downloadItem.FullPath), ".pdf", StringComparison.OrdinalIgnoreCase))
            {
                          
                var proc = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = downloadItem.FullPath,
                       UseShellExecute = true
                    }
                };

                // The Process object is only disposed when Start reports that a new process was
                // started.
                if (proc.Start())
                {
                    proc.Dispose();
                }
            }
            else if(downloadItem.IsCancelled)
            {
                // Going back leaves the page that started the cancelled download, and only when
                // there is history to go back to.
                if (browser.CanGoBack)
                {
                    browser.GoBack();
                }
            }
         
        }
    }
}
