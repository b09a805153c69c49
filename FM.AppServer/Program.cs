namespace FM.AppServer
{
    using System;
    using System.IO;
    using System.Threading;

    using FM.Core.AppServer;

    using Microsoft.Win32;

    /// <summary>
    /// Starts the application server on this machine: writes the server's registry settings so
    /// that it listens on localhost and keeps its folders under the directory given as argument,
    /// bootstraps the container and starts the services that serve this server's role, in the
    /// order of their priorities. Runs until Ctrl+C (or SIGTERM), then stops them.
    /// </summary>
    internal static class Program
    {
        private const string ServerKey = @"HKEY_LOCAL_MACHINE\Software\Torsaria\eResept Forskrivningsmodul\Server";

        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: FM.AppServer.exe <directory> [port]");
                return 2;
            }

            var directory = Path.GetFullPath(args[0]);
            var port = args.Length > 1 ? args[1] : "8903";
            PointSettingsAtThisMachine(directory, port);

            var serviceLocator = ApplicationServerBootstrapper.Bootstrap();
            var server = serviceLocator.Get<IApplicationServer>();

            Console.WriteLine($"Starting '{server.Name}' as {server.Role} on net.tcp://localhost:{port}/ (configured: {server.HasBeenConfigured})");
            server.Start();
            foreach (var service in server.Services)
            {
                Console.WriteLine($"  {service.Priority,4} {service.Name}: {service.State}{(service.ErrorMessage != null ? " - " + service.ErrorMessage : string.Empty)}");
            }

            Console.WriteLine($"Server state: {server.State}. Ctrl+C stops it.");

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
        private static void PointSettingsAtThisMachine(string directory, string port)
        {
            var rfIn = Path.Combine(directory, "rf", "incoming");
            var rfOut = Path.Combine(directory, "rf", "outgoing");
            var m30Log = Path.Combine(directory, "m30");
            foreach (var folder in new[] { rfIn, rfOut, m30Log })
            {
                Directory.CreateDirectory(folder);
            }

            Registry.SetValue(ServerKey, "ApiServicePort", port);
            Registry.SetValue(ServerKey, "Role", "Master");
            Registry.SetValue(ServerKey, "HostName", "localhost");
            Registry.SetValue(ServerKey, "DatabaseConnectionString", "Data Source=127.0.0.1;Initial Catalog=FM;Integrated Security=True;Connect Timeout=5");
            Registry.SetValue(ServerKey + @"\DevTest", "RfFolderDroppingEnabled", 1, RegistryValueKind.DWord);
            Registry.SetValue(ServerKey + @"\DevTest", "RfFolderDroppingIncomingFolder", rfIn);
            Registry.SetValue(ServerKey + @"\DevTest", "RfFolderDroppingOutgoingFolder", rfOut);
            Registry.SetValue(ServerKey + @"\DevTest", "M30LogFolder", m30Log);
        }
    }
}
