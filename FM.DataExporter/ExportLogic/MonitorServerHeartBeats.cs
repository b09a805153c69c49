/*
 * Reads server heartbeat times from the SystemServers table. LastPulse returns the newest Updated
 * value across all rows. HasActiveExternalAppServers returns one Norwegian text line for each
 * address that does not resolve to this machine, with that address's latest update. Each call
 * opens its own connection from the connection string it is given.
 */
namespace FM.DataExporter.ExportLogic
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Net;

    public class MonitorServerHeartBeats : IMonitorServerHeartBeats
    {
        public DateTime? LastPulse(string connectionString)
        {
            DateTime? result = null;
            using (var sqlConnection = new SqlConnection(connectionString))
            using (var command = new SqlCommand("SELECT MAX(Updated) [date] FROM [dbo].[SystemServers]", sqlConnection))
            {
                sqlConnection.Open();
                using (var reader = command.ExecuteReader())
                {
                    DateTime dateTime;
                    // The result stays null when the value doesn't parse as a date. MAX over an
                    // empty table gives a database null, whose text is empty and so fails
                    // TryParse.
                    if (reader.Read() && reader["date"] != null && DateTime.TryParse(reader["date"].ToString(), out dateTime))
                    {
                        result = dateTime;
                    }
                }
            }
            return result;
        }

        public List<string> HasActiveExternalAppServers(string connectionString)
        {
            var result = new List<string>();
            using (var sqlConnection = new SqlConnection(connectionString))
            using (var command = new SqlCommand("SELECT [Address], Max([Updated]) [Time] FROM [dbo].[SystemServers] GROUP BY [Address] ORDER BY [Time] DESC", sqlConnection))
            {
                sqlConnection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var address = reader["Address"]?.ToString();
                        if (!string.IsNullOrWhiteSpace(address))
                        {
                            // The port is cut off at the first colon, e.g. "app01:8080" gives
                            // "app01".
                            int portSeparator = address.IndexOf(":");
                            string hostname = portSeparator >= 0 ? address.Substring(0, portSeparator) : address;
                            // Addresses of this machine are left out, so only other machines are
                            // reported.
                            if (!(IsLocalHost(hostname)))
                            {
                                result.Add($"{hostname}: Sist koblet til på dato: {reader["Time"]}");
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when the name resolves to a loopback address or to any address of this
        /// machine. A name that fails to resolve counts as not local.
        /// </summary>
        private static bool IsLocalHost(string hostName)
        {
            bool result = false;
            IPHostEntry localHostEntry = Dns.GetHostEntry(Dns.GetHostName());
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(hostName);
                foreach (var address in hostEntry.AddressList)
                {
                    if (IPAddress.IsLoopback(address) || Array.IndexOf(localHostEntry.AddressList, address) != -1)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                //Swallow any exceptions for host not found and assume false.
            }
            return result;
        }
    }
}
