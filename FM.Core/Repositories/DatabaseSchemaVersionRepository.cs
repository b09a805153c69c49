/*
 * Tracks the database schema version and logs schema updates, in the same way as the business code
 * migration repository but under the "System.DatabaseSchemaVersion" key and the SchemaUpdateLogs
 * table. The version is an integer stored as text in SystemConfiguration; reading a missing row
 * gives 0, while setting it needs the row to exist. LogSchemaUpdate creates SchemaUpdateLogs when
 * it is missing, and GetLatestSchemaUpdateDate reads it back, taking only successful entries. The
 * two Alter methods switch the whole database between single-user and multi-user access, which is
 * meant to bracket work that needs exclusive access. Each method takes a new data context and runs
 * SQL directly on its connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class DatabaseSchemaVersionRepository : IDatabaseSchemaVersionRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;

        public DatabaseSchemaVersionRepository(IDataContextProvider dataContextProvider, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
        }

        public int GetSchemaVersion()
        {
            var context = dataContextProvider.GetNewDataContext();
            // Returned unchanged when no configuration row matches, so an uninitialised database
            // reports version 0.
            var version = 0;

            using (var command = new SqlCommand("select * from SystemConfiguration where Id=@Id", context.Connection as SqlConnection))
            {
                command.Parameters.Add("@Id", SqlDbType.NVarChar, 100).Value = "System.DatabaseSchemaVersion";
                
                var result = command.ExecuteReader();
                // The Value column must hold an integer string, or int.Parse throws.
                if (result.Read())
                    version = int.Parse(result.GetString(result.GetOrdinal("Value")));
            }

            return version;
        }


        public void SetSchemaVersion(int version)
        {
            var context = dataContextProvider.GetNewDataContext();
            using (var command = new SqlCommand("update SystemConfiguration set Value=@Value where Id=@Id", context.Connection as SqlConnection))
            {
                var paramKey = command.Parameters.Add("@Id", SqlDbType.NVarChar, 100);
                // Size -1 declares NVarChar(max).
                var paramVersion = command.Parameters.Add("@Value", SqlDbType.NVarChar, -1);

                paramKey.Value = "System.DatabaseSchemaVersion";
                paramVersion.Value = version.ToString();
                
                // Zero affected rows means the configuration row is missing; it is not created
                // here.
                if (command.ExecuteNonQuery() != 1)
                    throw new InvalidOperationException("Schema version property is not defined in the database.");
            }
        }


        public void LogSchemaUpdate(int version, bool successful)
        {
            var context = dataContextProvider.GetNewDataContext();

            //check that SchemaUpdateLogs exists and create it if it does not
            var tableExists = true;
            // Existence probe: "where 1=2" returns nothing, and any failure is treated as the
            // table not existing.
            using (var command = new SqlCommand("select [version] from SchemaUpdateLogs where 1=2", context.Connection as SqlConnection))
            {
                try
                {
                    command.ExecuteReader().Dispose();
                }
                catch
                {
                    tableExists = false;
                }
            }
            if (!tableExists)
            {
                // Only reached when the probe failed; a failure to create is rethrown with the
                // cause attached.
                using (var command = new SqlCommand("create table dbo.SchemaUpdateLogs (Version int NOT NULL, Date datetime NOT NULL, Successful bit NOT NULL)", context.Connection as SqlConnection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        throw new InvalidOperationException("Cannot create SchemaUpdateLogs table.", exception);
                    }
                }
            }

            //insert log into SchemaUpdateLogs
            using (var command = new SqlCommand("insert into SchemaUpdateLogs([version],[date],[successful]) values (@Version, @Date, @Successful)", context.Connection as SqlConnection))
            {
                var paramVersion = command.Parameters.Add("@Version", SqlDbType.Int);
                var paramDate = command.Parameters.Add("@Date", SqlDbType.DateTime);
                var paramSuccessful = command.Parameters.Add("@Successful", SqlDbType.Bit);

                paramVersion.Value = version;
                // The log date comes from the injected IClock.
                paramDate.Value = clock.Now;
                paramSuccessful.Value = successful;

                if (command.ExecuteNonQuery() != 1)
                    throw new InvalidOperationException("Logging Schema version update failed.");
            }
        }

        public void AlterDatabaseSingleUserMode()
        {
            var context = dataContextProvider.GetNewDataContext();
            // The database name comes from the connection, and each "]" is doubled so the name
            // stays one bracketed identifier, e.g. a]b becomes [a]]b]. ROLLBACK IMMEDIATE rolls
            // back other sessions' open transactions so the switch does not wait on them.
            using (var command = new SqlCommand(string.Format("ALTER DATABASE [{0}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE", context.Connection.Database.Replace("]", "]]")), context.Connection as SqlConnection))
            {
                command.ExecuteNonQuery();
            }
        }

        public void AlterDatabaseMultiUserMode()
        {
            var context = dataContextProvider.GetNewDataContext();
            // Undoes AlterDatabaseSingleUserMode, using the same name escaping.
            using (var command = new SqlCommand(string.Format("ALTER DATABASE [{0}] SET MULTI_USER", context.Connection.Database.Replace("]", "]]")), context.Connection as SqlConnection))
            {
                command.ExecuteNonQuery();
            }
        }

        public DateTime? GetLatestSchemaUpdateDate()
        {
            var context = dataContextProvider.GetNewDataContext();

            // Only successful updates count, newest first, and top 1 keeps just the latest; if
            // SchemaUpdateLogs has never been created, this command throws.
            using (var command = new SqlCommand("select top 1 [date] from SchemaUpdateLogs where Successful = 1 order by [date] desc", context.Connection as SqlConnection))
            {
                var reader = command.ExecuteReader();
                // The value is turned into a string and parsed again; null is returned when no
                // successful row exists or the text does not parse.
                if(reader.Read() && DateTime.TryParse(reader.GetValue(reader.GetOrdinal("date")).ToString(), out var result))
                {
                    return result;
                }
                return null;
            }
        }
    }
}
