/*
 * Reads database connection strings from subkeys of a fixed key in the local-machine registry,
 * using whichever registry view contains that key. Each subkey holding a DatabaseConnectionString
 * value becomes one dictionary entry named after the subkey, and both default server names are
 * merged into one service name.
 */
namespace FM.DataExporter.Framework {
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Win32;
    
    public class ExportDataRegistrations : IExportDataRegistryProvider {
        protected const string RelativeRegistryKey = @"Software\Torsaria\eResept Forskrivningsmodul\";
        protected const string DataBaseConnectionKeyName = "DatabaseConnectionString";
        private const string defaultKeyName = "Server";
        private const string EReseptForskrivningsmodulServerServiceName = "eResept Forskrivningsmodul Server";
        private readonly RegistryView registryView;

        /// <summary>
        /// Tries the default view first, then the 32-bit view; if neither contains the key, the
        /// default view is kept and GetRegistryConnectionStrings then finds nothing.
        /// </summary>
        public ExportDataRegistrations() {
            this.registryView = RegistryView.Default;
            if (RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, this.registryView).OpenSubKey(RelativeRegistryKey) == null) {
                this.registryView = RegistryView.Registry32;
                if (RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, this.registryView).OpenSubKey(RelativeRegistryKey) == null) {
                    this.registryView = RegistryView.Default;
                }
            }
        }

        /// <summary>
        /// Returns an empty dictionary when the key is absent. A subkey without the value is
        /// skipped, and a value of a non-string type is stored through ToString.
        /// </summary>
        public Dictionary<string, string> GetRegistryConnectionStrings() {
            var ret = new Dictionary<string, string>();

            var foundKeys = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, this.registryView)?.OpenSubKey(RelativeRegistryKey);
            if (foundKeys != null) {
                foreach (var key in foundKeys.GetSubKeyNames()) {
                    var dataKey = foundKeys.OpenSubKey(key)?.GetValueNames().FirstOrDefault(x => x == DataBaseConnectionKeyName);
                    if (dataKey != null) {
                        var serviceName = GetServiceNameIfDefault(key);
                        // Both "Server" and the full service name map to the same dictionary key,
                        // so when both subkeys exist the later one read replaces the earlier one.
                        ret[serviceName] = foundKeys.OpenSubKey(key)?.GetValue(dataKey)?.ToString();
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// "Server" and the full service name both map to the full service name, and any other
        /// subkey name is returned unchanged.
        /// </summary>
        private static string GetServiceNameIfDefault(string serviceName) {
            return 
                serviceName == ExportDataRegistrations.defaultKeyName || 
                serviceName == ExportDataRegistrations.EReseptForskrivningsmodulServerServiceName
                    ? ExportDataRegistrations.EReseptForskrivningsmodulServerServiceName
                    : serviceName;
        }
    }
}
