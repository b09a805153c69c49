/*
 * Registers this server's endpoint address in the SystemServers table, keeps its Updated time
 * fresh, and lists the addresses of servers whose row was updated within the last 90 seconds.
 * StartUpdatingEntry stores the address, starts one background loop that refreshes the row every
 * minute, and writes the row at once. StopUpdatingEntry deletes the row and clears the address,
 * after which the still-running loop's UpdateEntry calls return without touching the database.
 * GetActiveServerAddresses caches the query result for 60 seconds, refreshing it under the write
 * lock. The address field is shared between callers and the background loop.
 */
namespace FM.Core.AppServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Threading;

    using FM.Common.Framework;
    using FM.Core.Repositories;

    /// <summary>
    /// Used by other servers to make themselves availible for the clients
    /// </summary>
    public class SystemServersList : ISystemServersList
    {
        private readonly IThreadManager threadManager;
        private readonly IDatabaseConfiguration dbConfiguration;
        private readonly IClock clock;
        private readonly IProvideSqlConnection sqlConnection;

        /// <summary>
        /// Set once the loop is started and never reset, so later StartUpdatingEntry calls reuse
        /// the same loop.
        /// </summary>
        private bool threadRunning = false;
        /// <summary>
        /// Null or whitespace means no row is maintained; UpdateEntry, StopUpdatingEntry and the
        /// database listing all check this.
        /// </summary>
        private string address;
        /// <summary>
        /// MinValue together with a null list forces a database read on the first
        /// GetActiveServerAddresses call.
        /// </summary>
        private DateTime lastServerAddressRefresh = DateTime.MinValue;
        private string[] activeServerAddresses = null;

        // For thread saveness
        private readonly System.Threading.ReaderWriterLockSlim rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.NoRecursion);

        public SystemServersList(
            IThreadManager threadManager,
            IDatabaseConfiguration dbConfiguration,
            IClock clock,
            IProvideSqlConnection sqlConnection)
        {
            this.threadManager = threadManager;
            this.dbConfiguration = dbConfiguration;
            this.clock = clock;
            this.sqlConnection = sqlConnection;
        }

        public void StartUpdatingEntry(string endpointAddress)
        {
            this.address = endpointAddress;

            this.StartThreadIfNeeded();
            // Writes the row now, because the background loop sleeps a full minute before its
            // first update.
            this.UpdateEntry();
        }

        public void StopUpdatingEntry()
        {
            if (!string.IsNullOrWhiteSpace(this.address))
            {
                using (var connection = this.GetConnection())
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        using (var command = new SqlCommand("delete from SystemServers where Address=@Address", connection, transaction))
                        {
                            command.Parameters.Add("@Address", SqlDbType.NVarChar).Value = this.address;
                            command.ExecuteNonQuery();
                        }

                        transaction.Commit();
                        // Cleared only after the commit, so if the delete throws, the address
                        // stays and the loop keeps refreshing the row.
                        this.address = null;
                    }
                }
            }
        }

        public string[] GetActiveServerAddresses()
        {
            // Quick check outside the lock, so calls within the 60-second window return the cached
            // array without waiting.
            var age = this.clock.Now - this.lastServerAddressRefresh;

            if (this.activeServerAddresses == null || age > TimeSpan.FromSeconds(60))
            {
                // flood prevention: avoid multiple thread stampede
                this.rwl.EnterWriteLock();
                try
                {
                    // Checked again inside the lock, so threads that queued while another
                    // refreshed get the new list without querying again.
                    age = this.clock.Now - this.lastServerAddressRefresh;
                    if (this.activeServerAddresses == null || age > TimeSpan.FromSeconds(60))
                    {
                        try
                        {
                            // On an exception neither field changes: the previous list, or null if
                            // no read has succeeded yet, is returned and the next call retries.
                            this.activeServerAddresses = GetActiveServerAddressesFromDatabase();
                            this.lastServerAddressRefresh = this.clock.Now;
                        }
                        catch (Exception)
                        {
                            // no error handling
                        }
                    }
                }
                finally
                {
                    this.rwl.ExitWriteLock();
                }
            }

            return this.activeServerAddresses;
        }

        public string[] GetActiveServerAddressesFromDatabase()
        {
            var serverAddresses = new List<string>();
            // Without a connection string, an empty array is returned and the own address is not
            // added.
            if (this.IsConnectionConfigured())
            {
                using (var connection = this.GetConnection())
                {
                    using (var transaction = connection.BeginTransaction())
                    {
                        using (var command = new SqlCommand("select Address from SystemServers where Updated>DATEADD(s, @Timeout, GETUTCDATE())", connection, transaction))
                        {
                            // Keeps rows updated less than 90 seconds ago in UTC; with refreshes
                            // every 60 seconds this tolerates one late update, e.g. a row updated
                            // at second 0 stays listed until second 90.
                            command.Parameters.Add("@Timeout", SqlDbType.Int).Value = -90;

                            using (var reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    serverAddresses.Add(reader.GetString(0));
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }

                // Adds the own address if its row is missing or stale, so a registered server
                // always sees itself.
                if (!string.IsNullOrWhiteSpace(this.address) && !serverAddresses.Contains(this.address))
                {
                    serverAddresses.Add(this.address);
                }
            }

            return serverAddresses.ToArray();
        }

        private void StartThreadIfNeeded()
        {
            if (!this.threadRunning)
            {
                this.threadManager.RunInBackgroundThread(this.AutoUpdateEntry, "ServerListEntryUpdater");
                this.threadRunning = true;
            }
        }

        private void UpdateEntry()
        {
            if (string.IsNullOrWhiteSpace(this.address))
            {
                return;
            }

            using (var connection = this.GetConnection())
            {
                using (var transaction = connection.BeginTransaction())
                {
                    using (var command = new SqlCommand("update SystemServers set Updated=GETUTCDATE() where Address=@Address", connection, transaction))
                    {
                        command.Parameters.Add("@Address", SqlDbType.NVarChar).Value = this.address;
                        // Zero affected rows means no row exists yet, so it is inserted; update
                        // and insert commit together in one transaction.
                        if (command.ExecuteNonQuery() == 0)
                        {
                            using (var command2 = new SqlCommand("insert into SystemServers(Address, Updated) values (@Address, GETUTCDATE())", connection, transaction))
                            {
                                command2.Parameters.Add("@Address", SqlDbType.NVarChar).Value = this.address;
                                command2.ExecuteNonQuery();
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        private void AutoUpdateEntry()
        {
            while (true)
            {
                // Sleeping before each update makes the first background write one minute after
                // start.
                Thread.Sleep(TimeSpan.FromMinutes(1));

                // errors are ignored, the next update will try again
                try
                {
                    // Exceptions are swallowed and the loop never exits, so one failure only skips
                    // one refresh.
                    this.UpdateEntry();
                }
                catch (Exception)
                {
                }
            }
        }

        private SqlConnection GetConnection()
        {
            // Opens a new connection on each call; callers dispose it with using.
            return this.sqlConnection.OpenConnection(this.dbConfiguration.DatabaseConnectionString);
        }

        private bool IsConnectionConfigured()
        {
            return !string.IsNullOrWhiteSpace(this.dbConfiguration.DatabaseConnectionString);
        }
    }
}
