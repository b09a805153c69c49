/*
 * Supplies a hidden startup window that owns the tray icon and shows balloon notifications through
 * it. The icon is created only outside -Admin mode and while the runtime is not shutting down. Its
 * menu's Exit entry closes the open windows, and a double-click brings an existing main window to
 * the front through the static container. InvisibleStartupWindowSystemNotification reaches the
 * window through Application.Current.MainWindow, so notifications only appear while this window is
 * the main window and has an icon.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime;
using System.Windows;

using StructureMap;
using FM.Client.Framework;
using FM.Client.Model.EpjApi;

using System.Windows.Forms;
using System.Drawing;
using FM.Common.Framework;
using Application = System.Windows.Application;

namespace FM.Client.App
{
      /// <summary>
      /// Interaction logic for InvisibleStartupWindow.xaml
      /// </summary>
      public partial class InvisibleStartupWindow
      {
            private NotifyIcon notifyIcon = null;

            public InvisibleStartupWindow()
            {
                  InitializeComponent();
                  // No tray icon is created once runtime shutdown has begun.
                  if (!Environment.HasShutdownStarted)
                  {
                        var args = Environment.GetCommandLineArgs().ToList();
                        // Matches the -Admin switch in App case-insensitively; in admin mode there
                        // is no tray icon, so balloon tips do nothing.
                        if (!args.Contains("-Admin", StringComparer.CurrentCultureIgnoreCase))
                        {
                              CreateNotifyIcon();
                        }
                  }
            }

            private void CreateNotifyIcon()
            {
                  // The resource name is the namespace plus the file name; if the stream is
                  // missing, the icon gets no image.
                  System.IO.Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(this.GetType().Namespace + ".thula-cross-icon-embedded-32x32.ico");
                  var exitItem = new System.Windows.Forms.MenuItem("Exit", OnExitClicked);
                  notifyIcon = new NotifyIcon
                  {
                        Icon = iconStream != null ? new Icon(iconStream) : null,
                        Text = "eResept Forskrivningsmodul",
                        ContextMenu = new ContextMenu(new[] { exitItem }),
                        Visible = true
                  };
                  notifyIcon.DoubleClick += OnNotifyIconOnDoubleClick;

            }

            /// <summary>
            /// Does nothing when no icon was created. A null title falls back to the icon's text,
            /// and 3000 ms is the requested display time.
            /// </summary>
            public void ShowBalloonTip(string message, string title = null)
            {
                  if (notifyIcon != null)
                  {
                        notifyIcon.BalloonTipTitle = title ?? notifyIcon.Text;
                        notifyIcon.BalloonTipText = message;
                        notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                        notifyIcon.ShowBalloonTip(3000);
                  }
            }

            private void OnExitClicked(object sender, EventArgs eventArgs)
            {
                  // Always closes the first window. If closing leaves the count unchanged, for
                  // example because the window cancelled its close, the loop stops instead of
                  // retrying forever.
                  while (Application.Current.Windows.Count > 0)
                  {
                        var count = Application.Current.Windows.Count;
                        var window = Application.Current.Windows[0];
                        if (window != null)
                        {
                              window.Close();
                              if (count == Application.Current.Windows.Count)
                              {
                                    break;
                              }
                        }
                  }
                  // The tray icon is hidden only when every window has closed, so it stays visible
                  // if a window refused to close.
                  if (Application.Current.Windows.Count == 0)
                  {
                        notifyIcon.Visible = false;
                  }
            }

            private static void OnNotifyIconOnDoubleClick(object sender, EventArgs e)
            {
                  // Resolves the provider from the static StructureMap container set up by
                  // ClientAppBootstrapper.Bootstrap.
                  IMainViewProvider provider = (IMainViewProvider)ObjectFactory.GetInstance(typeof(IMainViewProvider));
                  // Acts only when a main window already exists; otherwise the double-click does
                  // nothing.
                  if (provider.GetCurrentMainWindow() != null)
                  {
                        CallbackSpec callbackSpec = new CallbackSpec { CallbackType = CallbackType.BringToFront };
                        provider.ShowMainWindow(callbackSpec);
                  }
            }
      }


      internal class InvisibleStartupWindowSystemNotification : ISystemNotification
      {
            public void ShowNotification(string message, string title)
            {
                  // Silently drops the notification when the main window is missing or is not the
                  // startup window.
                  if (Application.Current.MainWindow is InvisibleStartupWindow window)
                  {
                        window.ShowBalloonTip(message, title);
                  }
            }
      }
}
