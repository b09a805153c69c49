/*
 * Wraps an IDatabaseConfiguration, passing its connection string through and adding a settable
 * command timeout that starts at 30. SetConnectionTimeout rebuilds the wrapped connection string
 * with a new connection timeout and hands it back through OverrideRegistryConnectionString, so
 * later reads of DatabaseConnectionString return the rewritten string.
 */
namespace FM.FhirDataExporter.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;

    using FM.Common;
    using FM.Core;

    /// <summary>
    ///     Concrete implementation of IDatabaseConfiguration and IDatabaseExportConfiguration
    /// </summary>
    public class DatabaseExportConfiguration : IDatabaseExportConfiguration
    {
        private readonly IDatabaseConfiguration databaseConfiguration;

        public DatabaseExportConfiguration(IDatabaseConfiguration databaseConfiguration)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.CommandTimeout = 30;
        }

        public void SetConnectionTimeout(int timeout)
        {
            var parameters = new List<string>();

            foreach (var parameter in this.databaseConfiguration.DatabaseConnectionString.Split(';'))
            {
                // A part is dropped only when, lowercased, it starts with "connect" and contains
                // "timeout=". So "Connect Timeout=15" and "Connection Timeout=15" are removed, but
                // " Connect Timeout=15" (leading space) and "Connect Timeout = 15" (space before
                // '=') are kept next to the new entry.
                if (!parameter.ToLower().StartsWith("connect") || !parameter.ToLower().Contains("timeout="))
                {
                    parameters.Add(parameter);
                }
            }

            // Example with timeout 60: "Server=a;Connect Timeout=15" becomes "Server=a;Connection
            // Timeout=60". A trailing ';' in the input leaves an empty part, which gives
            // "Server=a;;Connection Timeout=60".
            parameters.Add($"Connection Timeout={timeout}");

            this.databaseConfiguration.OverrideRegistryConnectionString(string.Join(";", parameters));
        }

        public int CommandTimeout { get; set; }

        public string DatabaseConnectionString
        {
            get
            {
                return this.databaseConfiguration.DatabaseConnectionString;
            }
        }

        public void OverrideRegistryConnectionString(string connectionString)
        {
            this.databaseConfiguration.OverrideRegistryConnectionString(connectionString);
        }

        public static SqlCommand GetCommandWithTimeout(string cmd, SqlConnection connection, int timeout)
        {
            return new SqlCommand(cmd, connection) { CommandTimeout = timeout };
        }
    }
}
