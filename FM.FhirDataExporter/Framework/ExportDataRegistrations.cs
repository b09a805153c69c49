/*
 * Reads database connection strings from the local machine registry, one for each subkey under a
 * fixed software key. The constructor chooses the registry view once: the default view if the key
 * exists there, otherwise the 32-bit view if the key exists there, otherwise the default view
 * again. GetRegistryConnectionStrings then reads through that view and returns a map from subkey
 * name to connection string, with the default subkey name merged into the full service name.
 */
namespace FM.FhirDataExporter.Framework
{
    using System.Collections.Generic;
    using System.Linq;


    using Microsoft.Win32;

    /// <summary>
    ///     Provider class to find registrations related to FM.Server, 
    ///     specifically where the database connection strings might be.
    /// </summary>
    /// <seealso cref="IExportDataRegistryProvider" />
    public class ExportDataRegistrations : IExportDataRegistryProvider
    {
        protected const string RelativeRegistryKey = @"Software\Torsaria\eResept Forskrivningsmodul\";

        protected const string DataBaseConnectionKeyName = "DatabaseConnectionString";

        private const string defaultKeyName = "Server";

        private const string EReseptForskrivningsmodulServerServiceName = "eResept Forskrivningsmodul Server";


        private readonly RegistryView registryView;

        public ExportDataRegistrations()
        {
            this.registryView = RegistryView.Default;

            var keyLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, this.registryView);

            var subKey = keyLocalMachine.OpenSubKey(RelativeRegistryKey);

            // A 64-bit process's default view does not show keys written through the 32-bit
            // registry view, so the 32-bit view is tried next.
            if (subKey == null)
            {
                this.registryView = RegistryView.Registry32;

                keyLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, this.registryView);

                subKey = keyLocalMachine.OpenSubKey(RelativeRegistryKey);

                if (subKey == null)
                {
                    this.registryView = RegistryView.Default;
                }
            }
        }

        public Dictionary<string, string> GetRegistryConnectionStrings()
        {
            var retVal = new Dictionary<string, string>();

            var keyLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, this.registryView);

            // If the key is absent in the chosen view, the result is an empty dictionary.
            var subKey = keyLocalMachine?.OpenSubKey(RelativeRegistryKey);

            if (subKey != null)
            {
                var subKeyNames = subKey.GetSubKeyNames();

                foreach (var name in subKeyNames)
                {
                    var registrySubKey = subKey.OpenSubKey(name)
                        ;

                    // The value name must match exactly, including case, so a subkey whose value
                    // name differs only in case is skipped.
                    var key = registrySubKey?.GetValueNames().FirstOrDefault(x => x == DataBaseConnectionKeyName);

                    if (key != null)
                    {
                        // Both "Server" and the full service name map to the same key. If both
                        // subkeys hold a connection string, the full service name's value is kept.
                        var serviceName = GetServiceNameIfDefault(name);

                        if (name != defaultKeyName || !retVal.ContainsKey(serviceName))
                        {
                            // The subkey is opened a second time to read the value. If that value
                            // is null, null is stored rather than skipped.
                            retVal[serviceName] = subKey.OpenSubKey(name)?.GetValue(key)?.ToString();
                        }
                    }
                }
            }

            return retVal;
        }

        private static string GetServiceNameIfDefault(string serviceName)
        {
            // Example: "Server" and the full service name constant both map to that constant,
            // while any other name, such as "Other", maps to itself.
            return (serviceName == defaultKeyName || serviceName == EReseptForskrivningsmodulServerServiceName)
                ? EReseptForskrivningsmodulServerServiceName
                : serviceName;
        }
    }
}
