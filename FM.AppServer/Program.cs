namespace FM.AppServer
{
    using System;
    using System.IO;
    using System.Threading;

    using FM.Core.AppServer;

    using Microsoft.Win32;

    /// <summary>
    /// Starts the application server on this machine: writes the registry settings of the server
    /// instance named by the first argument so that it listens on localhost and keeps its folders
    /// under the directory given as second argument,
    /// bootstraps the container and starts the services that serve this server's role, in the
    /// order of their priorities. Runs until Ctrl+C (or SIGTERM), then stops them.
    /// </summary>
    internal static class Program
    {
        private const string BaseKey = @"Software\Torsaria\eResept Forskrivningsmodul\";

        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: FM.AppServer.exe <instance name> <directory> [port]");
                return 2;
            }

            // Under Mono each contract's net.tcp listener holds a pool thread in a blocking accept, and
            // the pool adds threads past its minimum slowly: with a host per contract a call could wait
            // on a listener that has no thread yet. The minimum covers all of them.
            ThreadPool.GetMinThreads(out var workerThreads, out var completionPortThreads);
            ThreadPool.SetMinThreads(Math.Max(workerThreads, 200), completionPortThreads);

            var directory = Path.GetFullPath(args[1]);
            var port = args.Length > 2 ? args[2] : "8903";

            // Mono keeps the registry in files; those of this server go under the directory too.
            if (Type.GetType("Mono.Runtime") != null && Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(directory, "registry"));
            }

            // The server reads its settings under the key of its instance: run as a service (not
            // interactive, as always under Mono) the instance is named by the first argument.
            var serverKey = Environment.UserInteractive ? BaseKey + "Server" : BaseKey + args[0] + @"\";
            PointSettingsAtThisMachine(serverKey, directory, port);

            var serviceLocator = ApplicationServerBootstrapper.Bootstrap();
            var server = serviceLocator.Get<IApplicationServer>();

            Console.WriteLine($"Starting '{server.Name}' as {server.Role} on net.tcp://localhost:{port}/ (configured: {server.HasBeenConfigured})");
            server.Start();
            foreach (var service in server.Services)
            {
                var address = (service as WebServiceHostBase)?.Address;
                Console.WriteLine($"  {service.Priority,4} {service.Name}: {service.State}{(service.ErrorMessage != null ? " - " + service.ErrorMessage : string.Empty)}{(address != null ? " on " + address : string.Empty)}");
            }

            Console.WriteLine($"Server state: {server.State}{(server.ErrorMessage != null ? " - " + server.ErrorMessage : string.Empty)}. Ctrl+C stops it.");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
            stop.WaitOne();

            server.Stop();
            Console.WriteLine("Server stopped.");
            return 0;
        }

        /// <summary>
        /// The settings the server reads from the registry (Mono keeps it in files): the API port on
        /// localhost, the master role, this host's name, a database on this machine, and the folder
        /// dropping of RF messages under the given directory.
        /// </summary>
        private static void PointSettingsAtThisMachine(string serverKey, string directory, string port)
        {
            var rfIn = Path.Combine(directory, "rf", "incoming");
            var rfOut = Path.Combine(directory, "rf", "outgoing");
            var m30Log = Path.Combine(directory, "m30");
            foreach (var folder in new[] { rfIn, rfOut, m30Log })
            {
                Directory.CreateDirectory(folder);
            }

            using (var key = Registry.LocalMachine.CreateSubKey(serverKey))
            {
                key.SetValue("ApiServicePort", port);
                key.SetValue("Role", "Master");
                key.SetValue("HostName", "localhost");
                key.SetValue("DatabaseConnectionString", "Data Source=127.0.0.1;Initial Catalog=FM;Integrated Security=True;Connect Timeout=5");
                key.Flush();
            }

            using (var key = Registry.LocalMachine.CreateSubKey(serverKey + @"\DevTest"))
            {
                key.SetValue("RfFolderDroppingEnabled", 1, RegistryValueKind.DWord);
                key.SetValue("RfFolderDroppingIncomingFolder", rfIn);
                key.SetValue("RfFolderDroppingOutgoingFolder", rfOut);
                key.SetValue("M30LogFolder", m30Log);
                key.Flush();
            }
        }
    }
}
