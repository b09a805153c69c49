using System;

namespace FM.Common.Framework
{
    /// <summary>
    /// Reads server settings from the registry. The key depends on whether the process runs
    /// interactively or as a service, so each service instance started with its name reads its own
    /// key.
    /// </summary>
    public class ServerRegistryProvider : RegistryProviderBase, IServerRegistryProvider
    {
        private readonly string registryKey;
        private readonly string devTestRegistryKey;

        private const string DefaultServiceInstanceName = "eResept Forskrivningsmodul Server";

        public ServerRegistryProvider()
        {
            this.registryKey = this.GetRegistryKey();
            // DevTest settings are read from a "DevTest" subkey under the instance key, never from
            // the instance key itself.
            this.devTestRegistryKey = this.registryKey + @"\DevTest";
        }

        /// <summary>
        /// The SQL connection string to the same database as the clients/workstations connects to. 
        /// Eg. Data Source=MSSQLSERVER;Initial Catalog=FM_Database;Integrated Security=SSPI
        /// </summary>
        public string DatabaseConnectionString
        {
            get { return this.GetStringValue(this.registryKey, "DatabaseConnectionString"); }
            set { this.SetStringValue(this.registryKey, "DatabaseConnectionString", value); }
        }

        /// <summary>
        /// The server role. Typically Master or Slave.
        /// </summary>
        public ServerRole ServerRole
        {
            // A missing value defaults to Master. Any stored text other than exactly "Master",
            // including a case difference, maps to Slave.
            get { return this.GetStringValue(this.registryKey, "Role", "Master") == "Master" ? ServerRole.Master : ServerRole.Slave; }
        }

        /// <summary>
        /// The host name of the server
        /// </summary>
        public string ServerHostName
        {
            get { return this.GetStringValue(this.registryKey, "HostName"); }
        }

        public bool RfFolderDroppingEnabled
        {
            get { return this.GetBooleanValue(this.devTestRegistryKey, "RfFolderDroppingEnabled", false); }
        }

        public string RfFolderDroppingIncomingFolder
        {
            get { return this.GetStringValue(this.devTestRegistryKey, "RfFolderDroppingIncomingFolder"); }
        }

        public string RfFolderDroppingOutgoingFolder
        {
            get { return this.GetStringValue(this.devTestRegistryKey, "RfFolderDroppingOutgoingFolder"); }
        }

        public int RfFolderDroppingResponseTimeout
        {
            get { return this.GetIntegerValue(this.devTestRegistryKey, "RfFolderDroppingResponseTimeout"); }
        }
        
        public bool M30LoggingEnabled
        {
            get { return this.GetBooleanValue(this.devTestRegistryKey, "M30LoggingEnabled", false); }
        }
        
        public string M30LogFolder
        {
            get { return this.GetStringValue(this.devTestRegistryKey, "M30LogFolder"); }
        }

        public string ApiServicePort
        {
            // Falls back to "8903" when nothing is stored. Use IsApiServicePortDefined to tell a
            // stored port from this fallback.
            get { return this.GetStringValue(this.registryKey, "ApiServicePort", "8903"); }
        }

        public bool IsApiServicePortDefined
        {
            // Passes no default, so this distinguishes a stored port from the "8903" fallback used
            // by ApiServicePort.
            get { return this.GetStringValue(this.registryKey, "ApiServicePort") != null; }
        }

        private string GetRegistryKey()
        {
            string BasicRegistryKey;

            // Interactive runs always use the fixed key. A non-interactive run uses it too when no
            // argument follows the exe.
            if (Environment.UserInteractive)
            {
                BasicRegistryKey = @"HKEY_LOCAL_MACHINE\Software\Torsaria\eResept Forskrivningsmodul\Server";
            }
            else
            {
                //The service is running - in that case we need the service name to know which registry setting to look up
                string[] commandLineArgs = Environment.GetCommandLineArgs();
                if (commandLineArgs.Length <= 1) //arg[0] is the exe
                    BasicRegistryKey = @"HKEY_LOCAL_MACHINE\Software\Torsaria\eResept Forskrivningsmodul\Server";
                else
                {
                    var serviceName = commandLineArgs[1];
                    // The instance key is built from the first command-line argument and ends with
                    // a backslash.
                    BasicRegistryKey = BaseRegistryKeyLocalMachine + serviceName + @"\";
                }
            }

            return BasicRegistryKey;
        }

        public string GetServiceName()
        {
            string serviceName = DefaultServiceInstanceName;
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            // Uses the same rule as GetRegistryKey: only a non-interactive run with an argument
            // takes args[1] as its name.
            if (!Environment.UserInteractive && commandLineArgs.Length > 1)
            {
                //The service is running - in that case we need the service name to know which registry setting to look up
                serviceName = commandLineArgs[1];
            }
            return serviceName;
        }

        public bool IsTheDefaultServiceInstance
        {
            // The comparison is exact and case-sensitive against the default service name.
            get { return this.GetServiceName() == DefaultServiceInstanceName; }
        }
    }
}
