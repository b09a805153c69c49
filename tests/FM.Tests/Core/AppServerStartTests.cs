using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.Framework;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// The application server's start as the README runs it (FM.AppServer.exe with its own config,
    /// which under Mono sets the net.tcp endpoints' security to None and gives each contract a port):
    /// the services are created and started, the client-server service opens one endpoint per
    /// contract on net.tcp localhost, and a
    /// client channel on the configuration wizard's contract (anonymous, as the wizard calls it
    /// before any database exists) gets answers. There is no SQL Server here: asking the server to
    /// verify a connection string to this machine comes back as the wizard's connection problem.
    /// </summary>
    public class AppServerStartTests : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), "fm-appserver-" + Guid.NewGuid().ToString("N"));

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
        public void TheStartedServerAnswersOnItsLocalhostEndpointsAndReportsTheMissingDatabase()
        {
            var port = FreePort();
            var output = Start(port);

            Assert.Contains($"Starting 'FM' as Master on net.tcp://localhost:{port}/", output);
            Assert.Contains("FM client-server communication", output);

            // The client runs with the settings of the program's own config file (net.tcp without
            // transport security, a port per contract), as a client on this machine would.
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FM.AppServer.exe.config")
            };
            // The domain is not unloaded: under Mono, unloading it while its WCF threads wind down can
            // crash the test process.
            var domain = AppDomain.CreateDomain("client", null, setup);
            var client = (WizardClient)domain.CreateInstanceAndUnwrap(typeof(WizardClient).Assembly.FullName, typeof(WizardClient).FullName);
            var answers = client.Ask(port);

            Assert.Equal(ConnectionStringValidationResult.ConnectionProblem.ToString(), answers[0]);
            Assert.False(string.IsNullOrEmpty(answers[1]));
            Assert.Equal(ConnectionStringValidationResult.NameEmpty.ToString(), answers[2]);
        }

        /// <summary>
        /// A client of the configuration wizard's contract, on the binding and address the program's
        /// WcfConfiguration gives.
        /// </summary>
        public class WizardClient : MarshalByRefObject
        {
            public string[] Ask(int port)
            {
                var address = new EndpointAddress(WcfConfiguration.UriForService<IWcfConfigurationWizardService>(new Uri($"net.tcp://localhost:{port}/")));
                var factory = new ChannelFactory<IWcfConfigurationWizardService>(WcfConfiguration.BindingForService(false), address);
                foreach (var operation in factory.Endpoint.Contract.Operations)
                {
                    WcfConfiguration.ApplyNetDataContractSerializer(operation);
                }

                try
                {
                    var wizard = factory.CreateChannel();
                    wizard.Ping();
                    var verified = wizard.VerifyConnectionString("Data Source=127.0.0.1;Initial Catalog=FM;User Id=fm;Password=fm;Connect Timeout=3");
                    var nameless = wizard.VerifyConnectionString("Data Source=127.0.0.1");
                    return new[] { verified.Result.ToString(), verified.ErrorMessage, nameless.Result.ToString() };
                }
                finally
                {
                    factory.Abort();
                }
            }
        }

        /// <summary>
        /// Runs the start program and returns what it printed up to the server's state line (its
        /// services are created and started by then).
        /// </summary>
        private string Start(int port)
        {
            var program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FM.AppServer.exe");
            server = Process.Start(new ProcessStartInfo("mono", $"\"{program}\" FM \"{directory}\" {port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });

            // Both streams are read to their end, so the server never waits on a full pipe.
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
                    return output.ToString();
                }
            }

            throw new InvalidOperationException("The server stopped before it reported its state: " + output + errors);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
