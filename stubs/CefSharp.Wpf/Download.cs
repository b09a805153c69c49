// Stand-in for an outside library (CefSharp): the download hooks a browser calls.
using System;

namespace CefSharp
{
    public interface IBrowser
    {
        bool CanGoBack { get; }
        void GoBack();
    }

    public interface IWebBrowser
    {
        string Address { get; set; }
        IDownloadHandler DownloadHandler { get; set; }
    }

    public class DownloadItem
    {
        public string Url { get; set; }
        public string SuggestedFileName { get; set; }
        public string FullPath { get; set; }
        public bool IsComplete { get; set; }
        public bool IsCancelled { get; set; }
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadItemCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Cancel();
    }

    public interface IDownloadHandler
    {
        bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod);
        void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);
        void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }
}
