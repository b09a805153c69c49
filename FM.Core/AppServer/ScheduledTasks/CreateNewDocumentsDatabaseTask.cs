/*
 * Splits document storage across extra SQL Server databases named '<main database>.Documents.N'
 * once the newest one grows past a size limit. Run uses one connection. It first drops a newest
 * documents database that an earlier failed run left without a Documents table. It then measures
 * the newest database's primary data file against a limit that depends on SQL Server Express and
 * its version. When over the limit, it creates the next numbered database, applies an embedded
 * settings script and the main database's collation, and copies the Documents table layout into
 * it. It then rebuilds the main database's Documents view and its INSTEAD OF triggers, so reads
 * span every database and new rows land in the newest one. The connection is moved between
 * databases with ChangeDatabase, so each step depends on which database the previous step left
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using VALMEBEX.Common;
using FM.Common;
using FM.Common.Framework;
using FM.Core.Framework.ScheduleManager;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ScheduledTasks
{
    internal class CreateNewDocumentsDatabaseTask : ITask
    {
        private const string TaskName = "Create a new documents database if the current one has become too big";
        private readonly IServiceLocator locator;

        public CreateNewDocumentsDatabaseTask(IServiceLocator locator)
        {
            this.locator = locator;
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// The setter discards any value, so Name always returns the constant task name.
        /// </summary>
        public string Name
        {
            get => TaskName;
            set
            {
            }
        }

        /// <summary>
        /// False here; the task opens its own SqlTransaction only around creating the table and the
        /// view, and SQL Server does not allow CREATE DATABASE inside a user transaction.
        /// </summary>
        public bool UseTransactionScope => false;

        public void Run()
        {
            string connectionString = locator.Get<IDatabaseConfiguration>().DatabaseConnectionString;
            var builder = new SqlConnectionStringBuilder(connectionString);
            // The InitialCatalog of the configured connection string is the main database; its
            // name prefixes every documents database name, and the Documents view lives there.
            string eReseptDatabaseName = builder.InitialCatalog;

            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // Cleanup runs first, so a half-created database from a previous run is removed
                // before any size is measured and before its number could be used to name the next
                // database.
                CleanupIfLastRunFailed(connection, eReseptDatabaseName);
                if (IsDatabaseSizeOverLimit(connection, eReseptDatabaseName))
                {
                    CreateNewDocumentsDatabase(connection, eReseptDatabaseName);
                }
            }
        }

        /// <summary>
        /// Only the newest documents database is checked. Without a Documents table, it is treated
        /// as left over from a run that failed after CREATE DATABASE. It is dropped after switching
        /// back to the main database, because SQL Server refuses to drop a database the connection
        /// is using. If the table exists, the connection stays on that documents database.
        /// </summary>
        private static void CleanupIfLastRunFailed(SqlConnection connection, string eReseptDatabaseName)
        {
            // Take care of the situation where the last run failed, and the new documents database (the latest one)
            // has been created, but the Documents table hasn't
            string currentDocumentsDatabaseName = GetCurrentDocumentsDatabaseName(eReseptDatabaseName, connection);
            if (currentDocumentsDatabaseName != null)
            {
                connection.ChangeDatabase(currentDocumentsDatabaseName);
                using (var cmd = new SqlCommand("select 1 from sys.tables where name = 'Documents'", connection))
                {
                    if (cmd.ExecuteScalar() == null)
                    {
                        connection.ChangeDatabase(eReseptDatabaseName);
                        DropDatabase(currentDocumentsDatabaseName, connection);
                    }
                }
            }
        }

        /// <summary>
        /// The database is created and configured outside any transaction. A failure there, or
        /// before the commit, leaves a numbered database without a Documents table, which
        /// CleanupIfLastRunFailed drops on the next run. The table and the view share one
        /// transaction even though the connection switches from the new database to the main one
        /// between them.
        /// </summary>
        private static void CreateNewDocumentsDatabase(SqlConnection connection, string eReseptDatabaseName)
        {
            string newDatabaseName = CreateDatabase(eReseptDatabaseName, connection);
            connection.ChangeDatabase(newDatabaseName);
            ConfigureDatabase(connection, eReseptDatabaseName, newDatabaseName);

            // Create the new Documents table in the new database, and a new Documents view in the eresept database
            using (SqlTransaction tx = connection.BeginTransaction())
            {
                CreateDocumentsTable(connection, tx, eReseptDatabaseName);
                connection.ChangeDatabase(eReseptDatabaseName);
                CreateDocumentsView(connection, tx, eReseptDatabaseName);
                tx.Commit();
            }
        }

        /// <summary>
        /// The existence check in sys.databases means a missing database is not an error; any
        /// exception from the drop is caught and not rethrown, so Run goes on to the size check.
        /// </summary>
        private static void DropDatabase(string name, SqlConnection connection)
        {
            try
            {
                var cmdText = $@"if exists(select 1 from sys.databases where name = @name) 
                      begin
                         DROP DATABASE [{name}]
                      end";
                using (var cmd = new SqlCommand(cmdText, connection))
                {
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only the newest documents database is measured, and with none present the result is
        /// false. This is why CreateDatabase always finds a current database to number from. The
        /// connection is switched to that database and left there.
        /// </summary>
        private bool IsDatabaseSizeOverLimit(SqlConnection connection, string eReseptDatabaseName)
        {
            string currentDacumentsDatabaseName = GetCurrentDocumentsDatabaseName(eReseptDatabaseName, connection);
            if (string.IsNullOrEmpty(currentDacumentsDatabaseName))
            {
                return false;
            }

            connection.ChangeDatabase(currentDacumentsDatabaseName);
            // FILEPROPERTY SpaceUsed counts 8 KB pages, so dividing by 128 gives megabytes:
            // 1,216,000 pages / 128 = 9500.00 MB. Only the primary data file counts, and the
            // result is compared with GetMaxDatabaseSize, also in megabytes.
            const string cmdText = @"select convert(decimal(12,2),round(fileproperty(a.name,'SpaceUsed')/128.000,2))
                from dbo.sysfiles a
                where fileproperty(a.name,'IsPrimaryFile') = '1'";
            using (var cmd = new SqlCommand(cmdText, connection))
            {
                return (decimal)cmd.ExecuteScalar() >
                       GetMaxDatabaseSize(connection);
            }
        }

        /// <summary>
        /// Takes the first name in descending order, the highest-numbered documents database, or
        /// null when none exist; FirstOrDefault disposes the lazy enumerator after one row, which
        /// closes the reader before the connection runs its next command.
        /// </summary>
        private static string GetCurrentDocumentsDatabaseName(string eReseptDatabaseName, SqlConnection connection)
        {
            return GetAllDocumentsDatabasesNames(eReseptDatabaseName, connection, null).FirstOrDefault();
        }

        /// <summary>
        /// For main database E the pattern matches 'E.Documents.1', 'E.Documents.2' and so on.
        /// Descending string order matches numeric order while suffixes stay a single digit, which
        /// the limit of 9 in CreateDatabase keeps for the databases it creates. Callers pass tx
        /// whenever a transaction is open on the connection, since SqlCommand requires it then.
        /// </summary>
        private static IEnumerable<string> GetAllDocumentsDatabasesNames(string eReseptDatabaseName, SqlConnection connection, SqlTransaction tx)
        {
            const string cmdText = @"SELECT name
                    FROM sys.databases
                    WHERE name like @databaseName + '.Documents.%'
                    ORDER BY name DESC";

            using (var cmd = new SqlCommand(cmdText, connection, tx))
            {
                cmd.Parameters.AddWithValue("@databaseName", eReseptDatabaseName);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        yield return reader.GetString(0);
                }
            }
        }

        /// <summary>
        /// Create a view named 'Documents' that contains all data from the Documents table on all Documents databases.
        /// Inserts and updates are handled by instead of triggers. Also creates instead of triggers for the update and delete
        /// operations to point the update and insert to the documents databases as well.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="tx"></param>
        private static void CreateDocumentsView(SqlConnection connection, SqlTransaction tx, string eReseptDatabaseName)
        {
            connection.ChangeDatabase(eReseptDatabaseName);
            using (var cmd = new SqlCommand(string.Empty, connection, tx))
            {
                // Dropping the view also drops its triggers, which is why all three INSTEAD OF
                // triggers are created again below.
                cmd.CommandText = "drop view Documents";
                cmd.ExecuteNonQuery();
                // ToList reads every name up front, so the reader is closed before the view and
                // trigger commands run on the same connection.
                List<string> databasesNames = GetAllDocumentsDatabasesNames(eReseptDatabaseName, connection, tx).ToList();
                // With E.Documents.2 and E.Documents.1, the view becomes a select from
                // [E.Documents.2].dbo.Documents union all a select from
                // [E.Documents.1].dbo.Documents union all a select from the main database's own
                // [Documents.0].
                string viewQueries = databasesNames.Aggregate(string.Empty, (current, db) => current + $"select Id,Type,Compression,DataCompressed,DataUncompressed from [{db}].dbo.Documents union all ");
                cmd.CommandText = $@"create view Documents as 
                        ( 
	                        {viewQueries} 
	                        select Id,Type,Compression,DataCompressed,DataUncompressed from [Documents.0]
                        )";
                cmd.ExecuteNonQuery();

                // Inserts go to the newest documents database's Documents table; with no documents
                // databases they fall back to the main database's [documents.0] table, so the
                // triggers still work before any split.
                string lastDocumentsDatabaseName = databasesNames.FirstOrDefault() ?? eReseptDatabaseName;
                string tableName = databasesNames.Any()
                    ? "documents"
                    : "documents.0";
                cmd.CommandText = $@"CREATE TRIGGER DocumentsInsteadOfInsert 
                        ON Documents 
                        INSTEAD OF INSERT 
                        AS 
                        BEGIN 
                            INSERT INTO [{lastDocumentsDatabaseName}].dbo.[{tableName}] (Id, Type, Compression, DataCompressed, DataUncompressed)
                            SELECT I.id, I.Type, I.Compression, I.DataCompressed, I.DataUncompressed 
                            FROM INSERTED AS I; 
                        END;";
                cmd.ExecuteNonQuery();

                // Deletes are applied to the main [Documents.0] table and to each documents
                // database, so a row is removed wherever it is stored; connection.Database is the
                // main database here because of the ChangeDatabase above.
                string deleteQueries = databasesNames.Aggregate(string.Empty, (current, db) => current + $"DELETE FROM [{db}].dbo.Documents WHERE Id in (select Id from DELETED) \n");
                cmd.CommandText = $@"CREATE TRIGGER DocumentsInsteadofDelete 
                        ON Documents 
                        INSTEAD OF DELETE 
                        AS 
                        BEGIN 
                            DELETE FROM [{connection.Database}].dbo.[Documents.0] WHERE Id in (select Id from DELETED) 
                            {deleteQueries} 
                        END;";
                cmd.ExecuteNonQuery();

                // An update is done by deleting the Ids found in INSERTED from every table and
                // reinserting the new values into the newest database, so updated rows move into
                // the newest database.
                string updateDeleteQueries = databasesNames.Aggregate(string.Empty, (current, db) => current + $"DELETE FROM [{db}].dbo.Documents WHERE Id in (select Id from INSERTED); ");
                cmd.CommandText = $@"CREATE TRIGGER DocumentsInsteadOfUpdate
                        ON Documents
                        INSTEAD OF UPDATE 
                        AS 
                        BEGIN 
		                    BEGIN TRAN;
                            DELETE FROM [Documents.0] WHERE Id in (select Id from INSERTED);
                            {updateDeleteQueries} 
                            INSERT INTO [{lastDocumentsDatabaseName}].dbo.[{tableName}] (Id, Type, Compression, DataCompressed, DataUncompressed) SELECT I.id, I.Type, I.Compression, I.DataCompressed, I.DataUncompressed FROM INSERTED AS I;
                            COMMIT TRAN;
                        END;";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Numbers the new database from the newest one: for 'E.Documents.3' the text after the
        /// last dot gives 3, so the new name is 'E.Documents.4'. A current suffix of 9 throws
        /// instead. This relies on IsDatabaseSizeOverLimit having found a documents database and
        /// left the connection on it.
        /// </summary>
        private static string CreateDatabase(string eReseptDatabaseName, SqlConnection connection)
        {
            string currentDocumentsDatabase = GetCurrentDocumentsDatabaseName(eReseptDatabaseName, connection);
            int databaseCounter = int.Parse(currentDocumentsDatabase.Substring(currentDocumentsDatabase.LastIndexOf('.') + 1));
            if (databaseCounter == 9)
            {
                throw new Exception("Cannot create more than 9 extra documents databases");
            }
            string name = $"{currentDocumentsDatabase.Substring(0, currentDocumentsDatabase.LastIndexOf('.') + 1)}{databaseCounter + 1}";
            string filesPath;
            string logsPath;
            // sys.database_files describes the database the connection is on, the newest documents
            // database here. Ordering by type puts the data file (type 0) before the log file
            // (type 1), so the two reads give the data folder and then the log folder for the new
            // files.
            using (var cmd = new SqlCommand("SELECT physical_name FROM sys.database_files ORDER BY type", connection))
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                reader.Read();
                filesPath = Path.GetDirectoryName(reader.GetString(0));
                reader.Read();
                logsPath = Path.GetDirectoryName(reader.GetString(0));
            }

            using (var cmd = new SqlCommand($@"CREATE DATABASE [{name}]
                      ON ( NAME = [{name}], FILENAME = '{filesPath}\{name}.mdf')
                      LOG ON ( NAME = [{name}_log], FILENAME = '{logsPath}\{name}_log.ldf')", connection))
            {
                cmd.ExecuteNonQuery();
            }

            return name;
        }

        /// <summary>
        /// The settings script is an embedded resource with the new name filled in. The finally
        /// block restores the connection's database in case the script switches it, so the table
        /// creation that follows still runs in the new database.
        /// </summary>
        private static void ConfigureDatabase(SqlConnection connection, string eReseptDatabaseName, string newDatabaseName)
        {
            string currentDatabase = connection.Database;
            try
            {
                string sqlCommand = LoadSqlScript("CompleteSchema.DatabaseSettings_2014.sql", newDatabaseName);
                var sqlScriptRunner = new SqlScriptRunner(sqlCommand, connection);
                sqlScriptRunner.Execute();
            }
            finally
            {
                connection.ChangeDatabase(currentDatabase);
            }

            // Set the same collation as the eresept database
            SetDatabaseCollation(connection, eReseptDatabaseName, newDatabaseName);
        }

        /// <summary>
        /// DATABASEPROPERTYEX with 'Collation' returns the named database's collation; tx is passed
        /// when this runs inside the open transaction.
        /// </summary>
        private static string GetDatabaseCollation(SqlConnection connection, SqlTransaction tx, string eReseptDatabaseName)
        {
            using (var cmd = new SqlCommand("SELECT DATABASEPROPERTYEX(@databaseName, 'Collation')", connection, tx))
            {
                cmd.Parameters.AddWithValue("@databaseName", eReseptDatabaseName);
                return (string)cmd.ExecuteScalar();
            }
        }

        private static void SetDatabaseCollation(SqlConnection connection, string eReseptDatabaseName, string newDatabaseName)
        {
            string collation = GetDatabaseCollation(connection, null, eReseptDatabaseName);
            using (var cmd = new SqlCommand(string.Empty, connection))
            {
                cmd.CommandText = $"ALTER DATABASE [{newDatabaseName}] COLLATE {collation}";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Detect SQL Express, and get it's version. SQL Express got a 10 GB database capacity limit starting from 10.50,
        /// and a 4 GB limit for older versions. THe database size limit is set to just under these limits.
        /// </summary>
        /// <returns></returns>
        private int GetMaxDatabaseSize(SqlConnection connection)
        {
            // Limits are in megabytes; non-Express servers get int.MaxValue, so the size check
            // never starts a new database there.
            if (!IsSqlServerExpress())
            {
                return int.MaxValue;
            }
            Version sqlServerVersion = GetSqlServerVersion(connection);
            // For example, productversion '10.50.1600.1' parses to a version of at least 10.50 and
            // gives 9500, while '10.0.5500.0' gives 3500.
            if (sqlServerVersion >= new Version(10, 50))
            {
                return 9500;
            }
            return 3500;
        }

        private static Version GetSqlServerVersion(SqlConnection connection)
        {
            // Stays null when the query returns no row.
            Version version = null;
            using (var cmd = new SqlCommand("SELECT SERVERPROPERTY('productversion')", connection))
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    reader.Read();
                    version = new Version(reader.GetString(0));
                }
            }
            return version;
        }

        private bool IsSqlServerExpress()
        {
            var configRepository = locator.Get<IServerConfigurationRepository>();
            return configRepository.IsSqlServerExpress();
        }

        /// <summary>
        /// Create a Documents table copied from the Documents table in the eresept database. Set the collation to the same
        /// as used by the eresept database
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="tx"></param>
        /// <param name="eReseptDatabaseName"></param>
        private static void CreateDocumentsTable(SqlConnection connection, SqlTransaction tx, string eReseptDatabaseName)
        {
            // SELECT INTO with WHERE 0=1 creates an empty table in the current database, the new
            // one, with the columns of the main database's Documents; no rows are copied, and the
            // primary key is added separately.
            using (var cmd = new SqlCommand($"SELECT * INTO [dbo].[Documents] FROM [{eReseptDatabaseName}].[dbo].[Documents] WHERE 0=1", connection, tx))
            {
                cmd.ExecuteNonQuery();
            }

            using (var cmd = new SqlCommand(@"ALTER TABLE [dbo].[Documents] ADD  CONSTRAINT [PK_Documents] PRIMARY KEY CLUSTERED ([Id] ASC)", connection, tx))
            {
                cmd.ExecuteNonQuery();
            }

            string collation = GetDatabaseCollation(connection, tx, eReseptDatabaseName);
            SetDocumentsTableCollation(connection, tx, collation);
        }

        private static void SetDocumentsTableCollation(SqlConnection connection, SqlTransaction tx, string collation)
        {
            using (var cmd = new SqlCommand(string.Empty, connection, tx))
            {
                // These ALTER COLUMN statements give Type, Compression and DataUncompressed the
                // main database's collation, and they also set each column's type and nullability.
                cmd.CommandText = $"ALTER TABLE dbo.Documents ALTER COLUMN [Type] nvarchar(50) COLLATE {collation} NOT NULL";
                cmd.ExecuteNonQuery();

                cmd.CommandText = $"ALTER TABLE dbo.Documents ALTER COLUMN Compression nvarchar(1) COLLATE {collation} NULL";
                cmd.ExecuteNonQuery();

                cmd.CommandText = $"ALTER TABLE dbo.Documents ALTER COLUMN DataUncompressed nvarchar(max) COLLATE {collation}";
                cmd.ExecuteNonQuery();
            }
        }

        private static string LoadSqlScript(string resourceName, string databaseName)
        {
            string result = string.Empty;
            var assembly = typeof(CreateNewDocumentsDatabaseTask).Assembly;
            // Takes the first manifest resource whose name ends with the given name; if none
            // matches or the stream is null, the script stays empty.
            string resource = assembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith(resourceName));
            if (!string.IsNullOrWhiteSpace(resource))
            {
                using (Stream stream = assembly.GetManifestResourceStream(resource))
                {
                    if (stream != null)
                    {
                        using (var reader = new StreamReader(stream))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
            }
            // Every <%DatabaseName%> placeholder becomes the new database's name.
            return result.Replace("<%DatabaseName%>", databaseName);
        }
    }
}
