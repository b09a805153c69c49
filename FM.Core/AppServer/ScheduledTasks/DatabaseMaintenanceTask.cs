/*
 * Runs index and statistics maintenance through the IndexOptimize stored procedure, first on the
 * main database and then on each of its '<main database>.Documents.N' databases. It finishes by
 * deleting CommandLog rows older than 30 days. For each database it lists user-table indexes by
 * kind and passes each kind as one comma-separated list: nonclustered with fill factor 90,
 * clustered with fill factor 100. All work shares one open connection, and each query result is
 * read into a list before the next command runs.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using FM.Common.Framework;
using FM.Core.Framework.ScheduleManager;

namespace FM.Core.AppServer.ScheduledTasks
{
    internal class DatabaseMaintenanceTask : ITask
    {
        private const string TaskName = "Database maintenance";
        private readonly IServiceLocator locator;

        public DatabaseMaintenanceTask(IServiceLocator locator)
        {
            this.locator = locator;
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get => TaskName;
            set
            {
            }
        }

        public bool UseTransactionScope => false;

        public void Run()
        {
            using (var connection = new SqlConnection(locator.Get<IDatabaseConfiguration>().DatabaseConnectionString))
            {
                connection.Open();

                DefragmentIndexes(connection, connection.Database);

                foreach (var databaseName in GetAllDocumentsDatabasesNames(connection))
                {
                    DefragmentIndexes(connection, databaseName);
                }

                CleanUp(connection);
            }
        }

        private void CleanUp(SqlConnection connection)
        {
            var clock = locator.Get<IClock>();
            // Rows are removed when StartTime is before clock.Today minus 30 days.
            const string command = @"DELETE FROM CommandLog WHERE StartTime < @startTime";
            using (var cmd = new SqlCommand(command, connection))
            {
                cmd.Parameters.AddWithValue("@startTime", clock.Today.AddDays(-30));
                cmd.ExecuteNonQuery();
            }
        }

        private static void DefragmentIndexes(SqlConnection connection, string databaseName)
        {
            // Each call passes a list such as '[E].dbo.[A].[IX_A],[E].dbo.[B].[IX_B]', built from
            // GetIndexes for one index kind.
            RunIndexOptimize(connection, databaseName, 90, string.Join(",", GetIndexes(connection, databaseName, false)));
            RunIndexOptimize(connection, databaseName, 100, string.Join(",", GetIndexes(connection, databaseName, true)));
        }

        private static void RunIndexOptimize(SqlConnection connection, string databaseName, int fillFactor, string indexes)
        {
            // When a database has no indexes of that kind, the stored procedure is not called at
            // all.
            if (!string.IsNullOrEmpty(indexes))
            {
                using (var cmd = new SqlCommand("IndexOptimize", connection) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.CommandTimeout = 0; // no client limit; @TimeLimit bounds the run

                    cmd.Parameters.Add(new SqlParameter("@Databases", databaseName));
                    cmd.Parameters.Add(new SqlParameter("@FillFactor", fillFactor));
                    cmd.Parameters.Add(new SqlParameter("@UpdateStatistics", "ALL"));
                    cmd.Parameters.Add(new SqlParameter("@OnlyModifiedStatistics", "Y"));
                    // The value is in seconds: 60 * 60 * 30 = 108000, i.e. 30 hours; the client
                    // command has no timeout of its own.
                    cmd.Parameters.Add(new SqlParameter("@TimeLimit", 60 * 60 * 30));
                    cmd.Parameters.Add(new SqlParameter("@LogToTable", "Y"));
                    cmd.Parameters.Add(new SqlParameter("@Indexes", indexes));

                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static IList<string> GetIndexes(SqlConnection connection, string databaseName, bool clustered)
        {
            // Builds names like '[E].dbo.[T].[IX_T]'. The condition i.name IS NOT NULL excludes
            // heaps, o.type = 'U' keeps user tables only, and the database name is formatted in
            // because the catalog views are addressed per database.
            var command = string.Format(@"SELECT '[{0}].dbo.[' + o.name + '].[' + i.name + ']'
                                          FROM [{0}].sys.indexes i
                                          INNER JOIN [{0}].sys.objects o ON i.object_id = o.object_id
                                          WHERE i.name IS NOT NULL AND o.type = 'U' AND i.type_desc = '{1}'", databaseName, clustered ? "CLUSTERED" : "NONCLUSTERED");
            return ExecuteStringListQuery(connection, command).ToList();
        }

        private static IEnumerable<string> GetAllDocumentsDatabasesNames(SqlConnection connection)
        {
            var builder = new SqlConnectionStringBuilder(connection.ConnectionString);
            const string command = @"SELECT name
                                      FROM sys.databases
                                      WHERE name like @databaseName + '.Documents.%'";
            // There is no ORDER BY, so documents databases are maintained in the order the server
            // returns them; ToList reads them all before the index queries reuse the connection.
            return ExecuteStringListQuery(connection, command, new SqlParameter("@databaseName", builder.InitialCatalog)).ToList();
        }

        /// <summary>
        /// A lazy iterator: the command and reader stay open until enumeration ends, which is why
        /// callers materialize the results before running other commands.
        /// </summary>
        private static IEnumerable<string> ExecuteStringListQuery(SqlConnection connection, string cmdText, params SqlParameter[] parameters)
        {
            using (var cmd = new SqlCommand(cmdText, connection))
            {
                cmd.Parameters.AddRange(parameters);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        yield return reader.GetString(0);
                    }
                }
            }
        }
    }
}
