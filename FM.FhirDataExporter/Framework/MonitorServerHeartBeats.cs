/*
 * Reads the SystemServers table to tell whether web application servers are alive. LastPulse
 * returns the newest Updated time of any server, a value the export can poll.
 * HasActiveExternalAppServers lists, newest first, each server address that does not resolve to
 * this machine, with its latest time. Each call opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using FM.FhirDataExporter.ExportLogic;

namespace FM.FhirDataExporter.Framework
{
    public class MonitorServerHeartBeats : IMonitorServerHeartBeats
    {
        /// <summary>
        /// Last pulse time of web application in UTC time.
        /// </summary>
        /// <returns>Null if no heart pulse.</returns>
        public DateTime? LastPulse(string connectionString)
        {
            DateTime? result = null;
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand("SELECT MAX(Updated) [date] FROM [dbo].[SystemServers]", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    // MAX over an empty table still gives one row, but its value is DBNull, whose
                    // string is empty, so TryParse fails and the result stays null.
                    if ((reader.Read() && reader["date"] != null && DateTime.TryParse(reader["date"].ToString(), out var date)))
                    {
                        result = date;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if there is a connection from an external machine.
        /// </summary>
        /// <returns>List of external app servers</returns>
        public List<string> HasActiveExternalAppServers(string connectionString)
        {
            var servers = new List<string>();

            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand("SELECT [Address], Max([Updated]) [Time] FROM [dbo].[SystemServers] GROUP BY [Address] ORDER BY [Time] DESC", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var address = reader["Address"]?.ToString();
                        if (!string.IsNullOrWhiteSpace(address))
                        {
                            // Any port after the first colon is dropped before resolving; for
                            // example, "srv01:8080" becomes "srv01".
                            var colonIndex = address.IndexOf(":");
                            var addressSubString = colonIndex >= 0 ? address.Substring(0, colonIndex) : address;
                            if (!IsLocalHost(addressSubString))
                            {
                                servers.Add($"{addressSubString}: Sist koblet til på dato: {reader["Time"]}");
                            }
                        }
                    }
                }
            }

            return servers;
        }

        /// <summary>
        /// Checks that the IP address resolves to this machine.
        /// </summary>
        private static bool IsLocalHost(string hostName)
        {
            bool result = false;
            // Resolved outside the try, so a failure to resolve this machine's own name propagates
            // to the caller.
            var localhost = Dns.GetHostEntry(Dns.GetHostName());
            try
            {
                // A name that fails to resolve is caught and counted as not local, so it is listed
                // as external. An address is local when it is loopback or one of this machine's
                // own addresses, and IPAddress compares by value.
                var ips = Dns.GetHostEntry(hostName);
                foreach (IPAddress ip in ips.AddressList)
                {
                    if (IPAddress.IsLoopback(ip) || Array.IndexOf(localhost.AddressList, ip) != -1)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception) { }
            return result;
        }
    }
}
