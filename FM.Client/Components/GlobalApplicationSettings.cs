using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media.Imaging;
using FM.Client.ViewModel;

namespace FM.Client.Components
{
    /// <summary>
    /// Settings the client's start (001) applies once for the process and to its main window.
    /// </summary>
    public static class GlobalApplicationSettings
    {
        /// <summary>
        /// The name the client shows for itself (window title, tray icon).
        /// </summary>
        public const string ApplicationTitle = "eResept Forskrivningsmodul";

        /// <summary>
        /// Worker threads (model services run their server calls on them) format and parse
        /// numbers and dates with the same culture as the UI thread.
        /// </summary>
        public static void ConfigureGlobal()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture;
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture;
        }

        /// <summary>
        /// Gives a main window the client's title, the icon embedded beside the window's class
        /// (as the tray icon) and the smallest size the main view supports.
        /// </summary>
        public static void ConfigureWindow(Window window)
        {
            window.Title = ApplicationTitle;
            window.MinWidth = MainViewModel.MinimumSupportedWidth;
            window.MinHeight = MainViewModel.MinimumSupportedHeight;

            var type = window.GetType();
            var iconStream = type.Assembly.GetManifestResourceStream(type.Namespace + ".thula-cross-icon-embedded-32x32.ico");
            if (iconStream != null)
            {
                window.Icon = BitmapFrame.Create(iconStream);
            }
        }
    }
}
