using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model.WcfProxies;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using StructureMap;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's WCF proxies against the application server as the README starts it, with the
    /// load tester's config file (its settings for Mono). A call the server answers with a fault
    /// aborts the client's channel, which under Mono aborts the channel factory too; the next call
    /// through the same proxy must still reach the server. The operation supplier screen (S107) saves
    /// through its proxy on the server's operation supplier contract.
    /// </summary>
    public class WcfServiceClientTests : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), "fm-wcfclient-" + Guid.NewGuid().ToString("N"));

        private Process server;

        public void Dispose()
        {
            if (server != null && !server.HasExited)
            {
                server.Kill();
                server.WaitForExit(10000);
            }

            server?.Dispose();
            if (Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void AfterTheServersFaultTheSameProxyReachesTheServerAgain()
        {
            var answers = InAClientDomain((WizardCalls client, int port) => client.Run(port));

            // No SQL Server here: the server's own database failure comes back as its fault.
            Assert.Equal("FaultException`1 DatabaseFault", answers[0]);
            Assert.Equal("ping", answers[1]);
        }

        public class WizardCalls : MarshalByRefObject
        {
            public string[] Run(int port)
            {
                var wizard = new WcfConfigurationWizardServiceProxy(new OneServer(port), null);
                try
                {
                    string first;
                    try
                    {
                        wizard.CreateSuperUser("superuser", "password", null);
                        first = "created";
                    }
                    catch (Exception e)
                    {
                        first = FaultName(e);
                    }

                    string second;
                    try
                    {
                        wizard.Ping();
                        second = "ping";
                    }
                    catch (Exception e)
                    {
                        second = e.GetType().Name + ": " + e.Message;
                    }

                    return new[] { first, second };
                }
                finally
                {
                    wizard.Dispose();
                }
            }
        }

        [Fact]
        public void TheOperationSupplierScreenSavesThroughTheServersOperationSupplierContract()
        {
            var answer = InAClientDomain((OperationSupplierSave client, int port) => client.Run(port));

            // The server takes the call and stores the supplier: no SQL Server here, so its database fault.
            Assert.Equal("FaultException`1 DatabaseFault, inbox not called", answer);
        }

        public class OperationSupplierSave : MarshalByRefObject
        {
            public string Run(int port)
            {
                ObjectFactory.Initialize(x => x.For<IServerAddressConnectionManager>().Use(new OneServer(port)));
                var inboxCalls = 0;
                var screen = new S107RegisterOperationSupplierViewModel(
                    Service.For<IViewNavigator>(call => null),
                    null,
                    new WcfOperationSupplierServiceProxy(new StructureMapServiceLocator()),
                    Service.For<IWcfInboxService>(call => inboxCalls++))
                {
                    SupplierName = "Drift AS", Contact = "Kari", Phone = "12345678", Email = "kari@example.org"
                };
                try
                {
                    screen.Save();
                    return "saved";
                }
                catch (Exception e)
                {
                    return FaultName(e) + (inboxCalls == 0 ? ", inbox not called" : ", inbox called");
                }
            }
        }

        /// <summary>
        /// The exception's type and its type arguments, as "FaultException`1 DatabaseFault".
        /// </summary>
        private static string FaultName(Exception e) =>
            e.GetType().Name + " " + string.Join(",", Array.ConvertAll(e.GetType().GetGenericArguments(), t => t.Name));

        /// <summary>
        /// Starts the server and runs the calls in a domain of their own with the load tester's config file.
        /// </summary>
        private TResult InAClientDomain<TCalls, TResult>(Func<TCalls, int, TResult> run) where TCalls : MarshalByRefObject
        {
            var port = FreePort();
            Start(port);

            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FM.LoadTester.exe.config")
            };
            // The domain is not unloaded: under Mono, unloading it while its WCF threads wind down can
            // crash the test process.
            var domain = AppDomain.CreateDomain("client", null, setup);
            return run((TCalls)domain.CreateInstanceAndUnwrap(typeof(TCalls).Assembly.FullName, typeof(TCalls).FullName), port);
        }

        internal class OneServer : IServerAddressConnectionManager
        {
            private readonly int port;

            public OneServer(int port)
            {
                this.port = port;
            }

            public void TryToConnect(Func<Uri, bool> connectFunc)
            {
                connectFunc(new Uri($"net.tcp://localhost:{port}/"));
            }

            public void UpdateServerAddresses(string[] serverAddresses)
            {
            }
        }

        private void Start(int port)
        {
            var program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FM.AppServer.exe");
            server = Process.Start(new ProcessStartInfo("mono", $"\"{program}\" FM \"{directory}\" {port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });

            var errors = new StringBuilder();
            server.ErrorDataReceived += (sender, e) => errors.AppendLine(e.Data);
            server.BeginErrorReadLine();

            var output = new StringBuilder();
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null)
            {
                output.AppendLine(line);
                if (line.StartsWith("Server state:"))
                {
                    var rest = server.StandardOutput;
                    Task.Run(() => rest.ReadToEnd());
                    return;
                }
            }

            throw new InvalidOperationException("The server stopped before it reported its state: " + output + errors);
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
