// Stand-in for an outside library (CefSharp.Wpf): a plain control in place of the Chromium browser.
// It renders no pages; it shows the address it is pointed at and keeps its navigation history.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CefSharp.Wpf
{
    public class CefSettings : CefSettingsBase
    {
    }

    public class ChromiumWebBrowser : ContentControl, IWebBrowser, IBrowser
    {
        public static readonly DependencyProperty AddressProperty = DependencyProperty.Register(
            nameof(Address), typeof(string), typeof(ChromiumWebBrowser), new PropertyMetadata(null, OnAddressChanged));

        private readonly Stack<string> history = new Stack<string>();
        private bool goingBack;

        public string Address
        {
            get { return (string)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        public IDownloadHandler DownloadHandler { get; set; }

        public bool CanGoBack
        {
            get { return history.Count > 0; }
        }

        public void GoBack()
        {
            if (history.Count > 0)
            {
                goingBack = true;
                Address = history.Pop();
                goingBack = false;
            }
        }

        private static void OnAddressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var browser = (ChromiumWebBrowser)d;
            if (!browser.goingBack && e.OldValue is string previous)
            {
                browser.history.Push(previous);
            }
            browser.Content = new TextBlock { Text = (string)e.NewValue, TextWrapping = TextWrapping.Wrap };
        }
    }
}
