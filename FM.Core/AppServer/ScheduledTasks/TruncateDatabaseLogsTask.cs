/*
 * Shrinks the transaction log file of the configured database and of every database named after it
 * with a ".Documents." suffix, when server configuration enables it. Run takes the initial catalog
 * from the connection string and opens one connection. It lists the matching database names
 * through that connection, then switches the same connection to each database in turn and shrinks
 * its log file.
 */
namespace FM.Core.AppServer.ScheduledTasks
{
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using FM.Core.Framework.ScheduleManager;
    using FM.Common.Framework;

    internal class TruncateDatabaseLogsTask : ITask
    {
        private const string TaskName = "Truncate database logs";

        private readonly IServiceLocator locator;

        public TruncateDatabaseLogsTask(IServiceLocator locator)
        {
            this.locator = locator;
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get { return TaskName; }
            // Assignments are ignored, so Name always returns the fixed task name.
            set { }
        }

        public bool UseTransactionScope => false;

        /// <summary>
        /// Truncates the log files of eResept and documents databases
        /// </summary>
        public void Run()
        {
            var serverConfiguration = locator.Get<IServerConfiguration>();
            // Returns before any configuration lookup or connection when truncation is disabled.
            if (!serverConfiguration.TruncateLogFiles)
            {
                return;
            }

            var databaseConfiguration = locator.Get<IDatabaseConfiguration>();
            var connectionString = databaseConfiguration.DatabaseConnectionString;

            var connectionBulder = new SqlConnectionStringBuilder(connectionString);
            var eReseptDatabaseName = connectionBulder.InitialCatalog;

            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                var databaseNames = new List<string> { eReseptDatabaseName };
                // AddRange drains the lazy iterator fully, so its data reader is closed before
                // ChangeDatabase and the shrink commands reuse the connection.
                databaseNames.AddRange(GetAllDocumentsDatabasesNames(connection, eReseptDatabaseName));
                foreach (string databaseName in databaseNames)
                {
                    connection.ChangeDatabase(databaseName);
                    ShrinkLogFile(connection);
                }
            }
        }

        private static IEnumerable<string> GetAllDocumentsDatabasesNames(SqlConnection connection, string eReseptDatabaseName)
        {
            var sql = @"SELECT name
                    FROM sys.databases
                    WHERE name like @namePattern
                    ORDER BY name DESC";

            using (var cmd = new SqlCommand(sql, connection))
            {
                // LIKE pattern built from the catalog name; for catalog "Main" it matches
                // "Main.Documents.1" but not "Main" itself, which is already first in the list.
                cmd.Parameters.AddWithValue("@namePattern", eReseptDatabaseName + ".Documents.%");
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        yield return reader.GetString(0);
                    }
                }
            }
        }

        private static void ShrinkLogFile(SqlConnection connection)
        {
            string logFileName;
            // Type 1 in sys.database_files is the log file; ExecuteScalar yields the first row's
            // name, or null when no row matches.
            using (var logFileNameCmd = new SqlCommand("SELECT Name FROM sys.database_files where Type=1", connection))
            {
                logFileName = (string)logFileNameCmd.ExecuteScalar();
            }
            // Doubling "]" keeps the file name inside the bracketed identifier of the DBCC
            // statement.
            if(logFileName != null)
                using (var cmd = new SqlCommand(string.Format("DBCC SHRINKFILE([{0}])", logFileName.Replace("]", "]]")), connection))
                {
                    cmd.ExecuteNonQuery();
                }
        }
    }
}
