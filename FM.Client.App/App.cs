/*
 * Starts the WPF client, configures rendering and the StructureMap container, and routes startup
 * through command-line switches. The App constructor calls ClientAppBootstrapper.Bootstrap, which
 * runs the bootstrapper's static constructor first to choose hardware or software rendering, then
 * builds the container from three registries. The resulting service locator is kept and used by
 * the Startup handler. That handler runs later and reads the switches in order: some install the
 * COM server, generate a translation file or check translations and then exit. Others start the
 * admin login flow, or allow a normal start that ends with registering the COM class.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.EpjApi;
using FM.Client.Model.EpjApi.EpjApiCom;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Framework.Wcf;
using StructureMap;
using Environment = System.Environment;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using IContext = FM.Client.Framework.IContext;
using PropertyMetadata = System.Windows.PropertyMetadata;

namespace FM.Client.App
{
      /// <summary>
      /// Interaction logic for App.xaml
      /// </summary>
      public partial class App
      {
            private readonly IServiceLocator locator;
            private readonly IUnhandledExceptionManager unhandledExceptionManager;
            /// <summary>
            /// Provides the time for crash-log lines and translation file names; it is read from
            /// the container, so it stays null if bootstrapping fails.
            /// </summary>
            private readonly IClock clock;

            public App()
            {
                  try
                  {
                        // Touching ClientAppBootstrapper here runs its static constructor, so the
                        // render mode and frame rate are fixed before the container exists and
                        // before any window is created.
                        locator = ClientAppBootstrapper.Bootstrap();

                        clock = locator.Get<IClock>();
                        unhandledExceptionManager = locator.Get<IUnhandledExceptionManager>();

                        // Exceptions on the UI thread go to the manager; other unhandled
                        // exceptions only reach CurrentDomainUnhandledException below, which just
                        // logs them.
                        DispatcherUnhandledException += (sender, args) => unhandledExceptionManager.ProcessApplicationDispatcherUnhandledException(sender, args);
                        AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;

                        // Startup is raised after construction, when the application starts
                        // running, so App_OnStartup can rely on the locator set above.
                        Startup += App_OnStartup;

                        Components.GlobalApplicationSettings.ConfigureGlobal();

                        locator.Get<IEpjApiDebugLogger>().LogTimestamp("Application start");
                  }
                  catch (Exception e)
                  {
                        // Any failure during construction is appended to a crash log in the temp
                        // folder and then swallowed, so construction goes on and fields not yet
                        // assigned remain null.
                        using (StreamWriter sw = new StreamWriter(Path.Combine(Path.GetTempPath(), "eResept Forskrivningsmodule Crash.log"), true))
                        {
                              sw.WriteLine(" ERROR in App constructor:");
                              sw.WriteLine(e.ToString());
                              sw.WriteLine();
                              sw.Flush();
                        }
                  }
            }

            /// <summary>
            /// On .NET Framework this attribute lets the handler also run for corrupted-state
            /// exceptions; it only appends the short time and the exception text to the same crash
            /// log and cannot prevent the process from ending.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
            {
                  using (StreamWriter sw = new StreamWriter(Path.Combine(Path.GetTempPath(), "eResept Forskrivningsmodule Crash.log"), true))
                  {
                        sw.WriteLine(clock.Now.ToShortTimeString() + " ERROR: Unhandled exception in application domain:");
                        sw.WriteLine(e.ExceptionObject.ToString());
                        sw.WriteLine();
                        sw.Flush();
                  }
            }

            private void App_OnStartup(object sender, StartupEventArgs e)
            {
                  // With no arguments the start counts as direct. If there are arguments, only
                  // -Embedding (the switch COM passes when it launches a local server) or -Admin
                  // makes it valid. For example, a single unknown argument leaves this false and
                  // leads to the exit below.
                  var startViaThisExe = e.Args.Length == 0;
                  var comInstaller = true;

                  // Makes WPF format text for the current culture instead of the default en-US;
                  // OverrideMetadata may only run once per type, so this handler must run once per
                  // process.
                  FrameworkElement.LanguageProperty.OverrideMetadata(
                        typeof(FrameworkElement),
                        new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));

                  // Arguments are handled in order; -Install, -GenerateTranslationFile and
                  // -TCCheckTranslations end the process when reached, so arguments after them are
                  // never processed.
                  foreach (var arg in e.Args)
                  {
                        if (arg.Equals("-Embedding", StringComparison.CurrentCultureIgnoreCase))
                        {
                              startViaThisExe = true;
                              continue;
                        }

                        if (arg.Equals("-Install", StringComparison.CurrentCultureIgnoreCase))
                        {
                              EpjApiComClass.Install(typeof(App).Module);

                              // -Silent can appear anywhere in the arguments, not only after
                              // -Install, and it suppresses the confirmation box.
                              if (!e.Args.Any(x => x.Equals("-Silent", StringComparison.CurrentCultureIgnoreCase)))
                              {
                                    MessageBox.Show("COM Server installed successfully.");
                              }
                              Environment.Exit(1);
                              continue;
                        }

                        if (arg.Equals("-GenerateTranslationFile", StringComparison.CurrentCultureIgnoreCase))
                        {
                              var writtenFilename = GetNorwegianTranslationDocument();

                              MessageBox.Show("Translation file saved to: " + writtenFilename);
                              Environment.Exit(1);
                              continue;
                        }

                        if (arg.Equals("-Admin", StringComparison.CurrentCultureIgnoreCase))
                        {
                              // Admin mode skips COM registration at the end, and it also
                              // satisfies the direct-start check.
                              comInstaller = false;
                              startViaThisExe = true;

                              IContextBuilder contextBuilder = locator.Get<IContextBuilder>();
                              IMainViewProvider mainView = locator.Get<IMainViewProvider>();
                              IViewNavigator viewNavigator = locator.Get<IViewNavigator>();
                              ILoginWindowProvider loginUser = locator.Get<ILoginWindowProvider>();
                              ICheckUserPrivilege checkUserPrivilege = locator.Get<ICheckUserPrivilege>();

                              var callbackSpec = new CallbackSpec { CallbackType = CallbackType.None };
                              // The main window is shown before the login dialog, with no callback
                              // action.
                              mainView.ShowMainWindow(callbackSpec);

                              Tuple<IWcfServiceCredentials, AuthenticatedUserInformation> credentials = loginUser.ShowLoginDialog();
                              // A cancelled or failed login returns null, and the process exits
                              // with code 2.
                              if (credentials == null)
                              {
                                    Environment.Exit(2);
                                    continue;
                              }

                              AuthenticatedUserInformation user = credentials.Item2;
                              // The authenticated user from the login tuple becomes an admin
                              // context, and the navigator is asked to switch to it.
                              IContext adminAuthenticated = contextBuilder.ForAdmin(user);
                              viewNavigator.TryChangeContext(adminAuthenticated, true);
                              continue;
                        }

                        if (arg.Equals("-TCCheckTranslations", StringComparison.CurrentCultureIgnoreCase))
                        {
                              // Writes one build-server service message to the console whose text
                              // reports the translation result; the exit code is 0 either way.
                              var text = AllStringsHaveBeenTranslated() ? ", all strings translated." : ", some strings have not been translated.";
                              Console.WriteLine("##teamcity[buildStatus status='<status value>' text='{build.status.text}" + text + "']");
                              Environment.Exit(0);
                        }
                  }

                  // This check runs only after every argument has been handled.
                  if (!startViaThisExe)
                  {
                        MessageBox.Show(I18NProperties.Instance.AppCannotLaunchDirectly);
                        Environment.Exit(1);
                        return;
                  }

                  if (comInstaller)
                  {
                        // The send-timeout call comes before the COM class is registered; both are
                        // skipped in admin mode.
                        locator.Get<IAnonymousConfigurationService>().ServiceSendTimeout();
                        EpjApiComClass.Register();
                  }
            }

            private string GetNorwegianTranslationDocument()
            {
                  // trigger load of missing translations
                  var dummy = I18NProperties.Instance;
                  // Builds the translation document for the "no" language code after the line
                  // above has forced the missing strings to load.
                  var i18N = I18NProperties.GetTranslationDocument("no");

                  // The time part uses hyphens because colons are not allowed in Windows file
                  // names; the folder c:\temp is fixed.
                  var writtenFilename = @"c:\temp\eResept Forskrivningsmodule Translations - "
                                        + clock.Now.ToString(@"yyyy.MM.dd HH-mm-ss") + ".xml";

                  i18N.Save(writtenFilename);
                  return writtenFilename;
            }

            private bool AllStringsHaveBeenTranslated()
            {
                  return I18NProperties.Instance.AllStringsHaveBeenTranslated();
            }
      }

      /// <summary>
      /// Chooses the rendering mode once per process and builds the dependency container.
      /// </summary>
      public class ClientAppBootstrapper
      {
            static ClientAppBootstrapper()
            {
                  // https://docs.microsoft.com/en-us/dotnet/framework/wpf/advanced/wpf-graphics-rendering-options
                  // http://msdn.microsoft.com/en-us/library/aa469651.aspx
                  var hardwareAccelerationAllowed = (RenderCapability.Tier >> 16);
                  // Hardware rendering at 30 fps needs all three conditions; otherwise the whole
                  // process renders in software at 15 fps to reduce CPU load.
                  if ((hardwareAccelerationAllowed > 0) && IsRunningOnWindows7OrNewer() && HasDiscreteGraphicsCard())
                  {
                        Timeline.DesiredFrameRateProperty.OverrideMetadata(typeof(Timeline), new FrameworkPropertyMetadata() { DefaultValue = 30 });
                  }
                  else
                  {
                        RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                        Timeline.DesiredFrameRateProperty.OverrideMetadata(typeof(Timeline), new FrameworkPropertyMetadata() { DefaultValue = 15 });
                  }
            }

            /// <summary>
            /// Windows 7 is version 6.1. For example, 5.1 and 6.0 give false, while 6.1, 6.2 and
            /// 10.0 give true.
            /// </summary>
            private static bool IsRunningOnWindows7OrNewer()
            {
                  var version = Environment.OSVersion.Version;

                  if (version.Major < 6)
                  {
                        return false;
                  }

                  if (version.Major == 6 && version.Minor < 1)
                  {
                        return false;
                  }

                  return true;
            }

            /// <summary>
            /// https://stackoverflow.com/a/960816
            /// </summary>
            /// <returns>true if on the system on which the application currently runs has a discrete graphics card</returns>
            private static bool HasDiscreteGraphicsCard()
            {
                  // Any failure of the WMI query counts as no discrete card, which leads to
                  // software rendering.
                  try
                  {
                        // The values are already uppercased, so the test ignores case; a match is
                        // either of the two vendor substrings found anywhere in any value.
                        return GetVideoControllerAdapterCompatibility()
                              .Any(compatibility => compatibility.Contains("NVIDIA") || compatibility.Contains("ATI"));
                  }
                  catch (Exception)
                  {
                        return false;
                  }
            }

            private static System.Collections.Generic.IEnumerable<string> GetVideoControllerAdapterCompatibility()
            {
                  using (var videoController = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_VideoController"))
                  {
                        // Gathers the AdapterCompatibility value of every video controller, skips
                        // nulls, uppercases the rest and removes duplicates.
                        return videoController.Get()
                              .Cast<System.Management.ManagementObject>()
                              .SelectMany(mo => mo.Properties.Cast<System.Management.PropertyData>(), (mo, property) => new { mo, property })
                              .Where(e => e.property.Name == "AdapterCompatibility" && e.property.Value != null)
                              .Select(e => e.property.Value.ToString().ToUpper())
                              .Distinct();
                  }
            }

            public static IServiceLocator Bootstrap()
            {
                  // Initialize replaces the static container's configuration; in StructureMap a
                  // later registry's registration for the same type becomes the default, so the
                  // order matters.
                  ObjectFactory.Initialize(x =>
                  {
                        x.AddRegistry<CommonRegistry>();
                        x.AddRegistry<ClientRegistry>();
                        x.AddRegistry<AppRegistry>();
                  });

                  // The same static container is also queried directly elsewhere, for example by
                  // the tray icon's double-click handler.
                  return ObjectFactory.GetInstance<IServiceLocator>();
            }
      }

      /// <summary>
      /// Adds the app-level singletons: the main view provider, and a system notification that
      /// shows balloon tips on the invisible startup window.
      /// </summary>
      public class AppRegistry : StructureMap.Registry
      {
            public AppRegistry()
            {
                  For<IMainViewProvider>().Singleton().Use<MainViewProvider>();
                  For<ISystemNotification>().Singleton().Use<InvisibleStartupWindowSystemNotification>();
            }
      }
}
